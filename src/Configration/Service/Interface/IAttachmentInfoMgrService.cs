using Quantum.FrameWorkCore.EFEx.DynamicSearch;
using System.Collections.Generic;
using System.ServiceModel;
using SCM.Configration.DTO.Query;
using SCM.Configration.DTO.Other;

namespace SCM.Configration.Service.Interface
{
    /// <summary>
    /// 附件操作接口定义
    /// </summary>
    [ServiceContract, ServiceKnownType(typeof(string[]))]
    public interface IAttachmentInfoMgrService
    {
         /// <summary>
         /// 获取模块附件信息
         /// </summary>
         /// <param name="request"></param>
         /// <returns></returns>
        [OperationContract]SCM.Configration.DTO.Query.AttachmentSettingByModuleDTO GetAttachmentSettingByModule(SCM.Configration.DTO.Query.AttachmentSettingByModuleRequestDTO request);

        /// <summary>
        /// 删除附件信息
        /// </summary>
        /// <param name="requestDTO"></param>
        [OperationContract]void LogicallyDelete(SCM.Configration.DTO.Query.AttachmentLogicallyDeleteRequestDTO requestDTO);
         /// <summary>
         /// 编辑附件信息
         /// </summary>
         /// <param name="requestDTO"></param>
        [OperationContract]void EditAttachmentInfo(SCM.Configration.DTO.Query.AttachmentEditRequestDTO requestDTO);
         /// <summary>
         /// 附件上传处理
         /// </summary>
         /// <param name="fileList">待上传文件列表</param>
         /// <param name="moduleInfo">模块定义</param>
         /// <returns>成功上传的物理名称</returns>
        [OperationContract]List<string> Upload(List<SCM.Configration.DTO.Query.AttachmentUploadRequestDTO> fileList,SCM.Configration.DTO.Other.AttachmentModuleInfo moduleInfo);
         /// <summary>
         /// 验证上传文件是否在附件中心存在
         /// </summary>
         /// <param name="guid"></param>
         /// <returns></returns>
        [OperationContract]bool? IsExistInAttachmentCenter(string guid);
        /// <summary>
        /// 获取附件列表
        /// </summary>
        /// <param name="searchParameters"></param>
        /// <returns></returns>
        [OperationContract]List<SCM.Configration.DTO.Query.AttachmentInfoQueryDTO> GetQueryAttachmentInfoList(SearchParameters searchParameters);
        
        /// <summary>
        /// 获取FTP上传附件路径
        /// </summary>
        /// <returns></returns>
        string GetFtpPath();
    }
}
