/*
 * Pages through the stocks call and keeps every loaded row in Items. bas and son give the row
 * range sent with each request. When the last loaded row appears and the list holds at least son
 * rows, the range moves forward by 50 and the next batch is appended. A search resets the range,
 * replaces the name filter with the search text and reloads from empty.
 */
using DorvoZo.ViewModels;
using Newtonsoft.Json;

namespace DorvoZo.Views;

/// <summary>
/// The stock list, 50 rows a page. With a page, a tap writes the stock's code, name and note into
/// its txtstokkod, txtcinsi and txtaciklama and closes the list; without one it opens the stock.
/// </summary>
public partial class StokListesi : ContentPage
{
    public List<StokBakiye> Items { get; set; } = new List<StokBakiye>();
    Ayarlar _Ayarlar = new Ayarlar();
    Connection _Connection = new Connection();
    /// <summary>
    /// bas and son start at rows 1 to 50 and always move together by 50.
    /// </summary>
    int bas = 1;
    int son = 50;
    string mStokkod, mTip, mCinsi, mGrupkodu, mDepokod, mBarkod;
    Page page;

    public StokListesi(string stokkod, string tip, string cinsi, string grupkodu, string depokod, string barkod, Page sayfa)
    {
        InitializeComponent();
        mStokkod = stokkod ?? "";
        mTip = tip ?? "";
        mCinsi = cinsi ?? "";
        mGrupkodu = grupkodu ?? "";
        mDepokod = depokod ?? "";
        mBarkod = barkod ?? "";
        page = sayfa;
        MainThread.BeginInvokeOnMainThread(async () => await LoadItems());
    }

    async Task LoadItems()
    {
        try
        {
            string istek = Ayarlar.Istek("bas", bas, "son", son, "stokkod", mStokkod, "tip", mTip, "cinsi", mCinsi, "grupkodu", mGrupkodu, "depokod", mDepokod, "barkod", mBarkod);
            Items.AddRange(JsonConvert.DeserializeObject<List<StokBakiye>>(await _Connection.Conn(istek, "stocks")));
            txtmesaj.IsVisible = Items.Count == 0;
            // Items is the same list object after AddRange, so the source is cleared first to make
            // the ListView bind it again.
            MyListView.ItemsSource = null;
            MyListView.ItemsSource = Items;
        }
        catch (Exception ex)
        {
            await _Ayarlar.HataKaydet("StokListesi-LoadItems", ex.ToString());
        }
    }

    void Handle_ItemAppearing(object sender, ItemVisibilityEventArgs e)
    {
        // A batch shorter than 50 leaves Items.Count below son, which marks the end. For example,
        // after batches of 50 and 30 rows, son is 100 and Items.Count is 80, so nothing more is
        // requested.
        if (son > Items.Count)
            return;
        // Only the appearance of the last loaded row starts the next load.
        if (e.Item == Items[Items.Count - 1])
        {
            MainThread.BeginInvokeOnMainThread(async () =>
            {
                // Example: from rows 1 to 50, the next request asks for 51 to 100.
                bas += 50;
                son += 50;
                await LoadItems();
            });
        }
    }

    async void Ara(object sender, EventArgs e)
    {
        bas = 1;
        son = 50;
        // The search text replaces the name filter given to the constructor. The other filters
        // stay as they were.
        mCinsi = txtAra.Text ?? "";
        Items.Clear();
        await LoadItems();
        txtAra.Unfocus();
    }

    void Ara2(object sender, TextChangedEventArgs e)
    {
        // Only an emptied search reloads; typed text waits for the search button.
        if (string.IsNullOrEmpty(txtAra.Text))
            Ara(sender, e);
    }

    async void Handle_ItemTapped(object sender, ItemTappedEventArgs e)
    {
        ((ListView)sender).SelectedItem = null;
        if (e.Item is not StokBakiye stok)
            return;
        if (page == null)
        {
            await Navigation.PushAsync(new StokDetay(stok.stokkod));
            return;
        }
        // Each field is filled only when the calling page has an Entry of that name.
        if (page.FindByName("txtstokkod") is Entry kod)
            kod.Text = stok.stokkod;
        if (page.FindByName("txtcinsi") is Entry cinsi)
            cinsi.Text = stok.stokadi;
        if (page.FindByName("txtaciklama") is Entry aciklama)
            aciklama.Text = stok.aciklama;
        await Navigation.PopAsync();
    }
}
