/*
 * Shows a list of personnel records. When the saved connection setting is "Offline", every record
 * is read from the local database; otherwise the server is asked for pages of 200 at a time, using
 * the range in bas and son. Pulling to refresh resets the range and reloads from the start, and
 * scrolling to the last item fetches the next page and appends it. Typing filters the loaded
 * records by name. Tapping a record opens its detail page, or, if a calling page was given, writes
 * its code into that page's Entry and returns.
 */
using System.Text;
using Newtonsoft.Json;
using DorvoZo.Language;
using DorvoZo.ViewModels;

namespace DorvoZo.Views
{
    public partial class PersonelListe : ContentPage
    {
        ListView listView;
        /// <summary>
        /// These are the bounds of the page requested from the server. They start at 1 and 200 and
        /// both advance by 200 for each further page.
        /// </summary>
        int bas, son;
        /// <summary>
        /// This is the calling page. When it is null, a tap opens the detail page instead of
        /// returning a value.
        /// </summary>
        Page page;
        /// <summary>
        /// This is the x:Name of the Entry on the calling page that receives the tapped record's
        /// code.
        /// </summary>
        string mdeger = "";
        Ayarlar _Ayarlar = new Ayarlar();

        Connection _Connection = new Connection();
        SqlConnection _SqlConnection = new SqlConnection();
        public List<Personel> Items = new List<Personel>();
        public PersonelListe(string deger, Page sayfa)
        {
            InitializeComponent();
            mdeger = deger;
            page = sayfa;
            Title = AppResources.personellistesi + " " + Preferences.Get("baglanti", "");
            bas = 1;
            son = 200;
            listView = MyListView;
            MainThread.BeginInvokeOnMainThread(async () =>
            {
                await LoadItems();

            });
            listView.RefreshCommand = (new Command(async () =>
            {
                await Task.Delay(1000);
                // The range is reset and Items is emptied first, so the reload does not append to
                // the records already shown.
                bas = 1;
                son = 200;
                Items.Clear();
                await LoadItems();
                listView.IsRefreshing = false;
            }));


        }

        async void Handle_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            ((ListView)sender).SelectedItem = null;
            PersonelAra.Unfocus();
            Personel user = (Personel)e.Item;
            if (user == null)
            {
                return;
            }
            if (page == null)
            {
                await Navigation.PushAsync(new PersonelDetay(user.pkodu));
            }
            else {
                
                // The Entry is looked up by name on the calling page. If it is not found, the page
                // is still popped without setting any text.
                var entry = (Entry)page.FindByName(mdeger);
                if (entry != null) { entry.Text = user.pkodu; }
                await Navigation.PopAsync();
            }
        }

        /// <summary>
        /// Filters by padi without regard to case, treating a null name as empty. Only ItemsSource
        /// changes; Items keeps every loaded record.
        /// </summary>
        void SearchPersonel(object sender, Microsoft.Maui.Controls.TextChangedEventArgs e)
        {
            ((ListView)listView).ItemsSource = Items.Where(i => ((i.padi ?? "").ToLower().Contains(e.NewTextValue.ToLower())));
        }
        void Handle_ItemAppearing(object sender, ItemVisibilityEventArgs e)
        {
            // If fewer records are loaded than son, the last page came back short and nothing more
            // is fetched. For example, a first page of 150 records leaves son at 200, which is
            // greater than 150, so the method stops.
            if (son > Items.Count)
                return;
            // This is a reference comparison, so only the exact last record in Items triggers the
            // next page.
            if (e.Item == Items[Items.Count - 1])
            {
                MainThread.BeginInvokeOnMainThread(async () =>
                {
                    bas = bas + 200;
                    son = son + 200;
                    listView.ScrollTo(Items[Items.Count - 1], ScrollToPosition.End, false);
                    await LoadItems();

                });

            }
        }
        async Task LoadItems()
        {
            // Offline mode reads every record from the local database into Items, which the search
            // filters.
            if (Preferences.Get("baglanti", "").ToString() == "Offline")
            {
                ((ListView)listView).ItemsSource = null;
                Items = await _SqlConnection.GetPersonel();
                ((ListView)listView).ItemsSource = Items;
            }
            else
            {
                try
                {

                    // The request body is a JSON object holding the page range and the KNO and
                    // lisans preferences, and it is sent to the "persons" endpoint.
                    StringBuilder sb = new StringBuilder();
                    StringWriter sw = new StringWriter(sb);
                    using (JsonWriter writer = new JsonTextWriter(sw))
                    {
                        writer.Formatting = Newtonsoft.Json.Formatting.Indented;
                        writer.WriteStartObject();
                        writer.WritePropertyName("bas");
                        writer.WriteValue(bas);
                        writer.WritePropertyName("son");
                        writer.WriteValue(son);
                        writer.WritePropertyName("kno");
                        writer.WriteValue(Preferences.Get("KNO", "").ToString());
                        writer.WritePropertyName("firmakodu");
                        writer.WriteValue(Preferences.Get("lisans", "").ToString());
                        writer.WriteEndObject();
                    }

                    var personel = JsonConvert.DeserializeObject<List<Personel>>(await _Connection.Conn(sb.ToString(), "persons"));
                    // New records are appended rather than replacing the list, so paged loads
                    // build up. A null result throws here and ends up in the catch.
                    Items.AddRange(personel);

                    // This message shows only when nothing at all has been loaded, not when a
                    // later page is empty.
                    if (Items.Count == 0)
                    {
                        txtmesaj.IsVisible = true;
                    }
                    else
                    { txtmesaj.IsVisible = false; }
                    ((ListView)listView).ItemsSource = null;
                    ((ListView)listView).ItemsSource = Items;
                }
                catch (Exception ex)
                {
                    // The failure is logged under this source tag, and the records already loaded
                    // stay on screen.
                    await _Ayarlar.HataKaydet("PersonelListe-LoadItems", ex.ToString());

                }
            }
        }
    }
}
