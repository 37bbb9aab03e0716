namespace ValvoZo.Shared.Model
{
    /// <summary>
    /// Objective Management Model
    /// </summary>
    public class ObjectiveManagement
    {
        /// <summary>
        /// Gets or sets a value indicating whether Objective can be done.
        /// </summary>
        public bool CanBeDone { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whetherObjective  can be undo.
        /// </summary>
        public bool CanBeUndo { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether Objective can be resubmit.
        /// </summary>
        public bool CanBeResubmit { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether objective can be editable.
        /// </summary>
        public bool IsEditable { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether objective can be partially editable.
        /// </summary>
        public bool IsPartiallyEditable { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether Objective can be deleted.
        /// </summary>
        public bool CanBeDelete { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether Objective can be definitively deleted.
        /// </summary>
        public bool CanBeDefinitivelyDelete { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether Objective can be accepted or declined (send an objective).
        /// </summary>
        public bool AcceptDecline { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether Objective can be accessing Objective Options
        /// </summary>
        public bool Options { get; set; }
    }
}
