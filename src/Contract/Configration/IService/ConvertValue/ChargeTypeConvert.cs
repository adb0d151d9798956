/*
 * Builds the charge-type lookup from the cached ChargeTypePSC private codes. It leaves out the
 * same eight codes as ChargeTypeByInvoiceConvert and orders the rest by SORT_NO; param is ignored.
 */
using System.Collections.Generic;
using System.Linq;
using Quantum.FrameWorkCore.UserSession;
using Quantum.FrameWorkCore.WebUI.AttributeTool;
using SCM.Contract.ConvertValue.Configration;
using SCM.Contract.Configration.IService.Proxy;

namespace SCM.Contract.Configration.IService.ConvertValue
{
    public class ChargeTypeConvert : IChargeTypeConvert
    {
        public Dictionary<string, string> GetConvertDictionary(string param)
        {
            var dics = new Dictionary<string, string>();
            // An anonymous caller gets an empty dictionary, and the code cache is not read.
            if (!UserContext.IsLogin())
                return dics;
            var list = ConvertValueExtensions.DataFilter(ConfigCacheHelper.GetPrivateSysCodeByCache("ChargeTypePSC"));
            var removeCode = new string[]
                {"20", "30", "40", "N50", "N60", "S70", "S80", "S90"};
            // Sorting comes before conversion, so the dictionary is built in SORT_NO order.
            return ConvertValueExtensions.ConvertDictionary(list.FindAll(m => !removeCode.Contains(m.CodeID))
                .OrderBy(m => m.SORT_NO)
                .ToList());
        }
    }
}
