/*
 * Hands callers an IAttachmentInfoMgrService client; each GetInstance call asks RemoteProxy for an
 * implementation of that interface.
 */
using SCM.Configration.Service.Interface;
using Quantum.FrameWorkCore.WCFEx.ToApi.Client;

namespace SCM.Contract.Configration.IService.Proxy
{
    public static class AttachmentInfoServiceProxy
    {
        public static IAttachmentInfoMgrService GetInstance()
        {
            return RemoteProxy.GetInstance<IAttachmentInfoMgrService>();
        }
    }
}
