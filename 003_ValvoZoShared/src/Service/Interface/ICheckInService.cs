/*
 * Declares check-in send, decline, approve and cancel operations that return the base Model, plus
 * two list calls. ApproveCheckIn takes no argument, unlike DeclineCheckIn, which takes a
 * CheckInRequest.
 */
using System.Threading.Tasks;
using ValvoZo.Shared.Entities.Model;
using ValvoZo.Shared.Entities.Model.CheckIn;
using ValvoZo.Shared.Entities.Request.CheckIn;

namespace ValvoZo.Shared.Service.Interface
{
    public interface ICheckInService
    {
        Task<Entities.Model.Model> SendCheckInRequest(CheckInRequest checkInRequest);
        Task<Entities.Model.Model> DeclineCheckIn(CheckInRequest checkInPutRequest);
        Task<Entities.Model.Model> ApproveCheckIn();
        Task<Entities.Model.Model> CancelCheckin(long checkinId);
        Task<CheckInList> List();
        Task<CheckInList> ListByUser();
    }
}
