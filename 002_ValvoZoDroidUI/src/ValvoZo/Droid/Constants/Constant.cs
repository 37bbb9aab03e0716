namespace ValvoZo.Droid.Constants
{
    /// <summary>
    /// Keys of the extras screens hand each other in their intents.
    /// </summary>
    public static class Constant
    {
        /// <summary>
        /// The objective (long id) a feedback request is opened for.
        /// </summary>
        public const string IdObjective = "IdObjective";

        /// <summary>
        /// The name of the screen the user comes from, shown as the back title.
        /// </summary>
        public const string PreviousPageNameIntentKey = "PreviousPageName";
    }
}
