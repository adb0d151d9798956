/*
 * Hands callers an IMercyStatusService client; each GetInstance call asks RemoteProxy for that
 * interface.
 */
using SCM.Configration.Service.Interface;
using Quantum.FrameWorkCore.WCFEx.ToApi.Client;

namespace SCM.Contract.Configration.IService.Proxy
{
    public static class MercyStatusServiceProxy
    {
        public static IMercyStatusService GetInstance()
        {
            return RemoteProxy.GetInstance<IMercyStatusService>();
        }
    }
}
