/*
 * Integer Max and Min using one comparison each; when the two arguments are equal, either method
 * returns that value.
 */
using System;

namespace Cyvavex.CAS.Common.Utilities
{
    public static class Math
    {
        public static int Max(int a, int b)
        {
            if (a > b)
            {
                return a;
            }
            return b;
        }
        public static int Min(int a, int b)
        {
            if (a > b)
            {
                return b;
            }
            return a;
        }

    }
}
