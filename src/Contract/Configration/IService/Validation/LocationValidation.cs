/*
 * Supplies active storage-location rows matched by LocationID or LocationGID to the validation
 * flow. GetModelByID alone is overridden. It requests one page of up to 99999 rows, puts the id on
 * both key columns under OrGroup "key", adds IsActive = "Y", and forwards the query to the
 * base-info proxy.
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
    /// 库位校验
    /// </summary>
    public class LocationValidation : ValidationAbstract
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
            // The id is compared with the ID column here and with the GID column next. Both carry
            // OrGroup "key", unlike the active-flag condition.
            searchParameters.QueryModel.Items.Add(new ConditionItem()
            {
                Field = "LocationID",
                Method = QueryMethod.Equal,
                Value = id,
                OrGroup = "key"
            });
            searchParameters.QueryModel.Items.Add(new ConditionItem()
            {
                Field = "LocationGID",
                Method = QueryMethod.Equal,
                Value = id,
                OrGroup = "key"
            });
            // This condition uses the spelling IsActive, as ItemValidation does, rather than
            // IS_ACTIVE, and field names are plain strings.
            searchParameters.QueryModel.Items.Add(new ConditionItem()
            {
                Field = "IsActive",
                Method = QueryMethod.Equal,
                Value = "Y"
            });

            // Through as, a list that is not a List<T> comes back as null instead of throwing.
            return BaseInfoServiceProxy.GetInstance().GetQueryLocationModeList(ref searchParameters) as List<T>;
        }
    }
}
