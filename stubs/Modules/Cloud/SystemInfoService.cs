// Stand-in for the Cloud service's contract: the system-information calls the configuration
// contract makes.
using Quantum.Framework.Core.StandardLib.Resource;
using Quantum.FrameWorkCore.WCFEx.ToApi.Client;
using SCM.Cloud.DTO.CommonData;

namespace SCM.Contract.Cloud.IService
{
    public interface ISystemInfoService
    {
        List<ModuleKey> GetSysResourceModules();

        List<LanguageTypeDTO> GetAllLanguageType();
    }
}

namespace SCM.Contract.Cloud.IService.Proxy
{
    public static class SystemInfoServiceProxy
    {
        public static SCM.Contract.Cloud.IService.ISystemInfoService GetInstance() => RemoteProxy.GetInstance<SCM.Contract.Cloud.IService.ISystemInfoService>();
    }
}

namespace SCM.Cloud.DTO.CommonData
{
    public class LanguageTypeDTO
    {
        public string LANGUAGE_TYPE { get; set; }
    }
}
