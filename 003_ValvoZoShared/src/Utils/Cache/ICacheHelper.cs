/*
 * Declares a keyed, typed cache whose reads come back as an IObservable and whose writes may carry
 * an expiration.
 */
using System;

namespace ValvoZo.Shared.Utils.Cache
{
    public interface ICacheHelper
    {
        IObservable<T> Select<T>(string key);

        void Insert<T>(string key, T entity);
        void Insert<T>(string key, T entity, int expiration);

        void Delete<T>(string key);

        void ClearExpiredCache();
    }
}
