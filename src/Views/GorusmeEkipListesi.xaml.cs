/*
 * Shows a list of teams loaded from the "activitygroups" service in windows of 50. It fetches more
 * rows when the last row appears, and reloads from the start on pull-to-refresh. The bas/son
 * window is shared by the constructor, the refresh command, Handle_ItemAppearing and LoadItems.
 * Tapping a team has two outcomes. Without a parent page it opens GorusmeListesi for that team.
 * With a parent page it posts an "activityredirect" request for the activity in mafis and returns
 * to the root page.
 */
using DorvoZo.Converters;
using DorvoZo.Language;
using DorvoZo.ViewModels;
using Mopups.Services;
using Newtonsoft.Json;
using System.Text;

namespace DorvoZo.Views
{
    public partial class GorusmeEkipListesi : ContentPage
    {
        ListView listview;
        /// <summary>
        /// bas and son bound the rows requested from the server. They start at 1..50 and shift by
        /// 50 per extra page, so the second request asks for 51..100.
        /// </summary>
        int bas;
        int son;
        public List<ViewModels.Ekip> Items { get; set; }
        /// <summary>
        /// Activity number passed in by the caller. It is sent as "gorusno" and compared against
        /// the redirect response.
        /// </summary>
        string mafis = "";
        ViewModels.Ayarlar _Ayarlar = new();
        Connection _Connection = new();
        /// <summary>
        /// Selects the tap behaviour: null means browse mode, non-null means redirect mode.
        /// </summary>
        ContentPage contentPage;
        public GorusmeEkipListesi(ContentPage cv, string afis)
        {
            InitializeComponent();

            NavigationPage.SetBackButtonTitle(this, AppResources.geri);

            contentPage = cv;
            bas = 1;
            son = 50;
            mafis = afis;

            listview = MyListView;
            Items = new List<ViewModels.Ekip>();

            // The first load is queued on the main thread after a short delay, so the constructor
            // finishes before any network call.
            MainThread.BeginInvokeOnMainThread(async () =>
            {
                await Task.Delay(50);
                await LoadItems(); //İlk Kayıtlar
            });

            if (contentPage != null)
            {
                Title = "Aktivite Yönlendir";
            }

            // Refresh resets the window and clears Items before loading, so rows are not appended
            // twice. IsRefreshing is reset only after LoadItems completes.
            listview.RefreshCommand = new Command(async () =>
            {
                await Task.Delay(1000);
                bas = 1;
                son = 50;
                Items.Clear();
                await LoadItems();
                listview.IsRefreshing = false;
            });
        }

        private async void Handle_ItemTapped(object sender, ItemTappedEventArgs e) // Listeye Tıklayınca
        {
            try
            {
                ViewModels.Ekip bilgialma = (ViewModels.Ekip)e.Item;
                if (bilgialma == null)
                    return;

                if (contentPage == null)
                {
                    // Browse mode clears the selection so the same row can be tapped again after
                    // returning.
                    await Navigation.PushAsync(new GorusmeListesi(null, null, null, null, null, null, bilgialma.ekipno, "Close", null));
                    ((ListView)sender).SelectedItem = null;
                    return;
                }

                if (contentPage != null)
                {
                    StringBuilder sb = new StringBuilder();
                    using (JsonWriter writer = new JsonTextWriter(new StringWriter(sb)))
                    {
                        writer.Formatting = Newtonsoft.Json.Formatting.Indented;
                        writer.WriteStartObject();
                        writer.WritePropertyName("ekipno");
                        writer.WriteValue(bilgialma.ekipno);
                        writer.WritePropertyName("tekn");
                        writer.WriteValue(bilgialma.ekipizle);
                        writer.WritePropertyName("tekn2");
                        writer.WriteValue(bilgialma.tekn2);
                        writer.WritePropertyName("gorusno");
                        writer.WriteValue(mafis);
                        writer.WritePropertyName("firmakodu");
                        writer.WriteValue(Preferences.Get("lisans", "").ToString());
                        writer.WriteEndObject();
                    }

                    // The redirect counts as successful only when the service's returned string
                    // equals mafis. In both cases the page pops to root afterwards.
                    if (await _Connection.Conn(sb.ToString(), "activityredirect") == mafis)
                    {
                        await _Ayarlar.ToastMessage(AppResources.servisyonlendirildi);
                    }
                    else
                    {
                        await _Ayarlar.ToastMessage(AppResources.hata);
                    }

                    ((ListView)sender).SelectedItem = null;
                    await Navigation.PopToRootAsync();
                }
            }
            catch (Exception ex)
            {
                // Failures are logged through HataKaydet rather than rethrown, so a tap error
                // never crashes the page.
                await _Ayarlar.HataKaydet("GorusmeEkipListesi-Handle_ItemTapped", ex.ToString());
            }
        }

        void SearchEkip(object sender, EventArgs e)
        {
            string keyword = EkipAra.Text;
            // Filters the cached Items in memory without a server call. The match is
            // case-insensitive, and an empty keyword matches every team.
            listview.ItemsSource = Items.Where(x => x.ekipbaslik.ToLower().Contains(keyword.ToLower()));
        }

        private void Handle_ItemAppearing(object sender, ItemVisibilityEventArgs e) //Sayfa En Alta Gelince yapılacaklar
        {
            // A page shorter than 50 leaves Items.Count below son, which stops paging. For
            // example, son = 100 with 70 items loaded means no further requests.
            if (son > Items.Count)
                return;

            // Only the appearance of the final loaded row triggers the next window.
            if (e.Item == Items[Items.Count - 1])
            {
                MainThread.BeginInvokeOnMainThread(async () =>
                {
                    bas += 50;
                    son += 50;

                    // Keeps the current last row in view while the next page is appended below it.
                    listview.ScrollTo(Items[Items.Count - 1], ScrollToPosition.MakeVisible, false);


                    await LoadItems();
                });

            }
        }

        public async Task LoadItems()
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                using (JsonWriter writer = new JsonTextWriter(new StringWriter(sb)))
                {
                    writer.Formatting = Newtonsoft.Json.Formatting.Indented;

                    writer.WriteStartObject();
                    writer.WritePropertyName("bas");
                    writer.WriteValue(bas);
                    writer.WritePropertyName("son");
                    writer.WriteValue(son);
                    writer.WritePropertyName("firmakodu");
                    writer.WriteValue(Preferences.Get("lisans", "").ToString());
                    writer.WriteEndObject();
                }

                // Each server response is appended, so Items grows across pages until a refresh
                // clears it.
                List<ViewModels.Ekip> list = JsonConvert.DeserializeObject<List<ViewModels.Ekip>>(await _Connection.Conn(sb.ToString(), "activitygroups"));
                foreach (var item in list)
                {

                    Items.Add(new Ekip
                    {
                        ekipbaslik = item.ekipbaslik,
                        ekipissayisi = item.ekipissayisi,
                        tekn = item.tekn,
                        tekn2 = item.tekn2,
                        ekipno = item.ekipno,
                        ekipizle = item.ekipizle,
                        sayi = item.sayi
                    });

                }

                // Clearing ItemsSource first forces the ListView to rebind to the same List
                // instance. A plain List raises no change notifications when items are added.
                listview.ItemsSource = null;
                listview.ItemsSource = Items;
            }
            catch (Exception ex)
            {
                await _Ayarlar.HataKaydet("GorusmeEkipListesi-LoadItems", ex.ToString());
            }
        }

    }
}
