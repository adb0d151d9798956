/*
 * Hands callers an IConSysSettingService client; each GetInstance call requests it from
 * RemoteProxy, and this class keeps no state of its own.
 */
using SCM.Configration.DTO;
using SCM.Configration.Service.Interface;
using Quantum.FrameWorkCore.WCFEx.ToApi.Client;

namespace SCM.Contract.Configration.IService.Proxy
{
    public static class ConSysSettingServiceProxy
    {
        public static IConSysSettingService GetInstance()
        {
            return RemoteProxy.GetInstance<IConSysSettingService>();
        }
    }
}
