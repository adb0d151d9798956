// Stand-in for the Quantum framework: the signed-in user and the per-request and logical-call data.
using Quantum.FrameWorkCore.CommonModels;

namespace Quantum.FrameWorkCore.UserSession
{
    public static class UserContext
    {
        private static readonly AsyncLocal<DTO_LOGIN_USER_INFO> LoginUser = new AsyncLocal<DTO_LOGIN_USER_INFO>();

        /// <summary>
        /// The host signs a user in (or out, with null) for the current flow of work.
        /// </summary>
        public static void SetLoginUser(DTO_LOGIN_USER_INFO user)
        {
            LoginUser.Value = user;
        }

        public static bool IsLogin()
        {
            return LoginUser.Value != null;
        }

        public static DTO_LOGIN_USER_INFO GetLoginUser()
        {
            return LoginUser.Value;
        }
    }

    public static class PerRequestData
    {
        private static readonly AsyncLocal<Dictionary<string, object>> Data = new AsyncLocal<Dictionary<string, object>>();

        private static Dictionary<string, object> Values => Data.Value ??= new Dictionary<string, object>();

        public static object GetValue(string key)
        {
            return Values.TryGetValue(key, out var value) ? value : null;
        }

        public static void SetValue(string key, object value)
        {
            Values[key] = value;
        }
    }

    public static class CallContext
    {
        private static readonly AsyncLocal<Dictionary<string, object>> Data = new AsyncLocal<Dictionary<string, object>>();

        private static Dictionary<string, object> Values => Data.Value ??= new Dictionary<string, object>();

        public static object LogicalGetData(string key)
        {
            return Values.TryGetValue(key, out var value) ? value : null;
        }

        public static void LogicalSetData(string key, object value)
        {
            Values[key] = value;
        }

        public static bool ClearLogicalDataByKey(string key, out object oldValue)
        {
            Values.TryGetValue(key, out oldValue);
            return Values.Remove(key);
        }
    }
}
