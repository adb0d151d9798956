/*
 * Exposes system resource information by forwarding to the SystemInfoServiceProxy singleton. The
 * module list is passed through unchanged, while the language list is reduced to its LANGUAGE_TYPE
 * values.
 */
using Quantum.Framework.Core.StandardLib.Resource;
using SCM.Contract.Cloud.IService.Proxy;
using System.Collections.Generic;
using System.Linq;

namespace SCM.Contract.Configration.IService
{
    /// <summary>
    /// 基础资料相关资源服务类
    /// </summary>
    public class ResourceBase : IResourceBase
    {
        /// <summary>
        /// 获取基础模块对应的资源文件
        /// </summary>
        /// <returns></returns>
        public List<ModuleKey> GetSysModules()
        {
            return SystemInfoServiceProxy.GetInstance().GetSysResourceModules();
        }

        /// <summary>
        /// 获取支持的语言的种类
        /// </summary>
        /// <returns></returns>
        public List<string> GetSysSupportLanguages()
        {
            var supportList = SystemInfoServiceProxy.GetInstance().GetAllLanguageType();

            // Projects each language record to its LANGUAGE_TYPE value, keeping the proxy's order
            // and any duplicates.
            return supportList.Select(x => x.LANGUAGE_TYPE).ToList();
        }
    }
}
