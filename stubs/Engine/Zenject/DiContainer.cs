// Stand-in for Zenject's DiContainer (DI package, plain stand-in): bound instances and constructor injection.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Zenject
{
    public class DiContainer
    {
        private readonly Dictionary<Type, Func<object>> _bindings = new Dictionary<Type, Func<object>>();
        private readonly List<object> _instances = new List<object>();

        public void BindInstance<T>(T p_instance)
        {
            // Rebinding a type replaces its earlier binding here; Zenject keeps both, and a plain
            // Resolve then fails.
            _bindings[typeof(T)] = () => p_instance;
            AddInstance(p_instance);
        }

        public BindingBuilder<T> Bind<T>()
        {
            BindingBuilder<T> l_builder = new BindingBuilder<T>(this);
            _bindings[typeof(T)] = l_builder.GetInstance;
            return l_builder;
        }

        public T Resolve<T>()
        {
            return (T)(FindBound(typeof(T)) ?? throw new InvalidOperationException($"Nothing bound for {typeof(T).Name}."));
        }

        internal void AddInstance(object p_instance)
        {
            if (p_instance != null && !_instances.Contains(p_instance))
            {
                _instances.Add(p_instance);
            }
        }

        // The public constructor with most parameters; each parameter takes the first unused argument
        // assignable to it, else a bound instance assignable to it, else an unused null argument.
        internal object Construct(Type p_type, object[] p_arguments)
        {
            ConstructorInfo l_best = null;
            foreach (ConstructorInfo l_ctor in p_type.GetConstructors())
            {
                if (l_best == null || l_ctor.GetParameters().Length > l_best.GetParameters().Length)
                {
                    l_best = l_ctor;
                }
            }

            ParameterInfo[] l_parameters = l_best?.GetParameters()
                ?? throw new InvalidOperationException($"{p_type.Name} has no public constructor.");
            object[] l_values = new object[l_parameters.Length];
            bool[] l_used = new bool[p_arguments.Length];
            for (int l_index = 0; l_index < l_parameters.Length; l_index++)
            {
                Type l_type = l_parameters[l_index].ParameterType;
                int l_taken = TakeArgument(p_arguments, l_used, p_value => l_type.IsInstanceOfType(p_value));
                l_values[l_index] = l_taken >= 0 ? p_arguments[l_taken] : FindBound(l_type);
                if (l_values[l_index] == null && (l_type.IsValueType || TakeArgument(p_arguments, l_used, p_value => p_value == null) < 0))
                {
                    throw new InvalidOperationException($"Cannot fill '{l_parameters[l_index].Name}' of {p_type.Name}.");
                }
            }

            return l_best.Invoke(l_values);
        }

        // Marks and returns the index of the first unused argument that matches, or -1.
        private static int TakeArgument(object[] p_arguments, bool[] p_used, Func<object, bool> p_match)
        {
            for (int l_index = 0; l_index < p_arguments.Length; l_index++)
            {
                if (!p_used[l_index] && p_match(p_arguments[l_index]))
                {
                    p_used[l_index] = true;
                    return l_index;
                }
            }

            return -1;
        }

        private object FindBound(Type p_type)
        {
            if (_bindings.TryGetValue(p_type, out Func<object> l_get))
            {
                return l_get();
            }

            // Falls back to any held instance assignable to the type, even one bound under another
            // contract; Zenject resolves only bound contract types.
            return _instances.Find(p_instance => p_type.IsInstanceOfType(p_instance));
        }
    }
}
