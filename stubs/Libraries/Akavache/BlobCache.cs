// Stand-in for Akavache (not served here): the three BlobCache stores the app uses, each kept as a
// JSON file in a data folder so that what is written survives a restart. Writes take effect at once;
// a read emits one value and completes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reactive;
using System.Reactive.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Akavache
{
    /// <summary>
    /// Akavache's IBlobCache also declares Insert, Get, Invalidate and other members; here only
    /// Vacuum is declared, and reads and writes go through the extension methods below.
    /// </summary>
    public interface IBlobCache
    {
        IObservable<Unit> Vacuum();
    }

    public interface ISecureBlobCache : IBlobCache
    {
    }

    public static class BlobCache
    {
        /// <summary>The folder of the store files: AKAVACHE_DATA if set, else "BlobCache" beside the program.</summary>
        public static string DataFolder { get; } = Environment.GetEnvironmentVariable("AKAVACHE_DATA")
            ?? Path.Combine(AppContext.BaseDirectory, "BlobCache");

        /// <summary>
        /// This store is kept as plain JSON like the other two, whereas Akavache encrypts what its
        /// secure store holds.
        /// </summary>
        public static ISecureBlobCache Secure { get; } = new FileBlobCache("secure");
        public static IBlobCache LocalMachine { get; } = new FileBlobCache("localmachine");
        public static IBlobCache UserAccount { get; } = new FileBlobCache("useraccount");
    }

    internal class FileBlobCache : ISecureBlobCache
    {
        private class Entry
        {
            public JToken Value { get; set; }
            public DateTimeOffset? Expiration { get; set; }
        }

        private readonly string _file;
        private readonly Dictionary<string, Entry> _entries;

        public FileBlobCache(string name)
        {
            _file = Path.Combine(BlobCache.DataFolder, name + ".json");
            _entries = File.Exists(_file)
                ? JsonConvert.DeserializeObject<Dictionary<string, Entry>>(File.ReadAllText(_file))
                : new Dictionary<string, Entry>();
        }

        public bool TryGet<T>(string key, out T value)
        {
            lock (_entries)
            {
                value = default(T);
                if (!_entries.TryGetValue(key, out var entry) || entry.Expiration <= DateTimeOffset.Now)
                    return false;
                value = entry.Value == null ? default(T) : entry.Value.ToObject<T>();
                return true;
            }
        }

        public void Insert<T>(string key, T value, DateTimeOffset? expiration)
        {
            lock (_entries)
            {
                _entries[key] = new Entry { Value = value == null ? null : JToken.FromObject(value), Expiration = expiration };
                Save();
            }
        }

        public void Invalidate(string key)
        {
            lock (_entries)
            {
                _entries.Remove(key);
                Save();
            }
        }

        public IObservable<Unit> Vacuum()
        {
            lock (_entries)
            {
                foreach (var key in new List<string>(_entries.Keys))
                    if (_entries[key].Expiration <= DateTimeOffset.Now)
                        _entries.Remove(key);
                Save();
            }
            return Observable.Return(Unit.Default);
        }

        private void Save()
        {
            Directory.CreateDirectory(BlobCache.DataFolder);
            File.WriteAllText(_file, JsonConvert.SerializeObject(_entries));
        }
    }

    public static class BlobCacheExtensions
    {
        public static IObservable<Unit> InvalidateObject<T>(this IBlobCache blobCache, string key)
        {
            ((FileBlobCache)blobCache).Invalidate(key);
            return Observable.Return(Unit.Default);
        }

        public static IObservable<T> GetOrCreateObject<T>(this IBlobCache blobCache, string key, Func<T> fetchFunc)
        {
            // Any IBlobCache other than the three stores above fails this cast, whereas Akavache's
            // extension methods work on any implementation.
            var cache = (FileBlobCache)blobCache;
            if (!cache.TryGet(key, out T value))
            {
                value = fetchFunc();
                cache.Insert(key, value, null);
            }
            return Observable.Return(value);
        }

        public static IObservable<Unit> InsertObject<T>(this IBlobCache blobCache, string key, T value, DateTimeOffset? absoluteExpiration = null)
        {
            ((FileBlobCache)blobCache).Insert(key, value, absoluteExpiration);
            return Observable.Return(Unit.Default);
        }

        public static IObservable<Unit> InsertObject<T>(this IBlobCache blobCache, string key, T value, TimeSpan expiration)
        {
            return blobCache.InsertObject(key, value, DateTimeOffset.Now + expiration);
        }
    }
}

namespace Akavache.Sqlite3
{
    /// <summary>Named only by typeof in the app's linker hints.</summary>
    public class SQLitePersistentBlobCache
    {
    }
}
