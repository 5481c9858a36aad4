/*
 * Creates a washing interactable manager on this object's container using the serialized config
 * asset.
 */
using ElleLia.Core.Architecture.Logic;
using ElleLia.VF.Survival.Data;
using UnityEngine;

namespace ElleLia.VF.Survival.Logic
{
    public class WashingInteractableInstaller : ObjectContainerInstaller
    {
        [SerializeField] 
        private WashingInteractableConfigSO _config;
        
        public override void Install()
        {
            new WashingInteractableManager(Container, _config);
        }
    }
}
