/*
 * Declares the division contract, made of two calls. One builds an edit object from a two-letter
 * country code, an integer level and a division code. The other lists divisions, taking its search
 * parameters by reference so that changes made to them reach the caller.
 */
using System.Collections.Generic;
using SCM.Configration.DTO.Edit;
using SCM.Configration.DTO.Query;
using Quantum.FrameWorkCore.EFEx.DynamicSearch;

namespace SCM.Configration.Service.Interface
{
    public interface IDivisionService 
    {
        /// <summary>
        /// 获取州省的编辑对象，如果找不到，则返回空对象
        /// </summary>
        /// <param name="countryCode2"></param>
        /// <param name="divisionLevel"></param>
        /// <param name="divisionCode"></param>
        DivisionEditDTO GetDivisionEditDTO(string countryCode2, int divisionLevel, string divisionCode);

        #region 列表

        /// <summary>
        /// 获取列表
        /// </summary>
        List<DivisionQueryDTO> GetDivisionList(ref SearchParameters search);

        #endregion
    }
}
