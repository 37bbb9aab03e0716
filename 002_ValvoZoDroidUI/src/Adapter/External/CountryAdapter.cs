using System.Collections.Generic;
using Android.Support.V7.Widget;
using Android.Views;
using ValvoZo.Droid.UI.Adapter.ViewHolder.External;

namespace ValvoZo.Droid.UI.Adapter.External
{
    /// <summary>
    /// Country filter of the job search; each holder is told the selected country when it is
    /// created.
    /// </summary>
    public class CountryAdapter : RecyclerView.Adapter
    {
        private readonly List<string> _countries;
        private readonly string _countrySelected;

        public CountryAdapter(List<string> countries, string countrySelected)
        {
            _countries = countries;
            _countrySelected = countrySelected;
        }

        public override int ItemCount
        {
            get { return _countries.Count; }
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            (holder as CountryViewHolder).CountryName.Text = _countries[position];
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View itemView = LayoutInflater.From(parent.Context)
                .Inflate(Resource.Layout.row_country, parent, false);
            CountryViewHolder viewHolder = new CountryViewHolder(itemView, _countrySelected);
            viewHolder.CountryClicked += OnCountryClick;
            return viewHolder;
        }

        public delegate void CountryClickedHandler(int position);
        /// <summary>
        /// Raised with the row position, which indexes the country list the adapter was built from.
        /// </summary>
        public event CountryClickedHandler CountryClicked;

        private void OnCountryClick(int position)
        {
            CountryClicked?.Invoke(position);
        }
    }
}
