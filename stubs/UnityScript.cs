// Stand-in for the UnityScript and Boo runtime, which no package serves: only what src/ calls.
namespace UnityScript.Lang
{
    public class Array : System.Collections.ArrayList
    {
        public int length => Count;
    }
}

namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        public static float UnboxSingle(object value) => System.Convert.ToSingle(value);
    }
}
