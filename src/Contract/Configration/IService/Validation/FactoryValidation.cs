/*
 * Finds active factories whose ID or GID equals a given key and supplies them to the validation
 * flow. GetModelByID builds a one-page query with both key columns tagged OrGroup "key" plus an
 * IS_ACTIVE = "Y" condition, then passes it to the base-info proxy. Validate is not overridden
 * here.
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
    /// 工厂校验
    /// </summary>
    public class FactoryValidation : ValidationAbstract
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
            // The same id is compared with FACTORY_ID and with FACTORY_GID. Both conditions share
            // OrGroup "key", while the active-flag condition has no group.
            searchParameters.QueryModel.Items.Add(new ConditionItem()
            {
                Field = "FACTORY_ID",
                Method = QueryMethod.Equal,
                Value = id,
                OrGroup = "key"
            });
            searchParameters.QueryModel.Items.Add(new ConditionItem()
            {
                Field = "FACTORY_GID",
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
            // The query is passed by ref, so the callee may reassign it. as yields null rather
            // than throwing when T is not the proxy's element type.
            return BaseInfoServiceProxy.GetInstance().GetFactoryQueryDTOList(ref searchParameters) as List<T>;
        }
    }
}
