namespace ValvoZo.Droid.Model
{
    /// <summary>
    /// A month (1-12) of a year, as listed by the month/year pickers.
    /// </summary>
    public class CustomDate
    {
        public CustomDate(int month, int year)
        {
            Month = month;
            Year = year;
        }

        public int Month { get; }

        public int Year { get; }
    }
}
