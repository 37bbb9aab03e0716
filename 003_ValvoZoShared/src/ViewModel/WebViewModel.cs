/*
 * A view model with no startup work: StartAsync completes at once.
 */
using System.Threading;
using System.Threading.Tasks;

namespace ValvoZo.Shared.ViewModel
{
    public class WebViewModel : BaseViewModel
    {
        protected override async Task StartAsync(CancellationToken ct)
        {
            await Task.FromResult(0);
        }
    }
}
