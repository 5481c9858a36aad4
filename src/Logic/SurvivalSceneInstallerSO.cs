/*
 * A Zenject installer asset that binds the survival scene manager as one shared instance, built
 * with the assigned config and created eagerly at install time.
 */
using ElleLia.VF.Survival.Data;
using UnityEngine;
using Zenject;

namespace ElleLia.VF.Survival.Logic
{
    [CreateAssetMenu(menuName = "Installers/Survival/Survival Scene Installer")]
    public class SurvivalSceneInstallerSO : ScriptableObjectInstaller
    {
        [SerializeField] private SurvivalSceneConfigSO _config;
        public override void InstallBindings()
        {
            Container.Bind<ISurvivalSceneManager>().To<SurvivalSceneManager>().AsSingle().WithArguments(_config).NonLazy();
        }
    }
}
