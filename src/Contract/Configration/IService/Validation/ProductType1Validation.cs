/*
 * Defines two product-category validators that differ only in one filter value. Each finds active
 * product types whose ID or GID equals a key and whose PRODUCTTYPE_CLASS_PSC passes a Like
 * condition: "20" in ProductType1Validation and "10" in ProductType2Validation. Both override only
 * GetModelByID and send a one-page query to the same proxy call. That single value therefore
 * decides which set of product types each validator accepts.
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
    /// 商品类别1校验
    /// </summary>
    public class ProductType1Validation : ValidationAbstract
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
            // ProductTypeID and the ProductTypeGID condition below receive the same id and share
            // OrGroup "key", while the active-flag and class conditions are ungrouped.
            searchParameters.QueryModel.Items.Add(new ConditionItem()
            {
                Field = "ProductTypeID",
                Method = QueryMethod.Equal,
                Value = id,
                OrGroup = "key"
            });
            searchParameters.QueryModel.Items.Add(new ConditionItem()
            {
                Field = "ProductTypeGID",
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
            // The Like value "20" is what separates this validator from ProductType2Validation,
            // which uses "10". How Like matches is up to the query library.
            searchParameters.QueryModel.Items.Add(new ConditionItem()
            {
                Field = "PRODUCTTYPE_CLASS_PSC",
                Method = QueryMethod.Like,
                Value = "20"
            });
            // Both classes call GetQueryProductTypeModeList, so their results differ only through
            // the conditions added above. as yields null when T does not match.
            return BaseInfoServiceProxy.GetInstance().GetQueryProductTypeModeList(ref searchParameters) as List<T>;
        }
    }
    /// <summary>
    /// 商品类别2校验
    /// </summary>
    public class ProductType2Validation : ValidationAbstract
    {
        /// <summary>
        /// 获取数据信息
        /// </summary>
        /// <typeparam name="T">返回对象类型</typeparam>
        /// <param name="id">编号</param>
        /// <returns></returns>
        public override List<T> GetModelByID<T>(string id)
        {
            // This query repeats ProductType1Validation step for step, so any change to paging,
            // key columns or the active flag has to be made in both classes.
            var searchParameters = new SearchParameters()
            {
                PageInfo = new PageInfo()
                {
                    CurrentPage = 1,
                    PageSize = 99999
                }
            };
            searchParameters.QueryModel.Items.Add(new ConditionItem()
            {
                Field = "ProductTypeID",
                Method = QueryMethod.Equal,
                Value = id,
                OrGroup = "key"
            });
            searchParameters.QueryModel.Items.Add(new ConditionItem()
            {
                Field = "ProductTypeGID",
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
            // "10" here, against "20" in ProductType1Validation, is the only difference between
            // the two queries.
            searchParameters.QueryModel.Items.Add(new ConditionItem()
            {
                Field = "PRODUCTTYPE_CLASS_PSC",
                Method = QueryMethod.Like,
                Value = "10"
            });
            // as returns null instead of throwing when T is not the proxy's element type.
            return BaseInfoServiceProxy.GetInstance().GetQueryProductTypeModeList(ref searchParameters) as List<T>;
        }
    }
}
