// Working replacement for the framework's detectable interface (ElleLia.Core).
using UnityEngine;

namespace ElleLia.Core.Detection.Data
{
    public interface IDetectable
    {
        Transform DetectableTransform { get; }
    }
}
