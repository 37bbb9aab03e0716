/*
 * Implements ICacheHelper on Akavache's BlobCache.LocalMachine store, running each operation under
 * this instance's own lock.
 */
using System;
using Akavache;

namespace ValvoZo.Shared.Utils.Cache
{
    public class VolatileCacheHelper : ICacheHelper
    {
        private readonly object _Lock = new object();

        void ICacheHelper.Delete<T>(string key)
        {
            lock (_Lock)
            {
                BlobCache.LocalMachine.InvalidateObject<T>(key);
            }
        }

        IObservable<T> ICacheHelper.Select<T>(string key)
        {
            lock (_Lock)
            {
                // Reading happens on subscription, outside the lock taken here. When the key is
                // absent, the factory supplies default(T), so a missing int reads as 0.
                return BlobCache.LocalMachine.GetOrCreateObject<T>(key, () =>
                {
                    return default(T);
                });
            }
        }

        void ICacheHelper.Insert<T>(string key, T entity)
        {
            lock (_Lock)
            {
                BlobCache.LocalMachine.InsertObject(key, entity);
            }
        }

        void ICacheHelper.Insert<T>(string key, T entity, int expiration)
        {
            lock (_Lock)
            {
               // TimeSpan.FromDays turns the int into days, so 1 expires the entry a day later.
               BlobCache.LocalMachine.InsertObject(key, entity, TimeSpan.FromDays(expiration));
            }
        }

        void ICacheHelper.ClearExpiredCache()
        {
            lock (_Lock)
            {
                BlobCache.LocalMachine.Vacuum();
            }
        }
    }
}
