// Stand-in for another service's contract: the Cloud common-data DTOs that the configuration
// contract uses.
namespace SCM.Cloud.DTO.CommonData
{
    public class CountryCode3QueryDTO
    {
        public string CountryCode2ID { get; set; }
        public string CountryCode3ID { get; set; }
        public string CountryName { get; set; }
    }
}
