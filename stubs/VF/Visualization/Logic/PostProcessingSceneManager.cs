// Working replacement for the game's post-processing scene manager (ElleLia.VF.Visualization): params per publisher, newest shown.
using System.Collections.Generic;
using ElleLia.Core.Architecture.Data;
using ElleLia.Core.Architecture.Logic;
using ElleLia.VF.Visualization.Data;

namespace ElleLia.VF.Visualization.Logic
{
    public class PostProcessingSceneManager : LogicManager<ISceneContainer>, IPostProcessingSceneManager
    {
        private readonly List<(object Publisher, object Params)> _chromaticAberrations = new();
        private readonly List<(object Publisher, object Params)> _lensDistortions = new();
        private readonly List<(object Publisher, object Params)> _vignettes = new();
        private readonly List<(object Publisher, object Params)> _whiteBalances = new();

        public ChromaticAberrationParams CurrentChromaticAberration => Newest(_chromaticAberrations) as ChromaticAberrationParams;
        public LensDistortionParams CurrentLensDistortion => Newest(_lensDistortions) as LensDistortionParams;

        public PostProcessingSceneManager(ISceneContainer p_container) : base(p_container)
        {
        }

        public void SetOrEnqueueChromaticAberration(ChromaticAberrationParams p_params) => SetOrEnqueue(_chromaticAberrations, p_params?.Publisher, p_params);

        public void ResetOrDequeueChromaticAberration(object p_publisher) => ResetOrDequeue(_chromaticAberrations, p_publisher);

        public void SetOrEnqueueLensDistortion(LensDistortionParams p_params) => SetOrEnqueue(_lensDistortions, p_params?.Publisher, p_params);

        public void ResetOrDequeueLensDistortion(object p_publisher) => ResetOrDequeue(_lensDistortions, p_publisher);

        public void ResetOrDequeueVignette(object p_publisher) => ResetOrDequeue(_vignettes, p_publisher);

        public void ResetOrDequeueWhiteBalance(object p_publisher) => ResetOrDequeue(_whiteBalances, p_publisher);

        private static void SetOrEnqueue(List<(object Publisher, object Params)> p_list, object p_publisher, object p_params)
        {
            if (p_params != null)
            {
                ResetOrDequeue(p_list, p_publisher);
                p_list.Add((p_publisher, p_params));
            }
        }

        private static void ResetOrDequeue(List<(object Publisher, object Params)> p_list, object p_publisher) => p_list.RemoveAll(p_entry => Equals(p_entry.Publisher, p_publisher));

        private static object Newest(List<(object Publisher, object Params)> p_list) => p_list.Count > 0 ? p_list[p_list.Count - 1].Params : null;
    }
}
