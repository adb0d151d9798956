// Stand-in for the Quantum framework: display texts of resource keys. No translation table exists
// here, so the text of a key is the key itself.
namespace Quantum.FrameWorkCore.WebUI
{
    public static class C
    {
        public static string R(string key)
        {
            return key;
        }

        public static string R(string key, string sysId, string moduleId)
        {
            return key;
        }
    }

    public static class ResourceExtensions
    {
        public static string R(this string key)
        {
            return C.R(key);
        }
    }
}
