/*
 * Shows a paged list of balances fetched from a server, fifty rows at a time, filtered by report
 * date, balance side and whether zero balances are included. The constructor turns the caller's
 * display choices into short codes and queues the first load on the main thread. LoadItems sends
 * the current bas–son window as JSON to the "balancelist" endpoint, appends the rows to Items and
 * rebinds the list. Scrolling to the last row moves the window forward by fifty, while
 * pull-to-refresh clears Items and starts again at 1–50.
 */
using System.Text;
using Newtonsoft.Json;

namespace DorvoZo.Views;

public partial class BakiyeListesi : ContentPage
{
	ListView listview;
    /// <summary>
    /// Inclusive row window sent to the server; bas and son always move together, fifty rows apart.
    /// </summary>
    int bas;
    int son;
    public DateTime mraportarih;
    public string mfiltre;
    public string mbakiyesizler;
    public List<ViewModels.BakiyeList> Items { get; set; }

    public string mKodu = "";

	ViewModels.Ayarlar _Ayarlar = new ViewModels.Ayarlar();
    Connection _Connection = new Connection();
    public BakiyeListesi(string raportarih, string filtre, string bakiyesizler)
    {
        InitializeComponent();

        bas = 1;
        son = 50;

        if (string.IsNullOrEmpty(raportarih))
        {
            mraportarih = DateTime.Now;
        }
        else
        {
            // DateTime.Parse uses the current culture and throws FormatException on text it cannot
            // read.
            mraportarih = DateTime.Parse(raportarih);
        }
        mfiltre = filtre;
        mbakiyesizler = bakiyesizler;

        listview = MyListView;

        Items = new List<ViewModels.BakiyeList>();

        // A filter other than these three labels is sent to the server unchanged.
        if (mfiltre == "Tümü")
        mfiltre = "T";
        else if (mfiltre == "Alacak")
        mfiltre = "A";
        else if (mfiltre == "Borç")
        mfiltre = "B";

        // Any value other than "Evet", null included, becomes "false".
        if (mbakiyesizler == "Evet")
        mbakiyesizler = "true";
        else
        mbakiyesizler = "false";
        
        MainThread.BeginInvokeOnMainThread(async () =>
        {
            await Task.Delay(10);
            await LoadItems();
        });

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

    private void Handle_ItemAppearing(object sender, ItemVisibilityEventArgs e)
    {
        // Once a page comes back short, son exceeds the row count and paging stops. For example,
        // pages of 50 and 30 rows give 80 rows against son = 100.
        if (son > Items.Count)
        {
            return;
        }

        if (e.Item == Items[Items.Count - 1])
        {
            MainThread.BeginInvokeOnMainThread(async () =>
            {
                bas = bas + 50;
                son = son + 50;

                listview.ScrollTo(Items[Items.Count - 1], ScrollToPosition.End, false);

                await LoadItems();
            });
            
        }
	}

    public async Task LoadItems()
    {
        try
        {
          
            // Collects the request as an indented JSON object with the window, filter codes, date
            // as yyyy-MM-dd and the stored licence value.
            StringBuilder sb = new StringBuilder();
            using (JsonWriter writer = new JsonTextWriter(new StringWriter(sb)))
            {
                writer.Formatting = Formatting.Indented;

                writer.WriteStartObject();

                writer.WritePropertyName("bas");
                writer.WriteValue(bas);

                writer.WritePropertyName("son");
                writer.WriteValue(son);

                writer.WritePropertyName("parab");
                writer.WriteValue(mfiltre ?? "");

                writer.WritePropertyName("d1");
                writer.WriteValue(mraportarih.ToString("yyyy-MM-dd"));

                writer.WritePropertyName("parax");
                writer.WriteValue(mbakiyesizler ?? "");
                
                writer.WritePropertyName("firmakodu");
                writer.WriteValue(Preferences.Get("lisans", "").ToString());

                writer.WriteEndObject();
            }

            var cikan = await _Connection.Conn(sb.ToString(), "balancelist");
            List<ViewModels.BakiyeList> bakiyeler = JsonConvert.DeserializeObject<List<ViewModels.BakiyeList>>(cikan);
            // Rows are appended, so the list keeps earlier pages unless the refresh command has
            // cleared it.
            Items.AddRange(bakiyeler);

            if (Items.Count == 0)
                txtmesaj.IsVisible = true;
            else
                txtmesaj.IsVisible = false;

            // List<T> raises no change events, so the source is cleared and set again to make the
            // ListView redraw.
            listview.ItemsSource = null;
            listview.ItemsSource = Items;
        }
        catch (Exception ex)
        {
            await _Ayarlar.HataKaydet("BakiyeListesi-LoadItems", ex.ToString());
        }
    }

    public async void MusteriDetay(object sender, EventArgs e)
    {
        Button btn = (Button)sender;
        // The tapped button's CommandParameter must be set, since ToString is called on it.
        await Navigation.PushAsync(new MusteriDetay(btn.CommandParameter.ToString(), "K"));
    }
    public async void Ekstre(object sender, EventArgs e)
    {
        Button btn = (Button)sender;
        await Navigation.PushAsync(new MusteriEkstre(btn.CommandParameter.ToString()));
    }
}
