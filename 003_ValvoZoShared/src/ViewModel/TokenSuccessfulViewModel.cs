/*
 * A view model with no state or loading work; starting it completes immediately.
 */
using System.Threading;
using System.Threading.Tasks;

namespace ValvoZo.Shared.ViewModel
{
    public class TokenSuccessfulViewModel : BaseViewModel
    {
        public TokenSuccessfulViewModel()
        {
        }

        protected override async Task StartAsync(CancellationToken ct)
        {

        }
    }
}
