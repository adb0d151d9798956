/*
 * Supplies active warehouse rows matched by ID or GID to the validation flow. Only GetModelByID is
 * overridden. It puts the id on both WAREHOUSE_ID and WAREHOUSE_GID under OrGroup "key", requires
 * IS_ACTIVE = "Y", and fetches one page of up to 99999 rows from the base-info proxy.
 */
using System.Collections.Generic;
using Quantum.FrameWorkCore.EFEx.DynamicSearch;
using Quantum.FrameWorkCore.EFEx.DynamicSearch.Model;
using SCM.Contract.Common.Util.Validation;
using SCM.Contract.Configration.IService.Proxy;
using SCM.Configration.DTO.View;

namespace SCM.Contract.Configration.IService.Validation
{
    /// <summary>
    /// 库房校验
    /// </summary>
    public class InventoryLocationValidation : ValidationAbstract
    {
        /// <summary>
        /// 获取数据信息
        /// </summary>
        /// <typeparam name="T">返回对象类型</typeparam>
        /// <param name="id">编号</param>
        /// <returns></returns>
        public override List<T> GetModelByID<T>(string id)
        {
            var searchParameters = new SearchParameters()
            {
                PageInfo = new PageInfo()
                {
                    CurrentPage = 1,
                    PageSize = 99999
                }
            };
            // One id value is tested against both the ID column and the GID column. The shared
            // OrGroup tag "key" ties these two conditions together, and the active flag stays
            // outside it.
            searchParameters.QueryModel.Items.Add(new ConditionItem()
            {
                Field = "WAREHOUSE_ID",
                Method = QueryMethod.Equal,
                Value = id,
                OrGroup = "key"
            });
            searchParameters.QueryModel.Items.Add(new ConditionItem()
            {
                Field = "WAREHOUSE_GID",
                Method = QueryMethod.Equal,
                Value = id,
                OrGroup = "key"
            });
            searchParameters.QueryModel.Items.Add(new ConditionItem()
            {
                Field = "IS_ACTIVE",
                Method = QueryMethod.Equal,
                Value = "Y"
            });
            // A result list whose element type differs from T becomes null through as, with no
            // exception.
            return BaseInfoServiceProxy.GetInstance().GetWareHouseQueryDTOList(ref searchParameters) as List<T>;
        }
    }
}
