// Stand-in for the Mobile service's contract: its equipment DTOs.
namespace SCM.Mobile.DTO.Query
{
    public class EquipmentTypeQueryDTO
    {
        public string EQUIPMENT_TYPE_ID { get; set; }
        public string IS_ACTIVE { get; set; }
    }

    public class TruckMstQueryDTO
    {
        public string EQUIPMENT_ID { get; set; }
    }
}
