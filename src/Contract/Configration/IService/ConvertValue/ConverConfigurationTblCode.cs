/*
 * Resolves configuration-table codes to names, and loads data only for VAS_CLASS. For that param,
 * active value-added-service classes sorted by SEQ_NO become a VAS_CLASS_ID to VAS_CLASS_NAME map.
 * Per-request data holds both the map and the raw list, under keys that match
 * ConvertConfigrationTblCode's, so the two classes share the same entries for each param within
 * one request.
 */
using System.Collections.Generic;
using System.Linq;
using Quantum.FrameWorkCore.Cache;
using Quantum.FrameWorkCore.Cache.Interface;
using Quantum.FrameWorkCore.EFEx.DynamicSearch;
using Quantum.FrameWorkCore.EFEx.DynamicSearch.Model;
using Quantum.FrameWorkCore.UserSession;
using Quantum.FrameWorkCore.WebUI.AttributeTool;
using SCM.Contract.Configration.IService.Proxy;
using SCM.Contract.ConvertValue.Configration;

namespace SCM.Contract.Configration.IService.ConvertValue
{
    public class ConverConfigurationTblCode : IConverConfigurationTblCode
    {
        public static ICache Client = CacheManager.GetCache();

        /// <summary>
        /// 获取转换的字典
        /// </summary>
        /// <param name="param">参数</param>
        /// <returns></returns>
        public Dictionary<string, string> GetConvertDictionary(string param)
        {
            string cacheKey = "ConfigurationTbl" + param;
            string cacheKeyList = cacheKey + "List";
            var value = PerRequestData.GetValue(cacheKey) as Dictionary<string, string>;
            // The method returns null only when nothing is cached and the user is not logged in;
            // that outcome is not stored, so the next call checks again.
            if (value == null && Quantum.FrameWorkCore.UserSession.UserContext.IsLogin())
            {
                List<SCM.Configration.DTO.Query.VasClassQueryDTO> list = PerRequestData.GetValue(cacheKeyList) as List<SCM.Configration.DTO.Query.VasClassQueryDTO>;
                value = new Dictionary<string, string>();
                if (list == null)
                {
                    var parameters = new SearchParameters();
                    // Any other param runs no query: a null list and an empty map are cached, and
                    // later calls in the request return that empty map.
                    if (param == "VAS_CLASS")
                    {
                        // Page 1 with a page size of 9999 brings back up to 9999 active classes in
                        // a single call.
                        parameters.PageInfo = new PageInfo()
                        {
                            CurrentPage = 1,
                            PageSize = 9999,
                            SortField = "SEQ_NO"
                        };
                        parameters.QueryModel.Items.Add(new ConditionItem()
                        {
                            Field = "IS_ACTIVE",
                            Method = QueryMethod.Equal,
                            Value = "Y"
                        });
                        list = Proxy.BaseInfoServiceProxy.GetInstance().GetVasClassList(parameters);
                        if (list != null && list.Count > 0)
                        {
                            // ToDictionary needs unique VAS_CLASS_ID values; a duplicate throws
                            // ArgumentException.
                            value = list.ToDictionary(t => t.VAS_CLASS_ID, t => t.VAS_CLASS_NAME);
                        }
                    }
                    PerRequestData.SetValue(cacheKeyList, list);
                }
                // The map is stored even when empty, so repeat calls in this request skip the
                // lookup.
                PerRequestData.SetValue(cacheKey, value);
            }
            return value;
        }
    }
}
