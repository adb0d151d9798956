/*
 * Finds active projects whose PROJECT_ID or PROJECT_GID equals the given id, for the validation
 * base to test against. One search of up to 99999 rows is built and sent through the base-info
 * proxy.
 */
using Quantum.FrameWorkCore.EFEx.DynamicSearch.Model;
using Quantum.FrameWorkCore.EFEx.DynamicSearch;
using SCM.Configration.DTO.Query;
using SCM.Contract.Common.Util.Validation;
using SCM.Contract.Configration.IService.Proxy;
using System.Collections.Generic;

namespace SCM.Contract.Configration.IService.Validation
{
    /// <summary>
    /// 项目
    /// </summary>
    public class ProjectValidation : ValidationAbstract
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
            // Both key conditions carry OrGroup "key", while the IS_ACTIVE filter below stays
            // outside that group and applies to whichever key matched.
            searchParameters.QueryModel.Items.Add(new ConditionItem
            {
                Field = "PROJECT_ID",
                Method = QueryMethod.Equal,
                Value = id,
                OrGroup = "key"
            });
            searchParameters.QueryModel.Items.Add(new ConditionItem
            {
                Field = "PROJECT_GID",
                Method = QueryMethod.Equal,
                Value = id,
                OrGroup = "key"
            });
            searchParameters.QueryModel.Items.Add(new ConditionItem
            {
                Field = "IS_ACTIVE",
                Method = QueryMethod.Equal,
                Value = "Y"
            });
            // searchParameters goes by ref, so the proxy can write changes back into it; the
            // result is null if T differs from the proxy's list type.
            return BaseInfoServiceProxy.GetInstance().GetProjectQueryDTOList(ref searchParameters) as List<T>;
        }
    }
}
