/*
 * Exposes one shared instance of each cache helper, so every caller of, say, Secure goes through
 * that instance's single lock.
 */
using Akavache;
using System.Reactive.Linq;

namespace ValvoZo.Shared.Utils.Cache
{
    public static class CacheHelper
    {
        public static readonly ICacheHelper Secure = new SecureCacheHelper();
        public static readonly ICacheHelper Volatile = new VolatileCacheHelper();
        public static readonly ICacheHelper Persistent = new PersistentCacheHelper();
    }
}
