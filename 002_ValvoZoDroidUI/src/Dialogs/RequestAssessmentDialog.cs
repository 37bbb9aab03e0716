/*
 * Shows a bottom-anchored dialog for asking an assignment's manager for an assessment. It displays
 * the manager's name, role and photo, a text box for a message, a request button and a close icon.
 * OnCreate inflates the layout, wires the buttons and sets the translated labels; SetInformations,
 * which needs OnCreate to have run, fills in the manager. Tapping request raises RequestClicked
 * and leaves the dialog open, with the typed text in ResponseEditText.
 */
using System.Net.Http;
using System.Net.Http.Headers;
using Android.App;
using Android.OS;
using Android.Support.V4.Content;
using Android.Text;
using Android.Views;
using Android.Widget;
using ValvoZo.Droid.Utils;
using ValvoZo.Shared.Entities.Model.Assignment;
using ValvoZo.Shared.Model;
using ValvoZo.Shared.ViewModel;
using Com.Github.Siyamed.Shapeimageview;

namespace ValvoZo.Droid.UI.Dialogs
{
    using Activity = Android.App.Activity;

    internal class RequestAssessmentDialog : Dialog
    {
        /// <summary>
        /// Carries no arguments, so the message is only available through ResponseEditText.
        /// </summary>
        public event RequestClickedHandler RequestClicked;

        private Button _requestButton;
        private ImageView _closeButton;
        private TextView _title;
        private TextView _assignmentManagerLabel;
        private TextView _assignmentManagerName;
        private TextView _assignmentManagerJob;
        private TextView _responseLabel;
        private RoundedImageView _assignmentManagerImage;
        public EditText ResponseEditText;

        public RequestAssessmentDialog(Activity activity) : base(activity)
        {

        }

        public RequestAssessmentDialog(Activity activity, int themeResId) : base(activity, themeResId)
        {

        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            // Window settings go before base.OnCreate: bottom gravity and a keyboard shown on
            // open; the feature request comes before SetContentView, as Android requires.
            Window.SetGravity(GravityFlags.Bottom);
            Window.SetSoftInputMode(SoftInput.StateAlwaysVisible);
            base.OnCreate(savedInstanceState);
            RequestWindowFeature(1);
            SetContentView(Resource.Layout.dialog_request_assessment);

            _closeButton = FindViewById<ImageView>(Resource.Id.iv_close);
            _assignmentManagerJob = FindViewById<TextView>(Resource.Id.tv_assignAdmin_job);
            _assignmentManagerName = FindViewById<TextView>(Resource.Id.tv_assignAdmin_name);
            _assignmentManagerLabel = FindViewById<TextView>(Resource.Id.tv_assignment_manager_label);
            _assignmentManagerImage = FindViewById<RoundedImageView>(Resource.Id.iv_assignAdmin);
            _requestButton = FindViewById<Button>(Resource.Id.btn_request);
            _title = FindViewById<TextView>(Resource.Id.tv_title);
            _responseLabel = FindViewById<TextView>(Resource.Id.tv_label_edittext);
            ResponseEditText = FindViewById<EditText>(Resource.Id.et_text);

            // Tapping request only raises the event; nothing here disables the button or dismisses
            // the dialog, so repeated taps raise it repeatedly until DisableRequestButton is
            // called.
            _requestButton.Click += (e, a) => 
            {
                RequestAssessment();
            };

            _closeButton.Click += (e, a) => 
            {
                Dismiss();
            };

            SetTranslationLabels();
        }

        void RequestAssessment()
        {
            RequestClicked?.Invoke();
        }

        /// <summary>
        /// Greys the button and turns it off; nothing in this class turns it back on.
        /// </summary>
        public void DisableRequestButton()
        {
            _requestButton.Background = ContextCompat.GetDrawable(Context, Resource.Drawable.btn_disable_big);
            _requestButton.SetTextColor(new Android.Graphics.Color(ContextCompat.GetColor(Context, Resource.Color.colorTextDisable)));
            _requestButton.Enabled = false;
        }

        /// <summary>
        /// The title and the button share the ASSESSMENT_REQUEST text.
        /// </summary>
        void SetTranslationLabels()
        {
            _assignmentManagerLabel.Text = Translation.Instance.Translations["ASSIGNMENT_MANAGER"];
            _title.Text = Translation.Instance.Translations["ASSESSMENT_REQUEST"];
            _requestButton.Text = Translation.Instance.Translations["ASSESSMENT_REQUEST"];
            _responseLabel.Text = Translation.Instance.Translations["ASSESSMENT_POPUP_PLACEHOLDER"];
        }

        /// <summary>
        /// Dereferences assignment.Manager, so a null assignment or manager throws. The name is the
        /// first and last name joined by a space, and GlideUtils loads the photo into the rounded
        /// image view.
        /// </summary>
        public void SetInformations(Assignment assignment)
        {
            _assignmentManagerName.Text = assignment.Manager.FirstName + " " + assignment.Manager.LastName;
            _assignmentManagerJob.Text = assignment.Manager.Role;
            GlideUtils.LoadUserImageWithGlide(Context, assignment.Manager.Image, _assignmentManagerImage);
        }

        public delegate void RequestClickedHandler();
    }
}
