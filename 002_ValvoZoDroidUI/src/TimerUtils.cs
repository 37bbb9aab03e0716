/*
 * Restarts a timer by stopping and starting it, so its interval counts again from the call.
 */
using System.Timers;

namespace ValvoZo.Droid.Utils
{
public static class TimerUtils
	{
	public static void Reset(this Timer timer)
		{
		timer.Stop();
		timer.Start();
		}
	}
}
