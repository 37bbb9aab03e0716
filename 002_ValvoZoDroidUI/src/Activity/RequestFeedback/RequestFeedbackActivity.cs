/*
 * Hosts two tabs, request feedback and give feedback, over a view pager that changes page only
 * when a tab header is tapped. Each tap restyles the headers through UpdateButton, moves the pager
 * and tells the view model which page is current. A disclaimer overlay is shown or hidden as the
 * view model's ShowDisclaimer changes, or forced visible through the IDisplayDisclaimer interface.
 * Accepting the disclaimer stores the remember choice in the view model. An objective id may be
 * passed in through the starting intent.
 */
using System;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Support.Constraints;
using Android.Support.V4.Content;
using Android.Views;
using Android.Widget;
using ValvoZo.Droid.Constants;
using ValvoZo.Droid.Interfaces;
using ValvoZo.Droid.UI.Adapter.PageAdapter;
using ValvoZo.Droid.UI.Components;
using ValvoZo.Droid.UI.Components.Feedbacks;
using ValvoZo.Shared.Entities.Enum.Feedback;
using ValvoZo.Shared.Model;
using ValvoZo.Shared.ViewModel.Feedbacks;

namespace ValvoZo.Droid.UI.Activity.RequestFeedback
{
	[Activity(Label = "Request Feedback", Theme = "@style/ValvoZo.HomePage", ScreenOrientation = ScreenOrientation.Portrait, WindowSoftInputMode = SoftInput.AdjustNothing)]
    public class RequestFeedbackActivity : BaseActivity<RequestFeedbackViewModel>, IDisplayDisclaimer
    {
        #region IMPLEMENTATION

		protected override int LayoutId => Resource.Layout.UIRequestFeedbackActivity;

		/// <summary>
		/// Selects which tab header UpdateButton highlights; it is kept apart from the pager index
		/// because the give tab maps to pager page 2.
		/// </summary>
		enum TabPageView
        {
            RequestTab,
            GiveTab
        }

		TextView _title, _requestTabTV, _giveTabTV;
        ImageView _closeButton;

        View _requestTabBar, _giveTabBar;
        ConstraintLayout _requestTabContainer, _giveTabContainer;
        CustomViewPager _viewPager;

        ComponentDisclaimerFeedback _componentDisclaimerFeedback;

        RequestFeedbackPageAdapter _pageAdapter;

        /// <summary>
        /// Starting pager page; 0 selects the request tab on open.
        /// </summary>
        int _currentItem = 0;

        // font
        Android.Graphics.Typeface _selectedTypeface, _unSelectedTypeface;

        // color
        Android.Graphics.Color _selectedTextColor, _unSelectedTextColor;

		/// <summary>
		/// Objective id from the intent extra Constant.IdObjective; it stays 0 when the extra is
		/// absent.
		/// </summary>
		public long IdObjective;

		#endregion

		#region BASE

		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);

            _title = FindViewById<TextView>(Resource.Id.textview_requestfeedback_title);
			_requestTabTV = FindViewById<TextView>(Resource.Id.textview_requestfeedback_request_title);
			_giveTabTV = FindViewById<TextView>(Resource.Id.textview_requestfeedback_give_title);
            _closeButton = FindViewById<ImageView>(Resource.Id.imageview_requestfeedback_cross);
			_requestTabBar = FindViewById<View>(Resource.Id.view_requestfeedback_request_tabbar);
			_giveTabBar = FindViewById<View>(Resource.Id.view_requestfeedback_give_tabbar);
            _requestTabContainer = FindViewById<ConstraintLayout>(Resource.Id.constraintlayout_requestfeedback_menu_request);
			_giveTabContainer = FindViewById<ConstraintLayout>(Resource.Id.constraintlayout_requestfeedback_menu_give);
			_viewPager = FindViewById<CustomViewPager>(Resource.Id.viewpager_requestfeedback_page);
			_componentDisclaimerFeedback = FindViewById<ComponentDisclaimerFeedback>(Resource.Id.component_requestfeedback_disclaimer);

			SetTranslationLabel();

			// font
            _selectedTypeface = Resources.GetFont(Resource.Font.Lato_Black);
			_unSelectedTypeface = Resources.GetFont(Resource.Font.Lato_Regular);

			//color
			_selectedTextColor = new Android.Graphics.Color(Android.Support.V4.Content.ContextCompat.GetColor(this, Resource.Color.primary_pink));
			_unSelectedTextColor = new Android.Graphics.Color(Android.Support.V4.Content.ContextCompat.GetColor(this, Resource.Color.primary_deep_grey));

			// Request Feedback
			if (Intent != null && Intent.Extras != null && Intent.Extras.ContainsKey(Constant.IdObjective))
				IdObjective = Intent.GetLongExtra(Constant.IdObjective, 0);
			
			// create page
            _pageAdapter = new RequestFeedbackPageAdapter(SupportFragmentManager);
            _viewPager.Adapter = _pageAdapter;
            // Swiping is turned off so the page changes only through the tab headers, which keeps
            // the pager, the header style and CurrentPageEnum in step.
            _viewPager.SetSwipeEnabled(false);
            _viewPager.SetCurrentItem(_currentItem, false);

