// Working replacement for the framework's save register interface (ElleLia.Core).
using System;
using ElleLia.Core.Save.Data;

namespace ElleLia.Core.Save.Logic
{
    public interface ISaveRegisterController
    {
        void SetValue(int p_index, object p_value);
        void RemoveAllRuntimeElements();
        Guid CreateRuntimeRegister(RegisterDefinitionSO p_definition);
        void SubscribeRuntimeRegisterSaveCallback(Guid p_registerId, Action<ISaveRegisterController> p_callback);
    }
}
