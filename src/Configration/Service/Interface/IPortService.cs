using SCM.Configration.DTO.Edit;
using SCM.Configration.DTO.Query;
using Quantum.FrameWorkCore.EFEx.DynamicSearch;
using System.Collections.Generic;

namespace SCM.Configration.Service.Interface
{
    /// <summary>
    /// 港口接口
    /// </summary>
    public interface IPortService 
    {
        /// <summary>
        /// 获取列表
        /// </summary>
        /// <param name="search">query params</param>
        /// <returns></returns>
        List<LocationQueryDTO> GetPortList(ref SearchParameters search);

        /// <summary>
        /// 获取编辑对象
        /// </summary>
        LocationEditDTO GetPort(string locationGID);

        /// <summary>
        /// 删除
        /// </summary>
        void DeletePort(string locationGID);

        /// <summary>
        /// 创建
        /// </summary>
        string CreatePort(LocationEditDTO dto);

        /// <summary>
        /// 编辑
        /// </summary>
        string UpdatePort(LocationEditDTO dto);
    }
}