            UpdateButton(_currentItem == 0 ? TabPageView.RequestTab : TabPageView.GiveTab);
        }

        protected override void OnViewModelPropertyChanged(string propertyName)
        {
            base.OnViewModelPropertyChanged(propertyName);
            switch (propertyName)
            {
                // The checkbox is synced from DisclaimerViewedRemember before the overlay is shown
                // or hidden, so a visible disclaimer reflects the stored choice.
                case nameof(ViewModel.ShowDisclaimer):
                    {
                        _componentDisclaimerFeedback.SetCheckBox(base.ViewModel.DisclaimerViewedRemember);
                        _componentDisclaimerFeedback.Visibility = base.ViewModel.ShowDisclaimer ? ViewStates.Visible : ViewStates.Gone;
                        break;
                    }
            }
        }

        protected override void SubscribeToViewEvents()
        {
            base.SubscribeToViewEvents();
            _requestTabContainer.Click += RequestTabClick;
            _giveTabContainer.Click += GiveTabClick;
            _closeButton.Click += CloseButton_Click;
            _componentDisclaimerFeedback.OnClickAccept += ComponentDisclaimerFeedback_OnClickAccept;
        }

        protected override void UnsubscribeFromViewEvents()
        {
            base.UnsubscribeFromViewEvents();
            _requestTabContainer.Click -= RequestTabClick;
            _giveTabContainer.Click -= GiveTabClick;
            _closeButton.Click -= CloseButton_Click;
            _componentDisclaimerFeedback.OnClickAccept -= ComponentDisclaimerFeedback_OnClickAccept;
        }

        #endregion

        #region METHODS

        void SetTranslationLabel()
        {
            _title.Text = Translation.Instance.Translations["REQUEST_GIVE_FEEDBACK"];
			_requestTabTV.Text = Translation.Instance.Translations["REQUEST_FEEDBACK_TITLE"];
			_giveTabTV.Text = Translation.Instance.Translations["GIVE_FEEDBACK_TITLE"];
        }

        // open request
        void RequestTabClick(object sender, EventArgs e)
        {
            // Order: restyle the headers, jump to page 0 without animation, then record the page
            // in the view model.
            UpdateButton(TabPageView.RequestTab);
            _viewPager.SetCurrentItem(0, false);
            ViewModel.CurrentPageEnum = RequestFeedbackEnum.Request;
        }

        // open give
        void GiveTabClick(object sender, EventArgs e)
        {
			UpdateButton(TabPageView.GiveTab);
			// The give tab shows pager page 2, without animation.
			_viewPager.SetCurrentItem(2, false);
			ViewModel.CurrentPageEnum = RequestFeedbackEnum.Give;
        }

        void CloseButton_Click(object sender, EventArgs e)
        {
            Finish();
        }

        /// <summary>
        /// Each case fills all four views, so neither branch leaves one null. The active tab gets a
        /// visible bar, full opacity, Lato Black and pink text. The other tab gets 0.4 opacity,
        /// Lato Regular, grey text and an Invisible bar, which keeps its layout space, unlike Gone.
        /// </summary>
        void UpdateButton(TabPageView pageView)
        {
			TextView onView = null, offView = null;
            View viewActive = null, viewDesactive = null;

            // set select color
            switch (pageView)
            {
                case TabPageView.RequestTab:
					{
						onView = _requestTabTV;
						viewActive = _requestTabBar;
						offView = _giveTabTV;
                        viewDesactive = _giveTabBar;
						break;
					}

                case TabPageView.GiveTab:
					{
						onView = _giveTabTV;
						viewActive = _giveTabBar;
						offView = _requestTabTV;
                        viewDesactive = _requestTabBar;

                        break;
					}
            }

            viewActive.Visibility = ViewStates.Visible;
            onView.Typeface = _selectedTypeface;
            onView.Alpha = 1f;
            onView.SetTextColor(_selectedTextColor);

            offView.Alpha = .4f;
            offView.Typeface = _unSelectedTypeface;
            viewDesactive.Visibility = ViewStates.Invisible;
            offView.SetTextColor(_unSelectedTextColor);
        }

        void ComponentDisclaimerFeedback_OnClickAccept(bool isRememberChecked)
        {
            // The flag is set first so that RememberDisclaimer runs with the user's current
            // choice.
            ViewModel.DisclaimerViewedRemember = isRememberChecked;
            ViewModel.RememberDisclaimer();
        }

        // for interface
        public void ShowDisclamer()
        {
            // Used through IDisplayDisclaimer; after syncing the checkbox, it shows the overlay
            // regardless of ShowDisclaimer.
            _componentDisclaimerFeedback.SetCheckBox(base.ViewModel.DisclaimerViewedRemember);
            _componentDisclaimerFeedback.Visibility = ViewStates.Visible;
        }

		#endregion
    }
}
