// Stand-in for Solribex.Infraestrutura.Dependency (the maker's DI library): a registration that also answers for a
// platform type (which WithAbstractions leaves out), e.g. SynchronizationContext.
namespace Solribex.Infraestrutura.Dependency
{
    public static class ContainerRegistrationAs
    {
        /// <summary>The registration also answers for <typeparamref name="TService"/> (with the same instance).</summary>
        public static ContainerRegistration As<TService>(this ContainerRegistration registration) =>
            registration.AddServiceTypes(new[] { typeof(TService) });
    }
}
