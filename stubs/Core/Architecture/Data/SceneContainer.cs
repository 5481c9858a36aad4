// Working replacement for the framework's scene container (ElleLia.Core).
using UnityEngine;

namespace ElleLia.Core.Architecture.Data
{
    public class SceneContainer : ElementsContainer, ISceneContainer
    {
        public SceneContainer(IProjectContainer p_project)
        {
            Project = p_project;
            HostLoop.OnUpdate += UpdateHandler;
        }

        public IProjectContainer Project { get; }

        public override void Dispose()
        {
            HostLoop.OnUpdate -= UpdateHandler;
            base.Dispose();
        }

        private void UpdateHandler()
        {
            // Like Unity's Update, ticks run only while the scene is enabled.
            if (IsEnabled) Tick();
        }
    }
}
