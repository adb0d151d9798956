/*
 * Returns a fixed map of attachment status codes 10 and 20 to their Chinese labels. It ignores
 * param and builds a new dictionary on each call.
 */
using System.Collections.Generic;
using Quantum.FrameWorkCore.WebUI.AttributeTool;
using SCM.Contract.ConvertValue.Configration;

namespace SCM.Contract.Configration.IService.ConvertValue
{
    public class ConvertAttachmentStatus : IConvertAttachmentStatus
    {
        /// <summary>
        /// 获取转换的字典
        /// </summary>
        /// <param name="param">参数</param>
        /// <returns></returns>
        public Dictionary<string, string> GetConvertDictionary(string param)
        {
            return new Dictionary<string, string>()
            {
                {"10", "开放"},
                {"20", "取消"}
            };
        }
    }
}
