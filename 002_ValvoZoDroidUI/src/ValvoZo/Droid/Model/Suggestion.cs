namespace ValvoZo.Droid.Model
{
    /// <summary>
    /// One row of a suggestion list: a user (name, e-mail, picture) or a project (name, code).
    /// </summary>
    public class Suggestion
    {
        public decimal Id { get; set; }

        public string TopText { get; set; }

        public string BottomText { get; set; }

        public string Image { get; set; }

        public SuggestionType SuggestionType { get; set; }
    }
}
