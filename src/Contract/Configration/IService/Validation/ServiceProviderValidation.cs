/*
 * Finds active service providers whose ServiceProviderID or ServiceProviderGID equals the given
 * id, for the shared validation base to check. The search is built once and sent through the
 * base-info proxy, and the returned list is cast to the caller's element type.
 */
using Quantum.FrameWorkCore.CommonModels;
using Quantum.FrameWorkCore.EFEx.DynamicSearch.Model;
using Quantum.FrameWorkCore.EFEx.DynamicSearch;
using Quantum.FrameWorkCore.UserSession;
using SCM.Configration.DTO.Query;
using SCM.Contract.Common.Util.Validation;
using SCM.Contract.Configration.IService.Proxy;
using System.Collections.Generic;

namespace SCM.Contract.Configration.IService.Validation
{
    /// <summary>
    /// 承运商
    /// </summary>
    public class ServiceProviderValidation : ValidationAbstract
    {
        public override List<T> GetModelByID<T>(string id)
        {
            SearchParameters searchParameters = new SearchParameters
            {
                PageInfo = new PageInfo
                {
                    CurrentPage = 1,
                    PageSize = 99999
                }
            };
            // The two key conditions share OrGroup "key", so one id string can be either
            // identifier.
            searchParameters.QueryModel.Items.Add(new ConditionItem
            {
                Field = "ServiceProviderID",
                Method = QueryMethod.Equal,
                Value = id,
                OrGroup = "key"
            });
            searchParameters.QueryModel.Items.Add(new ConditionItem
            {
                Field = "ServiceProviderGID",
                Method = QueryMethod.Equal,
                Value = id,
                OrGroup = "key"
            });
            // The active flag is named IsActive here, not IS_ACTIVE as in the sibling validations;
            // copying conditions between them needs this name changed.
            searchParameters.QueryModel.Items.Add(new ConditionItem
            {
                Field = "IsActive",
                Method = QueryMethod.Equal,
                Value = "Y"
            });
            return BaseInfoServiceProxy.GetInstance().GetQueryServiceProviderModeList(ref searchParameters) as List<T>;
        }
    }
}
