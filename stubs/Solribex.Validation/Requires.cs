// Stand-in for Solribex.Validation (the maker's library): argument checks.
using System;

namespace Solribex.Validation
{
    public static class Requires
    {
        /// <summary>Throws <see cref="ArgumentNullException"/> when <paramref name="value"/> is null.</summary>
        public static void NotNull(object value, string parameterName)
        {
            if (value == null)
            {
                throw new ArgumentNullException(parameterName);
            }
        }
    }
}
