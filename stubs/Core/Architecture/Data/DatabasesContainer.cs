// Working replacement for the framework's databases container (ElleLia.Core).
using System.Collections.Generic;
using System.Linq;
using ElleLia.Core.Effects.Data;
using UnityEngine;

namespace ElleLia.Core.Architecture.Data
{
    public class DatabasesContainer
    {
        private readonly List<ScriptableObject> _databases = new();

        public T GetElement<T>(bool p_required = false)
        {
            T l_database = _databases.OfType<T>().FirstOrDefault();
            if (l_database == null && p_required) Debug.LogError($"DatabasesContainer: required database {typeof(T).Name} is missing.");
            return l_database;
        }

        public T[] GetDatabasesOfType<T>() => _databases.OfType<T>().ToArray();

        public void Add(ScriptableObject p_database)
        {
            _databases.Add(p_database);
            if (p_database is EffectsDatabaseSO l_effects) l_effects.Container = this;
        }
    }
}
