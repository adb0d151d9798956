/*
 * Maps transport mode GID to transport mode ID for active modes of the logged-in user's TTID. All
 * rows are read unpaged, sorted by PRIORITY then TransportModeID. With no login, or when nothing
 * comes back, the result is empty.
 */
using System.Collections.Generic;
using System.Linq;
using Quantum.FrameWorkCore.EFEx.DynamicSearch;
using Quantum.FrameWorkCore.EFEx.DynamicSearch.Model;
using Quantum.FrameWorkCore.UserSession;
using Quantum.FrameWorkCore.WebUI.AttributeTool;
using SCM.Configration.DTO.Query;
using SCM.Contract.ConvertValue.Configration;
using SCM.Contract.Configration.IService.Proxy;

namespace SCM.Contract.Configration.IService.ConvertValue
{
    /// <summary>
    /// 运输方式
    /// </summary>
    public class ConvertTransportMode : IConvertTransportMode, IConvertValue
    {
        public Dictionary<string, string> GetConvertDictionary(string param)
        {
            var dic = new Dictionary<string, string>();
            if (UserContext.IsLogin())
            {
                var page = new SearchParameters
                {
                    PageInfo = new PageInfo {CurrentPage = 1, IsPaging = false, SortField = "PRIORITY,TransportModeID ASC", PageSize = 99999},
                    QueryModel = new QueryModel
                    {
                        Items = new List<ConditionItem>
                        {
                            new ConditionItem {Field = "IS_ACTIVE", Method = QueryMethod.EqualTo, Value = "Y"},
                            new ConditionItem {Field = "TTID",Method = QueryMethod.EqualTo,Value = UserContext.GetLoginUser().TTID}
                        }
                    }
                };
                // The page passes through FilterByTenantDomainWearHouse for TransportModeQueryDTO
                // before the service query, so any conditions it adds apply to the read.
                ForceFilterCondition.FilterByTenantDomainWearHouse<TransportModeQueryDTO>(page);
                var dtos =BaseInfoServiceProxy.GetInstance().GetQueryTransportModeModeList(ref page);
                if (dtos != null && dtos.Count > 0)
                {
                    // The display text is the mode's ID, not a name. ToDictionary needs each
                    // TransportModeGID to be unique.
                    dic = dtos.ToDictionary(m => m.TransportModeGID, m => m.TransportModeID);
                }
            }
            return dic;
        }
    }
}
