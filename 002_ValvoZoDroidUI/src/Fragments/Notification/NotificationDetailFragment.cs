/*
 * Shows the detail screen for one notification, filling the base class's inflated layout from the
 * view model's current notification. Check-out notifications hide the "my demand" title, text and
 * date and give the response panel a white background. Other types fill the demand text, date and
 * a declined title. The response text, date, author name, role and photo are filled for every
 * type. The back control's click handler is attached in SubscribeToViewEvents and removed in
 * UnsubscribeFromViewEvents, so those two calls must stay paired.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Support.Constraints;
using Android.Support.V4.Content;
using Android.Views;
using Android.Widget;
using ValvoZo.Droid.Utils;
using ValvoZo.Shared.Entities.Model.User;
using ValvoZo.Shared.Model;
using ValvoZo.Shared.Model.Enum;
using ValvoZo.Shared.ViewModel;
using Com.Bumptech.Glide;
using Com.Github.Siyamed.Shapeimageview;
using Fragment = Android.Support.V4.App.Fragment;

namespace ValvoZo.Droid.UI.Fragments.Notification
{
    /// <summary>
    /// Reads ViewModel.CurrentNotifications with no null check, so it must be set before
    /// OnCreateView runs.
    /// </summary>
    public class NotificationDetailFragment : BaseFragment<Shared.ViewModel.NotificationDetailViewModel>
    {
        private TextView _backButtonText;
        private TextView _declinedText;
        private TextView _myDemandTitle;
        private TextView _myDemandeContent;
        private TextView _myDemandeDate;
        private TextView _responseName;
        private TextView _responseRole;
        private TextView _responseContent;
        private TextView _responseDate;
        private ConstraintLayout _backButtonContainer;
        private ConstraintLayout _myDemandContainer;
        private ConstraintLayout _responseContainer;
        private RoundedImageView _responseImage;

        protected override int LayoutId => Resource.Layout.view_fragment_notification_detail;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // The base class inflates the layout named by LayoutId, and the result is used as a
            // ViewGroup for every lookup below.
            var view = base.OnCreateView(inflater, container, savedInstanceState) as ViewGroup;
            _backButtonText = view.FindViewById<TextView>(Resource.Id.notification_detail_action_bar_text);
            _declinedText = view.FindViewById<TextView>(Resource.Id.notification_detail_response_title);
            _myDemandTitle = view.FindViewById<TextView>(Resource.Id.notification_detail_demand_title);
            _myDemandeContent = view.FindViewById<TextView>(Resource.Id.notification_detail_demand_content);
            _myDemandeDate = view.FindViewById<TextView>(Resource.Id.notification_detail_demand_date);
            _responseName = view.FindViewById<TextView>(Resource.Id.notification_detail_response_name);
            _responseRole = view.FindViewById<TextView>(Resource.Id.notification_detail_response_role);
            _responseContent = view.FindViewById<TextView>(Resource.Id.notification_detail_response_content);
            _responseDate = view.FindViewById<TextView>(Resource.Id.notification_detail_response_date);
            _backButtonContainer = view.FindViewById<ConstraintLayout>(Resource.Id.notification_detail_action_bar);
            _myDemandContainer = view.FindViewById<ConstraintLayout>(Resource.Id.notification_detail_demand_container);
            _responseContainer = view.FindViewById<ConstraintLayout>(Resource.Id.notification_detail_response_container);
            _responseImage = view.FindViewById<RoundedImageView>(Resource.Id.notification_detail_response_image);


            // A CheckOut notification keeps only the response part: the demand views collapse with
            // Gone, so they take no space in the layout.
            if (ViewModel.CurrentNotifications.Type == NotificationType.CheckOut)
            {
                _myDemandTitle.Visibility = ViewStates.Gone;
                _myDemandeContent.Visibility = ViewStates.Gone;
                _myDemandeDate.Visibility = ViewStates.Gone;
                _responseContainer.SetBackgroundColor(new Color(ContextCompat.GetColor(Context, Android.Resource.Color.White)));
            }
            else
            {
                _myDemandeContent.Text = ViewModel.CurrentNotifications.ContentMessage1;
                _myDemandeDate.Text = DateUtils.Format(ViewModel.CurrentNotifications.DateCreation);
                // The demand title is a translated string rather than notification data.
                _myDemandTitle.Text = Translation.Instance.Translations["CHECKIN_DECLINED"];
            }

            // The response content is set outside the type branch, so it shows for check-out and
            // other notifications alike.
            _responseContent.Text = ViewModel.CurrentNotifications.ContentMessage2;
            _responseDate.Text = DateUtils.Format(ViewModel.CurrentNotifications.DateCreation);

            // Author is dereferenced directly, so every notification shown here needs an author.
            User user = ViewModel.CurrentNotifications.Author;
            // The full name is the first and last name joined by one space, so "Ana" and "Ruiz"
            // give "Ana Ruiz".
            _responseName.Text = $"{user.FirstName} {user.LastName}";
            _responseRole.Text = user.Role;

            // Loading the author photo into the rounded image view is handed to GlideUtils, using
            // the fragment's Context.
            GlideUtils.LoadUserImageWithGlide(Context, user.Image, _responseImage);

            SetTranslationLabels();

            return view;
        }

        private void SetTranslationLabels()
        {
            _backButtonText.Text = Translation.Instance.Translations["NOTIFICATIONS"];
            _declinedText.Text = Translation.Instance.Translations["DECLINED_TITLE"];
        }

        /// <summary>
        /// Only forwards to the base class; this screen does not react to view model property
        /// changes.
        /// </summary>
        protected override void OnViewModelPropertyChanged(string propertyName)
        {
            base.OnViewModelPropertyChanged(propertyName);
        }

        protected override void SubscribeToViewEvents()
        {
            base.SubscribeToViewEvents();
            _backButtonContainer.Click += BackButtonClick;

        }

        protected override void UnsubscribeFromViewEvents()
        {
            base.UnsubscribeFromViewEvents();
            _backButtonContainer.Click -= BackButtonClick;
        }

        private void BackButtonClick(object sender, EventArgs e)
        {
            // Pops the back stack immediately, synchronously returning to the fragment that opened
            // this screen.
            Activity.SupportFragmentManager.PopBackStackImmediate();
        }


    }
}
