/*
 * Looks up active counties whose CountyID or CountyCode equals the given id. The query uses the
 * proxy's cached county query and returns the list as List<T> for the shared validation base
 * class.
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
    /// 县区验证实现
    /// </summary>
    public class CountyValidation : ValidationAbstract
    {
        public override List<T> GetModelByID<T>(string id)
        {
            // Page 1 with a page size of 99999, so up to 99999 matches are returned at once.
            var searchParam = new SearchParameters()
            {
                PageInfo = new PageInfo { CurrentPage = 1, PageSize = 99999 },
            };
            // The id is tried as both an id and a code. The two conditions share OrGroup "key",
            // and the IS_ACTIVE condition that follows has none.
            searchParam.QueryModel.Items.Add(new ConditionItem() { Field = nameof(CountyQueryDTO.CountyID), Method = QueryMethod.EqualTo, Value = id, OrGroup = "key", });
            searchParam.QueryModel.Items.Add(new ConditionItem() { Field = nameof(CountyQueryDTO.CountyCode), Method = QueryMethod.EqualTo, Value = id, OrGroup = "key", });
            searchParam.QueryModel.Items.Add(new ConditionItem() { Field = nameof(CountyQueryDTO.IS_ACTIVE), Method = QueryMethod.EqualTo, Value = "Y" });
            // For a T other than the proxy's element type, the as cast returns null.
            return BaseInfoServiceProxy.GetInstance().GetCacheQueryCountyList(ref searchParam) as List<T>;
        }
    }
}
