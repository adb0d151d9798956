// Stand-in for the Quantum framework: system configuration.
namespace Quantum.Framework.Core.StandardLib.Cfg
{
    public class SysModule
    {
        public List<SysModuleItem> Modules { get; set; } = new List<SysModuleItem>();
    }

    public class SysModuleItem
    {
        public string ModuleId { get; set; }
        public string ModuleName { get; set; }
    }
}
