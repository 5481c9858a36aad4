// Working replacement for the framework's table of save registers by type (ElleLia.Core).
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace ElleLia.Core.Save.Data
{
    [Serializable]
    public class TypesRegistersData<T>
    {
        private readonly Dictionary<Type, RegisterDefinitionSO> _registers = new();

        public void Add(Type p_type, RegisterDefinitionSO p_register) => _registers[p_type] = p_register;

        public RegisterDefinitionSO GetRegisterByType(Type p_type)
        {
            if (p_type != null && _registers.TryGetValue(p_type, out RegisterDefinitionSO l_register)) return l_register;
            Debug.LogError($"TypesRegistersData: no register for type {p_type?.Name}.");
            return null;
        }

        public Type GetTypeByRegister(RegisterDefinitionSO p_register)
        {
            Type l_type = _registers.FirstOrDefault(x => x.Value == p_register).Key;
            if (l_type == null) Debug.LogError($"TypesRegistersData: no type for register {p_register?.name}.");
            return l_type;
        }
    }
}
