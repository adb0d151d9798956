/*
 * Supplies active lot-template rows to the validation flow by overriding only GetModelByID. The
 * query matches LOT_TEMPLATE_ID exactly and requires IS_ACTIVE = "Y". It has no GID column and no
 * OrGroup. The base-info proxy receives one page of up to 99999 rows.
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
    /// LOT模板校验
    /// </summary>
    public class LotTemplateValidation : ValidationAbstract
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
            // Only the template ID is matched, so a GID passed as the id finds nothing here.
            searchParameters.QueryModel.Items.Add(new ConditionItem()
            {
                Field = "LOT_TEMPLATE_ID",
                Method = QueryMethod.Equal,
                Value = id
            });
            searchParameters.QueryModel.Items.Add(new ConditionItem()
            {
                Field = "IS_ACTIVE",
                Method = QueryMethod.Equal,
                Value = "Y"
            });
            // The query goes by ref to GetQueryLotTemplateModeListNoCache. as yields null when T
            // is not the returned element type.
            return BaseInfoServiceProxy.GetInstance().GetQueryLotTemplateModeListNoCache(ref searchParameters) as List<T>;
        }
    }
}
