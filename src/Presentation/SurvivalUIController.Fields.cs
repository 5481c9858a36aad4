/*
 * Holds the survival scene config asset, readonly so set only during construction.
 */
using ElleLia.VF.Survival.Data;

namespace ElleLia.VF.Survival.Presentation
{
    public partial class SurvivalUIController
    {
        private readonly SurvivalSceneConfigSO _config;
    }
}
