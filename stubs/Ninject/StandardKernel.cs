// Stand-in for Ninject, which no registry here serves. It holds only what 004 calls: a kernel
// loaded from modules whose bindings map a service to a class, made through its constructor
// with each parameter taken from its own binding.
using Ninject.Modules;
using Stubs;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Ninject
{
    public interface IKernel
    {
        T Get<T>();
    }

    public class StandardKernel : IKernel
    {
        private readonly List<Binding> _Bindings = new List<Binding>();

        public StandardKernel(params Module[] modules)
        {
            foreach (var module in modules)
            {
                module.Load();
                _Bindings.AddRange(module.Bindings);
            }
        }

        public T Get<T>()
        {
            return (T)Get(typeof(T));
        }

        private object Get(Type service)
        {
            var binding = _Bindings.FirstOrDefault(candidate => candidate.Service == service);
            if (binding == null) throw new InvalidOperationException("No binding for " + service + ".");
            return Activate(binding);
        }

        /// <summary>
        /// A new instance on every request, or the one instance of a binding in singleton scope.
        /// </summary>
        private object Activate(Binding binding)
        {
            if (binding.Instance != null) return binding.Instance;
            var instance = Construction.Create(binding.Implementation, Argument);
            if (binding.Singleton) binding.Instance = instance;
            return instance;
        }

        /// <summary>
        /// An array parameter gets one instance of every binding of its element type, in binding order.
        /// </summary>
        private object Argument(System.Reflection.ParameterInfo parameter)
        {
            var type = parameter.ParameterType;
            if (!type.IsArray) return Get(type);

            return Construction.ArrayOf(type.GetElementType(), _Bindings.Where(binding => binding.Service == type.GetElementType()).Select(Activate));
        }
    }

    public class Binding
    {
        internal Binding(Type service)
        {
            Service = service;
            Implementation = service;
        }

        public Type Service { get; }

        public Type Implementation { get; protected set; }

        public bool Singleton { get; protected set; }

        public string Name { get; protected set; }

        internal object Instance { get; set; }
    }

    public class Binding<T> : Binding
    {
        internal Binding() : base(typeof(T))
        {
        }

        public Binding<T> To<TImplementation>() where TImplementation : T
        {
            Implementation = typeof(TImplementation);
            return this;
        }

        public Binding<T> InSingletonScope()
        {
            Singleton = true;
            return this;
        }

        public Binding<T> Named(string name)
        {
            Name = name;
            return this;
        }
    }
}

namespace Ninject.Modules
{
    /// <summary>
    /// A set of bindings, made when the kernel loads the module.
    /// </summary>
    public abstract class Module
    {
        internal readonly List<Binding> Bindings = new List<Binding>();

        public abstract void Load();

        protected Binding<T> Bind<T>()
        {
            var binding = new Binding<T>();
            Bindings.Add(binding);
            return binding;
        }
    }
}
