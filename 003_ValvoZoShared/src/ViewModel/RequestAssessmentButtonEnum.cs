/*
 * Lists four assessment button states, from showing a give or request button to showing an
 * assessment request with buttons.
 */
namespace ValvoZo.Shared.ViewModel
{
	public enum RequestAssessmentButtonEnum
	{
		ShowGiveButton,
		ShowRequestButton,
		ShowAssessmentRequest,
		ShowAssessmentRequestWithButtons
	}
}
