// Working replacement for the framework's panel controller base (ElleLia.Core).
using ElleLia.Core.Architecture.Data;

namespace ElleLia.Core.UI.Logic
{
    public abstract class PanelController
    {
        protected PanelController(ref PanelControllerBaseData p_baseData)
        {
            SceneContainer = p_baseData.SceneContainer;
            PanelReferences = p_baseData.PanelReferences ?? new PanelReferences(p_baseData.Name ?? "Panel");
            Name = p_baseData.Name ?? string.Empty;
        }

        public string Name { get; }
        public bool IsActive { get; private set; }
        public bool CursorAvailable { get; private set; }
        protected ISceneContainer SceneContainer { get; }
        public PanelReferences PanelReferences { get; }

        public void ShowHidePanel(bool p_show)
        {
            if (IsActive == p_show) return;

            if (p_show)
            {
                PreActivationLogic();
                IsActive = true;
                ActivationLogic();
            }
            else
            {
                PreDeactivationLogic();
                IsActive = false;
                DeactivationLogic();
            }
        }

        public virtual void OnStart() { }
        public virtual void PreActivationLogic() { }
        public virtual void ActivationLogic() { }
        public virtual void PreDeactivationLogic() { }
        public virtual void DeactivationLogic() { }
        protected void SetCursorAvailability(bool p_available) => CursorAvailable = p_available;
    }
}
