/*
 * Maps PackGID to PackID for packages that are active and flagged IS_USED_TMS. The result is kept
 * in CallContext under a key built from param, so later calls with the same param reuse it instead
 * of calling BaseInfoServiceProxy again.
 */
using SCM.Contract.ConvertValue.Configration;
using SCM.Configration.DTO.Query;
using SCM.Contract.Configration.IService.Proxy;
using Quantum.FrameWorkCore.EFEx.DynamicSearch;
using Quantum.FrameWorkCore.UserSession;
using Quantum.FrameWorkCore.WebUI.AttributeTool;
using System.Collections.Generic;

namespace SCM.Contract.Configration.IService.ConvertValue
{
    public class PackageIdUomConvert : IPackageIdUomConvert
    {
        public Dictionary<string, string> GetConvertDictionary(string param)
        {
            // The key includes param, so each param value has its own stored dictionary even
            // though param isn't used in the query itself.
            Dictionary<string, string> dict = CallContext.LogicalGetData("PackageUomConvertID_" + param) as Dictionary<string, string>;
            if (dict == null)
            {
                dict = new Dictionary<string, string>();

                // A caller that isn't logged in gets an empty dictionary that isn't stored. A
                // later logged-in call therefore still runs the query.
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
                        SortField = "PRIORITY Asc",
                        PageSize = 99999
                    }
                };
                //条件 TTID 技术条线 在网页生成时未设置查询参数
                searchParam.QueryModel.Items.Add(new Quantum.FrameWorkCore.EFEx.DynamicSearch.Model.ConditionItem { Field = "IS_USED_TMS", Method = Quantum.FrameWorkCore.EFEx.DynamicSearch.Model.QueryMethod.Equal, Value = "Y" });
                // Along with the IS_USED_TMS condition, this keeps only active packages. No TTID
                // condition is added.
                searchParam.QueryModel.Items.Add(new Quantum.FrameWorkCore.EFEx.DynamicSearch.Model.ConditionItem { Field = "IS_ACTIVE", Method = Quantum.FrameWorkCore.EFEx.DynamicSearch.Model.QueryMethod.Equal, Value = "Y" });
                // Rows come back ordered by PRIORITY ascending, with paging off.
                var result = BaseInfoServiceProxy.GetInstance().GetQueryPackageConvertModeList(ref searchParam);
                if (result != null && result.Count > 0)
                {
                    foreach (var item in result)
                    {
                        // PackGID values must be unique, because Dictionary.Add throws on a
                        // repeated key.
                        dict.Add(item.PackGID, item.PackID);
                    }
                }

                // The dictionary is stored even when the query returned nothing, so an empty
                // result is reused too.
                CallContext.LogicalSetData("PackageUomConvertID_" + param, dict);
            }

            return dict;
        }
    }

}
