// Stand-in for the Java library com.github.brarilio.expandablelayout, the ExpandableLinearLayout that 005 binds: the
// methods the binding calls, registered in the stand-in Java VM. Nothing is animated or measured: the layout keeps
// whether it is expanded, its position, close position, duration and interpolator, and tells its listener when it
// opens or closes. A position is a height, summed from the heights its children's layout parameters give.
using System;
using Android.Runtime;
using Android.Views;

namespace JavaLibraries.ExpandableLayout
{
    [JavaClass("com/github/brarilio/expandablelayout/ExpandableLinearLayout", Super = "android/widget/LinearLayout")]
    public class ExpandableLinearLayout
    {
        public int Duration { get; private set; } = 300;

        public object Interpolator { get; private set; }

        public bool Expanded { get; private set; }

        public int ClosePosition { get; private set; }

        public int CurrentPosition { get; private set; }

        public bool InRecyclerView { get; private set; }

        public object Listener { get; private set; }

        /// <summary>The layout's full height: where its last child ends.</summary>
        private int Size
        {
            get
            {
                var count = ((ViewGroup)JavaVM.PeerOf(this)).ChildCount;
                return count == 0 ? 0 : GetChildPosition(count - 1);
            }
        }

        [JavaMethod("<init>", "(Landroid/content/Context;)V")]
        private void Init(object context)
        {
        }

        [JavaMethod("<init>", "(Landroid/content/Context;Landroid/util/AttributeSet;)V")]
        private void Init(object context, object attrs)
        {
        }

        [JavaMethod("<init>", "(Landroid/content/Context;Landroid/util/AttributeSet;I)V")]
        private void Init(object context, object attrs, int defStyleAttr)
        {
        }

        [JavaMethod("<init>", "(Landroid/content/Context;Landroid/util/AttributeSet;II)V")]
        private void Init(object context, object attrs, int defStyleAttr, int defStyleRes)
        {
        }

        [JavaMethod("getClosePosition", "()I")]
        private int GetClosePosition() => ClosePosition;

        [JavaMethod("setClosePosition", "(I)V")]
        private void SetClosePosition(int position) => ClosePosition = position;

        [JavaMethod("setClosePositionIndex", "(I)V")]
        private void SetClosePositionIndex(int index) => ClosePosition = GetChildPosition(index);

        [JavaMethod("getCurrentPosition", "()I")]
        private int GetCurrentPosition() => CurrentPosition;

        [JavaMethod("isExpanded", "()Z")]
        private bool IsExpanded() => Expanded;

        /// <summary>Sets the state without moving through it: the listener is not told.</summary>
        [JavaMethod("setExpanded", "(Z)V")]
        private void SetExpanded(bool expanded)
        {
            Expanded = expanded;
            InitLayout();
        }

        [JavaMethod("initLayout", "()V")]
        private void InitLayout() => CurrentPosition = Expanded ? Size : ClosePosition;

        [JavaMethod("setDuration", "(I)V")]
        private void SetDuration(int duration) => Duration = duration;

        [JavaMethod("setInterpolator", "(Landroid/animation/TimeInterpolator;)V")]
        private void SetInterpolator(object interpolator) => Interpolator = interpolator;

        [JavaMethod("setInRecyclerView", "(Z)V")]
        private void SetInRecyclerView(bool inRecyclerView) => InRecyclerView = inRecyclerView;

        [JavaMethod("setListener", "(Lcom/github/brarilio/expandablelayout/ExpandableLayoutListener;)V")]
        private void SetListener(object listener) => Listener = listener;

        [JavaMethod("expand", "()V")]
        private void Expand() => Expand(Duration, Interpolator);

        [JavaMethod("expand", "(JLandroid/animation/TimeInterpolator;)V")]
        private void Expand(long duration, object interpolator) => MoveTo(Size, true);

        [JavaMethod("collapse", "()V")]
        private void Collapse() => Collapse(Duration, Interpolator);

        [JavaMethod("collapse", "(JLandroid/animation/TimeInterpolator;)V")]
        private void Collapse(long duration, object interpolator) => MoveTo(ClosePosition, false);

        [JavaMethod("toggle", "()V")]
        private void Toggle() => Toggle(Duration, Interpolator);

        [JavaMethod("toggle", "(JLandroid/animation/TimeInterpolator;)V")]
        private void Toggle(long duration, object interpolator)
        {
            if (Expanded)
            {
                Collapse(duration, interpolator);
            }
            else
            {
                Expand(duration, interpolator);
            }
        }

        [JavaMethod("move", "(I)V")]
        private void Move(int position) => Move(position, Duration, Interpolator);

        [JavaMethod("move", "(IJLandroid/animation/TimeInterpolator;)V")]
        private void Move(int position, long duration, object interpolator) => MoveTo(position, position > ClosePosition);

        [JavaMethod("moveChild", "(I)V")]
        private void MoveChild(int index) => Move(GetChildPosition(index));

        [JavaMethod("moveChild", "(IJLandroid/animation/TimeInterpolator;)V")]
        private void MoveChild(int index, long duration, object interpolator) => Move(GetChildPosition(index), duration, interpolator);

        /// <summary>Where the child at the index ends: the exact heights of the children up to it (nothing is measured).</summary>
        [JavaMethod("getChildPosition", "(I)I")]
        private int GetChildPosition(int index)
        {
            var layout = (ViewGroup)JavaVM.PeerOf(this);
            if (index < 0 || index >= layout.ChildCount)
            {
                throw new ArgumentOutOfRangeException(nameof(index), index, "no child at this index");
            }
            var position = 0;
            for (var i = 0; i <= index; i++)
            {
                // A child sized MATCH_PARENT (-1) or WRAP_CONTENT (-2) adds nothing here, and so
                // does one without layout parameters. Children of heights 100, WRAP_CONTENT and 50
                // therefore end at 100, 100 and 150. In a laid-out Android view, a child of either
                // size has its measured height.
                position += Math.Max(0, layout.GetChildAt(i).LayoutParameters?.Height ?? 0);
            }
            return position;
        }

        private void MoveTo(int position, bool open)
        {
            CurrentPosition = position;
            Expanded = open;
            if (Listener != null)
            {
                JavaVM.CallMethod(Listener, open ? "onOpened" : "onClosed", "()V");
            }
        }
    }
}
