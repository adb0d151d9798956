/*
 * Hands callers an IStationService client by asking RemoteProxy for that interface on each
 * GetInstance call.
 */
using SCM.Configration.Service.Interface;
using Quantum.FrameWorkCore.WCFEx.ToApi.Client;

namespace SCM.Contract.Configration.IService.Proxy
{
    public static class StationServiceProxy
    {
        public static IStationService GetInstance()
        {
            return RemoteProxy.GetInstance<IStationService>();
        }
    }
}
