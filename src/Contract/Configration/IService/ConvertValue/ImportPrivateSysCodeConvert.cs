/*
 * Wraps TMSPrivateSysCodeConvert for import screens and passes param through unchanged. For the
 * "ChargeTypePSC" code type it strips four charge codes from the result.
 */
using Quantum.FrameWorkCore.WebUI.AttributeTool;
using SCM.Contract.ConvertValue.Configration;
using System;
using System.Collections.Generic;

namespace SCM.Contract.Configration.IService.ConvertValue
{
    public class ImportPrivateSysCodeConvert : IImportPrivateSysCodeConvert
    {
        public Dictionary<string, string> GetConvertDictionary(string param)
        {
            var ret = new TMSPrivateSysCodeConvert().GetConvertDictionary(param);
            // Only the "ChargeTypePSC" lookup is trimmed. Removing a key that is absent does
            // nothing.
            if(ret != null && param.Equals("ChargeTypePSC"))
            {
                ret.Remove("20");
                ret.Remove("30");
                ret.Remove("S80");
                ret.Remove("S90");
            }
            return ret;
        }
    }
}
