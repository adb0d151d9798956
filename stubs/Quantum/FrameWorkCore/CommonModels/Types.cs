// Stand-in for the Quantum framework: common models.
namespace Quantum.FrameWorkCore.CommonModels
{
    /// <summary>
    /// The signed-in user.
    /// </summary>
    public class DTO_LOGIN_USER_INFO
    {
        public string TTID { get; set; }
        public string UserID { get; set; }
        public string DomainName { get; set; }
        public List<string> AllDomain { get; set; }
        public string UserIdentity { get; set; }
        public string CustomerGID { get; set; }
        public List<DTO_LOGIN_APP_INFO> ListApps { get; set; } = new List<DTO_LOGIN_APP_INFO>();
    }

    public class DTO_LOGIN_APP_INFO
    {
        public string DBType { get; set; }
    }

    public class PageOf<T> { }
}
