/*
 * Lists LanguageSettings entries as rows, each with a translated choose label and the language's
 * own label, and relays a row tap as its position through ChooseLanguageClicked. Rows are inflated
 * and wired once in OnCreateViewHolder, then refilled from the shared collection in
 * OnBindViewHolder as they are recycled.
 */
using Android.Support.V7.Widget;
using Android.Views;
using ValvoZo.Droid.UI.Adapter.ViewHolder.Settings;
using ValvoZo.Shared.Entities.Model.Settings;
using ValvoZo.Shared.Model;
using ValvoZo.Shared.Utils;

namespace ValvoZo.Droid.UI.Adapter.Settings
{
    public class LanguageAdapter : RecyclerView.Adapter
    {
        public delegate void ChooseLanguageClickedHandler(int position);
        public event ChooseLanguageClickedHandler ChooseLanguageClicked;

        private CustomObservableCollection<LanguageSettings> _languages;

        public LanguageAdapter(CustomObservableCollection<LanguageSettings> languages)
        {
            _languages = languages;
        }

        public override int ItemCount => _languages.Count;

        public override void OnBindViewHolder(RecyclerView.ViewHolder viewHolder, int position)
        {
            LanguageViewHolder holder = viewHolder as LanguageViewHolder;
            LanguageSettings language = _languages[position];

            // Every row shows the same CHOOSE translation, and only LanguageLabel varies by item.
            holder.ChooseLabel.Text = Translation.Instance.Translations["CHOOSE"];
            holder.LanguageLabel.Text = language.LanguageLabel;
            // The last row drops its divider, so a list with one language shows no divider at all.
            holder.BottomLine.Visibility = position == _languages.Count - 1 ? ViewStates.Gone : ViewStates.Visible;
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            LanguageViewHolder holder = new LanguageViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.row_language, parent, false));
            holder.ChooseLanguageClicked += Holder_ChooseLanguageClicked;
            return holder;
        }

        private void Holder_ChooseLanguageClicked(int position)
        {
            // Subscribers receive the index and read the language from the same collection.
            ChooseLanguageClicked?.Invoke(position);
        }
    }
}
