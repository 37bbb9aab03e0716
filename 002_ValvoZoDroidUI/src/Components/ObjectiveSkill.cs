using System;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Support.Constraints;
using Android.Support.V4.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using CheeseBind;
using ValvoZo.Droid.Utils;
using ValvoZo.Shared.Model;
using ValvoZo.Shared.Model.Enum;
using ValvoZo.Shared.Utils.Helpers;

namespace ValvoZo.Droid.UI.Components
{
    /// <summary>
    /// Labels of an objective: its category in the category's colour, the category it replaces
    /// (struck through) while a change of category waits for approval, and its status once it is
    /// done, deleted or waiting for a decision.
    /// </summary>
    public class ObjectiveSkill : ConstraintLayout
    {
        #region Variables

        /// <summary>
        /// Corner radius of the labels, in dp.
        /// </summary>
        private const float LabelRadius = 8f;

        [BindView(Resource.Id.tv_component_skil_skill_name)]
        private TextView _skillName;

        [BindView(Resource.Id.tv_component_skil_old_skill_name)]
        private TextView _oldSkillName;

        [BindView(Resource.Id.tv_component_skil_status)]
        private TextView _status;

        #endregion Variables

        #region Constructor

        public ObjectiveSkill(Context context) : base(context)
        {
            Init();
        }

        public ObjectiveSkill(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Init();
        }

        public ObjectiveSkill(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            Init();
        }

        protected ObjectiveSkill(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
            Init();
        }

        #endregion Constructor

        #region Init

        private void Init()
        {
            var view = Inflate(Context, Resource.Layout.component_objective_skill, this);
            Cheeseknife.Bind(this, view);
        }

        #endregion Init

        #region Action

        /// <summary>
        /// A skill (a personalised development objective) shows its category filled with the
        /// category colour; any other objective shows it outlined in that colour.
        /// </summary>
        public void SetInformations(ObjectiveCategoryEnum category, bool isSkill)
        {
            var color = ColorHelper.DictionnaryObjectiveColor[category];
            _skillName.Text = ObjectiveTypeHelper.DictionnaryObjectiveColor[category];
            _skillName.Visibility = ViewStates.Visible;
            if (isSkill)
            {
                _skillName.SetTextColor(ColorHelper.White);
                ViewHelper.SetRoundedBackground(_skillName, color, LabelRadius, Context.Resources.DisplayMetrics);
            }
            else
            {
                _skillName.SetTextColor(color);
                ViewHelper.SetRoundedStroke(_skillName, color, LabelRadius, 1, Context.Resources.DisplayMetrics);
            }
        }

        /// <summary>
        /// None means the category is not being changed, and hides the old label.
        /// </summary>
        public void SetOldSkillInformations(ObjectiveCategoryEnum category)
        {
            if (category == ObjectiveCategoryEnum.None)
            {
                _oldSkillName.Visibility = ViewStates.Gone;
                return;
            }
            _oldSkillName.Text = ObjectiveTypeHelper.DictionnaryObjectiveColor[category];
            _oldSkillName.SetTextColor(ColorHelper.DictionnaryObjectiveColor[category]);
            _oldSkillName.PaintFlags |= PaintFlags.StrikeThruText;
            _oldSkillName.Visibility = ViewStates.Visible;
        }

        /// <summary>
        /// The waiting statuses all read as pending (ObjectiveHelper.MapStatus). A status with no
        /// label (e.g. approved) hides it.
        /// </summary>
        public void SetObjectiveStatus(ObjectiveStatus status)
        {
            switch (ObjectiveHelper.MapStatus(status))
            {
                case ObjectiveStatus.Achieved:
                    ShowStatus("DONE", Resource.Color.uiGreen);
                    break;
                case ObjectiveStatus.Deleted:
                    ShowStatus("DELETED", Resource.Color.red_title_text_color);
                    break;
                case ObjectiveStatus.Pending:
                    ShowStatus("PENDING_DECISION", Resource.Color.warning);
                    break;
                default:
                    _status.Visibility = ViewStates.Gone;
                    break;
            }
        }

        private void ShowStatus(string translationKey, int colorId)
        {
            _status.Text = Translation.Instance.Translations[translationKey];
            _status.SetTextColor(new Color(ContextCompat.GetColor(Context, colorId)));
            _status.Visibility = ViewStates.Visible;
        }

        #endregion Action
    }
}
