/*
 * Looks up an enabled division by its code and checks that exactly one row matches, optionally
 * narrowed by a domain field. GetModelByID asks for rows whose DIVISION_CODE equals the id and
 * whose ENABLE is "Y". Validate calls it, filters by domain when it can, counts the rows and
 * reports the outcome in a ValidationResult. A blank id passes with ErrorCode Empty. No match or
 * several matches fail. A single match copies its GID, ID and name fields onto the result through
 * field names given at run time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Dynamic.Core;
using Quantum.Framework.Extensions;
using Quantum.FrameWorkCore.EFEx.DynamicSearch;
using Quantum.FrameWorkCore.EFEx.DynamicSearch.Model;
using Quantum.FrameWorkCore.Utility;
using Quantum.FrameWorkCore.WebUI;
using SCM.Contract.Common.Util.Validation;
using SCM.Contract.Configration.IService.Proxy;

namespace SCM.Contract.Configration.IService.Validation
{
    /// <summary>
    /// 事业部校验
    /// </summary>
    public class DivisionValidation : ValidationAbstract
    {
        /// <summary>
        /// 获取数据信息
        /// </summary>
        /// <typeparam name="T">返回对象类型</typeparam>
        /// <param name="id">编号</param>
        /// <returns></returns>
        public override List<T> GetModelByID<T>(string id)
        {
            // One page of up to 99999 rows is requested, so all matches arrive in one call and are
            // counted in Validate rather than by the service.
            var searchParameters = new SearchParameters()
            {
                PageInfo = new PageInfo()
                {
                    CurrentPage = 1,
                    PageSize = 99999
                }
            };
            // Only the code column is matched. There is no GID alternative as in the factory or
            // owner lookups.
            searchParameters.QueryModel.Items.Add(new ConditionItem()
            {
                Field = "DIVISION_CODE",
                Method = QueryMethod.Equal,
                Value = id
            });
            searchParameters.QueryModel.Items.Add(new ConditionItem()
            {
                Field = "ENABLE",
                Method = QueryMethod.Equal,
                Value = "Y"
            });
            // When the returned list is not a List<T>, as yields null instead of throwing, so T
            // must match the proxy's element type.
            return BaseInfoServiceProxy.GetInstance().GetCacheQueryDivisionList(ref searchParameters) as List<T>;
        }

        /// <summary>
        /// 事业部校验
        /// </summary>
        /// <typeparam name="T">返回对象类型</typeparam>
        /// <param name="param">验证参数</param>
        /// <returns></returns>
        public override ValidationResult<T> Validate<T>(ValidationParam param)
        {
            // A blank id is not an error. The result succeeds with ErrorCode Empty and no data,
            // and no lookup is made.
            if (param.IdValue.IsNullOrEmpty())
            {
                return new ValidationResult<T>()
                {
                    Success = true,
                    ErrorCode = ValidationResultErrorCode.Empty,
                    ValidationParam = param
                };
            }

            var dtoList = GetModelByID<T>(param.IdValue);
            var result = new ValidationResult<T>()
            {
                ValidationParam = param
            };

            #region 数据检验
            // NotMatch here means no enabled division has this code at all, before any domain
            // narrowing.
            if (dtoList.IsNullOrEmpty())
            {
                result.Success = false;
                result.ErrorCode = ValidationResultErrorCode.NotMatch;
                result.ErrorMsg = $"[{C.R(param.IdFildName)}({param.IdValue})]未匹配到基础数据";
                return result;
            }

            // These property names of T gate every field accessed by name below, since Dynamic
            // LINQ throws a parse error for a member the type lacks.
            var propertyNames = typeof(T).GetProperties().Select(x => x.Name);
            // Domain narrowing applies only when the field name and value are both given and T has
            // that property. Otherwise the domain is ignored without an error.
            var filterByDomain = param.DomainFieldName.IsNotNullOrEmpty()
                && param.DomainValue.IsNotNullOrEmpty()
                && propertyNames.Contains(param.DomainFieldName);
            if (filterByDomain)
            {
                // @0 binds DomainValue as a parameter, so it is compared as data rather than
                // parsed into the expression. For example, a field named D with value "EU" keeps
                // only rows whose D equals "EU".
                dtoList = dtoList.AsQueryable().Where($"{param.DomainFieldName} == @0", param.DomainValue).ToList();
            }

            // Without a domain filter the list is already non-empty here. This branch is therefore
            // reached only when filtering removed every row, which is why its message names both
            // domain and code.
            if (dtoList.Count == 0)
            {
                result.Success = false;
                result.ErrorCode = ValidationResultErrorCode.NotMatch;
                result.ErrorMsg = $"[{C.R(param.DomainFieldName)}({param.DomainValue})]/[{C.R(param.IdFildName)}({param.IdValue})]未匹配到基础数据";
                return result;
            }

            // Duplicates fail even after domain narrowing, and ResultDto stays unset on this path.
            if (dtoList.Count > 1)
            {
                result.Success = false;
                result.ErrorCode = ValidationResultErrorCode.MultipleMatch;
                result.ErrorMsg = $"[{C.R(param.IdFildName)}({param.IdValue})]匹配到多条主数据";
                if (filterByDomain)
                {
                    result.ErrorMsg = $"[{C.R(param.DomainFieldName)}({param.DomainValue})]/[{C.R(param.IdFildName)}({param.IdValue})]匹配到多条主数据";
                    // When the GID field exists on T, the clashing rows' GID values are appended
                    // in brackets so the duplicates can be told apart. The list is built by the
                    // ToSplit extension.
                    if (param.GidFieldName.IsNotNullOrEmpty() && propertyNames.Contains(param.GidFieldName))
                    {
                        var gidValues = dtoList.AsQueryable().Select(param.GidFieldName).Cast<string>().ToSplit(",", 0, "...");
                        result.ErrorMsg = result.ErrorMsg + "[" + gidValues + "]";
                    }
                }
                return result;
            }
            #endregion 数据检验

            // Exactly one row remains, so First() is that row. Each field below is read only when
            // its name is given and present on T.
            result.Success = true;
            result.ResultDto = dtoList.First();
            var query = dtoList.AsQueryable();
            if (param.GidFieldName.IsNotNullOrEmpty() && propertyNames.Contains(param.GidFieldName))
            {
                // as string leaves GidValue null when the property is not a string.
                result.GidValue = query.Select(param.GidFieldName).First() as string;
            }
            if (param.IdFildName.IsNotNullOrEmpty() && propertyNames.Contains(param.IdFildName))
            {
                // IdValue is taken from the matched row's IdFildName property, not copied from the
                // input.
                result.IdValue = query.Select(param.IdFildName).First() as string;
            }
            if (param.NameFieldName.IsNotNullOrEmpty() && propertyNames.Contains(param.NameFieldName))
            {
                result.NameValue = query.Select(param.NameFieldName).First() as string;
            }
            return result;
        }
    }
}
