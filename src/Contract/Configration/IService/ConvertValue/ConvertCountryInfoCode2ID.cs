/*
 * Maps each two-letter code from the country list returned by
 * BaseInfoServiceProxy.GetCountryInfoList to itself. The dictionary is cached in CallContext under
 * "ConvertCountryInfoCode2ID". The query runs only when no entry is stored, and the param argument
 * is ignored.
 */
using System.Collections.Generic;
using Quantum.FrameWorkCore.Common.Data;
using Quantum.FrameWorkCore.CommonModels;
using SCM.Contract.Configration.IService.Proxy;
using Quantum.FrameWorkCore.WebUI.AttributeTool;
using Quantum.FrameWorkCore.EFEx.DynamicSearch;
using Quantum.FrameWorkCore.EFEx.DynamicSearch.Model;
using Quantum.FrameWorkCore.Common;
using Quantum.FrameWorkCore.UserSession;
using SCM.Contract.ConvertValue.Configration;
using SCM.Configration.DTO.Query;

namespace SCM.Contract.Configration.IService.ConvertValue
{
    /// <summary>
    /// 国家二位码管理查询
    /// </summary>
    public class ConvertCountryInfoCode2ID : IConvertCountryInfoCode2ID
    {
        public Dictionary<string, string> GetConvertDictionary(string param)
        {
            Dictionary<string, string> result = CallContext.LogicalGetData("ConvertCountryInfoCode2ID") as Dictionary<string, string>;

            if (result == null)
            {
                result = new Dictionary<string, string>();

                // A PageSize of int.MaxValue asks for every row in one page.
                SearchParameters query_param = new SearchParameters()
                {
                    PageInfo = { CurrentPage = 1, PageSize = int.MaxValue },
                };

                // A failure is logged, not thrown; the dictionary built so far, which may be empty
                // or partly filled, is still cached and returned.
                try
                {

                    List<CountryInfoQueryDTO> list = BaseInfoServiceProxy.GetInstance().GetCountryInfoList(ref query_param);
                    if (list != null && list.Count > 0)
                    {
                        foreach (CountryInfoQueryDTO info in list)
                        {
                            // The first occurrence of a code wins; key and value are the same
                            // code.
                            if (!result.ContainsKey(info.CountryCode2ID))
                            {
                                result.Add(info.CountryCode2ID, info.CountryCode2ID);

                            }
                        }
                    }

                }
                catch (System.Exception e)
                {
                    Quantum.FrameWorkCore.Log.LogEx.LogError(e);
                }
                // This store comes after the catch, so a failed query leaves its empty or partial
                // dictionary cached, and later calls in that context return it without querying
                // again.
                CallContext.LogicalSetData("ConvertCountryInfoCode2ID", result);
            }

            return result;
        }
    }
}
