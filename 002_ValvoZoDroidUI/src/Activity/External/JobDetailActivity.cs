/*
 * Fills a read-only job detail from ViewModel.Job once, in OnCreate, after the fields are bound.
 * No view model property change is handled here, so the text written at creation stays until the
 * screen closes. The back button is the only interaction.
 */
using System;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using CheeseBind;
using ValvoZo.Droid.Utils;
using ValvoZo.Shared.Entities.Model.External.Job;
using ValvoZo.Shared.ViewModel.External;

namespace ValvoZo.Droid.UI.Activity.External
{
    /// <summary>
    /// Detail of the job picked in ExternalJobsFragment; ClickJob must have stored it in the session
    /// before this screen opens.
    /// </summary>
    [global::Android.App.Activity(Label = "Job detail", Theme = "@style/ValvoZo.HomePage", ScreenOrientation = ScreenOrientation.Portrait, WindowSoftInputMode = SoftInput.AdjustNothing)]
    public class JobDetailActivity : BaseActivity<ExternalJobDetailViewModel>
    {
        [BindView(Resource.Id.jobsDetailBackButton)]
        View _backButton;
        [BindView(Resource.Id.jobsDetailRole)]
        TextView _role;
        [BindView(Resource.Id.jobsDetailLocalisation)]
        TextView _localisation;
        [BindView(Resource.Id.jobsDetailDate)]
        TextView _date;
        [BindView(Resource.Id.jobsDetailBU)]
        TextView _businessUnit;
        [BindView(Resource.Id.jobsDetailCriteria)]
        TextView _criteria;
        [BindView(Resource.Id.jobsDetailSkills)]
        TextView _skills;

        protected override int LayoutId => Resource.Layout.activity_job_detail;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Binds the BindView fields; every field write below depends on it, so it must stay
            // ahead of them.
            Cheeseknife.Bind(this);

            // Read once; later changes to the job do not reach the view.
            ExternalJob job = ViewModel.Job;
            _role.Text = job.Title;
            // Same location format as the job list: "Lyon, France", or the country alone.
            _localisation.Text = !string.IsNullOrEmpty(job.Location) ? $"{job.Location}, {job.Country}" : job.Country;
            // The same DateUtils formatting the news detail screen uses for its date.
            _date.Text = DateUtils.Format(job.CreationDate);
            _businessUnit.Text = job.Department;
            // The contract type fills the criteria field.
            _criteria.Text = job.ContracType;
            _skills.Text = job.Content;
        }

        protected override void SubscribeToViewEvents()
        {
            base.SubscribeToViewEvents();
            // The same handler is removed in UnsubscribeFromViewEvents, so each subscribe and
            // unsubscribe round leaves at most one handler on the button.
            _backButton.Click += BackButton_Click;
        }

        protected override void UnsubscribeFromViewEvents()
        {
            base.UnsubscribeFromViewEvents();
            _backButton.Click -= BackButton_Click;
        }

        void BackButton_Click(object sender, EventArgs e)
        {
            // Returns to whichever screen opened this one; no result is sent back.
            Finish();
        }
    }
}
