/*
 * Looks up active product types whose ID or GID equals the given id, for the shared validation
 * base to check against. It builds one search, sends it once through the base-info proxy and casts
 * the returned list to the caller's element type.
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
    /// 产品类型
    /// </summary>
    public class ProductTypeValidation : ValidationAbstract
    {
        public override List<T> GetModelByID<T>(string id)
        {
            // Page 1 at a size of 99999 asks for every match up to that count in a single call
            // instead of paging through results.
            SearchParameters searchParameters = new SearchParameters
            {
                PageInfo = new PageInfo
                {
                    CurrentPage = 1,
                    PageSize = 99999
                }
            };
            // The ID and GID conditions share OrGroup "key" while IS_ACTIVE has none, so the same
            // id is tried against both columns.
            searchParameters.QueryModel.Items.Add(new ConditionItem
            {
                Field = "ProductTypeID",
                Method = QueryMethod.Equal,
                Value = id,
                OrGroup = "key"
            });
            searchParameters.QueryModel.Items.Add(new ConditionItem
            {
                Field = "ProductTypeGID",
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
            // The as cast yields null, not an exception, when T is not the proxy's element type.
            return BaseInfoServiceProxy.GetInstance().GetQueryProductTypeModeList(ref searchParameters) as List<T>;
        }
    }
}
