/*
 * Turns an objective's status and type, the viewer's manager role and the account view into a set
 * of action flags on an ObjectiveManagement. A non-manager's flags come from a single switch on
 * status. A manager's flags come from independent status checks followed by a view-based reset.
 * Two final overrides apply to both roles: any non-assignment type strips editing, deletion and
 * options, and a zero status clears every flag.
 */
using ValvoZo.Shared.Entities.Model.Objective;
using ValvoZo.Shared.Model;
using ValvoZo.Shared.Model.Enum;

namespace ValvoZo.Shared.Utils
{
    public class ObjectiveRuleManagement
    {

        /// <summary>
        /// A null objective throws at the first Status read. The accountViewType parameter only
        /// affects the manager branch.
        /// </summary>
        public static ObjectiveManagement GetObjectiveRuleManagement(Objective objective, bool isManager, AccountViewTypeEnum accountViewType = AccountViewTypeEnum.MyAccount)
        {
            var output = new ObjectiveManagement();

            // Statuses without a case here, such as ApprovedDelete, set no flag.
            if (!isManager)
            {
                switch (objective.Status)
                {
                    case ObjectiveStatus.WaitingApproval:
                        output.IsEditable = true;
                        output.CanBeDelete = true;
                        output.Options = true;
                        break;
                    case ObjectiveStatus.Approved:
                        output.IsPartiallyEditable = true;
                        output.CanBeDone = true;
                        output.CanBeDelete = true;
                        output.Options = true;
                        break;
                    case ObjectiveStatus.ApprovedEdit:
                        output.IsPartiallyEditable = true;
                        output.CanBeDelete = true;
                        output.Options = true;
                        break;
                    case ObjectiveStatus.WaitingAchievement:
                        output.CanBeUndo = true;
                        break;
                    case ObjectiveStatus.Deleted:
                        output.CanBeResubmit = true;
                        output.IsPartiallyEditable = true;
                        output.CanBeDefinitivelyDelete = true;
                        output.Options = true;
                        break;
                }
            }
            else
            {
                // Unlike the non-manager switch, these checks are separate ifs, and the later view
                // reset may undo what they set.
                if (objective.Status == ObjectiveStatus.WaitingApproval)
                {
                    output.IsEditable = true;
                    output.AcceptDecline = true;
                }
                if (objective.Status == ObjectiveStatus.Approved)
                {
                    output.IsPartiallyEditable = true;
                    output.CanBeDone = true;
                    output.CanBeDefinitivelyDelete = true;
                    output.Options = true;
                }
                if (objective.Status == ObjectiveStatus.ApprovedEdit || objective.Status == ObjectiveStatus.ApprovedDelete || objective.Status == ObjectiveStatus.WaitingAchievement)
                {
                    output.AcceptDecline = true;
                }

                // Together with the inner test, this clears flags for every view other than
                // MyAccount, with two exceptions: AssignmentTeam with an Assignment objective, and
                // DirectTeam with a non-Assignment objective. For example, an Approved objective
                // of Assignment type viewed from DirectTeam passes both tests and loses CanBeDone.
                // AcceptDecline is never cleared here.
                if (accountViewType != AccountViewTypeEnum.MyAccount &&
                    (accountViewType != AccountViewTypeEnum.AssignmentTeam ||
                     objective.Type != ObjectiveTypeEnum.Assignment))
                {
                    if (accountViewType != AccountViewTypeEnum.DirectTeam ||
                        objective.Type == ObjectiveTypeEnum.Assignment)
                    {
                        output.Options = false;
                        output.CanBeDone = false;
                        output.CanBeUndo = false;
                        output.CanBeResubmit = false;
                        output.CanBeDelete = false;
                        output.IsEditable = false;
                        output.IsPartiallyEditable = false;
                        output.CanBeDefinitivelyDelete = false;
                    }
                }
            }

            // Type 0 is treated like Assignment and skipped. CanBeDone, CanBeUndo, CanBeResubmit
            // and AcceptDecline survive this reset.
            if (objective.Type != default(ObjectiveTypeEnum) && objective.Type != ObjectiveTypeEnum.Assignment)
            {
                output.IsEditable = false;
                output.IsPartiallyEditable = false;
                output.CanBeDelete = false;
                output.CanBeDefinitivelyDelete = false;
                output.Options = false;
            }

            // Runs last, so a zero status clears all nine flags this method sets, whatever the
            // earlier steps produced.
            if (objective.Status == 0)
            {
                output.CanBeDone = false;
                output.CanBeUndo = false;
                output.CanBeResubmit = false;
                output.IsEditable = false;
                output.IsPartiallyEditable = false;
                output.CanBeDelete = false;
                output.CanBeDefinitivelyDelete = false;
                output.AcceptDecline = false;
                output.Options = false;
            }


            return output;
        }
    }
}
