using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.OS;
using Android.Support.V7.Widget;
using AndroidHost;
using ValvoZo.Droid;
using ValvoZo.Droid.UI.Adapter.Faq;
using ValvoZo.Shared.Entities.Model.Faq;
using Xunit;

namespace ValvoZo.Tests.Android
{
    [Collection("Device")]
    public class RecyclerViewTests
    {
        public class ListActivity : Activity
        {
            public RecyclerView List { get; private set; }

            protected override void OnCreate(Bundle savedInstanceState)
            {
                base.OnCreate(savedInstanceState);
                List = new RecyclerView(this);
                List.SetLayoutManager(new LinearLayoutManager(this));
                SetContentView(List);
            }
        }

        [Fact]
        public void ListShowsOneRowPerItemAndATapOnARowRaisesItsEvent()
        {
            var device = Device.Boot(typeof(Resource).Assembly);
            var activity = (ListActivity)device.Start(typeof(ListActivity));
            var faqs = new List<Faq> { new Faq { Question = "How do I leave?" }, new Faq { Question = "Leave policy" } };
            Faq clicked = null;

            device.Run(() =>
            {
                var adapter = new FAQAdapter(faqs, "leave");
                adapter.FaqClicked += faq => clicked = faq;
                activity.List.SetAdapter(adapter);
            });
            var rows = device.Screen().Split('\n').Where(l => l.Contains("#txtQuestion")).ToList();
            device.Tap("txtQuestion", 2);

            Assert.Equal(new[] { "\"How do I leave?\"", "\"Leave policy\"" }, rows.Select(r => r.Substring(r.IndexOf('"')).Trim()));
            Assert.Same(faqs[1], clicked);
        }
    }
}
