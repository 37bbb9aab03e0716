using Android.Graphics;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;

namespace ValvoZo.Droid.UI.Adapter.ViewHolder.External
{
    /// <summary>
    /// The bold state follows the text the view holds, and is updated whenever bound data changes it.
    /// </summary>
    public class CountryViewHolder : RecyclerView.ViewHolder
    {
        public TextView CountryName { get; private set; }
        private readonly string _currentCountry;

        public CountryViewHolder(View countryView, string currentCountry) : base(countryView)
        {
            _currentCountry = currentCountry;

            CountryName = ItemView.FindViewById<TextView>(Resource.Id.country_name_tv);

            if(_currentCountry != null)
            {
                // Text set later during binding updates the typeface through the TextChanged handler below.
                if (CountryName.Text == _currentCountry)
                    CountryName.SetTypeface(null, TypefaceStyle.Bold);
                else
                    CountryName.SetTypeface(null, TypefaceStyle.Normal);
            } else
            {
                CountryName.SetTypeface(null, TypefaceStyle.Normal);
            }

            CountryName.TextChanged += (sender, e) =>
                CountryName.SetTypeface(null, _currentCountry != null && CountryName.Text == _currentCountry
                    ? TypefaceStyle.Bold : TypefaceStyle.Normal);

            CountryName.Click += (sender, e) =>
            {
                // Invoked without a null check, so a subscriber must be attached before the first
                // tap.
                CountryClicked.Invoke(AdapterPosition);
            };
        }

        public delegate void CountryClickedHandler(int position);
        public event CountryClickedHandler CountryClicked;
    }
}
