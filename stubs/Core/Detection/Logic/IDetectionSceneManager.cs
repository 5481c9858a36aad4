// Working replacement for the framework's detection manager interface (ElleLia.Core).
using System.Collections.Generic;
using ElleLia.Core.Detection.Data;

namespace ElleLia.Core.Detection.Logic
{
    public interface IDetectionSceneManager
    {
        void AddDetectableElement<T>(T p_element) where T : IDetectable;
        void RemoveDetectableElement<T>(T p_element) where T : IDetectable;
        IReadOnlyList<T> GetDetectables<T>();
    }
}
