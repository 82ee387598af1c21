// Stand-in for Solribex.Infraestrutura.Dependency (the maker's DI library): a builder whose registrations are fixed when it is made.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Solribex.Infraestrutura.Dependency
{
    public class ImmutableContainerBuilder : ContainerBuilder
    {
        private readonly ContainerRegistration[] registrations;

        /// <summary>Joins other builders: their registrations, builder after builder, in order.</summary>
        public ImmutableContainerBuilder(IEnumerable<ContainerBuilder> builders)
        {
            if (builders == null) throw new ArgumentNullException(nameof(builders));
            registrations = builders.SelectMany(b => b?.Registrations ?? throw new ArgumentException("A builder is null.", nameof(builders))).ToArray();
        }

        public ImmutableContainerBuilder(IEnumerable<ContainerRegistration> registrations)
        {
            if (registrations == null) throw new ArgumentNullException(nameof(registrations));
            this.registrations = registrations.Select(r => r ?? throw new ArgumentException("A registration is null.", nameof(registrations))).ToArray();
        }

        public override IReadOnlyList<ContainerRegistration> Registrations => registrations;

        /// <summary>One instance of <typeparamref name="T"/> for the container's life, made on first request.</summary>
        protected static ContainerRegistration CreateSingleton<T>() where T : class => ContainerRegistration.Singleton(typeof(T));

        /// <summary>As <see cref="CreateSingleton{T}"/>; also takes an open generic type such as <c>typeof(Factory&lt;&gt;)</c>.</summary>
        protected static ContainerRegistration CreateSingleton(Type type) => ContainerRegistration.Singleton(type);
    }
}
