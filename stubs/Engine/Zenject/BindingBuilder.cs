// Stand-in for Zenject's binding syntax (DI package, plain stand-in): Bind<T>().To<TImpl>().AsSingle().WithArguments(...).NonLazy().
using System;

namespace Zenject
{
    public class BindingBuilder<T>
    {
        private readonly DiContainer _container;
        private Type _implementation = typeof(T);
        private object[] _arguments = Array.Empty<object>();
        private object _instance;

        internal BindingBuilder(DiContainer p_container)
        {
            _container = p_container;
        }

        public BindingBuilder<T> To<TImpl>() where TImpl : T
        {
            _implementation = typeof(TImpl);
            return this;
        }

        // Every binding here is a single instance.
        public BindingBuilder<T> AsSingle()
        {
            return this;
        }

        public BindingBuilder<T> WithArguments(params object[] p_arguments)
        {
            _arguments = p_arguments ?? new object[] { null };
            return this;
        }

        public BindingBuilder<T> NonLazy()
        {
            // Constructs immediately, so only earlier bindings can fill its parameters; Zenject
            // defers NonLazy construction until installing ends.
            GetInstance();
            return this;
        }

        internal object GetInstance()
        {
            if (_instance == null)
            {
                _instance = _container.Construct(_implementation, _arguments);
                _container.AddInstance(_instance);
            }

            return _instance;
        }
    }
}
