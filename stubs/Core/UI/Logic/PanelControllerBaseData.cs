// Working replacement for the framework's panel controller base data (ElleLia.Core).
using ElleLia.Core.Architecture.Data;

namespace ElleLia.Core.UI.Logic
{
    public struct PanelControllerBaseData
    {
        public ISceneContainer SceneContainer;
        public PanelReferences PanelReferences;
        public string Name;
    }
}
