/*
 * Hands callers an ILocationMatrixService client; each GetInstance call asks RemoteProxy for that
 * interface.
 */
using SCM.Configration.Service.Interface;
using Quantum.FrameWorkCore.WCFEx.ToApi.Client;

namespace SCM.Contract.Configration.IService.Proxy
{
    public static class LocationMatrixServiceProxy
    {
        public static ILocationMatrixService GetInstance()
        {
            return RemoteProxy.GetInstance<ILocationMatrixService>();
        }
    }
}
