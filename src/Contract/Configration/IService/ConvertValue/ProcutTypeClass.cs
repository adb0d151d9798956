/*
 * Returns the public codes of type "ProcutTypeClassPSC" from PublicSysCodeConvert without the "00"
 * entry. param is ignored.
 */
using Quantum.FrameWorkCore.WebUI.AttributeTool;
using SCM.Contract.ConvertValue.Configration;
using System.Collections.Generic;

namespace SCM.Contract.Configration.IService.ConvertValue
{
    /// <summary>
    /// 限定ProductType仅为HD
    /// </summary>
    public class ProcutTypeClass : IProcutTypeClass
    {
        public Dictionary<string, string> GetConvertDictionary(string param)
        {
            var ret = new PublicSysCodeConvert().GetConvertDictionary("ProcutTypeClassPSC");
            // If "00" isn't in the result, Remove does nothing.
            if (ret != null)
            {
                ret.Remove("00");
            }
            return ret;
        }
    }
}
