/*
 * Finds active country-info records whose CountryCode3ID equals the given id. It uses the proxy's
 * cached country-info query and returns the list as List<T>.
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
    public class CountryValidation : ValidationAbstract
    {
        public override List<T> GetModelByID<T>(string id)
        {
            // Page 1 with up to 99999 rows, fetched in a single call.
            var searchParam = new SearchParameters()
            {
                PageInfo = new PageInfo { CurrentPage = 1, PageSize = 99999 },
            };
            // A single key field with no OrGroup is compared, and this lookup filters on IS_ACTIVE
            // rather than ENABLE.
            searchParam.QueryModel.Items.Add(new ConditionItem() { Field = nameof(CountryInfoQueryDTO.CountryCode3ID), Method = QueryMethod.EqualTo, Value = id });
            searchParam.QueryModel.Items.Add(new ConditionItem() { Field = nameof(CountryInfoQueryDTO.IS_ACTIVE), Method = QueryMethod.EqualTo, Value = "Y" });
            // The as cast yields null if the list is not a List<T> for the requested T.
            return BaseInfoServiceProxy.GetInstance().GetCacheQueryCountryInfoList(ref searchParam) as List<T>;
        }
    }
}
