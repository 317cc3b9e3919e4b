/*
 * Shows support tickets of one status in pages of fifty, fetched from a remote "gettickets" call
 * and appended to a shared Items list. Showing the page, pull-to-refresh and a status filter tap
 * each reset the bas/son window to 1–50, clear Items and reload. Reaching the last row moves the
 * window forward by 50 and appends the next page. Each time the page appears, per-status ticket
 * counts are loaded before the list. Tapping a row opens the detail page with that ticket's
 * fields, and the new-ticket button opens it with all nulls.
 */
using System.Collections.Generic;
using Microsoft.Maui.Controls;
using System.Text;

using Newtonsoft.Json;
using DorvoZo.ViewModels;
using System.Linq;

namespace DorvoZo.Views;


public partial class DestekTalepListesi : ContentPage
{
    ListView listview;

    public List<DestekTalepleri> Items { get; set; }
    public List<SqlListItems> SqlItems { get; set; }
    Ayarlar _Ayarlar = new Ayarlar();

    Connection _Connection = new Connection();
    /// <summary>
    /// bas and son are the row window sent to the server; they start at 1 and 50 and always move
    /// together by 50.
    /// </summary>
    int bas;
    int son;
    int mstatu;
    string sqlcumle;
    string mmesaj;

    public DestekTalepListesi(int statu)
	{
        InitializeComponent();

        bas = 1;
        son = 50;
        mstatu = statu;
        listview = MyListView;

        Items = new List<DestekTalepleri>();
        SqlItems = new List<SqlListItems>();

        YetkiKontrol();

        // Counts are reloaded before the list, so they are current whenever the page is shown
        // again.
        this.Appearing += (sender, e) =>
        {
            MainThread.BeginInvokeOnMainThread(async () =>
            {
                await IliskiliKayitlar();
                bas = 1;
                son = 50;
                Items.Clear();
                await LoadItems();
            });
        };

        // The window is reset and Items cleared before loading; otherwise the first page would be
        // appended after rows already shown.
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

    async void Handle_ItemTapped(object sender, ItemTappedEventArgs e)
    {
        if(e.Item is DestekTalepleri itm)
        {
            await Navigation.PushAsync(new DestekTalebi(itm.id,itm.xtdate,itm.ttype,itm.firmid,
                itm.userid,itm.tuser,itm.phone,itm.description,itm.esndescription,itm.status,
                itm.xsdate,itm.suser,itm.email));

            ((ListView)sender).SelectedItem = null;
        }
    }



    void Handle_ItemAppearing(object sender, ItemVisibilityEventArgs e)
    {
        // A short page means the end was reached: with 30 rows loaded, son 50 exceeds 30 and
        // paging stops; with 50 loaded, it continues.
        if (son > Items.Count)
        {
            return;
        }

        // Only the last row triggers the next page, so earlier rows scrolling into view load
        // nothing.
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
            StringBuilder sb = new StringBuilder();
            using (StringWriter sw = new StringWriter(sb))
            {
                using (JsonWriter writer = new JsonTextWriter(sw))
                {
                    writer.Formatting = Formatting.Indented;

                    writer.WriteStartObject();
                    // The body carries the window, the status and the "lisans" preference as
                    // firma, which is an empty string when unset.
                    writer.WritePropertyName("bas"); writer.WriteValue(bas);
                    writer.WritePropertyName("son"); writer.WriteValue(son);
                    writer.WritePropertyName("statu"); writer.WriteValue(mstatu);
                    writer.WritePropertyName("firma"); writer.WriteValue(Preferences.Get("lisans", "").ToString());
                    writer.WriteEndObject();
                }
            }
            string sonuc = await _Connection.Conn(sb.ToString(), "gettickets");
            var mlist = JsonConvert.DeserializeObject<List<DestekTalepleri>>(sonuc);
            // Rows are appended, so only the callers that clear Items start a fresh list; a null
            // result throws here and is logged by the catch.
            Items.AddRange(mlist);

            if (Items.Count == 0)
            {
                txtmesaj.IsVisible = true;
            }
            else
            {
                txtmesaj.IsVisible = false;
            }

            // List<T> raises no change events, so the source is cleared and set again to make the
            // ListView redraw.
            listview.ItemsSource = null;
            listview.ItemsSource = Items;
        }
        catch (Exception ex)
        {
            await _Ayarlar.HataKaydet("DestekTalepListesi-LoadItems", ex.ToString());
        }
    }

    async void YetkiKontrol()
    {
        try
        {
            string kullanicitipi = await _Ayarlar.GetUserType();

            if (!string.IsNullOrEmpty(kullanicitipi))
            {
                // User type "S" cannot create tickets, so the new-ticket button is hidden.
                if(kullanicitipi == "S")
                {
                    btnyeni.IsVisible = false;
                }
            }
        }
        catch (Exception)
        {
            throw;
        }
    }

    public async void YeniGorev(object sender, EventArgs e)
    {
        await Navigation.PushAsync(new DestekTalebi(null, null, null, null, null, null,
                null, null, null, null, null, null, null));
    }

    public async void FiltreUygula(object sender, EventArgs e)
    {
        var gelenCell = sender as Border;

        listview.IsRefreshing = true;
        await Task.Delay(500);

        // The tapped Border's AutomationId holds the status number to filter by.
        mmesaj = gelenCell.AutomationId;
        mstatu = Convert.ToInt32(mmesaj);

        await Task.Delay(1000);
        bas = 1;
        son = 50;
        Items.Clear();
        await LoadItems();

        listview.IsRefreshing = false;
    }


    public async Task IliskiliKayitlar()
    {
        try
        {
            // The "ESNSISTEM" licence counts tickets of every firm, while any other licence counts
            // only rows whose FIRMID matches it.
            if (Preferences.Get("lisans", "").ToString() == "ESNSISTEM")
            {
                sqlcumle = "SELECT STATUS AS alan,COUNT(*) AS sayi FROM WEB_TICKETS GROUP BY STATUS ORDER BY STATUS ASC";
            }else
            {
                sqlcumle = "SELECT STATUS AS alan,COUNT(*) AS sayi FROM WEB_TICKETS WHERE FIRMID='" + Preferences.Get("lisans", "").ToString().Replace("'", "''") + "' GROUP BY STATUS ORDER BY STATUS ASC";
            }

            SqlItems = await _Ayarlar.GetSqlListItems(null, sqlcumle);

            BindableLayout.SetItemsSource(txtkayitlar, SqlItems);
        }
        catch (Exception)
        {
            // If the counts cannot be loaded, the whole count group is hidden rather than left
            // empty.
            grpcount.IsVisible = false;
        }
    }
}
