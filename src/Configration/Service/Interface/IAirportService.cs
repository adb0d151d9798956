using System.Collections.Generic;
using Quantum.FrameWorkCore.EFEx.DynamicSearch;
using SCM.Configration.DTO.Edit;
using SCM.Configration.DTO.Query;

namespace SCM.Configration.Service.Interface
{
    /// <summary>
    /// 机场信息操作接口定义
    /// </summary>
    public interface IAirportService
    {
        /// <summary>
        /// 获取Airport列表
        /// </summary>
        /// <param name="search"></param>
        /// <returns></returns>
        List<LocationQueryDTO> GetAirportList(ref SearchParameters search);

        /// <summary>
        /// 获取机场
        /// </summary>
        /// <param name="locationGID"></param>
        /// <returns></returns>
        LocationEditDTO GetAirport(string locationGID);

        /// <summary>
        /// 删除机场
        /// </summary>
        /// <param name="locationGID"></param>
        void DeleteAirport(string locationGID);

        /// <summary>
        /// 创建机场
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        string CreateAirport(LocationEditDTO dto);

        /// <summary>
        /// 更新机场
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        string UpdateAirport(LocationEditDTO dto);
    }
}
