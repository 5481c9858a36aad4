/*
 * Builds one survival manager on this object's container for each feature flag set in the
 * serialized options, so an object carries only the survival systems it opts into. The new
 * instances are not stored here. Constructing each one with Container is all this code does to
 * attach it.
 */
using ElleLia.Core.Architecture.Logic;
using UnityEngine;

#pragma warning disable CS0649

namespace ElleLia.VF.Survival.Logic
{
    public class SurvivalObjectInstaller : ObjectContainerInstaller
    {
        /// <summary>
        /// A flags value, so several options can be set together. HasFlag tests each one
        /// independently.
        /// </summary>
        [SerializeField] 
        private SurvivalOptions        _options;
        
        /// <summary>
        /// Managers are created in a fixed order, nutrition first and bleeding last. With no flags
        /// set, nothing is created.
        /// </summary>
        public override void Install()
        {
            if (_options.HasFlag(SurvivalOptions.Nutrition))
            {
                new NutritionObjectManager(Container);
            }
            
            if (_options.HasFlag(SurvivalOptions.Hydration))
            {
                new HydrationObjectManager(Container);
            }
            
            if (_options.HasFlag(SurvivalOptions.Rest))
            {
                new RestObjectManager(Container);
            }
            
            if (_options.HasFlag(SurvivalOptions.Temperature))
            {
                new TemperatureObjectManager(Container);
            }
            
            if (_options.HasFlag(SurvivalOptions.Poison))
            {
                new PoisonObjectManager(Container);
            }
            
            if (_options.HasFlag(SurvivalOptions.Intoxication))
            {
                new IntoxicationObjectManager(Container);
            }
            
            if (_options.HasFlag(SurvivalOptions.Dirtiness))
            {
                new DirtinessObjectManager(Container);
            }
            
            if (_options.HasFlag(SurvivalOptions.Bleeding))
            {
                new BleedingObjectManager(Container);
            }
        }
    }
}
