// Working replacement for the game's post-processing scene contract (ElleLia.VF.Visualization).
using ElleLia.VF.Visualization.Data;

namespace ElleLia.VF.Visualization.Logic
{
    public interface IPostProcessingSceneManager
    {
        ChromaticAberrationParams CurrentChromaticAberration { get; }
        LensDistortionParams CurrentLensDistortion { get; }
        void SetOrEnqueueChromaticAberration(ChromaticAberrationParams p_params);
        void ResetOrDequeueChromaticAberration(object p_publisher);
        void SetOrEnqueueLensDistortion(LensDistortionParams p_params);
        void ResetOrDequeueLensDistortion(object p_publisher);
        void ResetOrDequeueVignette(object p_publisher);
        void ResetOrDequeueWhiteBalance(object p_publisher);
    }
}
