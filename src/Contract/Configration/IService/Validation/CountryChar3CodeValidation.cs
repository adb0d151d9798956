/*
 * Finds enabled countries whose CHAR3_CODE equals the given id. It shares GetCacheQueryCountryList
 * with the two-letter lookup and differs only in the field compared.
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
    /// 国家三字码验证器
    /// </summary>
    public class CountryChar3CodeValidation : ValidationAbstract
    {
        public override List<T> GetModelByID<T>(string id)
        {
            // Page 1 with up to 99999 rows, fetched in a single call.
            var searchParam = new SearchParameters()
            {
                PageInfo = new PageInfo { CurrentPage = 1, PageSize = 99999 },
            };
            // Only CHAR3_CODE is compared, with no OrGroup. ENABLE serves as the active filter.
            searchParam.QueryModel.Items.Add(new ConditionItem() { Field = nameof(CountryQueryDTO.CHAR3_CODE), Method = QueryMethod.EqualTo, Value = id });
            searchParam.QueryModel.Items.Add(new ConditionItem() { Field = nameof(CountryQueryDTO.ENABLE), Method = QueryMethod.EqualTo, Value = "Y" });
            // For a T other than the proxy's element type, the as cast returns null.
            return BaseInfoServiceProxy.GetInstance().GetCacheQueryCountryList(ref searchParam) as List<T>;
        }
    }
}
