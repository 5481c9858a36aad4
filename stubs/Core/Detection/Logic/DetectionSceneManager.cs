// Working replacement for the framework's detection manager: keeps the detectables by type (ElleLia.Core).
using System.Collections.Generic;
using System.Linq;
using ElleLia.Core.Architecture.Data;
using ElleLia.Core.Architecture.Logic;
using ElleLia.Core.Detection.Data;

namespace ElleLia.Core.Detection.Logic
{
    public class DetectionSceneManager : LogicManager<ISceneContainer>, IDetectionSceneManager
    {
        private readonly List<(System.Type Type, IDetectable Element)> _detectables = new();

        public DetectionSceneManager(ISceneContainer p_container) : base(p_container) { }

        public void AddDetectableElement<T>(T p_element) where T : IDetectable
        {
            if (!_detectables.Contains((typeof(T), p_element))) _detectables.Add((typeof(T), p_element));
        }

        public void RemoveDetectableElement<T>(T p_element) where T : IDetectable => _detectables.Remove((typeof(T), p_element));

        public IReadOnlyList<T> GetDetectables<T>() => _detectables.Where(x => x.Type == typeof(T)).Select(x => x.Element).OfType<T>().ToList();
    }
}
