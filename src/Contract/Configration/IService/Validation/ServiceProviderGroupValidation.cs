/*
 * Validates a comma-separated list of carrier group codes against the private system codes of type
 * ServiceProviderGroup. Validate first rejects input over 1000 characters, then calls
 * GetModelByID, which splits the same string and fetches all matching codes in one query. It
 * finally compares the requested codes with the returned CodeIDs to report any that were not
 * found.
 */
using Quantum.Framework;
using Quantum.FrameWorkCore.WebUI;
using Quantum.FrameWorkCore.EFEx.DynamicSearch.Model;
using Quantum.FrameWorkCore.EFEx.DynamicSearch;
using SCM.Configration.DTO.Query;
using SCM.Contract.Common.Util.Validation;
using SCM.Contract.Configration.IService.Proxy;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SCM.Contract.Configration.IService.Validation
{
    /// <summary>
    /// 承运商组
    /// </summary>
    public class ServiceProviderGroupValidation : ValidationAbstract
    {
        public override List<T> GetModelByID<T>(string id)
        {
            // Splitting drops empty pieces and duplicates, so "G1,,G1,G2" becomes [G1, G2]; a null
            // or empty id yields an empty list.
            List<string> groupCodes = (id ?? "").Split(',', StringSplitOptions.RemoveEmptyEntries).Distinct().ToList();
            SearchParameters searchParameters = new SearchParameters
            {
                PageInfo = new PageInfo
                {
                    CurrentPage = 1,
                    PageSize = 99999
                }
            };
            searchParameters.QueryModel.Items.Add(new ConditionItem
            {
                Field = "CodeType",
                Method = QueryMethod.Equal,
                Value = "ServiceProviderGroup"
            });
            searchParameters.QueryModel.Items.Add(new ConditionItem
            {
                Field = "CodeID",
                Method = QueryMethod.In,
                Value = groupCodes
            });
            return BaseInfoServiceProxy.GetInstance().GetQueryPrivateSysCodeList(ref searchParameters) as List<T>;
        }

        public override ValidationResult<T> Validate<T>(ValidationParam param)
        {
            // The limit counts characters of the raw string, not the number of codes.
            if (param?.IdValue?.Length > 1000)
            {
                return new ValidationResult<T>
                {
                    ErrorCode = ValidationResultErrorCode.param_error,
                    Success = false,
                    ErrorMsg = (C.R("承运商组已超出上限") ?? "")
                };
            }
            var result = new ValidationResult<T>
            {
                Success = true,
                IdValue = param.IdValue
            };
            // The codes are split again with the same rules as GetModelByID, so both sides of the
            // comparison use the same set.
            var groupCodes = (param?.IdValue ?? "").Split(',', StringSplitOptions.RemoveEmptyEntries).Distinct().ToList();
            var searchRes = GetModelByID<PrivateSysCodeQueryDTO>(param?.IdValue);
            List<string> serviceProviderGroupIdList = searchRes.Select(w => w.CodeID).ToList();
            // Contains uses exact, case-sensitive matching; for input "G1,G2" with only G1
            // returned, G2 is reported as unknown. An empty input gives no codes and therefore no
            // unknowns.
            var unknownGroupCodes = groupCodes.FindAll(w => !serviceProviderGroupIdList.Contains(w));
            result.ResultDtoList = searchRes as List<T>;
            result.ResultDto = result.ResultDtoList?.Any() == true ? result.ResultDtoList.FirstOrDefault() : default(T);
            if (unknownGroupCodes.Any())
            {
                // On any unknown code the whole result is replaced, so the found DTOs and IdValue
                // set above are dropped.
                result = new ValidationResult<T>
                {
                    ErrorCode = ValidationResultErrorCode.param_error,
                    Success = false,
                    ErrorMsg = $"{C.R("承运商组无效")}=>{unknownGroupCodes.JoinStrings(",")}"
                };
            }
            return result;
        }
    }
}
