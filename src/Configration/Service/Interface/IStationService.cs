using SCM.Configration.DTO.Edit;
using SCM.Configration.DTO.Query;
using Quantum.FrameWorkCore.EFEx.DynamicSearch;
using System.Collections.Generic;

namespace SCM.Configration.Service.Interface
{
    /// <summary>
    /// 站点接口
    /// </summary>
    public interface IStationService
    {
        /// <summary>
        /// 获取列表
        /// </summary>
        /// <param name="search"></param>
        /// <returns></returns>
        List<LocationQueryDTO> GetStationList(ref SearchParameters search);

        /// <summary>
        /// 获取编辑对象
        /// </summary>
        /// <param name="locationGID"></param>
        /// <returns></returns>
        LocationEditDTO GetStation(string locationGID);

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="locationGID"></param>
        void DeleteStation(string locationGID);

        /// <summary>
        /// 创建
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        string CreateStation(LocationEditDTO dto);

        /// <summary>
        /// 编辑
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        string UpdateStation(LocationEditDTO dto);
    }
}
