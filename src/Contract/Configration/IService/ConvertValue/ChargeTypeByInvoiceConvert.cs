/*
 * Takes the TMS private system-code dictionary for param and strips eight charge-type codes from
 * it before returning it.
 */
using System.Collections.Generic;
using Quantum.FrameWorkCore.WebUI.AttributeTool;
using SCM.Contract.ConvertValue.Configration;

namespace SCM.Contract.Configration.IService.ConvertValue
{
    public class ChargeTypeByInvoiceConvert : IChargeTypeByInvoiceConvert
    {
        public Dictionary<string, string> GetConvertDictionary(string param)
        {
            var dics = new TMSPrivateSysCodeConvert().GetConvertDictionary(param);
            // Remove on a key that is not present just returns false, so codes missing from the
            // source are skipped, and a null source is returned as null.
            if (dics != null)
            {
                dics.Remove("20");
                dics.Remove("30");
                dics.Remove("40");
                dics.Remove("N50");
                dics.Remove("N60");
                dics.Remove("S70");
                dics.Remove("S80");
                dics.Remove("S90");
            }
            return dics;
        }
    }
}
