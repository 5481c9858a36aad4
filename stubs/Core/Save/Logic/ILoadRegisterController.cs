// Working replacement for the framework's load register interface (ElleLia.Core).
using System;
using ElleLia.Core.Save.Data;

namespace ElleLia.Core.Save.Logic
{
    public interface ILoadRegisterController
    {
        RegisterDefinitionSO Definition { get; }
        T GetValue<T>(int p_index);
        void SubscribeRuntimeRegisterLoadCallback(Action<ILoadRegisterController> p_callback);
    }
}
