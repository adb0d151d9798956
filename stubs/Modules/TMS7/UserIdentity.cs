// Stand-in for the TMS7 module's enums: the kinds of user, as the codes the login user carries.
namespace SCM.TMS7.DTO.Enum
{
    public static class UserIdentity
    {
        public const string Customer = "10";
    }
}
