/*
 * Shows one saved learning playlist row and, when the row is used as an attach item, lets the user
 * select it through a checkbox. IsAttachItem decides whether the checkbox is shown and whether a
 * row tap also toggles it. Each tap raises SavedDocumentClicked, and every checkbox change,
 * whether it comes from the user or from that toggle, raises CheckedChanged with the position and
 * the new state. SetIsPrivate swaps the rating views for the private icon.
 */
using System;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using CheeseBind;
using Com.Github.Siyamed.Shapeimageview;

namespace ValvoZo.Droid.UI.Adapter.ViewHolder.SavedDocument
{
    public class SavedDocumentLearningPlaylistViewHolder : RecyclerView.ViewHolder
    {
        /// <summary>
        /// Starts false, but the checkbox visibility is set only when the IsAttachItem setter runs.
        /// Until then the checkbox shows whatever visibility the layout gives it.
        /// </summary>
        private bool _isAttachItem = false;

        [BindView(Resource.Id.item_saved_document_title_tv)]
        public TextView Title;

        [BindView(Resource.Id.item_saved_document_date_tv)]
        public TextView Date;

        [BindView(Resource.Id.item_saved_document_description_tv)]
        public TextView Summary;

        [BindView(Resource.Id.item_saved_document_playlist_notation_value_tv)]
        public TextView RatingValue;

        [BindView(Resource.Id.item_saved_document_playlist_nb_learnings_value_tv)]
        public TextView NbLearningsLabel;

        [BindView(Resource.Id.item_saved_document_sriv)]
        public RoundedImageView Image;

        [BindView(Resource.Id.item_saved_document_playlist_nb_learnings_iv)]
        public ImageView NbLearningsIcon;

        [BindView(Resource.Id.item_saved_document_playlist_notation_iv)]
        public ImageView RatingIcon;

        [BindView(Resource.Id.item_saved_document_private_notation_iv)]
        public ImageView PrivateIcon;

        [BindView(Resource.Id.item_learning_selector_cb)]
        public CheckBox Check;

        [BindView(Resource.Id.item_saved_document_line)]
        public View BottomLine;

        /// <summary>
        /// The setter both stores the flag and updates the checkbox, so the adapter must assign it
        /// on each bind to keep a recycled row consistent.
        /// </summary>
        public bool IsAttachItem
        {
            get { return this._isAttachItem; }
            set
            {
                this._isAttachItem = value;

                this.Check.Visibility = this._isAttachItem ? ViewStates.Visible : ViewStates.Gone;
            }
        }

        public event SavedDocumentLearningPlaylistViewHolder.SavedDocumentClickedHandler SavedDocumentClicked; 
        public delegate void SavedDocumentClickedHandler(int position);

        /// <summary>
        /// Raised for every checked-state change, including the ones produced by ItemView_Click and
        /// by any programmatic assignment to Check.Checked.
        /// </summary>
        public event SavedDocumentLearningPlaylistViewHolder.CheckedChangedHandler CheckedChanged; 
        public delegate void CheckedChangedHandler(int position, bool isChecked);


        public SavedDocumentLearningPlaylistViewHolder(View itemView) : base(itemView)
        {
            // Bind fills every field before the next two lines subscribe to Check; without it,
            // Check would be null and the subscription would throw.
            Cheeseknife.Bind(this, itemView);
            this.ItemView.Click += this.ItemView_Click;
            this.Check.CheckedChange += this.CheckedChange;
        }


        private void ItemView_Click(object sender, EventArgs e)
        {
            // The click event is raised first, so a tap in attach mode produces
            // SavedDocumentClicked before CheckedChanged.
            this.SavedDocumentClicked?.Invoke(this.AdapterPosition);

            if (this.IsAttachItem)
            {
                // Setting Checked in code fires CheckedChange when the state actually flips, so
                // this toggle reaches CheckedChanged subscribers too. For example, an unchecked
                // box becomes checked and the event reports true.
                this.Check.Checked = !this.Check.Checked;
            }
        }


        private void CheckedChange(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            // The position is not checked for -1 before it is passed on.
            this.CheckedChanged?.Invoke(this.AdapterPosition, e.IsChecked);
        }

        /// <summary>
        /// Nothing here reverses these three visibility changes. A recycled holder keeps the
        /// private look until the adapter resets them.
        /// </summary>
        public void SetIsPrivate()
        {
            this.RatingIcon.Visibility = ViewStates.Gone;
            this.RatingValue.Visibility = ViewStates.Gone;
            this.PrivateIcon.Visibility = ViewStates.Visible;
        }
    }
}
