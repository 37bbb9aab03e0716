using System;

using Android.App;
using Android.OS;
using Android.Widget;

using ValvoZo.Droid.Model;

namespace ValvoZo.Droid.UI.Fragments
{
    /// <summary>
    /// 24-hour time picker dialog opening on the current time; the picked hour and minute go to the
    /// callback given to NewInstance.
    /// </summary>
    public class TimePickerFragment : DialogFragment, TimePickerDialog.IOnTimeSetListener
    {
        private Action<TimerPickerObject> _timeSelectedHandler = delegate { };

        public static TimePickerFragment NewInstance(Action<TimerPickerObject> onTimeSelected)
        {
            return new TimePickerFragment { _timeSelectedHandler = onTimeSelected };
        }

        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            DateTime now = DateTime.Now;
            return new TimePickerDialog(Activity, this, now.Hour, now.Minute, true);
        }

        public void OnTimeSet(TimePicker view, int hourOfDay, int minute)
        {
            _timeSelectedHandler(new TimerPickerObject { HourOfDay = hourOfDay, Minute = minute });
        }
    }
}
