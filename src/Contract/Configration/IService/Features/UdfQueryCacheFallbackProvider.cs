/*
 * When the UDF query cache needs rebuilding, forwards the tenant ID and type name to the UDF
 * configuration service proxy.
 */
using Quantum.FrameWorkCore.WebUI.UDF;
using SCM.Contract.Configration.IService.Proxy;

namespace SCM.Contract.Configration.IService.Features
{
    public class UdfQueryCacheFallbackProvider : IUdfQueryCacheFallbackProvider
    {
        public void RebuildUdfQueryCache(string ttid, string typeName)
        {
            ConfigrationUdfServiceProxy.GetInstance().RebuildUdfQueryCache(ttid, typeName);
        }
    }
}
