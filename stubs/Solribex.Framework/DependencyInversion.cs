// Stand-in for the maker's dependency-inversion framework (Solribex.Framework /
// Solribex.Infraestrutura): the container builder types, CreateTransient and WithAbstractions.
// Registrations are handed on to Microsoft.Extensions.DependencyInjection.
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Extensions.DependencyInjection;

namespace Solribex.Infraestrutura.Dependency
{
    /// <summary>
    /// One registration: the implementation type, its lifetime, an optional factory (null = the
    /// container constructs it) and whether it is also exposed under its abstractions.
    /// </summary>
    public sealed class ContainerRegistration
    {
        public ContainerRegistration(Type implementationType, ServiceLifetime lifetime,
            Func<IServiceProvider, object> factory = null, bool withAbstractions = false)
        {
            ImplementationType = implementationType;
            Lifetime = lifetime;
            Factory = factory;
            IncludesAbstractions = withAbstractions;
        }

        public Type ImplementationType { get; }
        public ServiceLifetime Lifetime { get; }
        public Func<IServiceProvider, object> Factory { get; }
        public bool IncludesAbstractions { get; }

        /// <summary>Same registration, also exposed under its interfaces and abstract base classes.</summary>
        public ContainerRegistration WithAbstractions() =>
            new ContainerRegistration(ImplementationType, Lifetime, Factory, true);

        /// <summary>The interfaces and abstract base classes of the implementation type.</summary>
        public IEnumerable<Type> Abstractions()
        {
            foreach (var i in ImplementationType.GetInterfaces())
                yield return i;
            for (var b = ImplementationType.BaseType; b != null; b = b.BaseType)
                if (b.IsAbstract)
                    yield return b;
        }

        public void AddTo(IServiceCollection services)
        {
            services.Add(Factory == null
                ? new ServiceDescriptor(ImplementationType, ImplementationType, Lifetime)
                : new ServiceDescriptor(ImplementationType, Factory, Lifetime));
            if (!IncludesAbstractions)
                return;
            var implementation = ImplementationType;
            foreach (var abstraction in Abstractions())
                services.Add(new ServiceDescriptor(abstraction, sp => sp.GetRequiredService(implementation), Lifetime));
        }
    }
}

namespace Solribex.Framework.Infraestrutura.DependencyInversion
{
    using Solribex.Infraestrutura.Dependency;

    public abstract class ContainerBuilder
    {
        /// <summary>Transient: a new instance on every resolve. A null factory lets the container construct T.</summary>
        public static ContainerRegistration CreateTransient<T>(Func<IServiceProvider, T> factory) where T : class =>
            new ContainerRegistration(typeof(T), ServiceLifetime.Transient,
                factory == null ? null : sp => factory(sp));

        public abstract IEnumerable<ContainerRegistration> Registrations { get; }

        public IServiceCollection AddTo(IServiceCollection services)
        {
            foreach (var registration in Registrations)
                registration.AddTo(services);
            return services;
        }

        public IServiceProvider BuildServiceProvider() => AddTo(new ServiceCollection()).BuildServiceProvider();
    }

    /// <summary>A builder whose registrations are fixed when it is constructed.</summary>
    public class ImmutableContainerBuilder : ContainerBuilder
    {
        private readonly ContainerRegistration[] registrations;

        public ImmutableContainerBuilder(IEnumerable<ContainerBuilder> builders) =>
            registrations = builders.SelectMany(b => b.Registrations).ToArray();

        public ImmutableContainerBuilder(IEnumerable<ContainerRegistration> registrations) =>
            this.registrations = registrations.ToArray();

        public override IEnumerable<ContainerRegistration> Registrations => registrations;
    }
}
