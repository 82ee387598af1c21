// Stand-in for Solribex.Libraries.Common (the maker's library): Void, the "no value" result of a step.
namespace Solribex.Libraries.Common.Infrastructure
{
    /// <summary>The one value of a step that takes or gives nothing.</summary>
    public sealed class Void
    {
        public static readonly Void Value = new Void();

        private Void()
        {
        }

        public override string ToString() => "()";
    }
}
