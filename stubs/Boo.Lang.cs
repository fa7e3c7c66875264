// Stand-in for Boo's runtime (Boo.Lang, shipped inside Unity, served by no registry): only what src/ calls.
using System;

namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        public static int UnboxInt32(object value)
        {
            return Convert.ToInt32(value);
        }

        public static object Coerce(object value, Type toType)
        {
            return Convert.ChangeType(value, toType);
        }

        public static string op_Addition(object lhs, string rhs)
        {
            return lhs + rhs;
        }
    }
}
