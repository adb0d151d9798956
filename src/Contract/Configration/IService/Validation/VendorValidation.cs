/*
 * Finds active vendors whose VendorID or VendorGID equals the given id, for the shared validation
 * base to check. It builds one search and sends it through the proxy's NoCache vendor query,
 * casting the returned list to the caller's element type.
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
    /// 供应商
    /// </summary>
    public class VendorValidation : ValidationAbstract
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
            // Both key conditions share OrGroup "key"; the IS_ACTIVE filter below carries none, so
            // inactive vendors are left out whichever identifier matched.
            searchParameters.QueryModel.Items.Add(new ConditionItem
            {
                Field = "VendorID",
                Method = QueryMethod.Equal,
                Value = id,
                OrGroup = "key"
            });
            searchParameters.QueryModel.Items.Add(new ConditionItem
            {
                Field = "VendorGID",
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
            // searchParameters passes by ref so the proxy can update it.
            return BaseInfoServiceProxy.GetInstance().GetQueryVendorModeListNoCache(ref searchParameters) as List<T>;
        }
    }

}
