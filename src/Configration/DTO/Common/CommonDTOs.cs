/*
 * Declares the authorization and set-active input types, both without members.
 */
namespace SCM.Configration.DTO.Common
{
    public class AuthorizationInput { }
    public class SetActiveInput { }
}
