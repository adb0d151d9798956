/*
 * Returns a fixed map of attachment-source codes 10, 20 and 30 to their Chinese labels. Param is
 * ignored, and a new dictionary is built on each call, so a caller may change it without affecting
 * other callers.
 */
using System.Collections.Generic;
using Quantum.FrameWorkCore.WebUI.AttributeTool;
using SCM.Contract.ConvertValue.Configration;

namespace SCM.Contract.Configration.IService.ConvertValue
{
    public class ConvertAttachmentFrom : IConvertAttachmentFrom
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
                {"10", "附件"},
                {"20", "评论"},
                {"30", "图标"}
            };
        }
    }
}
