/*
 * Builds a lookup of two-letter country codes, each mapped to itself, from the country list
 * returned by BaseInfoServiceProxy. The dictionary is kept in CallContext under the fixed key
 * "ConvertCountry2Code", so later calls that find it skip the query. The param argument is not
 * used.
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
    /// 两字代码
    /// </summary>
    public class ConvertCountry2Code : IConvertCountry2Code
    {
        public Dictionary<string, string> GetConvertDictionary(string param)
        {
            // A non-null dictionary already stored under this key is returned as is, and the
            // service is queried only when no entry is found.
            Dictionary<string, string> result = CallContext.LogicalGetData("ConvertCountry2Code") as Dictionary<string, string>;
            if (result == null)
            {
                result = new Dictionary<string, string>();

                // Only the first page, of up to 1000 rows, is requested; rows past that are not
                // read.
                SearchParameters query_param = new SearchParameters()
                {
                    PageInfo = { CurrentPage = 1, PageSize = 1000 },
                };

                List<CountryCode3QueryDTO> list = BaseInfoServiceProxy.GetInstance().GetQueryNewCountryModeList(ref query_param);

                if (list != null && list.Count > 0)
                {
                    foreach (CountryCode3QueryDTO info in list)
                    {
                        // A code seen twice keeps its first entry; key and value are the same
                        // code.
                        if (!result.ContainsKey(info.CountryCode2ID))
                        {
                            result.Add(info.CountryCode2ID, info.CountryCode2ID);

                        }
                    }
                }
                // The dictionary is stored even when it is empty, so an empty result is reused as
                // well.
                CallContext.LogicalSetData("ConvertCountry2Code", result);
            }

            return result;

        }
    }
}
