// Working replacement for the framework's UI manager: makes the panels from their schemes (ElleLia.Core).
using System.Collections.Generic;
using System.Linq;
using ElleLia.Core.Architecture.Data;
using ElleLia.Core.Architecture.Logic;

namespace ElleLia.Core.UI.Logic
{
    public class UiSceneManager : LogicManager<ISceneContainer>, IUiSceneManager, IInitializeElement
    {
        private readonly PanelControllerSchemeSO[] _schemes;
        private readonly List<PanelController> _panels = new();

        public UiSceneManager(ISceneContainer p_container, params PanelControllerSchemeSO[] p_schemes) : base(p_container) => _schemes = p_schemes;

        public void InitializeElement()
        {
            foreach (PanelControllerSchemeSO l_scheme in _schemes)
            {
                PanelControllerBaseData l_baseData = new() { SceneContainer = Container, PanelReferences = new PanelReferences(l_scheme.name), Name = l_scheme.name };
                _panels.Add(l_scheme.CreatePanelController(ref l_baseData));
            }

            foreach (PanelController l_panel in _panels) l_panel.OnStart();
        }

        public T GetPanel<T>(string p_name = "") where T : PanelController =>
            _panels.OfType<T>().FirstOrDefault(x => string.IsNullOrEmpty(p_name) || x.Name == p_name);
    }
}
