// Stand-in for the Quantum framework: the shared cache, kept in memory.
using Microsoft.Extensions.Caching.Memory;
using Quantum.FrameWorkCore.Cache.Interface;

namespace Quantum.FrameWorkCore.Cache
{
    public static class CacheManager
    {
        private static readonly ICache Cache = new MemoryCacheAdapter();

        public static ICache GetCache()
        {
            return Cache;
        }

        private class MemoryCacheAdapter : ICache
        {
            private readonly MemoryCache memoryCache = new MemoryCache(new MemoryCacheOptions());

            public T Get<T>(string key)
            {
                return memoryCache.Get(key) is T value ? value : default(T);
            }

            public T Get<T>(string key, bool isGlobal)
            {
                return Get<T>(key);
            }

            public void Set(string key, object value, DateTime expireTime)
            {
                memoryCache.Set(key, value, new DateTimeOffset(expireTime));
            }
        }
    }
}

namespace Quantum.FrameWorkCore.Cache.Interface
{
    public interface ICache
    {
        T Get<T>(string key);
        T Get<T>(string key, bool isGlobal);
        void Set(string key, object value, DateTime expireTime);
    }
}
