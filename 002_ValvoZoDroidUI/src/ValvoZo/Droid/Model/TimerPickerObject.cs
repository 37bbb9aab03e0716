namespace ValvoZo.Droid.Model
{
    /// <summary>
    /// The time picked in a time picker: hour 0-23 and minute.
    /// </summary>
    public class TimerPickerObject
    {
        public int HourOfDay { get; set; }

        public int Minute { get; set; }
    }
}
