/*
 * Hands callers an IUdfService client by asking RemoteProxy for that interface on each GetInstance
 * call.
 */
using SCM.Configration.Service.Interface;
using Quantum.FrameWorkCore.WCFEx.ToApi.Client;

namespace SCM.Contract.Configration.IService.Proxy
{
    public static class ConfigrationUdfServiceProxy
    {
        public static IUdfService GetInstance()
        {
            return RemoteProxy.GetInstance<IUdfService>();
        }
    }
}
