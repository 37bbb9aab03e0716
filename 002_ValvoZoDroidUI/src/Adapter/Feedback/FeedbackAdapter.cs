/*
 * Binds feedback entries to reusable row_feedback_received rows. What each row shows depends on
 * whether the feedback is internal or external and on the screen's AdapterType. Rows raise click
 * and checkbox events by position, and the adapter maps each position back to the feedback item or
 * its Id before raising FeedbackClicked or FeedbackChecked. The adapter listens to the shared
 * collection's CollectionChanged and rebinds every row on any change, so owners edit the
 * collection directly. Attach-list mode, fixed at construction, adds a checkbox to each row.
 */
using Android.Support.V7.Widget;
using Android.Text;
using Android.Text.Method;
using Android.Views;
using ValvoZo.Droid.UI.Adapter.ViewHolder.Feedback;
using ValvoZo.Droid.Utils;
using ValvoZo.Shared.Entities.Model.Feedback;
using ValvoZo.Shared.Model;
using ValvoZo.Shared.Utils;
using System;
using ValvoZo.Shared.Entities.Enum.Feedback;

namespace ValvoZo.Droid.UI.Adapter.Feedback
{
    public class FeedbackAdapter : RecyclerView.Adapter
    {
        private CustomObservableCollection<ValvoZo.Shared.Entities.Model.Feedback.Feedback> _feedbacks;
        /// <summary>
        /// Stays at its default, AboutMe, when the isAttachList constructor is used.
        /// </summary>
        private AdapterType _adapterType;
        /// <summary>
        /// Only the isAttachList constructor sets this; the other two leave it false, so their rows
        /// get no checkbox.
        /// </summary>
        private bool _isAttachList;

        #region Events
        public delegate void FeedbackReceivedClickedHandler(ValvoZo.Shared.Entities.Model.Feedback.Feedback feedback);
        public event FeedbackReceivedClickedHandler FeedbackClicked;
        public delegate void FeedbackCheckHandler(long feedbackId, bool isChecked);
        public event FeedbackCheckHandler FeedbackChecked;
        #endregion Events

        /// <summary>
        /// Chains to the single-argument constructor for the collection subscription, so
        /// _isAttachList stays false.
        /// </summary>
        public FeedbackAdapter(CustomObservableCollection<ValvoZo.Shared.Entities.Model.Feedback.Feedback> feedbacks, AdapterType adapterType) : this(feedbacks)
        {
            _adapterType = adapterType;
        }
        /// <summary>
        /// Does not chain to another constructor, so it subscribes to CollectionChanged itself.
        /// </summary>
        public FeedbackAdapter(CustomObservableCollection<ValvoZo.Shared.Entities.Model.Feedback.Feedback> feedbacks, bool isAttachList)
        {
            _feedbacks = feedbacks;
            _feedbacks.CollectionChanged += _feedbacks_CollectionChanged;
            _isAttachList = isAttachList;
        }
        public enum AdapterType { AboutMe, AboutOther, AboutMyTeam }
        public FeedbackAdapter(CustomObservableCollection<ValvoZo.Shared.Entities.Model.Feedback.Feedback> feedbacks)
        {
            _feedbacks = feedbacks;
            _feedbacks.CollectionChanged += _feedbacks_CollectionChanged;
        }

        public override int ItemCount => _feedbacks.Count;

