/*
 * Confirms that a division code exists for a country and level by fetching its DivisionEditDTO
 * through the division service proxy instance. On a miss it returns a failed result with a
 * localized message. On a hit it returns the record both as a one-item list and as the single
 * result.
 */
using System.Collections.Generic;
using System.Linq;
using SCM.Configration.DTO.Edit;
using SCM.Configration.DTO.Enum;
using SCM.Contract.Common.Util.Validation;
using SCM.Contract.Configration.IService.Proxy;
using Quantum.FrameWorkCore.WebUI;
namespace SCM.Contract.Configration.IService.Validation
{
    /// <summary>
    /// 区划:县区级
    /// </summary>
    public class DivisionCountyValidation : ValidationAbstract
    {
        /// <summary>
        /// 根据ID获取Model(整行)，用于缓存表数据到Dictionary的时候调用
        /// </summary>
        public override List<T> GetModelByID<T>(string id)
        {
            return null;
        }
        /// <summary>
        /// 按国家二字码、区划层级和区划代码校验区划是否存在
        /// </summary>
        public override ValidationResult<T> Validate<T>(ValidationParam param)
        {
            // Starts as a success that echoes the checked code, and is switched to failure only in
            // the branch below.
            ValidationResult<T> returnValue = new ValidationResult<T>() { Success = true, IdValue = param.IdValue };
            DivisionEditDTO dto = DivisionServiceProxy.GetInstance().GetDivisionEditDTO(param.CountryChar2Code, param.DivisionLevel, param.IdValue);
            if (dto?.DIVISION_CODE == null)
            {
                returnValue.Success = false;
                // Labels pass through R() for localization, and the level number is shown by its
                // name from EnumDivisionLevel; the parameter values appear as given.
                returnValue.ErrorMsg = $"{"未找到区划".R()}=>{"国家二字码".R()}:{param.CountryChar2Code}," +
                    $"{"区划层级".R()}:{EnumDivisionLevel.GetDivisionLevelName(param.DivisionLevel)},{"区划代码".R()}:{param.IdValue}";
                return returnValue;
            }
            returnValue.ResultDtoList = new List<DivisionEditDTO> { dto } as List<T>;
            // ResultDto ends up as the same record held by the list's only item.
            returnValue.ResultDto = returnValue.ResultDtoList.FirstOrDefault();
            return returnValue;
        }


    }
}
