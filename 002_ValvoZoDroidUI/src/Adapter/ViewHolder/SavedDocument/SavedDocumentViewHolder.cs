/*
 * Holds the title, date, summary, image and separator views of one saved document row, filled by
 * attribute binding, and raises SavedDocumentClicked with the row's adapter position on a tap.
 */
using System;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using CheeseBind;
using Com.Github.Siyamed.Shapeimageview;

namespace ValvoZo.Droid.UI.Adapter.ViewHolder.SavedDocument
{
    public class SavedDocumentViewHolder : RecyclerView.ViewHolder
    {

        [BindView(Resource.Id.item_saved_document_title_tv)]
        public TextView Title;

        [BindView(Resource.Id.item_saved_document_date_tv)]
        public TextView Date;

        [BindView(Resource.Id.item_saved_document_description_tv)]
        public TextView Summary;


        [BindView(Resource.Id.item_saved_document_sriv)]
        public RoundedImageView Image;

        [BindView(Resource.Id.item_saved_document_line)]
        public View BottomLine;

        public event SavedDocumentViewHolder.SavedDocumentClickedHandler SavedDocumentClicked; 
        public delegate void SavedDocumentClickedHandler(int position);


        public SavedDocumentViewHolder(View itemView) : base(itemView)
        {
            // Binding resolves each BindView id against the item view; the fields stay null if
            // this call is skipped.
            Cheeseknife.Bind(this, this.ItemView);
            this.ItemView.Click += this.ItemView_Click;
        }


        private void ItemView_Click(object sender, EventArgs e)
        {
            // The position is read at tap time and passed on without a -1 check.
            this.SavedDocumentClicked?.Invoke(this.AdapterPosition);
        }
    }
}
