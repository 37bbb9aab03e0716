// Stand-in for the Android and Java framework types the binding libraries (004) name in their signatures and nothing
// more: android.location.Location, java.net.HttpURLConnection, java.lang.Thread, java.lang.StringBuilder and
// android.app.ListActivity.
using System;
using Android.Runtime;

namespace Android.Locations
{
    [Register("android/location/Location")]
    public class Location : Java.Lang.Object
    {
    }
}

namespace Java.Net
{
    [Register("java/net/HttpURLConnection")]
    public abstract class HttpURLConnection : Java.Lang.Object
    {
    }
}

namespace Java.Lang
{
    [Register("java/lang/Thread")]
    public class Thread : Object
    {
    }

    [Register("java/lang/StringBuilder")]
    public sealed class StringBuilder : Object
    {
    }
}

namespace Android.App
{
    [Register("android/app/ListActivity")]
    public class ListActivity : Activity
    {
        protected ListActivity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
