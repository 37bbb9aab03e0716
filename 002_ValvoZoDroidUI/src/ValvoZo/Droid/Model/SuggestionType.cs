/*
 * Seven suggestion kinds, numbered 0 to 6: users, projects, assignments, searches, search
 * categories, and two feedback kinds.
 */
namespace ValvoZo.Droid.Model
{
    public enum SuggestionType
    {
        SuggestionUser,
        SuggestionProject,
        SuggestionAssignment,
        SuggestionSearch,
        SuggestionSearchCategory,
        SuggestionFeebackMadeToUser,
        SuggestionFeebackMadeForUser
    }
}
