/*
 * Looks up active units of measure by UOM_ID for the shared validation base. Unlike the sibling
 * lookups there is no GID alternative, so the id must be the unit's ID itself.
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
    /// 计量单位
    /// </summary>
    public class UomValidation : ValidationAbstract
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
            // With only one key field no OrGroup is needed; both conditions are plain equality
            // filters.
            searchParameters.QueryModel.Items.Add(new ConditionItem
            {
                Field = "UOM_ID",
                Method = QueryMethod.Equal,
                Value = id
            });
            searchParameters.QueryModel.Items.Add(new ConditionItem
            {
                Field = "IS_ACTIVE",
                Method = QueryMethod.Equal,
                Value = "Y"
            });
            // searchParameters passes by ref so the proxy may write into it.
            return BaseInfoServiceProxy.GetInstance().GetQueryUomModeList(ref searchParameters) as List<T>;
        }
    }
}
