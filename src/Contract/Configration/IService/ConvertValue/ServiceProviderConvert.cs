/*
 * Maps ServiceProviderGID to "ID(Name)" labels for service providers read through
 * BaseInfoServiceProxy. The result is kept in CallContext under "ServiceProviderConvert" plus
 * param, so repeat calls with the same param reuse it. A param containing "page@" sets the query's
 * page size.
 */
using Quantum.FrameWorkCore.EFEx.DynamicSearch;
using Quantum.FrameWorkCore.UserSession;
using Quantum.FrameWorkCore.WebUI.AttributeTool;
using SCM.Contract.ConvertValue.Configration;
using SCM.Configration.DTO.Query;
using SCM.Contract.Configration.IService.Proxy;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SCM.Contract.Configration.IService.ConvertValue
{
    /// <summary>
    /// 合作商转换
    /// </summary>
    public class ServiceProviderConvert : IServiceProviderConvert
    {
        public Dictionary<string, string> GetConvertDictionary(string param)
        {
            Dictionary<string, string> dict = CallContext.LogicalGetData("ServiceProviderConvert" + param) as Dictionary<string, string>;
            if (dict == null)
            {
                dict = new Dictionary<string, string>();

                // Without a login, an empty dictionary is returned and not stored, so a later
                // logged-in call still queries.
                if (!UserContext.IsLogin())
                {
                    return dict;
                }

                var searchParam = new SearchParameters
                {
                    PageInfo = new PageInfo
                    {
                        CurrentPage = 1,
                        IsPaging = false,
                        SortField = "ServiceProviderID ASC",
                        PageSize = 99999
                    }
                };
                if (param.IsNotNullOrEmpty() && param.Contains("page@"))
                {
                    // The text after the last "@" is parsed. "page@50" gives a page size of 50,
                    // while "page@abc" fails TryParse and keeps 99999.
                    var pageSizeText = param.Split('@').LastOrDefault();
                    int parsedPageSize;
                    if (int.TryParse(pageSizeText, out parsedPageSize))
                    {
                        searchParam.PageInfo.PageSize = parsedPageSize;
                    }
                }
                var modelList = BaseInfoServiceProxy.GetInstance().GetQueryServiceProviderModeList(ref searchParam);
                if (modelList != null && modelList.Count > 0)
                {
                    if (modelList != null && modelList.Any())
                    {
                        // Each label is ServiceProviderID followed by the name in brackets, for
                        // example ID "X1" and name "Y" give "X1(Y)". ToDictionary throws if a
                        // ServiceProviderGID repeats.
                        dict = modelList.ToDictionary(l => l.ServiceProviderGID, l => l.ServiceProviderID + "(" + l.ServiceProviderName + ")");
                    }
                }

                // The dictionary is stored even when the query returned no rows.
                CallContext.LogicalSetData("ServiceProviderConvert" + param, dict);
            }

            return dict;
        }
    }
}
