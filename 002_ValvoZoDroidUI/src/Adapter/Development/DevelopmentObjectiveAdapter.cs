using System;
using System.Collections.Generic;
using Android.Support.V7.Widget;
using Android.Runtime;
using Android.Views;
using ValvoZo.Droid.UI.Adapter.ViewHolder.Development;
using ValvoZo.Shared.Entities.Model.Objective;
using ValvoZo.Shared.Utils;
using ValvoZo.Shared.Utils.Helpers;
using ValvoZo.Shared.Model.Enum;
using ValvoZo.Shared.Model;

namespace ValvoZo.Droid.UI.Adapter.Development
{
    public class DevelopmentObjectiveAdapter : RecyclerView.Adapter
    {
        #region Delegate
        public delegate void AcceptObjectiveClickedHandler(Shared.Entities.Model.Objective.Objective objective);
        public delegate void DeclineObjectiveClickedHandler(Shared.Entities.Model.Objective.Objective objective);
        public delegate void DoneObjectiveClickedHandler(Shared.Entities.Model.Objective.Objective objective);
        public delegate void EditObjectiveClickedHandler(Shared.Entities.Model.Objective.Objective objective);
        public delegate void ObjectiveCheckHandler(long idObjective, bool isChecked);
        public delegate void ObjectiveClickedHandler(long idObjective);
        #endregion

        #region Fields
        private bool _statusOpen = true;
        private bool _isDirectTeamPage;
        private bool _isAssignmentTeamPage;
        private bool _isAssignmentPage;

        private IList<Shared.Entities.Model.Objective.Objective> _objectives;

        private bool _isAttachList;
        private bool _isFeedbackPage;
        #endregion

        #region Event Handler
        public event ObjectiveClickedHandler ObjectiveClicked;
        public event AcceptObjectiveClickedHandler AcceptObjectiveClicked;
        public event ObjectiveCheckHandler ObjectiveChecked;
        public event DeclineObjectiveClickedHandler DeclineObjectiveClicked;
        public event EditObjectiveClickedHandler EditObjectiveClicked;
        public event DoneObjectiveClickedHandler DoneObjectiveClicked;
        #endregion
        public DevelopmentObjectiveAdapter(IList<Shared.Entities.Model.Objective.Objective> objectives, bool isAttachList, bool isFeedbackPage = false)
        {
            _objectives = objectives;
            _isAttachList = isAttachList;
            _isFeedbackPage = isFeedbackPage;
        }

        public DevelopmentObjectiveAdapter(IList<Shared.Entities.Model.Objective.Objective> objectives, AccountViewTypeEnum type, bool isAssignmentPage = false)
        {
            _objectives = objectives;
            _isDirectTeamPage = type == AccountViewTypeEnum.DirectTeam;
            _isAssignmentTeamPage = type == AccountViewTypeEnum.AssignmentTeam;
            _isAssignmentPage = isAssignmentPage;
        }

        public DevelopmentObjectiveAdapter(IList<Shared.Entities.Model.Objective.Objective> objectives) => _objectives = objectives;

        public override int ItemCount => _objectives.Count;

