/*
 * A MAUI page that shows a paged list of customers fetched from a remote service. Tapping an entry
 * either opens a detail page or, when the page was created with a caller page, writes the entry's
 * code and name into that page and closes this one. Filter values come from the constructor, the
 * search box or the "carifiltre" preference left by the filter page, and are kept in fields that
 * LoadItems sends with the current row window as a JSON request. Each new search resets the window
 * to rows 1–50 and clears Items before loading, while scrolling to the last row moves the window
 * by 50 and appends the new rows.
 */
using DorvoZo.ViewModels;
using System.Text.Json;
using Microsoft.Maui.Storage;
using DorvoZo.Language;
using System.Text;
using Newtonsoft.Json;

namespace DorvoZo.Views;

public partial class MusteriListesi : ContentPage
{
    /// <summary>
    /// Accumulates every page returned so far and is handed back to the list view as ItemsSource
    /// after each load.
    /// </summary>
    public List<Musteriler> Items { get; set; }
    Ayarlar _Ayarlar = new Ayarlar();
    Connection _Connection = new Connection();

    ListView listView;
    /// <summary>
    /// bas and bit are the first and last row numbers of the next request, sent as "bas" and "son".
    /// They start at 1 and 50 and move together by 50, so the second request asks for 51–100.
    /// </summary>
    int bas;
    int bit;
    /// <summary>
    /// When not null, the list works as a picker for this page instead of opening customer details.
    /// </summary>
    Page page;
    string mKodu;
    string mFirma;
    string mSehir;
    string mIlce;
    string mSemt;
    string mAdres;

    /// <summary>
    /// Sent as "ckp". The value "P" selects the candidate-customer title, and the value is passed
    /// to the detail page for new records.
    /// </summary>
    string mCkp;

    public MusteriListesi(string kodu, string firma, string sehir,string ilce, string semt, string adres,  string ckp, Page sayfa)
    {
        InitializeComponent();
        page = sayfa;
        bas = 1;
        bit = 50;
        mKodu = kodu;
        mFirma = firma;
        mSehir = sehir;
        mIlce = ilce;
        mSemt = semt;
        mAdres = adres;
        mCkp = ckp;
        if (mCkp == "P")
            Title = AppResources.adaymusteriler;
        else
            Title = AppResources.musteriler;

        // Null inputs become empty strings, so the request carries "" rather than null for these
        // filters.
        mSehir = String.IsNullOrEmpty(mSehir) ? "" : mSehir;
        mIlce = String.IsNullOrEmpty(mIlce) ? "" : mIlce;
        mSemt = String.IsNullOrEmpty(mSemt) ? "" : mSemt;
        mKodu = String.IsNullOrEmpty(mKodu) ? "" : mKodu;
        mFirma = String.IsNullOrEmpty(mFirma) ? "" : mFirma;
        mAdres = String.IsNullOrEmpty(mAdres) ? "" : mAdres;


        listView = MyListView;

        Items = new List<Musteriler>();
        // The first load is queued rather than awaited because a constructor cannot await, so the
        // page may appear before any rows arrive.
        MainThread.BeginInvokeOnMainThread(async () =>
        {
            await LoadItems();
        });

        // Pull-to-refresh restarts from the first window and clears the list, then turns off the
        // refresh indicator once the reload has finished.
        listView.RefreshCommand = new Command(async () =>
        {
            await Task.Delay(1000);
            bas = 1;
            bit = 50;
            Items.Clear();
            await LoadItems();
            listView.IsRefreshing = false;
        });
    }

    protected override async void OnAppearing()
    {
        // A non-empty "carifiltre" preference means stored filter criteria are waiting. FiltreAra
        // applies them and then empties the preference.
        if (!string.IsNullOrEmpty(Preferences.Get("carifiltre", "").ToString()))
        {
            await FiltreAra();
        }
    }

    async void Handle_ItemTapped(object sender, ItemTappedEventArgs e)
    {
        ((ListView)sender).SelectedItem = null;
        txtAra.Unfocus();

        var selectedItem = (Musteriler)e.Item;

        if (selectedItem == null)
            return;

        // Without a caller page, the tapped customer's code opens its detail page.
        if (page == null)
        {
            await Navigation.PushAsync(
            new MusteriDetay(selectedItem.kodu, null));
        }
        else if (page != null)
        {
            // The caller is looked up for elements named txtkodu and txtfirma, and each is filled
            // only if it is found.
            var entryElement = (Entry)page.FindByName("txtkodu");
            if (entryElement != null)
                entryElement.Text = selectedItem.kodu;

            var editorElement = (Editor)page.FindByName("txtfirma");
            if (editorElement != null)
                editorElement.Text = selectedItem.firma;
            await Navigation.PopAsync();
        }
    }

    async void Handle_ItemAppearing(object sender, ItemVisibilityEventArgs e)
    {
        try
        {
            // When the last load returned fewer rows than requested, Items.Count stays below bit
            // and paging stops. For example, if only 30 rows came back for 1–50, then 50 > 30 and
            // no further request is made. With exactly 50 rows, reaching row 50 moves the window
            // to 51–100.
            if (bit > Items.Count)
                return;
            if (e.Item == Items[Items.Count - 1])
            {
                MainThread.BeginInvokeOnMainThread(async () =>
                {
                    bas = bas + 50;
                    bit = bit + 50;
                    listView.ScrollTo(Items[Items.Count - 1], ScrollToPosition.End, false);
                    await LoadItems();
                });
            }
        }
        catch (Exception ex)
        {

            await _Ayarlar.HataKaydet("MusterListesi-Handle_ItemAppearing", ex.ToString());
        }
    }

