/*
 * Validates a comma-separated list of two-letter country codes. GetModelByID splits the id string,
 * drops empty entries and duplicates, and asks CountryServiceProxy for the countries whose
 * CHAR2_CODE is in that list. Validate repeats the same split, runs the lookup through
 * GetModelByID, and reports every code that found no country.
 */
using Quantum.Framework.EnumerableExtensions;
using Quantum.FrameWorkCore.EFEx.DynamicSearch;
using Quantum.FrameWorkCore.EFEx.DynamicSearch.Model;
using Quantum.FrameWorkCore.WebUI;
using SCM.Configration.DTO.Enum;
using SCM.Configration.DTO.Query;
using SCM.Contract.Common.Util.Validation;
using SCM.Contract.Configration.IService.Proxy;
using System.Collections.Generic;
using System.Linq;

namespace SCM.Contract.Configration.IService.Validation
{
    /// <summary>
    /// 国家代码验证实现
    /// </summary>
    public class DivisionCountryValidation : ValidationAbstract
    {
        public override List<T> GetModelByID<T>(string id)
        {
            //以逗号分隔检验
            var idList = (id ?? "").Split(new char[] { ',' }, System.StringSplitOptions.RemoveEmptyEntries).Distinct().ToList();
            // This page size of 9999 is smaller than the 99999 used by most validators.
            // Matches beyond it are not returned.
            var searchParam = new SearchParameters()
            {
                PageInfo = new PageInfo { CurrentPage = 1, PageSize = 9999 },
            };
            // A single In condition matches all codes at once. No active or enabled filter is
            // added here.
            searchParam.QueryModel.Items.Add(new ConditionItem() { Field = nameof(CountryQueryDTO.CHAR2_CODE), Method = QueryMethod.In, Value = idList });
            return CountryServiceProxy.GetInstance().GetCountryList(ref searchParam) as List<T>;
        }

        public override ValidationResult<T> Validate<T>(ValidationParam param)
        {
            var result = new ValidationResult<T>()
            {
                Success = true,
                IdValue = param.IdValue
            };
            // The codes are split the same way as in GetModelByID, so the comparison below uses
            // exactly the code set that was queried.
            var paramIdList = (param?.IdValue ?? "").Split(new char[] { ',' }, System.StringSplitOptions.RemoveEmptyEntries).Distinct().ToList();

            var dbCountryDTOList = this.GetModelByID<CountryQueryDTO>(param?.IdValue);
            var actualChar2CodeList = dbCountryDTOList.Select(w => w.CHAR2_CODE).ToList();

            // List.Contains uses string equality, which is case-sensitive. For input "CN,XX" where
            // only CN exists, notFindIdList is ["XX"] and the message ends with "=>XX".
            var notFindIdList = paramIdList.FindAll(w => !actualChar2CodeList.Contains(w));
            if (notFindIdList.Any())
            {
                result = new ValidationResult<T>()
                {
                    ErrorCode = ValidationResultErrorCode.InvalidData,
                    Success = false,
                    ErrorMsg = $"{C.R("国家二字码无效")}=>{notFindIdList.JoinStrings(",")}"
                };
            }
            // The found countries are attached on failure too, so a caller receives both the error
            // and the codes that did match.
            result.ResultDtoList = dbCountryDTOList as List<T>;
            result.ResultDto = (result.ResultDtoList != null && result.ResultDtoList.Any()) ? result.ResultDtoList.FirstOrDefault() : default(T);
            return result;
        }
    }
}
