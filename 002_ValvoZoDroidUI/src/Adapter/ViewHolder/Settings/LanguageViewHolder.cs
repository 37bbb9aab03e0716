/*
 * Holds one language row, made of the current language label, a bordered choose button and a
 * divider. Tapping that button raises ChooseLanguageClicked with the row's adapter position.
 */
using ValvoZo.Droid.Utils;
using System;

using Android.Support.Constraints;
using Android.Support.V7.Widget;
using Android.Support.V7.Widget.Helper;
using Android.Views;
using Android.Widget;

namespace ValvoZo.Droid.UI.Adapter.ViewHolder.Settings
{
    public class LanguageViewHolder : RecyclerView.ViewHolder
    {
        public delegate void ChooseLanguageClickedHandler(int position);
        public event ChooseLanguageClickedHandler ChooseLanguageClicked;

        public TextView LanguageLabel { get; private set; }
        public ConstraintLayout ChooseContainer { get; private set; }
        public TextView ChooseLabel { get; private set; }
        public View BottomLine { get; private set; }

        public LanguageViewHolder(View itemView) : base(itemView)
        {
            LanguageLabel = ItemView.FindViewById<TextView>(Resource.Id.language_value_label);
            ChooseContainer = ItemView.FindViewById<ConstraintLayout>(Resource.Id.language_choose_container);
            ChooseLabel = ItemView.FindViewById<TextView>(Resource.Id.language_choose_label);
            BottomLine = ItemView.FindViewById<View>(Resource.Id.item_language_bottom_line);

            // The rounded grey border is drawn at construction using the current activity's
            // display metrics, so CrossCurrentActivity must have an activity set whenever a holder
            // is created.
            ViewHelper.SetRoundedStroke(ChooseContainer, ColorHelper.WarmGreyTwo, 8f, 1, global::Plugin.CurrentActivity.CrossCurrentActivity.Current.Activity.Resources.DisplayMetrics);

            // Only the choose container reacts to taps; the rest of the row does not raise the
            // event.
            ChooseContainer.Click += ChooseContainer_Click;
        }

        private void ChooseContainer_Click(object sender, EventArgs e)
        {
            ChooseLanguageClicked?.Invoke(AdapterPosition);
        }
    }
}
