/*
 * Declares two empty parameter classes that carry no data or behavior.
 */
namespace SCM.Configration.DTO.Param
{
    public class GetExchangeParam { }
    public class GetUdfMenuAndFunctionParam { }
}
