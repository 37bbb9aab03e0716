/*
 * Shows a bottom-anchored action menu with three configurable rows and a cancel row. OnCreate
 * inflates the layout, wires each row container's click to its event and makes cancel dismiss the
 * dialog. The public Set methods relabel the rows for a given use, and the Show and Hide methods
 * toggle rows together with their separators. These use views found in OnCreate, so they must run
 * after the dialog has been created. Row clicks only raise events, and the dialog stays open after
 * raising them.
 */
using System;
using Android.App;
using Android.OS;
using Android.Support.Constraints;
using Android.Support.V4.Content;
using Android.Views;
using Android.Widget;
using ValvoZo.Shared.Model;

namespace ValvoZo.Droid.UI.Dialogs
{
    using Activity = Android.App.Activity;

    internal class MoreMenuDialog : Dialog
    {
        /// <summary>
        /// Raised on taps of the first, second and third row containers respectively; none carries
        /// arguments, so subscribers tell the rows apart only by which event fired.
        /// </summary>
        public event ButtonClickedHandler ButtonOneClicked;
        public event ButtonClickedHandler ButtonTwoClicked;
        public event ButtonClickedHandler ButtonThreeClicked;
        private ConstraintLayout _button1Container;
        private ConstraintLayout _button2Container;
        private ConstraintLayout _button3Container;
        private ConstraintLayout _cancelContainer;
        /// <summary>
        /// Public so callers can change row text directly besides using the Set methods.
        /// </summary>
        public TextView Button1TV;
        public TextView Button2TV;
        public TextView Button3TV;
        private TextView _cancelTV;
        private View _seperatorOne;
        private View _seperatorTwo;

        public MoreMenuDialog(Activity activity) : base(activity)
        {

        }

        public MoreMenuDialog(Activity activity, int themeResId) : base(activity, themeResId)
        {

        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            // Gravity is set before base.OnCreate so the menu opens at the bottom; the window
            // feature is requested before SetContentView, as Android requires.
            Window.SetGravity(GravityFlags.Bottom);
            base.OnCreate(savedInstanceState);
            RequestWindowFeature(1);
            SetContentView(Resource.Layout.dialog_time_period_actions);

            // The row containers use the layout's edit, delete and duplicate ids, while their
            // labels come from the Set methods.
            _button1Container = FindViewById<ConstraintLayout>(Resource.Id.cl_edit_period);
            _button2Container = FindViewById<ConstraintLayout>(Resource.Id.cl_delete_period);
            _button3Container = FindViewById<ConstraintLayout>(Resource.Id.cl_duplicate_period);
            _cancelContainer = FindViewById<ConstraintLayout>(Resource.Id.cl_cancel);
            Button1TV = FindViewById<TextView>(Resource.Id.tv_button_one);
            Button2TV = FindViewById<TextView>(Resource.Id.tv_button_two);
            Button3TV = FindViewById<TextView>(Resource.Id.tv_button_three);
            _cancelTV = FindViewById<TextView>(Resource.Id.tv_dialog_cancel);
            _seperatorOne = FindViewById<View>(Resource.Id.v_separator2);
            _seperatorTwo = FindViewById<View>(Resource.Id.v_translucid_separator);

            _button1Container.Click += Button1Container_Click;
            _button2Container.Click += Button2Container_Click;
            _button3Container.Click += Button3Container_Click;
            _cancelContainer.Click += CancelContainer_Click;

            SetTranslationLabels();
        }

        /// <summary>
        /// Shows the third row together with the second separator.
        /// </summary>
        public void ShowButtonThree()
        {
            _button3Container.Visibility = ViewStates.Visible;
            _seperatorTwo.Visibility = ViewStates.Visible;
        }

        /// <summary>
        /// HideButtonOne and HideButtonTwo both hide the same first separator, so hiding either row
        /// removes it.
        /// </summary>
        public void HideButtonTwo()
        {
            _button2Container.Visibility = ViewStates.Gone;
            _seperatorOne.Visibility = ViewStates.Gone;
        }

        public void HideButtonOne()
        {
            _button1Container.Visibility = ViewStates.Gone;
            _seperatorOne.Visibility = ViewStates.Gone;
        }

        /// <summary>
        /// Only the cancel label is set here; the row labels are filled by one of the Set methods.
        /// </summary>
        void SetTranslationLabels()
        {
            _cancelTV.Text = Translation.Instance.Translations["CANCEL"];
        }

        public void SetIsEditObjectiveDialog()
        {
            Button1TV.Text = Translation.Instance.Translations["EDIT_ASSIGNMENT"];
            Button2TV.Text = Translation.Instance.Translations["DELETE"];
        }
        /// <summary>
        /// Fills all three rows and gives the second row the light primary colour.
        /// </summary>
        public void SetIsAttachDialog()
        {
            Button1TV.Text = Translation.Instance.Translations["LEARNING_ATTACH_TO_OBJECTIVE"];
            Button2TV.Text = Translation.Instance.Translations["LEARNING_ATTACH_TO_PLAYLIST"];
            Button3TV.Text = Translation.Instance.Translations["LEARNING_RECOMMEND"];
            Button2TV.SetTextColor(new Android.Graphics.Color(ContextCompat.GetColor(Context, Resource.Color.colorPrimaryLight)));
        }

        /// <summary>
        /// Two-row variant: the recommend action moves to the second row, which gets the light
        /// primary colour, and the third row's text is left unchanged.
        /// </summary>
        public void SetIsAttachPlaylistDialog()
        {
            Button1TV.Text = Translation.Instance.Translations["LEARNING_ATTACH_TO_OBJECTIVE"];
            Button2TV.Text = Translation.Instance.Translations["LEARNING_RECOMMEND"];
            Button2TV.SetTextColor(new Android.Graphics.Color(ContextCompat.GetColor(Context, Resource.Color.colorPrimaryLight)));
        }

        void Button1Container_Click(object sender, EventArgs e)
        {
            ButtonOneClicked?.Invoke();
        }

        void Button2Container_Click(object sender, EventArgs e)
        {
            ButtonTwoClicked?.Invoke();
        }

        void Button3Container_Click(object sender, EventArgs e)
        {
            ButtonThreeClicked?.Invoke();
        }

        /// <summary>
        /// Cancel dismisses the dialog without raising any event.
        /// </summary>
        void CancelContainer_Click(object sender, EventArgs e)
        {
            Dismiss();
        }

        public delegate void ButtonClickedHandler();
    }
}
