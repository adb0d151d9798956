// Stand-ins for the Cloud, RoleManage and Mobile servers: each answers, from the in-memory tables,
// the calls the configuration contract makes on it.
using Quantum.Framework.Core.StandardLib.ActionPermissonCheck;
using Quantum.Framework.Core.StandardLib.Resource;
using Quantum.FrameWorkCore.EFEx.DynamicSearch;
using SCM.Cloud.DTO.CommonData;
using SCM.Mobile.DTO.Query;
using SCM.RoleManage.DTO;

namespace SCM.StandIn.Server
{
    public class SystemInfoServer
    {
        private readonly DataStore store;

        public SystemInfoServer(DataStore store)
        {
            this.store = store;
        }

        public List<ModuleKey> GetSysResourceModules() => store.Table<ModuleKey>().ToList();

        public List<LanguageTypeDTO> GetAllLanguageType() => store.Table<LanguageTypeDTO>().ToList();
    }

    public class RoleManageServer
    {
        private readonly DataStore store;

        public RoleManageServer(DataStore store)
        {
            this.store = store;
        }

        /// <summary>
        /// The url-to-permission map of the requested system.
        /// </summary>
        public List<PermissionMapDTO> GetActionPermissionMap(PermissionCheckRequest param)
        {
            return store.Table<PermissionMapDTO>().Where(x => x.SysId == param.SysId).ToList();
        }

        public List<DTOQueryDomain> GetDomainList(SearchParameters searchParameters) => store.Query<DTOQueryDomain>(searchParameters);

        public List<WHConfigQueryDTO> GetWHConfigData(SearchParameters searchParameters) => store.Query<WHConfigQueryDTO>(searchParameters);
    }

    public class DriverServer
    {
        private readonly DataStore store;

        public DriverServer(DataStore store)
        {
            this.store = store;
        }

        public List<EquipmentTypeQueryDTO> GetEquipmentTypeByQueryList(ref SearchParameters searchParameters) => store.Query<EquipmentTypeQueryDTO>(searchParameters);

        public List<TruckMstQueryDTO> GetEquipmentDTOs(string[] equipmentIds)
        {
            return store.Table<TruckMstQueryDTO>().Where(x => equipmentIds.Contains(x.EQUIPMENT_ID)).ToList();
        }
    }
}