        #region Method
        public override void OnBindViewHolder(RecyclerView.ViewHolder viewHolder, int position)
        {
            var holder = viewHolder as DevelopmentObjectiveViewHolder;

            var objective = _objectives[position];
            // The raw statuses waiting for a decision (approval, edit, deletion, achievement) count
            // as Pending below.
            var status = ObjectiveHelper.MapStatus(objective.Status);
            var rule = ObjectiveRuleManagement.GetObjectiveRuleManagement(objective, _isDirectTeamPage || _isAssignmentTeamPage);
            holder.Name.Text = objective.Title;
            holder.Description.Text = objective.Description;
            holder.SetDueDate(objective.DueDate);

            // Extra top and right margin only for dated objectives on the assignment page whose
            // status is not Achieved, Deleted or Pending; those three statuses get a status
            // label instead (see below).
            if (objective.DueDate.HasValue && _isAssignmentPage && status != ObjectiveStatus.Achieved && status != ObjectiveStatus.Deleted && status != ObjectiveStatus.Pending)
            {
                var margin = holder.NameContainer.LayoutParameters as ViewGroup.MarginLayoutParams;
                margin.SetMargins(0, 4, 8, 0);
                holder.NameContainer.LayoutParameters = margin;
            }

            // Action buttons are skipped only when both direct-team and assignment-page flags are
            // set; in that case their visibility stays as the layout or a recycled row left it.
            if (!_isDirectTeamPage || !_isAssignmentPage)
            {
                // Accept and decline are offered only when viewing a team member's objectives; on
                // a personal list these buttons keep their previous state.
                if (_isDirectTeamPage || _isAssignmentTeamPage)
                {
                    if (rule.AcceptDecline)
                    {
                        holder.AcceptButton.Visibility = ViewStates.Visible;
                        holder.DeclineButton.Visibility = ViewStates.Visible;
                        if (rule.IsEditable || rule.IsPartiallyEditable)
                        {
                            holder.EditButton.Visibility = ViewStates.Visible;
                        } else
                        {
                            holder.EditButton.Visibility = ViewStates.Gone;
                        }
                    }
                    else
                    {
                        holder.AcceptButton.Visibility = ViewStates.Gone;
                        holder.DeclineButton.Visibility = ViewStates.Gone;
                    }
                }

                // Done is never offered in an attach list or on the feedback page, whatever the
                // rule allows.
                if (rule.CanBeDone && !_isAttachList && !_isFeedbackPage)
                {
                    holder.DoneButton.Visibility = ViewStates.Visible;
                }
                else
                {
                    holder.DoneButton.Visibility = ViewStates.Gone;
                }
            }

            holder.BottomLine.Visibility = position == _objectives.Count - 1 ? ViewStates.Invisible : ViewStates.Visible;

            // Counts are only shown, never hidden, here; a recycled holder keeps a count container
            // visible from an earlier objective unless the Pending check below hides it.
            if (!holder.IsAttachItem)
            {
                if (objective.NbContents > 0)
                {
                    holder.NbDocsAndFeedbacksContainer.Visibility = ViewStates.Visible;
                    holder.DocumentContainer.Visibility = ViewStates.Visible;
                    holder.NumberOfDoc.Text = objective.NbContents.ToString() + " " + Translation.Instance.Translations["DOCS_OBJECTIVE"];
                }

                if (objective.NbFeedbacks > 0)
                {
                    // Singular or plural label, e.g. 1 gives "FEEDBACK" and 3 gives "FEEDBACKS".
                    var suffix = objective.NbFeedbacks > 1 ? Translation.Instance.Translations["FEEDBACKS"] : Translation.Instance.Translations["FEEDBACK"];

                    holder.NbDocsAndFeedbacksContainer.Visibility = ViewStates.Visible;
                    holder.FeedbackContainer.Visibility = ViewStates.Visible;
                    holder.NumberOfFeedback.Text = objective.NbFeedbacks.ToString() + " " + suffix;
                }
            }

            if (!_isAssignmentPage)
            {
                if (objective.Category.CategoryEnum != ObjectiveCategoryEnum.None)
                {
                    holder.SkillComponent.SetInformations(objective.Category.CategoryEnum, objective.Type == ObjectiveTypeEnum.DevelopmentPersonnalized);
                }
            }

            // These three statuses show a status label on the skill component, except in attach
            // lists; any other status hides the component on the assignment page.
            if (status == ObjectiveStatus.Achieved || status == ObjectiveStatus.Deleted || status == ObjectiveStatus.Pending)
            {
                if (!_isAttachList)
                {
                    holder.SkillComponent.SetObjectiveStatus(objective.Status);
                }
            }
            else if (_isAssignmentPage)
            {
                holder.SkillComponent.Visibility = ViewStates.Gone;
            }

            if (objective.Category.CategoryEnum == ObjectiveCategoryEnum.None && _isFeedbackPage)
            {
                holder.SkillComponent.Visibility = ViewStates.Gone;
            }

            // Pending objectives never show document or feedback counts, even if the counts above
            // made the container visible.
            if (status == ObjectiveStatus.Pending)
            {
                holder.NbDocsAndFeedbacksContainer.Visibility = ViewStates.Gone;
            }

            // When the list is collapsed only the first row stays visible, without its bottom
            // line; every other row is squashed to zero height rather than removed, so ItemCount
            // is unchanged.
            if (!_statusOpen)
            {
                if (position == 0)
                {
                    holder.BottomLine.Visibility = ViewStates.Gone;
                }
                else
                {
                    var layoutParam = holder.ItemView.LayoutParameters;
                    layoutParam.Height = 0;
                    holder.ItemView.LayoutParameters = layoutParam;
                }
            }
            else
            {
                // Restores normal height for rows squashed by an earlier collapsed bind.
                var layoutParam = holder.ItemView.LayoutParameters;
                layoutParam.Height = ViewGroup.LayoutParams.WrapContent;
                holder.ItemView.LayoutParameters = layoutParam;
            }

            // Applied last so the attach-list case wins over the status handling above.
            if (_isAttachList && objective.Category.CategoryEnum == ObjectiveCategoryEnum.None)
            {
                holder.SkillComponent.Visibility = ViewStates.Gone;
            }
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var view = LayoutInflater.From(parent.Context)
                                         .Inflate(Resource.Layout.cell_development_objective, parent, false);

            // The holder must know the attach mode before binding, because OnBindViewHolder skips
            // the count section for attach items.
            var holder = new DevelopmentObjectiveViewHolder(view) { IsAttachItem = _isAttachList };
            holder.DoneButtonClicked += Holder_DoneObjectiveClicked;
            holder.ObjectiveClicked += Holder_ObjectiveClicked;
            holder.AcceptObjectiveClicked += Holder_AcceptObjectiveClicked;
            holder.DeclineObjectiveClicked += Holder_DeclineObjectiveClicked;
            holder.EditObjectiveClicked += Holder_EditObjectiveClicked;
            holder.CheckedChanged += Holder_ObjectiveChecked;
            return holder;
        }
        public override void OnViewDetachedFromWindow(Java.Lang.Object holder)
        {
            base.OnViewDetachedFromWindow(holder);
        }
        /// <summary>
        /// Handlers index the current list by the position the holder reports, so that position
        /// must still be valid after SetObjectiveList swaps the list.
        /// </summary>
        void Holder_AcceptObjectiveClicked(int position) => AcceptObjectiveClicked?.Invoke(_objectives[position]);
        void Holder_EditObjectiveClicked(int position) => EditObjectiveClicked?.Invoke(_objectives[position]);
        void Holder_DeclineObjectiveClicked(int position) => DeclineObjectiveClicked?.Invoke(_objectives[position]);
        void Holder_ObjectiveClicked(int position) => ObjectiveClicked?.Invoke(_objectives[position].Id);
        void Holder_ObjectiveChecked(int position, bool isChecked) => ObjectiveChecked?.Invoke(_objectives[position].Id, isChecked);

        private void Holder_DoneObjectiveClicked(int position)
        {
            var objective = _objectives[position];
            DoneObjectiveClicked?.Invoke(objective);
        }

        /// <summary>
        /// Rebinds every row so the collapse or expand height rules are applied at once.
        /// </summary>
        public void SetIsOpen(bool status)
        {
            _statusOpen = status;
            NotifyDataSetChanged();
        }

        /// <summary>
        /// Replaces the list reference rather than copying it; later changes to the passed list
        /// show up only after another notify.
        /// </summary>
        public void SetObjectiveList(IList<Shared.Entities.Model.Objective.Objective> objectives)
        {
            _objectives = objectives;
            NotifyDataSetChanged();
        }

        #endregion
    }
}
