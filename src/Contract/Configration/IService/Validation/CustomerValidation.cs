/*
 * Finds active customers whose CustomerID or CustomerGID equals the given id. This is the same
 * query as the BU customer lookup, minus its IsBU condition.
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
    /// 客户验证实现
    /// </summary>
    public class CustomerValidation : ValidationAbstract
    {
        public override List<T> GetModelByID<T>(string id)
        {
            // One page of up to 99999 rows, so every match within that size is returned in a
            // single call.
            var searchParam = new SearchParameters()
            {
                PageInfo = new PageInfo { CurrentPage = 1, PageSize = 99999 },
            };
            // Both the ID and the GID condition share OrGroup "key", so the id is tried against
            // each field. IS_ACTIVE has no group.
            searchParam.QueryModel.Items.Add(new ConditionItem() { Field = nameof(CustomerQueryDTO.CustomerID), Method = QueryMethod.EqualTo, Value = id, OrGroup = "key", });
            searchParam.QueryModel.Items.Add(new ConditionItem() { Field = nameof(CustomerQueryDTO.CustomerGID), Method = QueryMethod.EqualTo, Value = id, OrGroup = "key", });
            searchParam.QueryModel.Items.Add(new ConditionItem() { Field = nameof(CustomerQueryDTO.IS_ACTIVE), Method = QueryMethod.EqualTo, Value = "Y" });
            // The as cast returns null if the proxy's list is not a List<T> for the requested T.
            return BaseInfoServiceProxy.GetInstance().GetQueryCustomerModeList(ref searchParam) as List<T>;
        }
    }
}
