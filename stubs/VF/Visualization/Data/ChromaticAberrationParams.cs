// Working replacement for the game's chromatic aberration settings (ElleLia.VF.Visualization).
using System;

namespace ElleLia.VF.Visualization.Data
{
    [Serializable]
    public class ChromaticAberrationParams
    {
        public object Publisher { get; set; }
        public float Intensity { get; set; }
    }
}
