using ElleLia.Core.UI.Logic;
using UnityEngine;

namespace ElleLia.VF.Survival.Presentation
{
    [CreateAssetMenu(menuName = "UI/Gameplay/Player Panels/Survival Panel Controller Scheme")]
    public class SurvivalUIControllerScheme : PanelControllerSchemeSO
    {
        /// <summary>
        /// Builds a survival controller from the base data alone. This scheme passes no extra
        /// settings.
        /// </summary>
        public override PanelController CreatePanelController(ref PanelControllerBaseData p_baseData)
        {
            return new SurvivalUIController(ref p_baseData);
        }
    }
}