        public override void OnBindViewHolder(RecyclerView.ViewHolder viewHolder, int position)
        {
            var holder = viewHolder as FeedbackViewHolder;
            var feedback = _feedbacks[position];

            holder.RowFeedbackComponent.Content.Text = feedback.ResponseText;
            // Uses the response date when one exists and falls back to the creation date
            // otherwise.
            var date = feedback.DateResponse.HasValue ? feedback.DateResponse.Value : feedback.DateCreation;
            holder.RowFeedbackComponent.Date.Text = DateUtils.Format(date);
            // Internal feedback names colleagues. Any other type is handled as external and shows
            // ExternalName instead.
            if (feedback.Type == FeedbackTypeEnum.InternalFeedback)
            {
                switch (_adapterType)
                {
                    case AdapterType.AboutMe:
                        // The sender block is added only when a Sender is present.
                        if (feedback.Sender != null)
                        {
                            holder.RowFeedbackComponent.AddElement(Components.RowFeedbackComponent.FeedbackType.FeedbackWithSender);
                            holder.RowFeedbackComponent.SenderName.Text = feedback.Sender.FirstName + " " + feedback.Sender.LastName;
                            holder.RowFeedbackComponent.SenderRole.Text = feedback.Sender.Role;
                            GlideUtils.LoadUserImageWithGlide(Android.App.Application.Context, feedback.Sender.Image, holder.RowFeedbackComponent.TopImage);
                        }
                        // The requester line appears only when it adds information: a requester
                        // exists, it is not the sender (or there is no sender), and it is not the
                        // receiver. Example: RequestedBy.Id 7 with Sender.Id 7 shows nothing,
                        // while RequestedBy.Id 7, Sender.Id 4 and Receiver.Id 9 shows the line
                        // with requester 7's name and image.
                        if (feedback.RequestedBy != null && (feedback.Sender == null || feedback.RequestedBy.Id != feedback.Sender.Id) && feedback.RequestedBy.Id != feedback.Receiver.Id)
                        {
                            // The name is wrapped in <b> tags and rendered through
                            // HtmlUtils.FromHtml so it appears bold after the translated prefix.
                            var requestedBy = Translation.Instance.Translations["FEEDBACKS_REQUEST_BY"] + " " + "<b>" + feedback.RequestedBy.FirstName + " " + feedback.RequestedBy.LastName + "</b>";
                            holder.RowFeedbackComponent.AddElement(Components.RowFeedbackComponent.FeedbackType.FeedbackWithRequestedBy);
                            holder.RowFeedbackComponent.FeedbackAction.TextFormatted = HtmlUtils.FromHtml(requestedBy);
                            GlideUtils.LoadUserImageWithGlide(Android.App.Application.Context, feedback.RequestedBy.Image, holder.RowFeedbackComponent.BottomImage);
                        }
                        break;
                    // Feedback about others names the receiver in the bottom line with the
                    // FEEDBACKS_SENT_TO prefix and the receiver's image.
                    case AdapterType.AboutOther:
                        var requestdBy = Translation.Instance.Translations["FEEDBACKS_SENT_TO"] + " " + "<b>" + feedback.Receiver.FirstName + " " + feedback.Receiver.LastName + "</b>";
                        holder.RowFeedbackComponent.AddElement(Components.RowFeedbackComponent.FeedbackType.FeedbackWithRequestedBy);
                        holder.RowFeedbackComponent.FeedbackAction.TextFormatted = HtmlUtils.FromHtml(requestdBy);
                        GlideUtils.LoadUserImageWithGlide(Android.App.Application.Context, feedback.Receiver.Image, holder.RowFeedbackComponent.BottomImage);
                        break;
                    // The team view shows both sides: the sender block at the top and a
                    // FEEDBACK_REQUESTED_FOR line for the receiver at the bottom.
                    case AdapterType.AboutMyTeam:
                        holder.RowFeedbackComponent.AddElement(Components.RowFeedbackComponent.FeedbackType.FeedbackWithSender);
                        holder.RowFeedbackComponent.SenderName.Text = feedback.Sender.FirstName + " " + feedback.Sender.LastName;
                        holder.RowFeedbackComponent.SenderRole.Text = feedback.Sender.Role;
                        GlideUtils.LoadUserImageWithGlide(Android.App.Application.Context, feedback.Sender.Image, holder.RowFeedbackComponent.TopImage);
                        var requestedFor = Translation.Instance.Translations["FEEDBACK_REQUESTED_FOR"] + " " + "<b>" + feedback.Receiver.FirstName + " " + feedback.Receiver.LastName + "</b>";
                        holder.RowFeedbackComponent.AddElement(Components.RowFeedbackComponent.FeedbackType.FeedbackWithRequestedBy);
                        holder.RowFeedbackComponent.FeedbackAction.TextFormatted = HtmlUtils.FromHtml(requestedFor);
                        GlideUtils.LoadUserImageWithGlide(Android.App.Application.Context, feedback.Receiver.Image, holder.RowFeedbackComponent.BottomImage);

                        break;
                }
            }
            else
            {
                // External feedback has cases for AboutMe and AboutMyTeam only; under AboutOther
                // no identity element is added to the row.
                switch (_adapterType)
                {
                    case AdapterType.AboutMe:
                        holder.RowFeedbackComponent.AddElement(Components.RowFeedbackComponent.FeedbackType.FeedbackExternal);
                        holder.RowFeedbackComponent.SenderName.Text = feedback.ExternalName;
                        // External feedback has no sender identity, so only the receiver
                        // comparison decides whether the requester line appears.
                        if (feedback.RequestedBy != null && feedback.RequestedBy.Id != feedback.Receiver.Id)
                        {
                            var requestedBy = Translation.Instance.Translations["FEEDBACKS_REQUEST_BY"] + " " + "<b>" + feedback.RequestedBy.FirstName + " " + feedback.RequestedBy.LastName + "</b>";
                            holder.RowFeedbackComponent.AddElement(Components.RowFeedbackComponent.FeedbackType.FeedbackWithRequestedBy);
                            holder.RowFeedbackComponent.FeedbackAction.TextFormatted = HtmlUtils.FromHtml(requestedBy);
                            GlideUtils.LoadUserImageWithGlide(Android.App.Application.Context, feedback.RequestedBy.Image, holder.RowFeedbackComponent.BottomImage);
                        }
                        break;
                    case AdapterType.AboutMyTeam:
                        holder.RowFeedbackComponent.AddElement(Components.RowFeedbackComponent.FeedbackType.FeedbackExternal);
                        holder.RowFeedbackComponent.SenderName.Text = feedback.ExternalName;
                        var @for = Translation.Instance.Translations["FEEDBACK_REQUESTED_FOR"] + " " + "<b>" + feedback.Receiver.FirstName + " " + feedback.Receiver.LastName + "</b>";
                        holder.RowFeedbackComponent.AddElement(Components.RowFeedbackComponent.FeedbackType.FeedbackWithRequestedBy);
                        holder.RowFeedbackComponent.FeedbackAction.TextFormatted = HtmlUtils.FromHtml(@for);
                        GlideUtils.LoadUserImageWithGlide(Android.App.Application.Context, feedback.Receiver.Image, holder.RowFeedbackComponent.BottomImage);

                        break;
                }
            }



            // Example: NbObjectives 3 gives "3 " followed by the OBJECTIVES translation with its
            // first character upper-cased. A count of zero or less clears the text and hides the
            // view.
            if (feedback.NbObjectives > 0)
            {
                holder.RowFeedbackComponent.AddElement(Components.RowFeedbackComponent.FeedbackType.FeedbackWithObjective);
                holder.RowFeedbackComponent.NbObjectives.Text = feedback.NbObjectives.ToString() + " " + StringUtils.FirstCharToUpper(Translation.Instance.Translations["OBJECTIVES"]);
            }
            else
            {
                holder.RowFeedbackComponent.NbObjectives.Text = "";
                holder.RowFeedbackComponent.NbObjectives.Visibility = ViewStates.Gone;
            }


            // A null or empty ProjectName clears and hides the project label.
            if (!string.IsNullOrEmpty(feedback.ProjectName))
            {
                holder.RowFeedbackComponent.AddElement(Components.RowFeedbackComponent.FeedbackType.FeedbackWithProject);
                holder.RowFeedbackComponent.ProjectName.Text = feedback.ProjectName;
            }
            else
            {
                holder.RowFeedbackComponent.ProjectName.Text = "";
                holder.RowFeedbackComponent.ProjectName.Visibility = ViewStates.Gone;
            }

            // Attach-list rows get a checkbox, and its changes come back through
            // Holder_CheckedChanged.
            if (_isAttachList)
            {
                holder.RowFeedbackComponent.AddElement(Components.RowFeedbackComponent.FeedbackType.FeedbackWithCheckBox);
            }

            // The separator is hidden only under the last row. With 4 items, position 3 has no
            // bottom line and positions 0 to 2 show one. Setting visibility in both branches stops
            // a recycled holder from keeping an earlier state.
            if (position == _feedbacks.Count - 1)
                holder.RowFeedbackComponent.BottomLine.Visibility = ViewStates.Gone;
            else
                holder.RowFeedbackComponent.BottomLine.Visibility = ViewStates.Visible;

        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(Android.Views.ViewGroup parent, int viewType)
        {
            // Handlers are attached once per holder here, not in OnBindViewHolder, so recycled
            // holders never collect duplicate subscriptions. The holder reports a position, and
            // the handlers below look up the item when the event fires.
            var feedbackReceivedViewHolder = new FeedbackViewHolder(Android.Views.LayoutInflater.From(parent.Context).Inflate(Resource.Layout.row_feedback_received, parent, false));
            feedbackReceivedViewHolder.FeedbackClicked += Holder_FeedbackReceivedClicked;
            feedbackReceivedViewHolder.IsAttachItem = _isAttachList;
            feedbackReceivedViewHolder.CheckedChanged += Holder_CheckedChanged;
            return feedbackReceivedViewHolder;
        }

        /// <summary>
        /// Turns the reported row position into the feedback Id before raising FeedbackChecked.
        /// </summary>
        private void Holder_CheckedChanged(int position, bool isChecked)
        {
            FeedbackChecked?.Invoke(_feedbacks[position].Id,isChecked);
        }

        private void Holder_FeedbackReceivedClicked(int position)
        {
            var item = _feedbacks[position];
            FeedbackClicked?.Invoke(item);
        }
        /// <summary>
        /// The event args are ignored, so any add, remove, move or reset rebinds every row.
        /// </summary>
        void _feedbacks_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            NotifyDataSetChanged();
        }
    }
}
