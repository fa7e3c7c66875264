// Stand-in for UnityScript's runtime (UnityScript.Lang, shipped inside Unity, served by no registry): only what src/ calls.
using System.Collections;

namespace UnityScript.Lang
{
    public class Array
    {
    }

    public static class UnityRuntimeServices
    {
        public static IEnumerator GetEnumerator(object obj)
        {
            return ((IEnumerable)obj).GetEnumerator();
        }
    }
}
