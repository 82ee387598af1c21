// Stand-in for Solribex.Infraestrutura.Dependency (the maker's DI library): marks the constructor the container uses.
using System;

namespace Solribex.Infraestrutura.Dependency
{
    /// <summary>On a class with several public constructors, marks the one the container calls.</summary>
    [AttributeUsage(AttributeTargets.Constructor, AllowMultiple = false, Inherited = false)]
    public sealed class InjectableAttribute : Attribute
    {
    }
}
