/*
 * Resolves configuration-table codes to display names, and loads data only for VAS_CLASS. For that
 * param, active value-added-service classes sorted by SEQ_NO become a VAS_CLASS_ID to
 * VAS_CLASS_NAME map. Per-request data holds the map under ConfigurationTbl+param and the raw list
 * under ConfigurationTbl+param+List. These keys match ConverConfigurationTblCode's, so whichever
 * class runs first in a request fills the entries the other one reads.
 */
using System.Collections.Generic;
using System.Linq;
using Quantum.FrameWorkCore.Cache;
using Quantum.FrameWorkCore.Cache.Interface;
using Quantum.FrameWorkCore.EFEx.DynamicSearch;
using Quantum.FrameWorkCore.EFEx.DynamicSearch.Model;
using Quantum.FrameWorkCore.UserSession;
using Quantum.FrameWorkCore.WebUI.AttributeTool;
using SCM.Contract.ConvertValue.Configration;
using SCM.Contract.Configration.IService.Proxy;

namespace SCM.Contract.Configration.IService.ConvertValue
{
    public class ConvertConfigrationTblCode : IConvertConfigrationTblCode
    {
        private static ICache Client = CacheManager.GetCache();

        /// <summary>
        /// 获取转换的字典
        /// </summary>
        /// <param name="param">参数</param>
        /// <returns></returns>
        public Dictionary<string, string> GetConvertDictionary(string param)
        {
            var value = PerRequestData.GetValue("ConfigurationTbl" + param) as Dictionary<string, string>;
            // When the user is not logged in and nothing is cached, the method returns null and
            // stores nothing, so a later call in the same request tries again.
            if (value == null && Quantum.FrameWorkCore.UserSession.UserContext.IsLogin())
            {
                List<SCM.Configration.DTO.Query.VasClassQueryDTO> list =
                    PerRequestData.GetValue("ConfigurationTbl" + param + "List") as
                        List<SCM.Configration.DTO.Query.VasClassQueryDTO>;
                value = new Dictionary<string, string>();
                if (list == null)
                {
                    var parameters = new SearchParameters();
                    // For other params no query runs; a null list and an empty map are cached, and
                    // later calls return that map directly.
                    if (param == "VAS_CLASS")
                    {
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

                        // Page 1 with a page size of 9999 returns up to 9999 classes in one call.
                        list = BaseInfoServiceProxy.GetInstance().GetVasClassList(parameters);
                        if (list != null && list.Count > 0)
                        {
                            // Each VAS_CLASS_ID must be unique, or ToDictionary throws
                            // ArgumentException.
                            value = list.ToDictionary(t => t.VAS_CLASS_ID, t => t.VAS_CLASS_NAME);
                        }
                    }
                    PerRequestData.SetValue("ConfigurationTbl" + param + "List", list);
                }

                // The map is stored even when empty, so repeat calls in this request skip the
                // lookup.
                PerRequestData.SetValue("ConfigurationTbl" + param, value);
            }
            return value;
        }
    }
}
