using System.Collections.Generic;
using SCM.Configration.DTO.Edit;
using SCM.Configration.DTO.Query;
using Quantum.FrameWorkCore.EFEx.DynamicSearch;
using SCM.Configration.DTO.Import;

namespace SCM.Configration.Service.Interface
{
    /// <summary>
    /// 银行操作接口定义
    /// </summary>
    public interface IBankService
    {
        /// <summary>
        /// 保存银行
        /// </summary>
        /// <param name="editDTO"></param>
        void SaveBank(BankEditDTO editDTO);
        /// <summary>
        /// 查询银行
        /// </summary>
        /// <param name="searchParameters"></param>
        /// <returns></returns>
        List<BankQueryDTO> QueryBankList(ref SearchParameters searchParameters);
        /// <summary>
        /// 删除银行
        /// </summary>
        /// <param name="gidList"></param>
        void DeleteBankList(List<string> gidList);
        /// <summary>
        /// 激活银行
        /// </summary>
        /// <param name="gidList"></param>
        /// <param name="isActive"></param>
        void ActiveBankList(List<string> gidList,string isActive);
        /// <summary>
        /// 导入银行
        /// </summary>
        /// <param name="importDTO"></param>
        void ImportBank(BankImportDTO importDTO);
    }
}
