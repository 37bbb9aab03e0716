/*
 * Loads the list of external news on start and publishes it as an observable collection for
 * binding. StartAsync awaits the external service, then hands the response to ManageApiResponses
 * with OnSuccessGetListNews as the success callback, which replaces the whole collection. Picking
 * an item stores it in the shared session, where the news detail view model reads it.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using ValvoZo.Shared.Entities.Model.External.News;
using ValvoZo.Shared.Service.Interface;
using ValvoZo.Shared.Utils;
using ValvoZo.Shared.Utils.CallbackManager;

namespace ValvoZo.Shared.ViewModel.External
{
    public class ExternalNewsViewModel : BaseViewModel
    {
        private readonly IExternalService _externalService;
        private readonly ISession _session;

        private CustomObservableCollection<ExternalNews> _news;
        public CustomObservableCollection<ExternalNews> News
        {
            get { return _news; }
            set
            {
                if (Equals(_news, value))
                {
                    return;
                }
                _news = value;
                RaisePropertyChanged();
            }
        }
        public ExternalNewsViewModel(ISession session, IExternalService externalService)
        {
            _externalService = externalService;
            _session = session;
        }

        protected override async Task StartAsync(CancellationToken ct)
        {
            var result = await _externalService.ListNews();
            ManageApiResponses(result, new CallbackManager<ExternalNewsList>
            {
                OnSuccess = OnSuccessGetListNews
            });
        }

        void OnSuccessGetListNews(ExternalNewsList newsList)
        {
            // Replaces the collection as a whole, so a bound view learns of the new list through
            // one News property change.
            News = new CustomObservableCollection<ExternalNews>(newsList.Result);
        }


        public override void Cleanup()
        {
            base.Cleanup();
        }

        public void ClickNews(ExternalNews externalNews)
        {
            // Overwrites any earlier selection, so the detail view sees only the most recent pick.
            _session.ExternalNews = externalNews;
        }
    }
}
