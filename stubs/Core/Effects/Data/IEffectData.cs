// Working replacement for the framework's effect data interface (ElleLia.Core).
using ElleLia.Core.Architecture.Data;
using ElleLia.Core.Save.Logic;

namespace ElleLia.Core.Effects.Data
{
    public interface IEffectData
    {
        IObjectContainer Container { get; }
        ICondition[] Conditions { get; }
        AffectionType AffectionType { get; }
        void Save(ISaveRegisterController p_register, EffectsDatabaseSO p_effectsDatabase);
        void Load(ILoadRegisterController p_register, EffectsDatabaseSO p_effectsDatabase, IProjectContainer p_container);
    }
}
