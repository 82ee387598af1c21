// Stand-in for Solribex.Infraestrutura.Dependency (the maker's DI library): one singleton registration and the service types it answers.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using Microsoft.Extensions.DependencyInjection;

namespace Solribex.Infraestrutura.Dependency
{
    /// <summary>
    /// An implementation type, made once per container (singleton), and the service types it is resolved by:
    /// itself, plus its abstractions after <see cref="ContainerRegistrationExtensions.WithAbstractions(ContainerRegistration)"/>.
    /// Immutable: WithAbstractions returns a new registration.
    /// </summary>
    public sealed class ContainerRegistration
    {
        [ThreadStatic] private static List<Type> resolving;

        private ContainerRegistration(Type implementationType, IReadOnlyList<Type> serviceTypes)
        {
            ImplementationType = implementationType;
            ServiceTypes = serviceTypes;
        }

        public Type ImplementationType { get; }

        /// <summary>The types this registration answers, the implementation type first.</summary>
        public IReadOnlyList<Type> ServiceTypes { get; }

        internal static ContainerRegistration Singleton(Type implementationType)
        {
            if (implementationType == null) throw new ArgumentNullException(nameof(implementationType));
            if (implementationType.IsAbstract || implementationType.IsInterface)
            {
                throw new ArgumentException($"{implementationType} is abstract: it cannot be made.", nameof(implementationType));
            }
            return new ContainerRegistration(implementationType, new[] { implementationType });
        }

        internal ContainerRegistration AddServiceTypes(IEnumerable<Type> serviceTypes) =>
            new ContainerRegistration(ImplementationType, ServiceTypes.Concat(serviceTypes).Distinct().ToArray());

        internal void AddTo(IServiceCollection services)
        {
            if (ImplementationType.IsGenericTypeDefinition)
            {
                // open generic (e.g. Factory<>): Microsoft's container closes and makes it
                services.AddSingleton(ImplementationType, ImplementationType);
                return;
            }

            Type implementation = ImplementationType;
            services.AddSingleton(implementation, provider => Construct(provider, implementation));
            foreach (Type serviceType in ServiceTypes.Skip(1))
            {
                // every abstraction hands out the one instance of the implementation
                services.AddSingleton(serviceType, provider => provider.GetRequiredService(implementation));
            }
        }

        /// <summary>
        /// Calls the constructor marked [Injectable], or else the public constructor with the most parameters that the
        /// container can all supply (a parameter with a default value may be left to its default).
        /// </summary>
        private static object Construct(IServiceProvider provider, Type type)
        {
            resolving ??= new List<Type>();
            if (resolving.Contains(type))
            {
                string chain = string.Join(" -> ", resolving.SkipWhile(t => t != type).Append(type).Select(t => t.Name));
                throw new InvalidOperationException($"Circular dependency: {chain}.");
            }

            resolving.Add(type);
            try
            {
                var known = provider.GetService<IServiceProviderIsService>();
                bool CanSupply(ParameterInfo p) => p.HasDefaultValue || known == null || known.IsService(p.ParameterType);

                ConstructorInfo[] constructors = type.GetConstructors(BindingFlags.Public | BindingFlags.Instance);
                ConstructorInfo constructor =
                    constructors.FirstOrDefault(c => c.IsDefined(typeof(InjectableAttribute), false))
                    ?? constructors.OrderByDescending(c => c.GetParameters().Length)
                                   .FirstOrDefault(c => c.GetParameters().All(CanSupply));
                if (constructor == null)
                {
                    string missing = string.Join(", ", constructors.SelectMany(c => c.GetParameters()).Where(p => !CanSupply(p))
                                                                   .Select(p => p.ParameterType.Name).Distinct());
                    throw new InvalidOperationException(
                        $"No public constructor of {type} can be called: nothing is registered for {missing}.");
                }

                object[] arguments = constructor.GetParameters().Select(p =>
                    provider.GetService(p.ParameterType)
                    ?? (p.HasDefaultValue ? p.DefaultValue
                        : throw new InvalidOperationException(
                            $"Cannot make {type}: nothing is registered for {p.ParameterType} (parameter '{p.Name}')."))).ToArray();
                try
                {
                    return constructor.Invoke(arguments);
                }
                catch (TargetInvocationException e) when (e.InnerException != null)
                {
                    ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                    throw;
                }
            }
            finally
            {
                resolving.Remove(type);
            }
        }

        public override string ToString() =>
            $"{ImplementationType.Name} as {string.Join(", ", ServiceTypes.Select(t => t.Name))}";
    }
}
