// Stand-in for the Mobile service's contract: the equipment calls the configuration contract makes.
using Quantum.FrameWorkCore.EFEx.DynamicSearch;
using Quantum.FrameWorkCore.WCFEx.ToApi.Client;
using SCM.Mobile.DTO.Query;

namespace SCM.Contract.Mobile.IService
{
    public interface IDriverService
    {
        List<EquipmentTypeQueryDTO> GetEquipmentTypeByQueryList(ref SearchParameters searchParameters);

        List<TruckMstQueryDTO> GetEquipmentDTOs(string[] equipmentIds);
    }
}

namespace SCM.Contract.Mobile.IService.Proxy
{
    public static class DriverServiceProxy
    {
        public static SCM.Contract.Mobile.IService.IDriverService GetInstance() => RemoteProxy.GetInstance<SCM.Contract.Mobile.IService.IDriverService>();
    }
}
