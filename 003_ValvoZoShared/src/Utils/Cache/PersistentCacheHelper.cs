/*
 * Implements ICacheHelper on Akavache's BlobCache.UserAccount store, wrapping each call in a lock
 * owned by this instance alone.
 */
using System;
using Akavache;

namespace ValvoZo.Shared.Utils.Cache
{
    public class PersistentCacheHelper : ICacheHelper
    {
        private readonly object _Lock = new object();

        void ICacheHelper.Delete<T>(string key)
        {
            lock (_Lock)
            {
                BlobCache.UserAccount.InvalidateObject<T>(key);
            }
        }

        IObservable<T> ICacheHelper.Select<T>(string key)
        {
            lock (_Lock)
            {
                // The lock covers only building the observable; the lookup itself runs when a
                // caller subscribes. A missing key yields default(T), for example null for a
                // string or false for a bool.
                return BlobCache.UserAccount.GetOrCreateObject<T>(key, () =>
                {
                    return default(T);
                });
            }
        }

        void ICacheHelper.Insert<T>(string key, T entity)
        {
            lock (_Lock)
            {
                BlobCache.UserAccount.InsertObject(key, entity);
            }
        }

        void ICacheHelper.Insert<T>(string key, T entity, int expiration)
        {
            lock (_Lock)
            {
                // The expiration counts days, so 7 means the entry expires seven days after
                // insertion.
                BlobCache.UserAccount.InsertObject(key, entity, TimeSpan.FromDays(expiration));
            }
        }

        void ICacheHelper.ClearExpiredCache()
        {
            lock (_Lock)
            {
                BlobCache.UserAccount.Vacuum();
            }
        }
    }
}
