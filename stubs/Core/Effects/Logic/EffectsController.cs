// Working replacement for the framework's typed effects controller base (ElleLia.Core).
using ElleLia.Core.Architecture.Data;
using ElleLia.Core.Effects.Data;

namespace ElleLia.Core.Effects.Logic
{
    public abstract class EffectsController<TData, TDefinition> : IEffectsController
        where TData : class, IEffectData
        where TDefinition : class, IEffectDefinition
    {
        protected EffectsController(TDefinition p_definition) => Definition = p_definition;
        protected EffectsController() { }
        public IEffectDefinition Definition { get; }
        public abstract IEffectData CreateEffectData(IObjectContainer p_container, ICondition[] p_conditions, IEffectParameters p_effectParameters);
        public void Add(IEffectData p_data) => OnAdd((TData)p_data);
        public void Remove(IEffectData p_data, bool p_autoRemoved) => OnRemove((TData)p_data, p_autoRemoved);
        protected virtual void OnAdd(TData p_data) { }
        protected virtual void OnRemove(TData p_data, bool p_autoRemoved) { }
    }
}
