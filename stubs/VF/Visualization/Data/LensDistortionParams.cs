// Working replacement for the game's lens distortion settings (ElleLia.VF.Visualization).
using System;

namespace ElleLia.VF.Visualization.Data
{
    [Serializable]
    public class LensDistortionParams
    {
        public object Publisher { get; set; }
        public float Intensity { get; set; }
    }
}
