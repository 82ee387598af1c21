// Stand-in for Solribex.Infraestrutura.Dependency (the maker's DI library): a builder is an ordered list of registrations.
using System;
using System.Collections.Generic;
using Microsoft.Extensions.DependencyInjection;

namespace Solribex.Infraestrutura.Dependency
{
    public abstract class ContainerBuilder
    {
        /// <summary>This builder's registrations, in the order they are applied (a later one wins for the same service type).</summary>
        public abstract IReadOnlyList<ContainerRegistration> Registrations { get; }

        /// <summary>
        /// Builds the container: every registration, in order, handed on to Microsoft.Extensions.DependencyInjection.
        /// The returned provider is also <see cref="IDisposable"/>; disposing it disposes the singletons it made.
        /// </summary>
        public IServiceProvider Build()
        {
            var services = new ServiceCollection();
            foreach (ContainerRegistration registration in Registrations)
            {
                registration.AddTo(services);
            }
            return services.BuildServiceProvider(new ServiceProviderOptions { ValidateOnBuild = false, ValidateScopes = false });
        }
    }
}
