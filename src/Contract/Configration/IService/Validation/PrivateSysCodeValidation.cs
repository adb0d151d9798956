/*
 * Checks that every code in a comma-separated list exists and is active within one dictionary
 * type. Validate builds its own query from param.CodeType, the split code list and IS_ACTIVE =
 * "Y", then compares the returned CodeIDs with the requested ones. On success it exposes all
 * matched rows as the result list and the first as ResultDto.
 */
using System.Collections.Generic;
using System.Linq;
using Quantum.FrameWorkCore.EFEx.DynamicSearch;
using Quantum.FrameWorkCore.EFEx.DynamicSearch.Model;
using SCM.Configration.DTO.Query;
using SCM.Contract.Common.Util.Validation;
using SCM.Contract.Configration.IService.Proxy;
using Quantum.FrameWorkCore.WebUI;
using Quantum.FrameWorkCore.Utility;

namespace SCM.Contract.Configration.IService.Validation
{
    /// <summary>
    /// 私有字典校验
    /// </summary>
    public class PrivateSysCodeValidation : ValidationAbstract
    {
        /// <summary>
        /// 获取数据信息
        /// </summary>
        /// <typeparam name="T">返回对象类型</typeparam>
        /// <param name="id">编号</param>
        /// <returns></returns>
        public override List<T> GetModelByID<T>(string id)
        {
            return null;
        }

        /// <summary>
        /// 私有字典校验
        /// </summary>
        /// <typeparam name="T">返回对象类型</typeparam>
        /// <param name="param">验证参数</param>
        /// <returns></returns>
        public override ValidationResult<T> Validate<T>(ValidationParam param)
        {
            // The result starts successful and carries the raw comma list as IdValue. Only the
            // check below can turn it into a failure.
            var result = new ValidationResult<T>()
            {
                Success = true,
                IdValue = param.IdValue
            };
            // Example: "A,B,,A" becomes ["A","B"]. An empty or null IdValue gives an empty list,
            // so the outcome then rests only on whether the query returns any row.
            var codeIdList = (param.IdValue ?? "").Split(',', System.StringSplitOptions.RemoveEmptyEntries).Distinct().ToList();

            var searchParameters = new SearchParameters()
            {
                PageInfo = new PageInfo()
                {
                    CurrentPage = 1,
                    PageSize = 9999
                }
            };
            // CodeType scopes the lookup, so the same CodeID under another type does not count as
            // a match.
            searchParameters.QueryModel.Items.Add(new ConditionItem()
            {
                Field = "CodeType",
                Method = QueryMethod.Equal,
                Value = param.CodeType
            });
            searchParameters.QueryModel.Items.Add(new ConditionItem()
            {
                Field = "CodeID",
                Method = QueryMethod.In,
                Value = codeIdList,
            });
            // Inactive codes are excluded by the query, so they fail the check just like absent
            // ones.
            searchParameters.QueryModel.Items.Add(new ConditionItem()
            {
                Field = "IS_ACTIVE",
                Method = QueryMethod.Equal,
                Value = "Y"
            });
            var dtoList = BaseInfoServiceProxy.GetInstance().GetQueryPrivateSysCodeList(ref searchParameters);

            #region 数据检验
            // Fails unless every listed code matches; with "A,B" a match on A alone fails too, and
            // ErrorCode is left at its default.
            if (!dtoList.Any() || codeIdList.Any(w => !dtoList.Any(d => d.CodeID == w)))
            {
                result.Success = false;
                // The message shows the type and the whole requested list, not which codes were
                // missing.
                result.ErrorMsg = "字典值不存在或未启用".R() + "=>" + "类型名称".R() + ":" + param?.CodeType + "," + "类型代码".R() + ":" + param?.IdValue;
                return result;
            }
            #endregion 数据检验
            // as yields null when T is not the proxy's element type.
            result.ResultDtoList = dtoList as List<T>;
            // ResultDto is the first row in the order the service returned them. No ordering is
            // applied here.
            result.ResultDto = result.ResultDtoList.FirstOrDefault();
            return result;
        }
    }
}
