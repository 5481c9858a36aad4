// Working replacement for the framework's effects controller interface (ElleLia.Core).
using ElleLia.Core.Architecture.Data;
using ElleLia.Core.Effects.Data;

namespace ElleLia.Core.Effects.Logic
{
    public interface IEffectsController
    {
        IEffectDefinition Definition { get; }
        IEffectData CreateEffectData(IObjectContainer p_container, ICondition[] p_conditions, IEffectParameters p_effectParameters);
        void Add(IEffectData p_data);
        void Remove(IEffectData p_data, bool p_autoRemoved);
    }
}
