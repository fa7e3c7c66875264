// Stand-in for UnityScript's runtime (UnityScript.Lang, shipped inside Unity, served by no registry): only what src/ calls.
namespace UnityScript.Lang
{
    /// <summary>
    /// Empty, unlike UnityScript's Array, which holds a growable list.
    /// </summary>
    public class Array
    {
    }
}
