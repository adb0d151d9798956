// Stand-in for the Quantum framework: system resources.
namespace Quantum.Framework.Core.StandardLib.Resource
{
    public interface IResourceBase
    {
        List<ModuleKey> GetSysModules();
        List<string> GetSysSupportLanguages();
    }

    public class ModuleKey
    {
        public string SysId { get; set; }
        public string ModuleId { get; set; }
    }

    public class ResourceBlock { }

    public class ResourceModule { }
}
