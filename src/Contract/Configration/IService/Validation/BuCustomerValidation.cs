/*
 * Looks up active customers that also have the BU flag set, matching one id for the shared
 * validation base class. GetModelByID builds a single search with four conditions, sends it
 * through BaseInfoServiceProxy, and casts the result to List<T>.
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
    /// BU：货主属性验证实现
    /// </summary>
    public class BuCustomerValidation : ValidationAbstract
    {
        public override List<T> GetModelByID<T>(string id)
        {
            // Asks for page 1 with a page size of 99999, so up to 99999 matching rows come back in
            // a single call.
            var searchParam = new SearchParameters()
            {
                PageInfo = new PageInfo { CurrentPage = 1, PageSize = 99999 },
            };
            // The id is compared against both CustomerID and CustomerGID. These two conditions
            // share the OrGroup "key", which the active and BU conditions below do not carry.
            searchParam.QueryModel.Items.Add(new ConditionItem() { Field = nameof(CustomerQueryDTO.CustomerID), Method = QueryMethod.EqualTo, Value = id, OrGroup = "key", });
            searchParam.QueryModel.Items.Add(new ConditionItem() { Field = nameof(CustomerQueryDTO.CustomerGID), Method = QueryMethod.EqualTo, Value = id, OrGroup = "key", });
            searchParam.QueryModel.Items.Add(new ConditionItem() { Field = nameof(CustomerQueryDTO.IS_ACTIVE), Method = QueryMethod.EqualTo, Value = "Y" });
            //BU属性
            searchParam.QueryModel.Items.Add(new ConditionItem() { Field = nameof(CustomerQueryDTO.IsBU), Method = QueryMethod.EqualTo, Value = "Y" });
            // If the proxy's result is not a List<T> for the T the caller chose, the as cast
            // yields null instead of throwing.
            return BaseInfoServiceProxy.GetInstance().GetQueryCustomerModeList(ref searchParam) as List<T>;
        }
    }
}
