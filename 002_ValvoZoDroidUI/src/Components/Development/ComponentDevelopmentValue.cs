using System;
using Android.Content;
using Android.Runtime;
using Android.Support.Constraints;
using Android.Support.V7.Widget;
using Android.Util;
using Android.Widget;
using CheeseBind;
using ValvoZo.Droid.UI.Adapter.Development;
using ValvoZo.Shared.Model;

namespace ValvoZo.Droid.UI.Components.Development
{
    /// <summary>
    /// Values section of the development page: the assessments grouped by year, set by the host
    /// through DevelopmentAssessmentAdapter and AssessmentRecyclerView, and the add-value button the
    /// host shows when values may be added.
    /// </summary>
    public class ComponentDevelopmentValue : ConstraintLayout
    {
        #region Variables

        [BindView(Resource.Id.bt_account_development_assessment_add_value)]
        public Button AddValueButton;

        [BindView(Resource.Id.rv_account_development_assessment)]
        public RecyclerView AssessmentRecyclerView;

        public DevelopmentAssessmentDateAdapter DevelopmentAssessmentAdapter;

        #endregion Variables

        #region Events

        public event AddValueButtonClickedHandler AddValueButtonClicked;

        public delegate void AddValueButtonClickedHandler();

        #endregion Events

        #region Constructor

        public ComponentDevelopmentValue(Context context) : base(context)
        {
            Init();
        }

        public ComponentDevelopmentValue(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Init();
        }

        public ComponentDevelopmentValue(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            Init();
        }

        protected ComponentDevelopmentValue(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
            Init();
        }

        #endregion Constructor

        private void Init()
        {
            var view = Inflate(Context, Resource.Layout.component_development_value, this);
            Cheeseknife.Bind(this, view);

            AssessmentRecyclerView.SetLayoutManager(new LinearLayoutManager(Context, LinearLayoutManager.Vertical, false));
            // The years list grows with its content and scrolls with the development page.
            AssessmentRecyclerView.NestedScrollingEnabled = false;

            AddValueButton.Text = Translation.Instance.Translations["ADD_VALUES"];
            AddValueButton.Click += (sender, e) => AddValueButtonClicked?.Invoke();
        }
    }
}
