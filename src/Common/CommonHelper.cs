using Quantum.FrameWorkCore.Cache;
using Quantum.FrameWorkCore.UserSession;

namespace SCM.Contract.Common
{
    /// <summary>
    /// Reads the configuration models that the shared cache holds for the signed-in user's tenant.
    /// A miss gives null, so the caller asks the service instead.
    /// </summary>
    public static class CommonHelper
    {
        public static List<T> GetAllCacheByLoginUser<T>(string cacheKey)
        {
            return CacheManager.GetCache().Get<List<T>>(GetTenantKey(cacheKey));
        }

        public static List<T> GetCacheByGroupByLoginUser<T>(string cacheKey, string groupKey)
        {
            return CacheManager.GetCache().Get<List<T>>($"{GetTenantKey(cacheKey)}:{groupKey}");
        }

        private static string GetTenantKey(string cacheKey)
        {
            return $"{UserContext.GetLoginUser()?.TTID}:{cacheKey}";
        }
    }
}
