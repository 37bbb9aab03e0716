using System;

using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Support.V4.Content;
using Android.Text;
using Android.Views;
using Android.Widget;

using CheeseBind;

using Glide = Com.Bumptech.Glide.Glide;
using View = Android.Views.View;

namespace ValvoZo.Droid.UI.Dialogs
{
    using Activity = Android.App.Activity;

    /// <summary>
    /// Dialog to create or, when isEditDialog is true, edit a playlist; the host reads
    /// TitleEditText, DescriptionEditText and Switch when CreateButtonClicked fires.
    /// </summary>
    class DialogAddPlaylist : Dialog
    {
        [BindView(Resource.Id.title)] private TextView _title;

        [BindView(Resource.Id.swtichTitle)] private TextView _switchTitle;

        [BindView(Resource.Id.switchDescription)] private TextView _switchDescription;

        [BindView(Resource.Id.iconSwitch)] private ImageView _iconSwitch;

        [BindView(Resource.Id.titleLabel)] private TextView _titleLabel;

        [BindView(Resource.Id.descriptionLabel)] private TextView _descriptionLabel;

        [BindView(Resource.Id.titleEditText)] public EditText TitleEditText;

        [BindView(Resource.Id.descriptionEditText)]
        public EditText DescriptionEditText;

        [BindView(Resource.Id.createButton)] private Button _createButton;

        [BindView(Resource.Id.@switch)] public Switch Switch;

        /// <summary>
        /// Mirrors the create button's enabled state so the style is only swapped when the state
        /// actually flips.
        /// </summary>
        private bool _createButtonEnable = false;

        public event CreateButtonClickedHandler CreateButtonClicked;
        private bool _isEditDialog;

        public DialogAddPlaylist(Activity activity, int themeResId) : base(activity, themeResId)
        {
        }

        /// <summary>
        /// This is the only constructor that sets _isEditDialog; the theme constructor always
        /// yields the "add" labels.
        /// </summary>
        public DialogAddPlaylist(Activity activity, bool isEditDialog) : base(activity)
        {
            this._isEditDialog = isEditDialog;
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            Window.SetGravity(GravityFlags.Bottom);
            Window.SetSoftInputMode(SoftInput.AdjustPan | SoftInput.StateVisible);
            base.OnCreate(savedInstanceState);
            RequestWindowFeature((int) WindowFeatures.NoTitle);

            var view = View.Inflate(Context, Resource.Layout.dialog_add_playlist, null);
            SetContentView(view);
            Cheeseknife.Bind(this, view);

            // Starts disabled because the title starts empty; only the enabled flag is set here,
            // so the button keeps its layout styling until the first title edit.
            _createButton.Enabled = false;
            TitleEditText.TextChanged += Text_Changed;

            // Initial icon is the private one even though Switch.Checked is set to true next; if
            // setting Checked fires Checked_Changed, the shared icon replaces it.
            Glide.With(Context).Load(Resource.Drawable.ic_playlist_privaty).Into(_iconSwitch);
            // Public is the default; labels are set right after by SetTranslationLabels to the
            // public texts to match.
            Switch.Checked = true;
            SetTranslationLabels();
        }

        private void SetTranslationLabels()
        {
            if (!_isEditDialog)
            {
                _createButton.Text = Shared.Model.Translation.Instance.Translations["ADD_PLAYLIST"];
                _title.Text = Shared.Model.Translation.Instance.Translations["ADD_PLAYLIST"];
            } else
            {
                _createButton.Text = Shared.Model.Translation.Instance.Translations["EDIT_PLAYLIST"];
                _title.Text = Shared.Model.Translation.Instance.Translations["EDIT_PLAYLIST"];
            }
            _titleLabel.Text = Shared.Model.Translation.Instance.Translations["PLAYLIST_TITLE"];
            _descriptionLabel.Text = Shared.Model.Translation.Instance.Translations["DESCRIPTION"];

            _switchTitle.Text = Shared.Model.Translation.Instance.Translations["PUBLIC_PLAYLIST"];
            _switchDescription.Text = Shared.Model.Translation.Instance.Translations["PUBLIC_PLAYLIST_TEXT"];
        }

        /// <summary>
        /// Whitespace-only titles count as empty, so "  " keeps the button disabled; the flag
        /// checks skip redundant restyling on every keystroke.
        /// </summary>
        private void Text_Changed(object sender, TextChangedEventArgs e)
        {
            if (TitleEditText.Text.Trim() != "" && !_createButtonEnable)
            {
                EnableCreateButton();
                return;
            }

            if (TitleEditText.Text.Trim() == "" && _createButtonEnable)
            {
                DisableCreateButton();
            }
        }

        /// <summary>
        /// Public so the host can pre-enable the button, for example after filling the title when
        /// editing.
        /// </summary>
        public void EnableCreateButton()
        {
            _createButton.Background = ContextCompat.GetDrawable(Context, Resource.Drawable.ripple_button_sign_up);
            _createButton.SetTextColor(new Color(ContextCompat.GetColor(Context, Android.Resource.Color.White)));
            _createButton.Enabled = true;
            _createButtonEnable = true;
        }

        public void DisableCreateButton()
        {
            _createButton.Background = ContextCompat.GetDrawable(Context, Resource.Drawable.ripple_button_disable);
            _createButton.SetTextColor(new Color(ContextCompat.GetColor(Context, Resource.Color.grey_500)));
            _createButton.Enabled = false;
            _createButtonEnable = false;
        }

        [OnClick(Resource.Id.closeButton)]
        private void CloseButtonClick(object sender, EventArgs e)
        {
            Dismiss();
        }

        [OnClick(Resource.Id.createButton)]
        private void CreateButtonClick(object sender, EventArgs e)
        {
            CreateButtonClicked?.Invoke();
        }

        /// <summary>
        /// Checked means public; each side swaps both labels and the icon so text and image always
        /// agree.
        /// </summary>
        [OnCheckedChange(Resource.Id.@switch)]
        private void Checked_Changed(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            if (e.IsChecked)
            {
                _switchTitle.Text = Shared.Model.Translation.Instance.Translations["PUBLIC_PLAYLIST"];
                _switchDescription.Text = Shared.Model.Translation.Instance.Translations["PUBLIC_PLAYLIST_TEXT"];
                Glide.With(Context).Load(Resource.Drawable.ic_playlist_shared).Into(_iconSwitch);
            }
            else
            {
                _switchTitle.Text = Shared.Model.Translation.Instance.Translations["PRIVATE_PLAYLIST"];
                _switchDescription.Text = Shared.Model.Translation.Instance.Translations["PRIVATE_PLAYLIST_TEXT"];
                Glide.With(Context).Load(Resource.Drawable.ic_playlist_privaty).Into(_iconSwitch);
            }
        }

        public delegate void CreateButtonClickedHandler();
    }
}
