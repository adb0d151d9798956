// Stand-in for the Quantum framework: system configuration.
namespace Quantum.Framework.Core.StandardLib.Cfg
{
    /// <summary>
    /// A system and its modules, each with its display name and its English name.
    /// </summary>
    public class SysModule
    {
        public string SysId { get; set; }
        public string SysName { get; set; }
        public string SysEnName { get; set; }
        public List<SysModuleItem> Modules { get; set; } = new List<SysModuleItem>();
    }

    public class SysModuleItem
    {
        public string ModuleId { get; set; }
        public string ModuleName { get; set; }
        public string ModuleEnName { get; set; }
    }
}
