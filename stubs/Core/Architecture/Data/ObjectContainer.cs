// Working replacement for the framework's object container (ElleLia.Core).
using ElleLia.Core.Architecture.Logic;
using UnityEngine;

namespace ElleLia.Core.Architecture.Data
{
    public class ObjectContainer : ElementsContainer, IObjectContainer
    {
        public ObjectContainer(ISceneContainer p_scene, GameObject p_gameObject, params ObjectContainerInstaller[] p_installers)
        {
            Scene = p_scene;
            GameObject = p_gameObject;
            foreach (ObjectContainerInstaller l_installer in p_installers)
            {
                l_installer.Container = this;
                l_installer.Install();
            }
        }

        public ISceneContainer Scene { get; }
        public GameObject GameObject { get; }
    }
}
