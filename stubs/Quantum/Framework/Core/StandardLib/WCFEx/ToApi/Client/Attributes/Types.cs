// Stand-in for the Quantum framework: types the contract only names.
namespace Quantum.Framework.Core.StandardLib.WCFEx.ToApi.Client.Attributes
{
    [System.AttributeUsage(System.AttributeTargets.Method)]
    public class WcfApiLocalCacheAttribute : System.Attribute
    {
        public WcfApiLocalCachePolicy Policy { get; set; }
        public int TimeOut { get; set; }
    }
    public enum WcfApiLocalCachePolicy { Absolute }
}
