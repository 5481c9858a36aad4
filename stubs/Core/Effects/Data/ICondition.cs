// Working replacement for the framework's effect condition interface (ElleLia.Core).
using ElleLia.Core.Save.Logic;

namespace ElleLia.Core.Effects.Data
{
    public interface ICondition
    {
        void Save(ISaveRegisterController p_register);
        void Load(ILoadRegisterController p_register);
    }
}
