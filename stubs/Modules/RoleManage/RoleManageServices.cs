// Stand-in for the RoleManage service's contract: the permission, domain and user-information
// calls the configuration contract makes.
using Quantum.Framework.Core.StandardLib.ActionPermissonCheck;
using Quantum.FrameWorkCore.EFEx.DynamicSearch;
using Quantum.FrameWorkCore.WCFEx.ToApi.Client;
using SCM.RoleManage.DTO;

namespace SCM.Contract.RoleManage.IService
{
    public interface IPermissionService
    {
        List<PermissionMapDTO> GetActionPermissionMap(PermissionCheckRequest param);
    }

    public interface IDomainService
    {
        List<DTOQueryDomain> GetDomainList(SearchParameters searchParameters);
    }

    public interface IUserInfoService
    {
        List<WHConfigQueryDTO> GetWHConfigData(SearchParameters searchParameters);
    }
}

namespace SCM.Contract.RoleManage.IService.Proxy
{
    using SCM.Contract.RoleManage.IService;

    public static class PermissionServiceProxy
    {
        public static IPermissionService GetInstance() => RemoteProxy.GetInstance<IPermissionService>();
    }

    public static class DomainServiceProxy
    {
        public static IDomainService GetInstance() => RemoteProxy.GetInstance<IDomainService>();
    }

    public static class UserInfoServiceProxy
    {
        public static IUserInfoService GetInstance() => RemoteProxy.GetInstance<IUserInfoService>();
    }
}

namespace SCM.RoleManage.DTO
{
    public class DTOQueryDomain
    {
        public string DomainName { get; set; }
        public string DISPLAY_DOMAIN_NAME { get; set; }
    }

    public class WHConfigQueryDTO
    {
        public string WH_ID { get; set; }
        public string WH_GID { get; set; }
        public string WH_NAME { get; set; }
        public string TTID { get; set; }
        public string DOMAIN { get; set; }
        public string IS_ACTIVE { get; set; }
    }
}
