// Working replacement for the game's HUD panel scheme asset (ElleLia.VF.UI.Presentation).
using ElleLia.Core.UI.Logic;

namespace ElleLia.VF.UI.Presentation
{
    public class HUDPanelControllerScheme : PanelControllerSchemeSO
    {
        public override PanelController CreatePanelController(ref PanelControllerBaseData p_baseData) => new HUDPanelController(ref p_baseData);
    }
}
