/*
 * Looks up active cities whose CityID or CityCode equals the given id. It uses the proxy's cached
 * city query and returns the list as List<T>.
 */
using Quantum.FrameWorkCore.EFEx.DynamicSearch;
using Quantum.FrameWorkCore.EFEx.DynamicSearch.Model;
using SCM.Configration.DTO.Query;
using SCM.Contract.Common.Util.Validation;
using SCM.Contract.Configration.IService.Proxy;
using System.Collections.Generic;

namespace SCM.Contract.Configration.IService.Validation
{
    /// <summary>
    /// 城市验证实现
    /// </summary>
    public class CityValidation : ValidationAbstract
    {
        public override List<T> GetModelByID<T>(string id)
        {
            // A single page of up to 99999 rows, so every match within that size is returned at
            // once.
            var searchParam = new SearchParameters()
            {
                PageInfo = new PageInfo { CurrentPage = 1, PageSize = 99999 },
            };
            // The second field here is a code rather than a GID, so one id string can match a city
            // either by its id or by its code. Both conditions share OrGroup "key".
            searchParam.QueryModel.Items.Add(new ConditionItem() { Field = nameof(CityQueryModel.CityID), Method = QueryMethod.EqualTo, Value = id, OrGroup = "key", });
            searchParam.QueryModel.Items.Add(new ConditionItem() { Field = nameof(CityQueryModel.CityCode), Method = QueryMethod.EqualTo, Value = id, OrGroup = "key", });
            searchParam.QueryModel.Items.Add(new ConditionItem() { Field = nameof(CityQueryModel.IS_ACTIVE), Method = QueryMethod.EqualTo, Value = "Y" });
            // For a T that does not match the proxy's list type, the as cast yields null.
            return BaseInfoServiceProxy.GetInstance().GetCacheQueryCityList(ref searchParam) as List<T>;
        }
    }
}
