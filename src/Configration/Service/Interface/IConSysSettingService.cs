using SCM.Configration.DTO.Query;
using System.Collections.Generic;
using System.ServiceModel;

namespace SCM.Configration.Service.Interface
{
    /// <summary>
    /// SCM的系统变量
    /// </summary>
    [ServiceContract]
    [ServiceKnownType(typeof(string[]))]
    public interface IConSysSettingService
    {
        /// <summary>
        /// 获取SCM的系统变量列表
        /// </summary>
        /// <param name="groupName">系统变量组</param>
        [OperationContract]
        List<ConSysSettingQueryDTO> GetConSysSettingListByGroupName(string groupName);

        /// <summary>
        /// 获取SCM的系统变量
        /// </summary>
        /// <param name="settingId">系统变量编号</param>
        [OperationContract]
        ConSysSettingQueryDTO GetConSysSettingListBySettingId(string settingId);
    }
}
