/*
 * Checks a comma-separated list of domain names against the domain service and reports any name it
 * does not know. GetModelByID splits and de-duplicates the names and sends them as one In query.
 * Validate first caps the input length, then calls the lookup with the fixed DTOQueryDomain type.
 * It adds a synthetic PUBLIC entry when that name was asked for, then compares the requested names
 * with the returned ones.
 */
using SCM.Configration.DTO.View;
using SCM.Contract.Common.Util.Validation;
using System.Linq;
using System;
using System.Collections.Generic;
using Quantum.FrameWorkCore.EFEx.DynamicSearch;
using Quantum.FrameWorkCore.EFEx.DynamicSearch.Model;
using SCM.Contract.RoleManage.IService.Proxy;
using Quantum.FrameWorkCore.WebUI;
using Quantum.Framework;
using SCM.RoleManage.DTO;

namespace SCM.Contract.Configration.IService.Validation
{
    /// <summary>
    /// 域校验
    /// </summary>
    public class DomainValidation : ValidationAbstract
    {
        /// <summary>
        /// 获取数据信息
        /// </summary>
        /// <typeparam name="T">返回对象类型</typeparam>
        /// <param name="id">编号</param>
        /// <returns></returns>
        public override List<T> GetModelByID<T>(string id)
        {
            // Splitting drops empty pieces and Distinct removes repeats, so "A,,A,B" becomes
            // ["A","B"]. A null id yields an empty list. Pieces are not trimmed.
            var domainList = (id ?? "").Split(',', StringSplitOptions.RemoveEmptyEntries).Distinct().ToList();
            var searchParameters = new SearchParameters()
            {
                PageInfo = new PageInfo()
                {
                    CurrentPage = 1,
                    PageSize = 9999
                }
            };
            searchParameters.QueryModel.Items.Add(new ConditionItem()
            {
                Field = "DomainName",
                Method = QueryMethod.In,
                Value = domainList
            });
            return DomainServiceProxy.GetInstance().GetDomainList(searchParameters) as List<T>;
        }

        /// <summary>
        /// 域校验
        /// </summary>
        /// <typeparam name="T">返回对象类型</typeparam>
        /// <param name="param">验证参数</param>
        /// <returns></returns>
        public override ValidationResult<T> Validate<T>(ValidationParam param)
        {
            // Input longer than 9999 characters fails at once without a query. A null IdValue
            // makes the comparison false, so it continues.
            if (param?.IdValue?.Length > 9999)
            {
                return new ValidationResult<T>()
                {
                    ErrorCode = ValidationResultErrorCode.NotMatch,
                    Success = false,
                    ErrorMsg = "域已超出上限".R() ?? ""
                };
            }

            var result = new ValidationResult<T>()
            {
                Success = true,
                IdValue = param.IdValue
            };
            
            var domainList = (param?.IdValue ?? "").Split(',', StringSplitOptions.RemoveEmptyEntries).Distinct().ToList();
            // The lookup is typed to DTOQueryDomain whatever T is, because the PUBLIC and name
            // checks below read its DomainName property.
            var dtoList = GetModelByID<DTOQueryDomain>(param?.IdValue);

            // PUBLIC is accepted even without a stored row. A synthetic entry with the localized
            // display name is added, so PUBLIC never appears among the unknown domains.
            if (domainList.Any(w => w == "PUBLIC"))
            {
                if (!dtoList.Any(w => w.DomainName == "PUBLIC"))
                {
                    dtoList.Add(new DTOQueryDomain()
                    {
                        DomainName = "PUBLIC",
                        DISPLAY_DOMAIN_NAME = C.R("通用")
                    });
                }
            }
            var domainNameList = dtoList.Select(w => w.DomainName).ToList();
            // Example: for input "A,PUBLIC,X" where the service returns only A, X is unknown and
            // the message is the localized invalid-domain text followed by =>X. An empty input
            // yields no unknown names, so it stays successful.
            var unknownDomainList = domainList.FindAll(w => !domainNameList.Contains(w));
            if (unknownDomainList.Any())
            {
                // The failure result is a new object, so it does not carry the IdValue set above.
                // ResultDtoList is still filled below.
                result = new ValidationResult<T>()
                {
                    ErrorCode = ValidationResultErrorCode.NotMatch,
                    Success = false,
                    ErrorMsg = $"{"域无效".R()}=>{unknownDomainList.JoinStrings(",")}"
                };
            }

            // When T is not DTOQueryDomain, as yields null and ResultDto falls back to default(T).
            // Otherwise ResultDto is the first domain in the list.
            result.ResultDtoList = dtoList as List<T>;
            result.ResultDto = result.ResultDtoList?.Any() == true ? result.ResultDtoList.FirstOrDefault() : default(T);
            return result;
        }
    }
}
