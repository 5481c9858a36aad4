/*
 * When Install runs, creates a SurvivalPostProcessSwitchManager and hands it the container, the
 * post-process config and the bleeding and poison custom pass volumes assigned in the inspector.
 */
using ElleLia.Core.Architecture.Logic;
using ElleLia.VF.Survival.Data;
using UnityEngine;
using UnityEngine.Rendering.HighDefinition;

namespace ElleLia.VF.Survival.Logic
{
    public class SurvivalPostProcessSwitchInstaller : ObjectContainerInstaller
    {
        [SerializeField] private SurvivalPostProcessConfigSO _config;

        [SerializeField] private CustomPassVolume _bleedingVolume;

        [SerializeField] private CustomPassVolume _poisonVolume;


        public override void Install()
        {
            new SurvivalPostProcessSwitchManager(Container, _config, _bleedingVolume, _poisonVolume);
        }
    }
}
