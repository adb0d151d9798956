/*
 * Lists module IDs with their names across every system the base-info service returns. Modules are
 * flattened and then grouped by ModuleId, so an ID that appears under two systems keeps its first
 * name instead of making ToDictionary throw.
 */
using System.Collections.Generic;
using System.Linq;
using Quantum.FrameWorkCore.WebUI.AttributeTool;
using SCM.Contract.ConvertValue.Configration;

namespace SCM.Contract.Configration.IService.ConvertValue
{
    public class ConvertAttachmentModuleName : IConvertAttachmentModuleName
    {
        /// <summary>
        /// 获取转换的字典
        /// </summary>
        /// <param name="param">参数</param>
        /// <returns></returns>
        public Dictionary<string, string> GetConvertDictionary(string param)
        {
            return Proxy.BaseInfoServiceProxy.GetInstance().GetAllSystemModule().SelectMany(s => s.Modules).GroupBy(g=>g.ModuleId)
                .ToDictionary(t => t.Key, t => t.FirstOrDefault().ModuleName);
        }
    }
}
