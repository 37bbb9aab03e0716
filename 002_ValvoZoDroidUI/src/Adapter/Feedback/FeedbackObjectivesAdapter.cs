/*
 * Lists objectives in a RecyclerView and reports taps through ObjectiveClicked with the
 * objective's Id. It subscribes to the collection's CollectionChanged and rebinds all rows on any
 * change. GetItemViewType decides which layout OnCreateViewHolder inflates. OnBindViewHolder fills
 * whichever holder kind it receives by trying each type in turn.
 */
using Android.Support.V7.Widget;
using ValvoZo.Droid.UI.Adapter.ViewHolder.Feedback;
using ValvoZo.Droid.Utils;
using ValvoZo.Shared.Entities.Model.Feedback;
using ValvoZo.Shared.Entities.Model.Objective;
using ValvoZo.Shared.Model;
using ValvoZo.Shared.Utils;

namespace ValvoZo.Droid.UI.Adapter.Feedback
{
    public class FeedbackObjectivesAdapter : RecyclerView.Adapter
    {
        private int VIEW_TYPE_PROJECT_OBJECTIVE = 1;
        private CustomObservableCollection<ValvoZo.Shared.Entities.Model.Objective.Objective> _objectives;
        /// <summary>
        /// Has no initializer, so its value is 0, distinct from VIEW_TYPE_PROJECT_OBJECTIVE's 1.
        /// </summary>
        private int VIEW_TYPE_OBJECTIVE;
        #region Events
        public delegate void ObjectiveClickedHandler(long idObjectif);
        public event ObjectiveClickedHandler ObjectiveClicked;
        #endregion Events
        public FeedbackObjectivesAdapter(CustomObservableCollection<ValvoZo.Shared.Entities.Model.Objective.Objective> objectives)
        {
            _objectives = objectives;
            _objectives.CollectionChanged += Objectives_CollectionChanged;
        }
        public override int ItemCount => _objectives.Count;

        public override void OnBindViewHolder(RecyclerView.ViewHolder viewHolder, int position)
        {
            var item = _objectives[position];
            var holder = viewHolder as FeedbackObjectiveViewHolder;
            // The as-casts choose the binding by holder type. Standard objective rows get title,
            // description, the PREDEFINED label, and a category colour and text, both looked up by
            // CategoryEnum. Project rows get only title and description.
            if (holder != null)
            {
                holder.TitleTV.Text = item.Title;
                holder.DescriptionTV.Text = item.Description;
                holder.PersonalizedTV.Text = Translation.Instance.Translations["PREDEFINED"];
                holder.TypeTV.SetTextColor(ColorHelper.DictionnaryObjectiveColor[item.Category.CategoryEnum]);
                holder.TypeTV.Text = ObjectiveTypeHelper.DictionnaryObjectiveColor[item.Category.CategoryEnum];
            }
            else
            {
                var projectHolder = viewHolder as FeedbackProjectObjectiveViewHolder;
                if (projectHolder != null)
                {
                    projectHolder.TitleTV.Text = item.Title;
                    projectHolder.DescriptionTV.Text = item.Description;
                }
            }

        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(Android.Views.ViewGroup parent, int viewType)
        {
            RecyclerView.ViewHolder holder = null;
            // Both layouts wire the same Holder_ObjectiveClicked once at creation, so taps behave
            // alike whichever layout is built. Any view type other than VIEW_TYPE_OBJECTIVE gets
            // the project-objective layout.
            if (viewType == VIEW_TYPE_OBJECTIVE)
            {
                var feedbackObjectiveViewHolder = new FeedbackObjectiveViewHolder(Android.Views.LayoutInflater.From(parent.Context).Inflate(Resource.Layout.row_feedback_objective, parent, false));
                feedbackObjectiveViewHolder.ObjectiveClicked += Holder_ObjectiveClicked;
                holder = feedbackObjectiveViewHolder;
            }
            else
            {
                var feedbackProjectObjectiveViewHolder = new FeedbackProjectObjectiveViewHolder(Android.Views.LayoutInflater.From(parent.Context).Inflate(Resource.Layout.row_feedback_project_objective, parent, false));
                feedbackProjectObjectiveViewHolder.ObjectiveClicked += Holder_ObjectiveClicked;
                holder = feedbackProjectObjectiveViewHolder;
            }

            return holder;
        }

        /// <summary>
        /// Turns the tapped position into the objective Id when the event fires.
        /// </summary>
        private void Holder_ObjectiveClicked(int position)
        {
            ObjectiveClicked?.Invoke(_objectives[position].Id);
        }

        public override int GetItemViewType(int position)
        {
            // Returns the same view type for every position, so all rows share one layout and any
            // recycled holder fits any position.
            return VIEW_TYPE_OBJECTIVE;
        }

        void Objectives_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            NotifyDataSetChanged();
        }
    }
}
