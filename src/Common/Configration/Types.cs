/*
 * Declares ConvertValueItem, a type with no members.
 */
namespace SCM.Contract.Common.Configration
{
    public class ConvertValueItem { }
}
