using SCM.Configration.DTO.Edit;
using SCM.Configration.DTO.Query;
using Quantum.FrameWorkCore.EFEx.DynamicSearch;
using SCM.Contract.Common;
using System.Collections.Generic;

namespace SCM.Configration.Service.Interface
{
    /// <summary>
    /// 地点矩阵服务
    /// </summary>
    public interface ILocationMatrixService
    {
        /// <summary>
        /// 获取指定起始地点与指定目的地点之间的距离
        /// </summary>
        decimal GetLocMatrixDistance(MatrixDistanceCalcParam param);

        /// <summary>
        /// 保存
        /// </summary>
        void SaveMatrix(LocationMatrixEditDTO editDTO);


        /// <summary>
        /// 导出使用的的方法
        /// </summary>
        /// <param name="search"></param>
        /// <returns></returns>
        List<LocationMatrixExportDTO> GetLocationMatrixImportDTOList(SearchParameters search);

        /// <summary>
        /// 获取列表
        /// </summary>
        /// <returns></returns>
        List<LocationMatrixQueryDTO> GetMatrixList(SearchParameters search);

        /// <summary>
        /// 删除地点矩阵
        /// </summary>
        /// <param name="gids"></param>
        void DeleteLocationMatrix(string gids);

        /// <summary>
        /// 地点矩阵计算最近的地点
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        SortResult LocationSort(MatrixDistanceSortParam param);

        /// <summary>
        /// 获取地点矩阵列表，（以地点矩阵作为数据源的清关地点）
        /// </summary>
        /// <param name="search"></param>
        /// <returns></returns>
        List<LocationMatrixQueryDTO> QueryMatrixList(ref SearchParameters search);
    }
}
