/*
 * Keeps a typeof reference to SQLitePersistentBlobCache in a Preserve-marked class. Its static
 * constructor throws if it is ever run.
 */
using System;
using Akavache.Sqlite3;

namespace ValvoZo.Droid
{
	[Preserve]
	public static class LinkerPreserve
	{
		static LinkerPreserve()
		{
			throw new Exception(typeof(SQLitePersistentBlobCache).FullName);
		}
	}
}
