// Stand-in for Solribex.Infraestrutura.Dependency (the maker's DI library): WithAbstractions().
using System;
using System.Collections.Generic;
using System.Linq;

namespace Solribex.Infraestrutura.Dependency
{
    public static class ContainerRegistrationExtensions
    {
        /// <summary>
        /// Registers the type also under every interface it implements and every base class, except those of the
        /// platform (System*, Microsoft.*, netstandard, mscorlib, Xamarin.*, Rg.Plugins.*): so a page answers for
        /// <c>PresenterBase&lt;TModel,TIn,TOut&gt;</c> or <c>IModeloApresentacaoConteudoPrincipal</c>, not for ContentPage
        /// or IDisposable. The same instance answers every one of them. Applying it twice changes nothing.
        /// </summary>
        public static ContainerRegistration WithAbstractions(this ContainerRegistration registration)
        {
            if (registration == null) throw new ArgumentNullException(nameof(registration));
            Type type = registration.ImplementationType;
            if (type.IsGenericTypeDefinition)
            {
                throw new NotSupportedException($"WithAbstractions is not supported for the open generic {type}.");
            }

            var abstractions = new List<Type>();
            for (Type b = type.BaseType; b != null && !IsPlatform(b); b = b.BaseType)
            {
                abstractions.Add(b);
            }
            abstractions.AddRange(type.GetInterfaces().Where(i => !IsPlatform(i)));
            return registration.AddServiceTypes(abstractions);
        }

        /// <summary><see cref="WithAbstractions(ContainerRegistration)"/> on each registration, in order.</summary>
        public static IEnumerable<ContainerRegistration> WithAbstractions(this IEnumerable<ContainerRegistration> registrations)
        {
            if (registrations == null) throw new ArgumentNullException(nameof(registrations));
            return registrations.Select(WithAbstractions).ToArray();
        }

        private static bool IsPlatform(Type type)
        {
            string name = type.Assembly.GetName().Name ?? string.Empty;
            return name == "mscorlib" || name == "netstandard" || name.StartsWith("System", StringComparison.Ordinal)
                || name.StartsWith("Microsoft.", StringComparison.Ordinal) || name.StartsWith("Xamarin.", StringComparison.Ordinal)
                || name.StartsWith("Rg.Plugins.", StringComparison.Ordinal);
        }
    }
}
