/*
 * Shows one FAQ entry's question, answer and optional external link under a page title. The title
 * comes from the "from" argument given to NewInstance. NewInstance stores the title in the
 * argument bundle, OnCreateView binds the views and reads the title back, and OnViewCreated writes
 * it into the header. The question, answer and link are filled only when the view model reports
 * LoadSuccess while holding a Faq. Tapping the back container pops the fragment back stack.
 */
using System;
using Android.OS;
using Android.Support.Constraints;
using Android.Text;
using Android.Text.Style;
using Android.Views;
using Android.Widget;
using ValvoZo.Droid.UI.Activity;
using ValvoZo.Shared.Model;
using ValvoZo.Shared.ViewModel.Faq;
using CheeseBind;
using GalaSoft.MvvmLight.Helpers;

namespace ValvoZo.Droid.UI.Fragments.Faq
{
    public class FAQDetailFragment : BaseFragment<FaqDetailViewModel>
    {
        #region Components

        [BindView(Resource.Id.fragment_faq_result_back_container)]
        ConstraintLayout clFaqResultBackContainer;

        [BindView(Resource.Id.fragment_faq_result_page_name)]
        TextView tvFaqResultPageName;

        [BindView(Resource.Id.faq_details_question)]
        TextView tvQuestion;

        [BindView(Resource.Id.faq_details_answer)]
        TextView tvAnswer;

        [BindView(Resource.Id.faq_details_url)]
        TextView tvLink;

        #endregion


        #region Properties

        private string _from = "";
        private string Url = "";

        #endregion


        #region Override Methods

        protected override int LayoutId => Resource.Layout.fragment_faq_result;

        public static FAQDetailFragment NewInstance(string from)
        {
            var fragment = new FAQDetailFragment();

            var bundle = new Bundle();
            // The "from" key must match the key read in OnCreateView, or the header stays empty.
            bundle.PutString("from", from);
            fragment.Arguments = bundle;

            return fragment;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            // Binding must run before any bound field is touched, because OnViewCreated and the
            // property-changed handler both write to these views.
            global::CheeseBind.Cheeseknife.Bind(this, view);

            // With no Arguments at all, the null-conditional leaves _from null. With a bundle that
            // lacks the key, the default "" is used.
            _from = Arguments?.GetString("from", "");

            return view;
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);
            tvFaqResultPageName.Text = _from;
        }

        #endregion


        #region Bindings

        protected override void OnViewModelPropertyChanged(string propertyName)
        {
            base.OnViewModelPropertyChanged(propertyName);

            // Other property names only reach the base handler. A LoadSuccess change with a null
            // Faq leaves the texts as they were.
            if (propertyName == nameof(ViewModel.LoadSuccess) && ViewModel.Faq != null)
            {
                tvQuestion.Text = ViewModel.Faq.Question;
                tvAnswer.Text = ViewModel.Faq.Answer;

                if (ViewModel.Faq.ExternalLink != null)
                {
                    var content = new SpannableString(ViewModel.Faq.ExternalLink);
                    // The underline covers the whole string with flags 0, for example a span from
                    // 0 to 20 for a 20-character link.
                    content.SetSpan(new UnderlineSpan(), 0, content.Length(), 0);

                    tvLink.Visibility = ViewStates.Visible;
                    tvLink.TextFormatted = content;
                }
                else
                {
                    // Gone removes the link row from the layout, so a link shown by an earlier
                    // load disappears when the new Faq has none.
                    tvLink.Visibility = ViewStates.Gone;
                }

                // Url takes the link, or null when there is none.
                Url = ViewModel.Faq.ExternalLink;
            }
        }

        #endregion
        protected override void SubscribeToViewEvents()
        {
            base.SubscribeToViewEvents();

            clFaqResultBackContainer.Click += ClFaqResultBackContainerClick;
        }

        private void ClFaqResultBackContainerClick(object sender, EventArgs e)
        {
            Activity.SupportFragmentManager.PopBackStackImmediate();
        }

        protected override void UnsubscribeFromViewEvents()
        {
            clFaqResultBackContainer.Click -= ClFaqResultBackContainerClick;
            // The view model is cleaned up each time view events are unsubscribed.
            ViewModel.Cleanup();
        }
    }
}
