// Stand-in for Svelto.IoC: a container that binds contracts to providers and fills every
// [Inject] property of what it builds or is handed, then tells the object it is injected.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Svelto.IoC
{
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class InjectAttribute : Attribute
    {
        public readonly string name;

        public InjectAttribute()
        {
        }

        public InjectAttribute(string name)
        {
            this.name = name;
        }
    }

    public interface IDependenciesInjectedListener
    {
        void OnDependenciesInjected();
    }

    public interface IProvider
    {
        /// <summary>Returns true when the instance is new and still needs its own injection.</summary>
        bool Create(Type containerType, PropertyInfo property, out object instance);

        Type contract { get; }
    }

    public interface IProvider<T> : IProvider
    {
    }

    public interface IBinder<TContractor>
    {
        void AsSingle<TImplementation>() where TImplementation : TContractor, new();
        void AsInstance<TImplementation>(TImplementation instance) where TImplementation : TContractor;
        void ToProvider<TImplementation>(IProvider<TImplementation> provider) where TImplementation : TContractor;
    }

    public interface IContainer
    {
        IBinder<TContractor> Bind<TContractor>();
        void BindSelf<TContractor>() where TContractor : new();
        TContractor Build<TContractor>();
        TContractor Inject<TContractor>(TContractor instance);
    }

    public class Container : IContainer
    {
        private readonly Dictionary<Type, IProvider> _providers = new Dictionary<Type, IProvider>();

        public IBinder<TContractor> Bind<TContractor>()
        {
            return new Binder<TContractor>(this);
        }

        public void BindSelf<TContractor>() where TContractor : new()
        {
            Bind<TContractor>().AsSingle<TContractor>();
        }

        public TContractor Build<TContractor>()
        {
            return (TContractor)Resolve(typeof(TContractor), null);
        }

        public TContractor Inject<TContractor>(TContractor instance)
        {
            InjectInto(instance);
            return instance;
        }

        protected virtual void OnInstanceInjected(object instance)
        {
        }

        private object Resolve(Type contract, PropertyInfo property)
        {
            IProvider provider;
            if (!_providers.TryGetValue(contract, out provider))
            {
                throw new InvalidOperationException("Svelto.IoC: no binding for " + contract);
            }
            object instance;
            if (provider.Create(GetType(), property, out instance))
            {
                InjectInto(instance);
            }
            return instance;
        }

        private void InjectInto(object instance)
        {
            for (Type type = instance.GetType(); type != null; type = type.BaseType)
            {
                foreach (PropertyInfo property in type.GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (property.IsDefined(typeof(InjectAttribute), false) && _providers.ContainsKey(property.PropertyType))
                    {
                        property.SetValue(instance, Resolve(property.PropertyType, property));
                    }
                }
            }
            if (instance is IDependenciesInjectedListener listener)
            {
                listener.OnDependenciesInjected();
            }
            OnInstanceInjected(instance);
        }

        private sealed class Binder<TContractor> : IBinder<TContractor>
        {
            private readonly Container _container;

            public Binder(Container container)
            {
                _container = container;
            }

            public void AsSingle<TImplementation>() where TImplementation : TContractor, new()
            {
                ToProvider(new SingleProvider<TImplementation>());
            }

            public void AsInstance<TImplementation>(TImplementation instance) where TImplementation : TContractor
            {
                ToProvider(new SelfProvider<TImplementation>(instance));
            }

            public void ToProvider<TImplementation>(IProvider<TImplementation> provider) where TImplementation : TContractor
            {
                _container._providers[typeof(TContractor)] = provider;
            }
        }

        /// <summary>One instance, created on first request.</summary>
        private sealed class SingleProvider<T> : IProvider<T> where T : new()
        {
            private bool _created;
            private T _instance;

            public bool Create(Type containerType, PropertyInfo property, out object instance)
            {
                bool isNew = !_created;
                if (isNew)
                {
                    _instance = new T();
                    _created = true;
                }
                instance = _instance;
                return isNew;
            }

            public Type contract
            {
                get { return typeof(T); }
            }
        }

        /// <summary>An instance made outside the container, handed out as it is.</summary>
        private sealed class SelfProvider<T> : IProvider<T>
        {
            private readonly T _instance;

            public SelfProvider(T instance)
            {
                _instance = instance;
            }

            public bool Create(Type containerType, PropertyInfo property, out object instance)
            {
                instance = _instance;
                return false;
            }

            public Type contract
            {
                get { return typeof(T); }
            }
        }
    }
}
