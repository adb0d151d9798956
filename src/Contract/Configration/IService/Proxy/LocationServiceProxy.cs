/*
 * Hands callers an ILocationService client by asking RemoteProxy for that interface on each
 * GetInstance call.
 */
using SCM.Configration.Service.Interface;
using Quantum.FrameWorkCore.WCFEx.ToApi.Client;

namespace SCM.Contract.Configration.IService.Proxy
{
    public static class LocationServiceProxy
    {
        public static ILocationService GetInstance()
        {
            return RemoteProxy.GetInstance<ILocationService>();
        }
    }
}
