/*
 * Declares three empty UI-page classes; none has members or behavior.
 */
namespace SCM.Configration.DTO.Udf.UIPage
{
    public class CustomModuleDTO { }
    public class CustomPageJsonDTO { }
    public class GetUICustomJsonParam { }
}
