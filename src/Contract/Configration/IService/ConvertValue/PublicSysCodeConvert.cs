/*
 * Maps CodeID to a label for active public system codes read from
 * BaseInfoServiceProxy.GetCachePublicsyscodes for the given code type. There is no login check,
 * and rows keep the order the proxy returns.
 */
using System.Collections.Generic;
using System.Linq;
using Quantum.FrameWorkCore.EFEx.DynamicSearch;
using Quantum.FrameWorkCore.WebUI;
using Quantum.FrameWorkCore.WebUI.AttributeTool;
using SCM.Contract.ConvertValue.Configration;
using SCM.Configration.DTO.Query;
using SCM.Contract.Configration.IService.Proxy;

namespace SCM.Contract.Configration.IService.ConvertValue
{
    public class PublicSysCodeConvert : IPublicSysCodeConvert
    {
        public Dictionary<string, string> GetConvertDictionary(string param)
        {
            var result = new Dictionary<string, string>();
            var systemCodeList = BaseInfoServiceProxy.GetInstance().GetCachePublicsyscodes(param);
            systemCodeList = systemCodeList.FindAll(w =>w.IS_ACTIVE == "Y");
            // The default is the first active row flagged ISDEFAULT "Y", chosen before any CodeID
            // duplicates are dropped.
            var defaultDto = systemCodeList.FirstOrDefault(x => x.ISDEFAULT == "Y");

            if (systemCodeList != null && systemCodeList.Count > 0)
            {
                foreach (var item in systemCodeList)
                {
                    if (!result.ContainsKey(item.CodeID))
                    {
                        var resourceText = C.R(item.RESOURCE_KEY);
                        // Resource text is used when RESOURCE_KEY is set and C.R translated it.
                        // Otherwise CodeName is passed through C.R.
                        if (!string.IsNullOrEmpty(item.RESOURCE_KEY) && resourceText != item.RESOURCE_KEY)
                        {
                            result.Add(item.CodeID, resourceText);
                        }
                        else
                        {
                            result.Add(item.CodeID, C.R(item.CodeName));
                        }
                    }
                }
            }

            // "DefaultValue" is added only if no code already uses that ID, so Add cannot throw
            // here.
            if (defaultDto != null && !result.ContainsKey("DefaultValue"))
            {
                result.Add("DefaultValue", defaultDto.CodeID);
            }

            return result;
        }
    }
}
