/*
 * Always loads the "ChargeTypePSC" private codes from TMSPrivateSysCodeConvert, whatever param is,
 * and removes seven charge codes from the result.
 */
using Quantum.FrameWorkCore.WebUI.AttributeTool;
using SCM.Contract.ConvertValue.Configration;
using System.Collections.Generic;

namespace SCM.Contract.Configration.IService.ConvertValue
{
    /// <summary>
    /// 包含基础类型的费用代码
    /// </summary>    
    public class IncludeBaseChargeTypeConvert : IIncludeBaseChargeTypeConvert
    {
        public Dictionary<string, string> GetConvertDictionary(string param)
        {
            var ret = new TMSPrivateSysCodeConvert().GetConvertDictionary("ChargeTypePSC");
            // Each Remove is a no-op when that code isn't present, so a missing key is harmless.
            if(ret != null)
            {
                ret.Remove("20");
                ret.Remove("30");
                ret.Remove("40");
                ret.Remove("N50");
                ret.Remove("S70");
                ret.Remove("S80");
                ret.Remove("S90");
            }
            return ret;
        }
    }
}
