/*
 * Finds active business units by id or GID for the shared validation base class. Unlike the other
 * lookups, it also passes the logged-in user's TTID to the proxy together with the search.
 */
using Quantum.FrameWorkCore.EFEx.DynamicSearch;
using Quantum.FrameWorkCore.EFEx.DynamicSearch.Model;
using Quantum.FrameWorkCore.UserSession;
using SCM.Configration.DTO.Query;
using SCM.Contract.Common.Util.Validation;
using SCM.Contract.Configration.IService.Proxy;
using System.Collections.Generic;

namespace SCM.Contract.Configration.IService.Validation
{
    /// <summary>
    /// 业务组织验证实现
    /// </summary>
    public class BusinessOrgValidation : ValidationAbstract
    {
        public override List<T> GetModelByID<T>(string id)
        {
            // Page 1 with size 99999: up to 99999 matching units are fetched in one call.
            var searchParam = new SearchParameters()
            {
                PageInfo = new PageInfo { CurrentPage = 1, PageSize = 99999 },
            };
            // The id is checked against BUSINESS_UNIT_ID and BUSINESS_UNIT_GID. Both conditions
            // carry OrGroup "key", while the IS_ACTIVE condition added next has none.
            searchParam.QueryModel.Items.Add(new ConditionItem() { Field = nameof(BusinessUnitQueryDTO.BUSINESS_UNIT_ID), Method = QueryMethod.EqualTo, Value = id, OrGroup = "key", });
            searchParam.QueryModel.Items.Add(new ConditionItem() { Field = nameof(BusinessUnitQueryDTO.BUSINESS_UNIT_GID), Method = QueryMethod.EqualTo, Value = id, OrGroup = "key", });
            searchParam.QueryModel.Items.Add(new ConditionItem() { Field = nameof(BusinessUnitQueryDTO.IS_ACTIVE), Method = QueryMethod.EqualTo, Value = "Y" });
            // This requires a logged-in user context, because the TTID is read from it.
            // searchParam is passed by value here, not by ref.
            return BaseInfoServiceProxy.GetInstance().GetQueryBusinessUnitList(UserContext.GetLoginUser().TTID, searchParam) as List<T>;
        }
    }
}
