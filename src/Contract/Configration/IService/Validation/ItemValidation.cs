/*
 * Supplies active item rows whose ItemID or ItemGID equals the key to the validation flow.
 * GetModelByID is the only override. It builds a single-page query of up to 99999 rows with both
 * key columns under OrGroup "key" and an IsActive = "Y" condition, then sends it to the base-info
 * proxy.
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
    /// 商品校验
    /// </summary>
    public class ItemValidation : ValidationAbstract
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
            // Field names are plain strings. This class uses ItemID, ItemGID and IsActive, so
            // renaming a DTO property does not update them.
            searchParameters.QueryModel.Items.Add(new ConditionItem()
            {
                Field = "ItemID",
                Method = QueryMethod.Equal,
                Value = id,
                OrGroup = "key"
            });
            // The GID condition reuses the same id and OrGroup "key" as the ID condition above.
            searchParameters.QueryModel.Items.Add(new ConditionItem()
            {
                Field = "ItemGID",
                Method = QueryMethod.Equal,
                Value = id,
                OrGroup = "key"
            });
            searchParameters.QueryModel.Items.Add(new ConditionItem()
            {
                Field = "IsActive",
                Method = QueryMethod.Equal,
                Value = "Y"
            });
            // as returns null, not an exception, when T does not match the proxy's element type.
            return BaseInfoServiceProxy.GetInstance().GetQueryItemModeList(ref searchParameters) as List<T>;
        }
    }
}
