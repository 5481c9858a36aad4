// Working replacement for the framework's save register, kept in memory (ElleLia.Core).
using System;
using System.Collections.Generic;
using ElleLia.Core.Save.Data;

namespace ElleLia.Core.Save.Logic
{
    public class MemorySaveRegister : ISaveRegisterController, ILoadRegisterController
    {
        private readonly Dictionary<int, object> _values = new();
        private readonly List<(Guid Id, MemorySaveRegister Register)> _runtimeRegisters = new();
        private readonly List<(Guid Id, Action<ISaveRegisterController> Callback)> _saveCallbacks = new();

        public MemorySaveRegister(RegisterDefinitionSO p_definition = null) => Definition = p_definition;

        public RegisterDefinitionSO Definition { get; }

        public void SetValue(int p_index, object p_value) => _values[p_index] = p_value;

        public T GetValue<T>(int p_index) => _values.TryGetValue(p_index, out object l_value) && l_value is T l_typed ? l_typed : default;

        public void RemoveAllRuntimeElements()
        {
            _runtimeRegisters.Clear();
            _saveCallbacks.Clear();
        }

        public Guid CreateRuntimeRegister(RegisterDefinitionSO p_definition)
        {
            Guid l_id = Guid.NewGuid();
            _runtimeRegisters.Add((l_id, new MemorySaveRegister(p_definition)));
            return l_id;
        }

        public void SubscribeRuntimeRegisterSaveCallback(Guid p_registerId, Action<ISaveRegisterController> p_callback) => _saveCallbacks.Add((p_registerId, p_callback));

        public void SubscribeRuntimeRegisterLoadCallback(Action<ILoadRegisterController> p_callback)
        {
            foreach (var l_runtime in _runtimeRegisters) p_callback(l_runtime.Register);
        }

        // Runs each save callback into its runtime register, then theirs in turn.
        public void Save()
        {
            foreach (var l_runtime in _runtimeRegisters)
            {
                foreach (var l_save in _saveCallbacks)
                    if (l_save.Id == l_runtime.Id) l_save.Callback(l_runtime.Register);
                l_runtime.Register.Save();
            }
        }
    }
}
