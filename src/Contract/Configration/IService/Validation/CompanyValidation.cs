/*
 * Finds active companies whose COMPANY_ID or COMPANY_GID equals the given id. The query goes
 * through BaseInfoServiceProxy and the result is returned as List<T> for the shared validation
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
    /// 公司验证器实现
    /// </summary>
    public class CompanyValidation : ValidationAbstract
    {
        public override List<T> GetModelByID<T>(string id)
        {
            // Page 1 with a page size of 99999, so up to 99999 matches are returned in a single
            // call.
            var searchParam = new SearchParameters()
            {
                PageInfo = new PageInfo { CurrentPage = 1, PageSize = 99999 },
            };
            // Both the ID and the GID condition carry OrGroup "key", so the same id is tried
            // against each field. IS_ACTIVE is added without a group.
            searchParam.QueryModel.Items.Add(new ConditionItem() { Field = nameof(CompanyQueryDTO.COMPANY_ID), Method = QueryMethod.EqualTo, Value = id, OrGroup = "key", });
            searchParam.QueryModel.Items.Add(new ConditionItem() { Field = nameof(CompanyQueryDTO.COMPANY_GID), Method = QueryMethod.EqualTo, Value = id, OrGroup = "key", });
            searchParam.QueryModel.Items.Add(new ConditionItem() { Field = nameof(CompanyQueryDTO.IS_ACTIVE), Method = QueryMethod.EqualTo, Value = "Y" });
            // The as cast returns null if the proxy's list is not a List<T> for the requested T.
            return BaseInfoServiceProxy.GetInstance().GetCompanyQueryDTOList(ref searchParam) as List<T>;
        }
    }
}
