/*
 * Supplies the web permission check with its map from URLs to permissions by passing the request
 * straight to the role-management permission service proxy. ConfigrationServiceRegister registers
 * it as a scoped service.
 */
using Quantum.FrameWorkCore.EFEx.DynamicSearch.Model;
using Quantum.Framework.Core.StandardLib.ActionPermissonCheck;
using SCM.Contract.RoleManage.IService.Proxy;
using System.Collections.Generic;

namespace SCM.Contract.Configration.IService.Features
{
    /// <summary>
    /// web 菜单的接口权限验证
    /// </summary>
    public class ActionPermissonCheck : IActionPermissonCheck
    {
        /// <summary>
        /// 取web权限url和prm的映射表
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public List<PermissionMapDTO> GetPermissionMap(PermissionCheckRequest param)
        {
            return PermissionServiceProxy.GetInstance().GetActionPermissionMap(param);
        }
    }
}
