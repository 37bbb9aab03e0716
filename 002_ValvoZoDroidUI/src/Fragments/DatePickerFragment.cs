using System;

using Android.App;
using Android.OS;
using Android.Widget;

namespace ValvoZo.Droid.UI.Fragments
{
    /// <summary>
    /// Date picker dialog opening on today; the picked day (at midnight) goes to the callback given
    /// to NewInstance. Shown with Show(activity.FragmentManager, TAG).
    /// </summary>
    public class DatePickerFragment : DialogFragment, DatePickerDialog.IOnDateSetListener
    {
        public static readonly string TAG = nameof(DatePickerFragment);

        private Action<DateTime> _dateSelectedHandler = delegate { };

        public static DatePickerFragment NewInstance(Action<DateTime> onDateSelected)
        {
            return new DatePickerFragment { _dateSelectedHandler = onDateSelected };
        }

        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            DateTime today = DateTime.Today;
            // Android counts months from 0.
            return new DatePickerDialog(Activity, this, today.Year, today.Month - 1, today.Day);
        }

        public void OnDateSet(DatePicker view, int year, int month, int dayOfMonth)
        {
            _dateSelectedHandler(new DateTime(year, month + 1, dayOfMonth));
        }
    }
}
