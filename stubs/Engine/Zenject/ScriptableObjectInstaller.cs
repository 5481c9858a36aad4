// Stand-in for Zenject's ScriptableObjectInstaller (DI package, plain stand-in).
using UnityEngine;

namespace Zenject
{
    public abstract class ScriptableObjectInstaller : ScriptableObject
    {
        public DiContainer Container { get; set; }

        public abstract void InstallBindings();
    }
}
