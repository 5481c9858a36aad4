/*
 * Pairs an Image called Slider (not a UI Slider) with a value text.
 */
using TMPro;
using UnityEngine.UI;

namespace ElleLia.VF.Survival.Presentation
{
    public class SliderUIParam
    {
        public Image Slider;
        public TextMeshProUGUI Value;
    }
}
