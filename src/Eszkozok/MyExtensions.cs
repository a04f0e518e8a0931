using System;

namespace ClassExtensions
{
    /// <summary>The program's extension methods.</summary>
    public static partial class MyExtensions
    {
        public static bool NullOrEmpty(this string s)
        {
            return string.IsNullOrEmpty(s);
        }

        public static decimal HaNegativLegyenNulla(this decimal d)
        {
            return d < 0 ? 0 : d;
        }
    }
}
