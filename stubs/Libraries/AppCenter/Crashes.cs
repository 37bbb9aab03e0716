// Stand-in for Microsoft.AppCenter.Crashes (not served here): a tracked error is written to standard error.
using System;
using System.Collections.Generic;

namespace Microsoft.AppCenter.Crashes
{
    public static class Crashes
    {
        public static void TrackError(Exception exception, IDictionary<string, string> properties = null)
        {
            Console.Error.WriteLine("TrackError: " + exception);
        }
    }
}
