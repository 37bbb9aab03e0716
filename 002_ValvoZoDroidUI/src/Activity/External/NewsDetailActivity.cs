/*
 * Shows one news item read from the view model in OnCreate: a fixed category label, then the
 * title, date and body text, with the image loaded by Glide. Nothing is refreshed after creation,
 * and the back button closes the screen.
 */
using System;
using Android.Content.PM;
using Android.Views;
using Android.OS;
using Android.Widget;
using CheeseBind;
using Com.Bumptech.Glide;
using ValvoZo.Droid.Utils;
using ValvoZo.Shared.Entities.Model.External.News;
using ValvoZo.Shared.Model;
using ValvoZo.Shared.ViewModel.External;

namespace ValvoZo.Droid.UI.Activity.External
{
    /// <summary>
    /// Detail of the news item picked on the home page or in ExternalNewsFragment; ClickNews must
    /// have stored it in the session before this screen opens.
    /// </summary>
    [global::Android.App.Activity(Label = "News detail", Theme = "@style/ValvoZo.HomePage", ScreenOrientation = ScreenOrientation.Portrait, WindowSoftInputMode = SoftInput.AdjustNothing)]
    public class NewsDetailActivity : BaseActivity<ExternalNewsDetailViewModel>
    {
        [BindView(Resource.Id.newsDetailBackButton)]
        View _backButton;
        [BindView(Resource.Id.newsDetailImage)]
        ImageView _image;
        [BindView(Resource.Id.newsDetailCategory)]
        TextView _category;
        [BindView(Resource.Id.newsDetailTitle)]
        TextView _title;
        [BindView(Resource.Id.newsDetailDate)]
        TextView _date;
        [BindView(Resource.Id.newsDetailDescription)]
        TextView _description;

        protected override int LayoutId => Resource.Layout.activity_external_news_detail;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Binds the fields before any of them is written below.
            Cheeseknife.Bind(this);

            // Read once; the news must be in the session before OnCreate runs.
            ExternalNews news = ViewModel.News;
            // The same category label as the news rows.
            _category.Text = StringUtils.FirstCharToUpper(Translation.Instance.Translations["NEWS"]);
            // Title, date and content are copied as they stand, with the date formatted by
            // DateUtils like the job detail screen.
            _title.Text = news.Title;
            _date.Text = DateUtils.Format(news.CreationDate);
            _description.Text = news.Content;
            // Glide.With(this) ties the load to this activity's lifecycle, so a pending request is
            // dropped when the screen goes away; the image arrives asynchronously after the text.
            Glide.With(this).Load(news.Image).Into(_image);
        }

        protected override void SubscribeToViewEvents()
        {
            base.SubscribeToViewEvents();
            // Paired with the removal in UnsubscribeFromViewEvents, so handlers do not stack on
            // the button.
            _backButton.Click += BackButton_Click;
        }

        protected override void UnsubscribeFromViewEvents()
        {
            base.UnsubscribeFromViewEvents();
            _backButton.Click -= BackButton_Click;
        }

        void BackButton_Click(object sender, EventArgs e)
        {
            // Returns to the screen that opened this one.
            Finish();
        }
    }
}
