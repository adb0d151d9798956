/*
 * Hands callers the IBaseInfoService client that ConfigCacheHelper uses for most of its
 * reference-data queries, requesting it from RemoteProxy on each GetInstance call.
 */
using Quantum.FrameWorkCore.CommonModels;
using SCM.Configration.DTO;
using SCM.Configration.DTO.Query;
using SCM.Configration.Service.Interface;
using Quantum.FrameWorkCore.WCFEx.ToApi.Client;

namespace SCM.Contract.Configration.IService.Proxy
{
    public static class BaseInfoServiceProxy
    {
        public static IBaseInfoService GetInstance()
        {
            return RemoteProxy.GetInstance<IBaseInfoService>();
        }
    }
}
