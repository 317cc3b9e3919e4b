using DorvoZo.ViewModels;
using Newtonsoft.Json;
using System.Text;

namespace DorvoZo.Views;

public partial class FirsatListesi : ContentPage
{
    ListView listview;
    public List<FirsatLists> Items { get; set; }
    public string mKodu = "";
    int bas, son;
    string mmesaj;
    Ayarlar _Ayarlar = new Ayarlar();

    Connection _Connection = new Connection();

    public FirsatListesi(string kodu)
    {
        InitializeComponent();
        bas = 1;
        son = 50;
        mKodu = kodu; mKodu = string.IsNullOrEmpty(mKodu) ? "" : mKodu;
        if (Preferences.Get("yenifirsat", "").ToString().Equals("E"))
        { btnyeni.IsVisible = true; }
        listview = MyListView;
        Items = new List<FirsatLists>();
        MainThread.BeginInvokeOnMainThread(async () =>
        {
            await Task.Delay(50);
            await LoadItems();
        });

        listview.RefreshCommand = new Command(async () =>
        {
            await Task.Delay(1000);
            bas = 1; son = 50;
            Items.Clear();
            await LoadItems();
            listview.IsRefreshing = false;
        });
    }

    private async void Handle_ItemTapped(object? sender, ItemTappedEventArgs e)
    {
        var cek = (FirsatLists)e.Item;
        if (cek != null)
        {
            await Navigation.PushAsync(new FirsatDetay(cek.firsatno));
            ((ListView)sender).SelectedItem = null;
        }
    }
    private async void Handle_ItemAppearing(object sender, ItemVisibilityEventArgs e)
    {
        if (son > Items.Count) return;
        if ((FirsatLists)e.Item == Items[Items.Count - 1])
        {
            MainThread.BeginInvokeOnMainThread(async () =>
            {
                bas += 50; son += 50;
                listview.ScrollTo(Items[Items.Count - 1], ScrollToPosition.End, false);
                await LoadItems();
            });
        }
    }
    private async Task LoadItems()
    {
        try
        {
            var msj = new StringBuilder();
            using (JsonWriter jsonWriter = new JsonTextWriter(new StringWriter(msj)))
            {
                jsonWriter.Formatting = Newtonsoft.Json.Formatting.Indented;
                jsonWriter.WriteStartObject();
                jsonWriter.WritePropertyName("bas");
                jsonWriter.WriteValue(bas);
                jsonWriter.WritePropertyName("son");
                jsonWriter.WriteValue(son);
                jsonWriter.WritePropertyName("kodu");
                jsonWriter.WriteValue(mKodu ?? "");
                jsonWriter.WritePropertyName("kno");
                jsonWriter.WriteValue(Preferences.Get("KNO", "").ToString());
                jsonWriter.WritePropertyName("firmakodu");
                jsonWriter.WriteValue(Preferences.Get("lisans", "").ToString());
                jsonWriter.WriteEndObject();
            }
            var sonuc = await _Connection.Conn(msj.ToString(), "opportunities");
            List<FirsatLists> model = JsonConvert.DeserializeObject<List<FirsatLists>>(sonuc);
            Items.AddRange(model);
            txtmesaj.IsVisible = Items.Count == 0;
            listview.ItemsSource = null;
            listview.ItemsSource = Items;
        }
        catch (Exception ex)
        {
            await _Ayarlar.HataKaydet("FirsatListesi-LoadItems", ex.ToString());
        }
    }
    public async void YeniFirsat(object sender, EventArgs e)
    {
        await Navigation.PushAsync(new FirsatDetay(null));
    }

    private void Firsat_Ara(object sender, EventArgs e)
    {
        if (!string.IsNullOrEmpty(txtAra.Text)) FirsatAra();
    }
    private async void FirsatAra()
    {
        try
        {
            MainThread.BeginInvokeOnMainThread(async () =>
            {
                bas = 1; son = 50;
                var aranan = (txtAra.Text ?? "").Replace("'", "''");
                mKodu = " AND (SELECT FIRMA FROM KART WHERE KART.KODU=FIRSAT.KODU AND ISNULL(USTKODU,' ')=' ') LIKE '%" + aranan + "%'";
                Items.Clear(); await LoadItems(); txtAra.Unfocus();
            });
        }
        catch (Exception ex)
        {
            await _Ayarlar.HataKaydet("FirsatListesi-FirsatAra", ex.ToString());
        }
    }
    public async void FiltreUygula()
    {
        bas = 1; son = 50;
        Items.Clear(); await LoadItems();
        if (Items.Count != 0)
        { listview.ScrollTo(Items[0], ScrollToPosition.Start, false); }
    }
    private void Firsat_TextChanged(object sender, TextChangedEventArgs e)
    {
        if (string.IsNullOrEmpty(txtAra.Text)) FirsatAra();
    }
}
