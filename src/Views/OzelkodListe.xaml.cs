/*
 * Loads the special codes once from specialcodes and keeps them in Items. A search filters that
 * copy locally and does not ask the service again. A tap writes the chosen code into the calling
 * page's element whose name is given in entry, then closes the list.
 */
using DorvoZo.ViewModels;
using Newtonsoft.Json;

namespace DorvoZo.Views;

/// <summary>
/// Special codes of kind kod (only those under ustkod when one is given); a tap writes the code
/// into the calling page's entry and closes the list.
/// </summary>
public partial class OzelkodListe : ContentPage
{
    Ayarlar _Ayarlar = new Ayarlar();
    Connection _Connection = new Connection();
    List<OzelKodlar> Items = new List<OzelKodlar>();
    string mentry;
    Page page;

    public OzelkodListe(string kod, string entry, string ustkod, Page sayfa)
    {
        InitializeComponent();
        mentry = entry;
        page = sayfa;
        MainThread.BeginInvokeOnMainThread(async () =>
        {
            try
            {
                // ustkod null is sent as an empty string, while kod is sent as given.
                Items = JsonConvert.DeserializeObject<List<OzelKodlar>>(await _Connection.Conn(Ayarlar.Istek("kod", kod, "ustkod", ustkod ?? ""), "specialcodes"));
                Goster(Items);
            }
            catch (Exception ex)
            {
                await _Ayarlar.HataKaydet("OzelkodListe-LoadItems", ex.ToString());
            }
        });
    }

    void Goster(List<OzelKodlar> liste)
    {
        MyListView.ItemsSource = liste;
        txtmesaj.IsVisible = liste.Count == 0;
    }

    void Ara(object sender, EventArgs e)
    {
        string aranan = (txtAra.Text ?? "").ToLower();
        // The code and description are joined with a space and lower-cased, so an empty search
        // shows every row. For example, "ab" matches kod "X1" with aciklama "Abc", because "x1
        // abc" contains "ab".
        Goster(Items.Where(x => (x.kod + " " + x.aciklama).ToLower().Contains(aranan)).ToList());
    }

    /// <summary>
    /// Every text change runs the same filter, so the list narrows as the user types.
    /// </summary>
    void Ara2(object sender, TextChangedEventArgs e) => Ara(sender, e);

    async void Handle_ItemTapped(object sender, ItemTappedEventArgs e)
    {
        ((ListView)sender).SelectedItem = null;
        if (e.Item is not OzelKodlar secilen)
            return;
        // The code is written only when the page has an Entry of that name. With no page or no
        // such Entry, the list still closes.
        if (page?.FindByName(mentry) is Entry entry)
            entry.Text = secilen.kod;
        await Navigation.PopAsync();
    }
}
