/*
 * Maps each three-letter country code to its country name. It uses the same proxy query and
 * CallContext pattern as the two-letter lookup, under the key "ConvertCountryCode3ID". The first
 * call in a context fetches and stores the dictionary, and later calls that find it return that
 * stored instance. The param argument is ignored.
 */
using System.Collections.Generic;
using Quantum.FrameWorkCore.Common;
using Quantum.FrameWorkCore.UserSession;
using Quantum.FrameWorkCore.WebUI;
using Quantum.FrameWorkCore.WebUI.AttributeTool;
using Quantum.FrameWorkCore.EFEx.DynamicSearch;
using Quantum.FrameWorkCore.EFEx.DynamicSearch.Model;
using Quantum.FrameWorkCore.Common.Data;
using SCM.Contract.Configration.IService.Proxy;
using SCM.Configration.DTO.Query;
using SCM.Contract.ConvertValue.Configration;
using SCM.Cloud.DTO.CommonData;

namespace SCM.Contract.Configration.IService.ConvertValue
{
    /// <summary>
    /// 国家三字代码
    /// </summary>
    public class ConvertCountryCode3ID : IConvertCountryCode3ID
    {
        public Dictionary<string, string> GetConvertDictionary(string param)
        {
            // Any stored dictionary is returned, even an empty one, because an empty result is
            // stored too.
            Dictionary<string, string> result = CallContext.LogicalGetData("ConvertCountryCode3ID") as Dictionary<string, string>;
            if (result == null)
            {
                result = new Dictionary<string, string>();

                // Page 1 with size 1000: a country list longer than 1000 rows is cut off at that
                // point.
                SearchParameters query_param = new SearchParameters()
                {
                    PageInfo = { CurrentPage = 1, PageSize = 1000 },
                };
                List<CountryCode3QueryDTO> list = BaseInfoServiceProxy.GetInstance().
                    GetQueryNewCountryModeList(ref query_param);
                if (list != null && list.Count > 0)
                {
                    foreach (CountryCode3QueryDTO info in list)
                    {
                        // The first country seen wins for a repeated code; a row without a code is
                        // skipped.
                        if (info.CountryCode3ID != null && !result.ContainsKey(info.CountryCode3ID))
                        {
                            // The value is CountryName exactly as the DTO carries it, with no R()
                            // call.
                            result.Add(info.CountryCode3ID, info.CountryName);
                        }
                    }
                }

                // Stored after the loop, so later calls get this same dictionary instance.
                CallContext.LogicalSetData("ConvertCountryCode3ID", result);
            }

            return result;
        }
    }
}
