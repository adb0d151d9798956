/*
 * Returns the active provinces, with each ProvinceID as both key and value, cached once per
 * request under "ConvertProvince". param is ignored.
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
    /// 省
    /// </summary>
    public class ConvertProvince : IConvertProvince, IConvertValue
    {
        public Dictionary<string, string> GetConvertDictionary(string param)
        {
            // Later calls in the same request get the same dictionary instance, so a change made
            // by one caller is seen by the others.
            var dic = PerRequestData.GetValue("ConvertProvince") as Dictionary<string, string>;
            if (dic == null)
            {
                dic = new Dictionary<string, string>();
                // A call with no login returns an empty dictionary without storing it, so a later
                // call in the request queries again.
                if (!UserContext.IsLogin())
                    return dic;
                var page = new SearchParameters
                {
                    PageInfo = new PageInfo { PageSize = 999999, CurrentPage = 1, IsPaging = false },
                    QueryModel = new QueryModel
                    {
                        Items = new List<ConditionItem>()
                    {
                        new ConditionItem() { Field = "IS_ACTIVE", Method = QueryMethod.EqualTo, Value = "Y" }
                    }
                    }
                };
                // The query asks for every active row in one unpaged page. A repeated ProvinceID
                // is added once.
                var dtos = BaseInfoServiceProxy.GetInstance().GetProvinceList(ref page);
                if (dtos != null && dtos.Count > 0)
                {
                    foreach (var dto in dtos)
                    {
                        if (!dic.ContainsKey(dto.ProvinceID))
                            dic.Add(dto.ProvinceID, dto.ProvinceID);
                    }
                }
                // The dictionary is stored even when it is empty, so a request with no provinces
                // does not query again.
                PerRequestData.SetValue("ConvertProvince", dic);
            }
            return dic;
        }
    }
}
