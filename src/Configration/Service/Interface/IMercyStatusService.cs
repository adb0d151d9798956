/*
 * Declares the mercy-status contract. It offers a list query that takes its search parameters by
 * reference, plus inserts for one record or for a batch.
 */
using System.Collections.Generic;
using SCM.Configration.DTO.Other;
using SCM.Configration.DTO.Query;
using Quantum.FrameWorkCore.EFEx.DynamicSearch;

namespace SCM.Configration.Service.Interface
{
    /// <summary>
    /// Both inserts default isCommit to false, so a caller that wants the call itself to commit
    /// must pass true. The batch form takes a single flag that covers the whole list.
    /// </summary>
    public interface IMercyStatusService
    {
        /// <summary>
        /// 获取
        /// </summary>
        /// <param name="searchParameters">searchParameter</param>
        /// <returns>dto</returns>
        List<MercyStatusQueryDTO> GetMercyStatusQueryDTO(ref SearchParameters searchParameters);

        /// <summary>
        /// 插入1条
        /// </summary>
        void InsertMercyStatus(MercyStatusDTO dto, bool isCommit = false);

        /// <summary>
        /// 插入多条
        /// </summary>
        /// <param name="dtoList">集合</param>
        /// <param name="isCommit">是否提交</param>
        void InsertMercyStatusList(List<MercyStatusDTO> dtoList, bool isCommit = false);
    }
}
