/*
 * Hands callers an IImportExportConfigService client; each GetInstance call asks RemoteProxy for
 * an implementation of that interface.
 */
using SCM.Configration.Service.Interface;
using Quantum.FrameWorkCore.WCFEx.ToApi.Client;

namespace SCM.Contract.Configration.IService.Proxy
{
    public static class ImportExportConfigServiceProxy
    {
        public static IImportExportConfigService GetInstance()
        {
            return RemoteProxy.GetInstance<IImportExportConfigService>();
        }
    }
}
