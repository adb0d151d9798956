/*
 * Finds active cost centers whose COST_CENTER_ID or COST_CENTER_GID equals the given id. The query
 * goes through BaseInfoServiceProxy, and the result is cast to List<T> for the shared validation
 * base class.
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
    /// 成本中心验证器实现
    /// </summary>
    public class CostCenterValidation : ValidationAbstract
    {
        public override List<T> GetModelByID<T>(string id)
        {
            // One page of up to 99999 rows, so every match within that size comes back at once.
            var searchParam = new SearchParameters()
            {
                PageInfo = new PageInfo { CurrentPage = 1, PageSize = 99999 },
            };
            // The id is tried against both the ID and the GID field, and both conditions share
            // OrGroup "key". The IS_ACTIVE condition that follows has no group.
            searchParam.QueryModel.Items.Add(new ConditionItem() { Field = nameof(CostCenterQueryDTO.COST_CENTER_ID), Method = QueryMethod.EqualTo, Value = id, OrGroup = "key", });
            searchParam.QueryModel.Items.Add(new ConditionItem() { Field = nameof(CostCenterQueryDTO.COST_CENTER_GID), Method = QueryMethod.EqualTo, Value = id, OrGroup = "key", });
            searchParam.QueryModel.Items.Add(new ConditionItem() { Field = nameof(CostCenterQueryDTO.IS_ACTIVE), Method = QueryMethod.EqualTo, Value = "Y" });
            // For a T other than the proxy's element type, the as cast yields null.
            return BaseInfoServiceProxy.GetInstance().GetCostCenterQueryDTOList(ref searchParam) as List<T>;
        }
    }
}
