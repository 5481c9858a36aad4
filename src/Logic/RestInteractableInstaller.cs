/*
 * When Install runs, creates a RestInteractableManager for this object's container from the config
 * assigned in the inspector.
 */
using ElleLia.Core.Architecture.Logic;
using ElleLia.VF.Survival.Data;
using UnityEngine;

namespace ElleLia.VF.Survival.Logic
{
    public class RestInteractableInstaller : ObjectContainerInstaller
    {
        [SerializeField] private RestInteractableConfigSO _config;
        
        public override void Install()
        {
            new RestInteractableManager(Container, _config);
        }
    }
}
