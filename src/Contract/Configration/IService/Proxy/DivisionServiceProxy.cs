/*
 * Hands callers an IDivisionService client by asking RemoteProxy for that interface on each
 * GetInstance call.
 */
using SCM.Configration.Service.Interface;
using Quantum.FrameWorkCore.WCFEx.ToApi.Client;

namespace SCM.Contract.Configration.IService.Proxy
{
    public static class DivisionServiceProxy
    {
        public static IDivisionService GetInstance()
        {
            return RemoteProxy.GetInstance<IDivisionService>();
        }
    }
}
