/*
 * Names the Akavache SQLite cache type in a throwing static constructor and declares an empty
 * Preserve attribute.
 */
using System;
using Akavache.Sqlite3;

namespace ValvoZo.Shared
{
    [Preserve]
    public static class LinkerPreserve
    {
        static LinkerPreserve()
        {
            throw new Exception(typeof(SQLitePersistentBlobCache).FullName);
        }
    }

    public class PreserveAttribute : Attribute
    {
    }
}
