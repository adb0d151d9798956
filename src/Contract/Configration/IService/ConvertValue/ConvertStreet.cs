/*
 * Returns active street names, with each name as both key and value, cached once per request under
 * "ConvertStreet". param is ignored.
 */
using System.Collections.Generic;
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
    /// 街道
    /// </summary>
    public class ConvertStreet:IConvertStreet,IConvertValue
    {
        public Dictionary<string, string> GetConvertDictionary(string param)
        {
            // Every later call in the same request returns this same stored dictionary instance.
            var dic = PerRequestData.GetValue("ConvertStreet") as Dictionary<string, string>;
            if (dic == null)
            {
                dic = new Dictionary<string, string>();
                // With no login, an empty dictionary comes back and nothing is stored, so a later
                // call in the request tries the query again.
                if (!UserContext.IsLogin())
                    return dic;
                var page = new SearchParameters
                {
                    PageInfo = new PageInfo { PageSize = 999999, CurrentPage = 1, IsPaging = false },
                    QueryModel = new QueryModel()
                    {
                        Items = new List<ConditionItem>()
                    {
                        new ConditionItem() { Field = "IS_ACTIVE", Method = QueryMethod.EqualTo, Value = "Y" }
                    }
                    }
                };
                // All active streets come in one unpaged request. Streets with the same
                // STREET_NAME become one entry, because the name is the key.
                var dtos = BaseInfoServiceProxy.GetInstance().GetStreetList(ref page);
                if (dtos != null && dtos.Count > 0)
                {
                    foreach (var dto in dtos)
                    {
                        if (!dic.ContainsKey(dto.STREET_NAME))
                            dic.Add(dto.STREET_NAME, dto.STREET_NAME);
                    }
                }
                // It is stored even when empty, so the query runs at most once per request after
                // login.
                PerRequestData.SetValue("ConvertStreet", dic);
            }
            return dic;
        }
    }
}
