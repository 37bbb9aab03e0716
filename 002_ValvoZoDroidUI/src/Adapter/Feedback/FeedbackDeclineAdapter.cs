/*
 * Binds each declined feedback into a RowFeedbackComponent, picking who appears in the header from
 * the adapter type and the feedback's own type. The adapter listens to the collection it is given
 * and redraws every row on any change, so the list owner only has to edit the collection. Taps
 * come back from the holder as positions and are raised as the feedback at that position.
 */
using Android.Support.V7.Widget;
using Android.Views;
using ValvoZo.Droid.UI.Adapter.ViewHolder.Feedback;
using ValvoZo.Droid.Utils;
using ValvoZo.Shared.Entities.Enum.Feedback;
using ValvoZo.Shared.Model;
using ValvoZo.Shared.Utils;

namespace ValvoZo.Droid.UI.Adapter.Feedback
{
    /// <summary>
    /// Lists declined feedback requests with the decline reason; the row shows who declined (about
    /// me, about my team) or who asked (about others, where the current user declined).
    /// </summary>
    public class FeedbackDeclineAdapter : RecyclerView.Adapter
    {
        private CustomObservableCollection<ValvoZo.Shared.Entities.Model.Feedback.Feedback> _feedbacks;
        private AdapterType _adapterType;

        #region Events
        public delegate void FeedbackDeclinedClickedHandler(ValvoZo.Shared.Entities.Model.Feedback.Feedback feedback);
        public event FeedbackDeclinedClickedHandler FeedbackClicked;
        #endregion Events

        public enum AdapterType { AboutMe, AboutOther, AboutMyTeam }

        public FeedbackDeclineAdapter(CustomObservableCollection<ValvoZo.Shared.Entities.Model.Feedback.Feedback> feedbacks, AdapterType adapterType)
        {
            _feedbacks = feedbacks;
            // Any change to the collection redraws the whole list through NotifyDataSetChanged,
            // not item by item.
            _feedbacks.CollectionChanged += _feedbacks_CollectionChanged;
            _adapterType = adapterType;
        }

        public override int ItemCount => _feedbacks.Count;

        public override void OnBindViewHolder(RecyclerView.ViewHolder viewHolder, int position)
        {
            var holder = viewHolder as FeedbackViewHolder;
            var feedback = _feedbacks[position];
            var row = holder.RowFeedbackComponent;

            // The response text of a declined feedback is the reason given for declining it.
            row.Content.Text = feedback.ResponseText;
            // Uses the decline date when it is set, otherwise the creation date; a feedback with
            // no DateResponse shows when it was created.
            row.Date.Text = DateUtils.Format(feedback.DateResponse ?? feedback.DateCreation);

            // AboutOther is checked first, so in that mode the feedback's type and sender are not
            // read.
            if (_adapterType == AdapterType.AboutOther)
            {
                // The current user declined: the row shows the colleague the feedback was about.
                row.AddElement(Components.RowFeedbackComponent.FeedbackType.FeedbackWithSender);
                row.SenderName.Text = feedback.Receiver.FirstName + " " + feedback.Receiver.LastName;
                row.SenderRole.Text = feedback.Receiver.Role;
                GlideUtils.LoadUserImageWithGlide(Android.App.Application.Context, feedback.Receiver.Image, row.TopImage);
            }
            else if (feedback.Type == FeedbackTypeEnum.InternalFeedback && feedback.Sender != null)
            {
                // An internal feedback with a known sender shows that person; a null Sender falls
                // through to the external form below.
                row.AddElement(Components.RowFeedbackComponent.FeedbackType.FeedbackWithSender);
                row.SenderName.Text = feedback.Sender.FirstName + " " + feedback.Sender.LastName;
                row.SenderRole.Text = feedback.Sender.Role;
                GlideUtils.LoadUserImageWithGlide(Android.App.Application.Context, feedback.Sender.Image, row.TopImage);
            }
            else
            {
                row.AddElement(Components.RowFeedbackComponent.FeedbackType.FeedbackExternal);
                // Uses the external name unless it is blank, then the e-mail; for example, a name
                // of spaces with a mail set shows the mail.
                row.SenderName.Text = string.IsNullOrWhiteSpace(feedback.ExternalName) ? feedback.ExternalMail : feedback.ExternalName;
            }

            // About my team, the row also names the team member the feedback was requested for.
            if (_adapterType == AdapterType.AboutMyTeam)
            {
                // Only the name is wrapped in bold tags, so after HtmlUtils renders it the prefix
                // stays plain and the name shows bold.
                var requestedFor = Translation.Instance.Translations["FEEDBACK_REQUESTED_FOR"] + " " + "<b>" + feedback.Receiver.FirstName + " " + feedback.Receiver.LastName + "</b>";
                row.AddElement(Components.RowFeedbackComponent.FeedbackType.FeedbackWithRequestedBy);
                row.FeedbackAction.TextFormatted = HtmlUtils.FromHtml(requestedFor);
                // The team member's picture goes in the bottom image, while the top image keeps
                // the person chosen above.
                GlideUtils.LoadUserImageWithGlide(Android.App.Application.Context, feedback.Receiver.Image, row.BottomImage);
            }

            // The project line is added only when the feedback names a project.
            if (!string.IsNullOrEmpty(feedback.ProjectName))
            {
                row.AddElement(Components.RowFeedbackComponent.FeedbackType.FeedbackWithProject);
                row.ProjectName.Text = feedback.ProjectName;
            }

            // The separator is hidden on the last row only; with 3 items, the row at position 2
            // has no line.
            row.BottomLine.Visibility = position == _feedbacks.Count - 1 ? ViewStates.Gone : ViewStates.Visible;
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var holder = new FeedbackViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.row_feedback_received, parent, false));
            holder.FeedbackClicked += Holder_FeedbackClicked;
            return holder;
        }

        private void Holder_FeedbackClicked(int position)
        {
            // The position indexes the live collection at tap time.
            FeedbackClicked?.Invoke(_feedbacks[position]);
        }

        void _feedbacks_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // Redraws every row, whatever kind of change was made.
            NotifyDataSetChanged();
        }
    }
}
