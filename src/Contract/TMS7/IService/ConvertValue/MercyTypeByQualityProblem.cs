/*
 * Supplies the request-reason dictionary for quality problems. It takes the shared code dictionary
 * and removes three fixed keys before returning it.
 */
using Quantum.FrameWorkCore.WebUI.AttributeTool;
using SCM.Contract.Configration.IService.ConvertValue;
using SCM.Contract.ConvertValue.Configration;
using System.Collections.Generic;

namespace SCM.Contract.TMS7.IService.ConvertValue
{
    /// <summary>
    /// 请求原因-质量问题
    /// </summary>
    public class MercyTypeByQualityProblem : IMercyTypeByQualityProblem, IConvertValue
    {
        /// <summary>
        ///取得字典-过滤部分请求原因值
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, string> GetConvertDictionary(string param)
        {
            // Reads the shared "MercyTypeSC" code dictionary.
            var baseList = new PublicSysCodeConvert().GetConvertDictionary("MercyTypeSC");
            // Removing a key that is absent just returns false, so each removal is harmless when
            // the key is missing. A null dictionary is returned as null.
            if (baseList != null)
            {
                baseList.Remove("12");
                baseList.Remove("30");
                baseList.Remove("120");
            }
            return baseList;
        }
    }
}
