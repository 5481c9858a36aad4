using System;
using System.Linq;
using ElleLia.Core.Architecture.Data;
using ElleLia.Core.Effects.Data;
using ElleLia.Core.Save.Data;
using ElleLia.Core.Save.Logic;
using ElleLia.Core.Statistics.Data;
using ElleLia.VF.Interaction.Data;
using UnityEngine;
using UnityEngine.Localization;

namespace ElleLia.VF.Survival.Data
{
    public abstract class SurvivalEffectDefinitionSO : EffectDefinitionSO
    {
        [SerializeField] public IntSO Threshold;
    }
    
    /// <summary>
    /// Each value is a distinct bit so several blockers combine in one field; new ones need an
    /// unused power of two.
    /// </summary>
    [Flags]
    public enum SurvivalEffectBlocker
    {
        Jump = 1 << 0,
        Sprint = 1 << 1,
        FocusMode = 1 << 2,
        Crafting = 1 << 3,
        Dialogues = 1 << 4
    }
    
    public abstract class SurvivalEffect
    {
        [Serializable]
        public class Parameters : IEffectParameters
        {
            public InspectorExhaustibleStatisticReference[] ExStatToStopRegeneration;
            public StatModifiersReference[] StatModifiersRef;
            public SurvivalEffectBlocker Blockers;
            public InteractionDefinitionSO[] InteractionsToBlock;
            public LocalizedString BlockNotification;
            public Sprite BlockImage;

            /// <summary>
            /// Shallow copy: the new instance shares the same arrays, localized string and sprite
            /// as this one.
            /// </summary>
            public IEffectParameters Copy()
            {
                return new Parameters
                {
                    ExStatToStopRegeneration = ExStatToStopRegeneration,
                    StatModifiersRef = StatModifiersRef,
                    Blockers = Blockers,
                    InteractionsToBlock = InteractionsToBlock,
                    BlockNotification = BlockNotification,
                    BlockImage = BlockImage
                };
            }
        }

        /// <summary>
        /// Runtime state of one survival effect: owner container, conditions and parameters, stored
        /// in numbered register slots.
        /// </summary>
        public class Data : IEffectData
        {
            private IObjectContainer _container;
            private ICondition[] _conditions;
            private Parameters _params;

            public IObjectContainer Container => _container;
            public Parameters Params => _params;
            public ICondition[] Conditions => _conditions;
            public AffectionType AffectionType => AffectionType.Ticks;
            
            internal Data(IObjectContainer p_container, ICondition[] p_conditions, Parameters p_parameters)
            {
                _container = p_container;
                _conditions = p_conditions;
                _params = p_parameters;
            }
    
            public Data() { }
    
            public void Save(ISaveRegisterController p_register, EffectsDatabaseSO p_effectsDatabase)
            {
                // Slots 0 to 3 must match the indices read in Load; Blockers is stored as its int
                // value.
                p_register.SetValue(0, _params.ExStatToStopRegeneration);
                p_register.SetValue(1, _params.StatModifiersRef);
                p_register.SetValue(2, (int)_params.Blockers);
                // Interactions are stored by element ID and resolved again on load.
                p_register.SetValue(3, _params.InteractionsToBlock.Select(x => x.ElementID).ToArray());
        
                //serialize the conditions
                p_register.RemoveAllRuntimeElements();
                // Each current condition gets its own runtime register, written through that
                // condition's Save.
                TypesRegistersData<ICondition> conditionRegisters = p_effectsDatabase.SaveRegisters.ConditionRegisters;
                foreach (ICondition condition in Conditions)
                {
                    RegisterDefinitionSO registerDefinition = conditionRegisters.GetRegisterByType(condition.GetType());
                    Guid registerId = p_register.CreateRuntimeRegister(registerDefinition);
                    p_register.SubscribeRuntimeRegisterSaveCallback(registerId, condition.Save);
                }
            }
    
            public void Load(ILoadRegisterController p_register, EffectsDatabaseSO p_effectsDatabase, IProjectContainer p_container)
            {
                // The owner is always reset to the player, whatever container the effect had when
                // saved.
                _container = p_container.Player;
                _conditions = Array.Empty<ICondition>();
                // Relies on the subclass override of GetParametersType, so the concrete Parameters
                // type is restored.
                _params = (Parameters)Activator.CreateInstance(GetParametersType());
                _params.ExStatToStopRegeneration = p_register.GetValue<InspectorExhaustibleStatisticReference[]>(0);
                _params.StatModifiersRef = p_register.GetValue<StatModifiersReference[]>(1);
                _params.Blockers = (SurvivalEffectBlocker)p_register.GetValue<int>(2);
                
                UintID[] interactableIds = p_register.GetValue<UintID[]>(3);
                _params.InteractionsToBlock = new InteractionDefinitionSO[interactableIds.Length];
                // IDs are resolved against the first interactions database in the container,
                // keeping saved order.
                InteractionsDatabaseSO interactionsDatabase = p_effectsDatabase.Container.GetDatabasesOfType<InteractionsDatabaseSO>()[0];
                for (int i = 0; i < interactableIds.Length; i++)
                {
                    _params.InteractionsToBlock[i] = interactionsDatabase.GetElementByID(interactableIds[i]);
                }
                
                TypesRegistersData<ICondition> registers = p_effectsDatabase.SaveRegisters.ConditionRegisters;
                // Conditions arrive one runtime register at a time; each is rebuilt from its
                // registered type and appended, so order follows the registers.
                p_register.SubscribeRuntimeRegisterLoadCallback(register =>
                {
                    ICondition obj = (ICondition)Activator.CreateInstance(registers.GetTypeByRegister(register.Definition));
                    obj.Load(register);
                    Array.Resize(ref _conditions, Conditions.Length + 1);
                    _conditions[^1] = obj;
                });
            }
            
            protected virtual Type GetParametersType() => null;
        }
    }
}
