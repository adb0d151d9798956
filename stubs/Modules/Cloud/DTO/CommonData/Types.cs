// Stand-in for another service's contract: types the configuration contract only names.
namespace SCM.Cloud.DTO.CommonData
{
    public class CountryCode3QueryDTO
    {
        public string CountryCode2ID { get; set; }
        public string CountryCode3ID { get; set; }
        public string CountryName { get; set; }
    }
}
