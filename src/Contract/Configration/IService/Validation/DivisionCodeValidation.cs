/*
 * Validates a division code against a country's two-letter code and a division level with one
 * proxy call. Validate is overridden directly instead of going through GetModelByID. On success
 * the result carries the single matching DivisionEditDTO; on failure it carries an error message
 * built from all three inputs.
 */
using Quantum.Framework.EnumerableExtensions;
using Quantum.FrameWorkCore.EFEx.DynamicSearch;
using Quantum.FrameWorkCore.EFEx.DynamicSearch.Model;
using Quantum.FrameWorkCore.WebUI;
using SCM.Configration.DTO.Edit;
using SCM.Configration.DTO.Enum;
using SCM.Configration.DTO.Query;
using SCM.Contract.Common.Util.Validation;
using SCM.Contract.Configration.IService.Proxy;
using System.Collections.Generic;
using System.Linq;

namespace SCM.Contract.Configration.IService.Validation
{
    /// <summary>
    /// 区划代码验证值实现
    /// </summary>
    public class DivisionCodeValidation : ValidationAbstract
    {
        public override List<T> GetModelByID<T>(string id)
        {
            return null;
        }

        public override ValidationResult<T> Validate<T>(ValidationParam param)
        {
            // The result starts as a success with the input id echoed back. Only the not-found or
            // disabled branch below turns it into a failure.
            var result = new ValidationResult<T>()
            {
                Success = true,
                IdValue = param.IdValue
            };
            // Country code, level and division code are all passed together, so the same division
            // code under another country or level is a different lookup.
            var divisionEditDTO = DivisionServiceProxy.GetInstance().GetDivisionEditDTO(param.CountryChar2Code, param.DivisionLevel, param.IdValue);
            //判断区划是否有效（有效就是：区划代码在该国家和层次下且区划启用）
            if (divisionEditDTO == null || divisionEditDTO.ENABLE != "Y")
            {
                result.Success = false;
                // Each label goes through C.R, and the level is shown through
                // EnumDivisionLevel.GetDivisionLevelName rather than as its raw value.
                result.ErrorMsg = $"{C.R("区划不存在或未启用")}=>{C.R("国家二字码")}:{param.CountryChar2Code},{C.R("区划层级")}:{EnumDivisionLevel.GetDivisionLevelName(param.DivisionLevel)},{C.R("区划代码")}:{param.IdValue}";
                return result;
            }

            // The caller's T must be DivisionEditDTO, because for any other T the as cast yields
            // null.
            result.ResultDtoList = new List<DivisionEditDTO> { divisionEditDTO } as List<T>;
            result.ResultDto = result.ResultDtoList.FirstOrDefault();
            return result;
        }
    }
}
