/*
 * Holds the views of one objective comment row and raises CommentClicked with the row's adapter
 * position when the row is tapped. The properties are filled by attribute binding: each BindView
 * id is resolved against the item view in the constructor.
 */
using System;
using Android.Support.Constraints;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using CheeseBind;
using Com.Github.Siyamed.Shapeimageview;

namespace ValvoZo.Droid.UI.Adapter.ViewHolder.Objective
{
    public class ObjectiveCommentViewHolder : RecyclerView.ViewHolder
    {

        /// <summary>
        /// Each BindView attribute names the resource id that the Cheeseknife.Bind call in the
        /// constructor resolves into the property below it.
        /// </summary>
        [BindView(Resource.Id.item_objective_feedback_description_tv)]
        public TextView Content { get; private set; }


        [BindView(Resource.Id.item_objective_feedback_date_tv)]
        public TextView Date { get; private set; }


        [BindView(Resource.Id.item_objective_feedback_name_tv)]
        public TextView AuthorName { get; private set; }

        [BindView(Resource.Id.item_objective_feedback_status_tv)]
        public TextView StatusText { get; private set; }

        [BindView(Resource.Id.item_objective_feedback_status_name_cl)]
        public ConstraintLayout StatusContainer { get; private set; }


        [BindView(Resource.Id.item_objective_feedback_sriv)]
        public RoundedImageView AuthorImage { get; private set; }


        [BindView(Resource.Id.item_objective_feedback_bottom_line)]
        public View BottomLine { get; private set; }

        public event ObjectiveCommentViewHolder.CommentClickedHandler CommentClicked; 
        public delegate void CommentClickedHandler(int position);

        public ObjectiveCommentViewHolder(View itemView) : base(itemView)
        {
            // Bind has to run before anything reads the properties; until it does, they are all
            // null.
            Cheeseknife.Bind(this, this.ItemView);

            // The handler reads AdapterPosition at tap time and does not check it for -1, so
            // subscribers may receive that value.
            itemView.Click += this.ItemView_Click;
        }


        private void ItemView_Click(object sender, EventArgs e)
        {
            this.CommentClicked?.Invoke(this.AdapterPosition);
        }
    }
}
