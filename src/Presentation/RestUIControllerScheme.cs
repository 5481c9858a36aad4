/*
 * A menu-creatable panel scheme asset that builds the rest panel controller, handing it four Wwise
 * sound events configured in the inspector.
 */
using ElleLia.Core.UI.Logic;
using UnityEngine;

namespace ElleLia.VF.Survival.Presentation
{
    [CreateAssetMenu(menuName = "UI/Gameplay/Survival/Rest UI Controller Scheme")]
    public class RestUIControllerScheme : PanelControllerSchemeSO
    {
        [SerializeField] private AK.Wwise.Event _restButtonSFX;
        [SerializeField] private AK.Wwise.Event _cancelButtonSFX;
        [SerializeField] private AK.Wwise.Event _changeTimeButtonSFX;
        [SerializeField] private AK.Wwise.Event _changeSliderValueSFX;
        public override PanelController CreatePanelController(ref PanelControllerBaseData p_baseData)
        {
            // The events are passed by position, so their order here must match the controller
            // constructor's parameters.
            return new RestUIController(ref p_baseData, _restButtonSFX, _cancelButtonSFX, _changeTimeButtonSFX, _changeSliderValueSFX);
        }
    }
}