    #region API'LER

    async Task LoadItems()
    {
        try
        {
            // The request body is built as an indented JSON object with Newtonsoft's writer.
            StringBuilder sb = new StringBuilder();

            using (JsonWriter writer = new JsonTextWriter(new StringWriter(sb)))
            {
                writer.Formatting = Formatting.Indented;

                writer.WriteStartObject();
                writer.WritePropertyName("ckp");
                writer.WriteValue(mCkp);
                writer.WritePropertyName("bas");
                writer.WriteValue(bas);
                writer.WritePropertyName("son");
                writer.WriteValue(bit);
                writer.WritePropertyName("kodu");
                writer.WriteValue(mKodu??"");
                writer.WritePropertyName("firma");
                writer.WriteValue(mFirma ?? "");
                writer.WritePropertyName("sehir");
                writer.WriteValue(mSehir ?? "");
                writer.WritePropertyName("semt");
                writer.WriteValue(mSemt ?? "");
                writer.WritePropertyName("ilce");
                writer.WriteValue(mIlce ?? "");
                writer.WritePropertyName("adres");
                writer.WriteValue(mAdres ?? "");
                writer.WritePropertyName("firmakodu");
                // The license and KNO values come from stored preferences and are empty if they
                // were never set.
                writer.WriteValue(Preferences.Get("lisans", "").ToString());
                writer.WritePropertyName("kno");
                writer.WriteValue(Preferences.Get("KNO", "").ToString());

                writer.WriteEndObject();
            }
                    // The reply to the "customers" call is read as a list and appended. If it
                    // comes back null, AddRange throws and the catch below logs the error.
                    var musteriListesi = JsonConvert.DeserializeObject<List<Musteriler>>(await _Connection.Conn(sb.ToString(),"customers"));

                    Items.AddRange(musteriListesi);


                    // The empty-state message is shown only when no rows have been loaded at all.
                    if (Items.Count == 0)
                    {
                    txtmesaj.IsVisible = true;
                    listView.IsVisible = false;
                    }
                    else
                    {
                    txtmesaj.IsVisible = false;
                    listView.IsVisible = true;
                    }

            // Setting ItemsSource to null first makes the ListView rebind, because the same List
            // instance is reassigned and a List raises no change notifications.
            listView.ItemsSource = null;
            listView.ItemsSource = Items;
        }
        catch (Exception ex)
        {
            await _Ayarlar.HataKaydet("MusteriListesi-LoadItems", ex.ToString());
        }
    }
    #endregion API

    #region EVENT
    //Arama buton
    public async void MusteriFiltre(object sender, EventArgs e)
    {
        await Navigation.PushAsync(
           new Filtre("carikart")
           );
    }
    //Yeni kayıt ekleme butonu
    async void YeniKayit(object sender, EventArgs e)
    {
        await Navigation.PushAsync(
            new MusteriDetay(null, mCkp)
            ); ;
    }
    /// <summary>
    /// The list reloads here only once the search text has been cleared, bringing back the list
    /// without a name filter. Non-empty text waits for MusteriAra.
    /// </summary>
    async void MusteriAra2(System.Object sender, System.EventArgs e)
    {
        if (string.IsNullOrEmpty(txtAra.Text))
        {
            bas = 1;
            bit = 50;
            mFirma = txtAra.Text;
            Items.Clear();
            await LoadItems();
            txtAra.Unfocus();
        }
    }
    /// <summary>
    /// Uses the typed text as the name filter and starts again from the first window.
    /// </summary>
    async void MusteriAra(System.Object sender, System.EventArgs e)
    {
        bas = 1;
        bit = 50;
        mFirma = txtAra.Text;
        Items.Clear();
        await LoadItems();
        txtAra.Unfocus();
    }
    async Task FiltreAra()
    {

        try
        {
            // The stored filter is a JSON string array holding city, district, neighbourhood and
            // address in that order. Fewer than four entries throw, and the error is caught and
            // logged. The code and name filters are cleared.
            string[] list= JsonConvert.DeserializeObject<string[]>(Preferences.Get("carifiltre", "").ToString());
            txtAra.IsVisible = true;
            listView.IsVisible = true;
            bas = 1;
            bit = 50;
            mKodu = "";
            mFirma = "";
            mSehir = list[0];
            mIlce = list[1];
            mSemt = list[2];
            mAdres = list[3];
            mSehir = String.IsNullOrEmpty(mSehir) ? "" : mSehir;
            mIlce = String.IsNullOrEmpty(mIlce) ? "" : mIlce;
            mSemt = String.IsNullOrEmpty(mSemt) ? "" : mSemt;
            mKodu = String.IsNullOrEmpty(mKodu) ? "" : mKodu;
            mFirma = String.IsNullOrEmpty(mFirma) ? "" : mFirma;
            mAdres = String.IsNullOrEmpty(mAdres) ? "" : mAdres;
            Items.Clear();
            await LoadItems();
            if (mCkp == "P")
                Title = AppResources.adaymusteriler;
            else
                Title = AppResources.musteriler;
        }
        catch (Exception ex)
        {
            await _Ayarlar.HataKaydet("MusteriListesi-FiltreAra", ex.ToString());
        }
        // This runs after the try block, so a malformed filter is discarded too instead of being
        // retried every time the page appears.
        Preferences.Set("carifiltre", "");
    }



    #endregion EVENT

}
