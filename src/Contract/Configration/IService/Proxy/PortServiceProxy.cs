/*
 * Hands callers an IPortService client by asking RemoteProxy for that interface on each
 * GetInstance call.
 */
using SCM.Configration.Service.Interface;
using Quantum.FrameWorkCore.WCFEx.ToApi.Client;

namespace SCM.Contract.Configration.IService.Proxy
{
    public static class PortServiceProxy
    {
        public static IPortService GetInstance()
        {
            return RemoteProxy.GetInstance<IPortService>();
        }
    }
}
