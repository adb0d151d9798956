/*
 * Finds active departments whose DEPARTMENT_ID or DEPARTMENT_GID equals the given id. The query
 * goes through BaseInfoServiceProxy for the shared validation base class.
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
    /// 业务部门验证器实现
    /// </summary>
    public class BusinessDeptValidation : ValidationAbstract
    {
        public override List<T> GetModelByID<T>(string id)
        {
            // Requests page 1 with up to 99999 rows, so any match count up to that size is
            // returned in one call.
            var searchParam = new SearchParameters()
            {
                PageInfo = new PageInfo { CurrentPage = 1, PageSize = 99999 },
            };
            // The id is tested against both the ID and the GID field, and both conditions carry
            // OrGroup "key". IS_ACTIVE is added without a group.
            searchParam.QueryModel.Items.Add(new ConditionItem() { Field = nameof(DepartmentQueryDTO.DEPARTMENT_ID), Method = QueryMethod.EqualTo, Value = id, OrGroup = "key", });
            searchParam.QueryModel.Items.Add(new ConditionItem() { Field = nameof(DepartmentQueryDTO.DEPARTMENT_GID), Method = QueryMethod.EqualTo, Value = id, OrGroup = "key", });
            searchParam.QueryModel.Items.Add(new ConditionItem() { Field = nameof(DepartmentQueryDTO.IS_ACTIVE), Method = QueryMethod.EqualTo, Value = "Y" });
            // The as cast gives null when the proxy's list is not a List<T> for the requested T.
            return BaseInfoServiceProxy.GetInstance().GetDepartmentQueryDTOList(ref searchParam) as List<T>;
        }
    }
}
