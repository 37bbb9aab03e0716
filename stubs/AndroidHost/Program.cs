// The device stand-in's command line (DESIGN §3): starts the app, then reads one command a line and prints the
// screen after each, once the app is idle.
using System;
using System.Globalization;
using System.Reflection;
using System.Text.RegularExpressions;

namespace AndroidHost
{
    public static class Program
    {
        private const string Help = "commands: screen | tap <id> [n] | tap \"<text>\" [n] | type <id> <text> | ime <id> <action> | back | wait <seconds> | offline | online | quit";

        public static int Main(string[] args)
        {
            var app = Assembly.Load("ValvoZoDroidUI");
            Device device;
            try
            {
                device = Device.Boot(app);
                if (device.ApplicationType == null || device.LauncherType == null)
                {
                    Console.Error.WriteLine(device.ApplicationType == null
                        ? "The app has no [Application] class yet: there is nothing to start."
                        : "The app has no activity with MainLauncher = true yet: there is nothing to start.");
                    return 1;
                }
                device.StartLauncher();
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("The app failed to start: " + e);
                return 1;
            }
            Console.Write(device.Screen());
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                var parts = line.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length == 0)
                {
                    continue;
                }
                try
                {
                    switch (parts[0])
                    {
                        case "quit":
                            return 0;
                        case "screen":
                            break;
                        case "tap" when parts.Length >= 2:
                            // A text with spaces is quoted: tap "Sep 2027" [n].
                            var quoted = Regex.Match(line, "^\\s*tap\\s+\"([^\"]+)\"\\s*(\\d*)\\s*$");
                            var target = quoted.Success ? quoted.Groups[1].Value : parts[1];
                            var count = quoted.Success ? quoted.Groups[2].Value : parts.Length == 3 ? parts[2] : "";
                            var n = count.Length > 0 ? int.Parse(count, CultureInfo.InvariantCulture) : 1;
                            if (!device.Tap(target, n))
                            {
                                Console.WriteLine($"({target} is disabled)");
                            }
                            break;
                        case "type" when parts.Length >= 2:
                            device.Type(parts[1], parts.Length == 3 ? parts[2] : "");
                            break;
                        case "ime" when parts.Length == 3:
                            device.Ime(parts[1], Enum.Parse<Android.Views.InputMethods.ImeAction>(parts[2], true));
                            break;
                        case "back":
                            device.Back();
                            break;
                        case "wait" when parts.Length == 2:
                            device.Wait(double.Parse(parts[1], CultureInfo.InvariantCulture));
                            break;
                        case "offline":
                            device.Offline();
                            break;
                        case "online":
                            device.Online();
                            break;
                        default:
                            Console.WriteLine(Help);
                            continue;
                    }
                }
                catch (Exception e)
                {
                    Console.WriteLine("error: " + e.Message);
                    if (e is AggregateException aggregate)
                    {
                        foreach (var inner in aggregate.InnerExceptions)
                        {
                            Console.WriteLine("  " + inner);
                        }
                    }
                }
                Console.Write(device.Screen());
            }
            return 0;
        }
    }
}
