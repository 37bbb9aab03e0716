/*
 * Shows a fixed confirmation screen once a token has been activated on the device. OnCreate binds
 * the views, loads three drawables into the image views with Glide, and sets the title and
 * description from hard-coded English strings. The only interaction is a tap on the main
 * container, which closes the screen. That click handler is attached in SubscribeToViewEvents and
 * detached in UnsubscribeFromViewEvents, the hooks this activity overrides from BaseActivity.
 */
using System;
using Android.App;
using Android.Content.PM;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using ValvoZo.Droid.UI.Activity;
using ValvoZo.Shared;
using CheeseBind;
using Com.Bumptech.Glide;
using ValvoZo.Shared.ViewModel;
using ValvoZo.Droid.UI.Adapter;
using Android.Support.Constraints;

namespace ValvoZo.Droid.UI.Activity.Login
{
    [global::Android.App.Activity(Label = "Token Successful", Theme = "@style/ValvoZo.HomePage", ScreenOrientation = ScreenOrientation.Portrait, WindowSoftInputMode = SoftInput.AdjustNothing)]
    public class TokenSuccessfulActivity : BaseActivity<TokenSuccessfulViewModel>
    {
        [BindView(Resource.Id.token_successful_tr)]
        TextView _title;
        [BindView(Resource.Id.token_successful_tr_2)]
        TextView _description;
        [BindView(Resource.Id.activity_token_successfull_image_top)]
        ImageView _imageTop;
        [BindView(Resource.Id.activity_token_successfull_image_bottom)]
        ImageView _imageBottom;
        [BindView(Resource.Id.activity_token_successfull_image_title)]
        ImageView _imageTitle;
        [BindView(Resource.Id.activity_token_successfull_main_container)]
        ConstraintLayout _mainContainer;

        /// <summary>
        /// These are fixed English strings; unlike the settings screens, this activity does not
        /// read Translation.Instance.
        /// </summary>
        String _titleTrad = "Token successfully activated on this device!";
        String _descriptionTrad = "One step before you can use your ValvoZo app: Using your desktop, go on token administration page, set the custom PIN that will allow you to sign in to your mobile app.\nSee you soon on the ValvoZo app!";

        protected override int LayoutId => Resource.Layout.activity_token_successful;

        protected override void OnCreate(Android.OS.Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Fills every BindView-marked field by its resource id, so it must run before any of
            // those fields is used below.
            Cheeseknife.Bind(this);
            // Glide is given ApplicationContext rather than the activity, so these loads are tied
            // to the application's lifetime instead of this screen's.
            Glide.With(ApplicationContext)
                .Load(Resource.Drawable.capImageTop)
                .Into(_imageTop);
            Glide.With(ApplicationContext)
                .Load(Resource.Drawable.capImageBottom)
                .Into(_imageBottom);
            Glide.With(ApplicationContext)
                .Load(Resource.Drawable.capTitle)
                .Into(_imageTitle);

            _title.Text = _titleTrad;
            _description.Text = _descriptionTrad;
        }

        protected override void SubscribeToViewEvents()
        {
            base.SubscribeToViewEvents();
            _mainContainer.Click += MainContainer_Click;
        }

        protected override void UnsubscribeFromViewEvents()
        {
            base.UnsubscribeFromViewEvents();
            _mainContainer.Click -= MainContainer_Click;
        }

        /// <summary>
        /// Only defers to the base class; no view model property is handled here.
        /// </summary>
        protected override void OnViewModelPropertyChanged(string propertyName)
        {
            base.OnViewModelPropertyChanged(propertyName);
        }

        /// <summary>
        /// A tap anywhere on the main container finishes the activity, which returns to whatever
        /// activity is below it in the back stack.
        /// </summary>
        void MainContainer_Click(object sender, EventArgs e)
        {
            Finish();
        }
    }
}
