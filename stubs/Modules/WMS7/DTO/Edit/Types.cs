// Stand-in for another service's contract: types the configuration contract only names.
namespace SCM.WMS7.DTO.Edit
{
    public class CarrierWMSEditDTO { }
    public class CartonWMSEditDTO { }
    public class CustomerWMSEditDTO { }
    public class LotTemplateWMSEditDTO { }
    public class OwnerEditDTO { }
}
