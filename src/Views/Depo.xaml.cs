/*
 * A picker page: the caller passes itself and the x:Name of one of its Entry controls, and a
 * tapped warehouse's depokod goes into that Entry before this page pops.
 */
using DorvoZo.ViewModels;
using Newtonsoft.Json;

namespace DorvoZo.Views;

/// <summary>
/// The warehouses; a tap writes the code into the calling page's entry and closes the list.
/// </summary>
public partial class Depo : ContentPage
{
    Ayarlar _Ayarlar = new Ayarlar();
    Connection _Connection = new Connection();
    Page page;
    string mentry;

    public Depo(Page sayfa, string entry)
    {
        InitializeComponent();
        page = sayfa;
        mentry = entry;
        MainThread.BeginInvokeOnMainThread(async () =>
        {
            try
            {
                // Istek() with no pairs sends only firmakodu, taken from the "lisans" preference.
                var liste = JsonConvert.DeserializeObject<List<DepoBakiyeListe>>(await _Connection.Conn(Ayarlar.Istek(), "warehouses"));
                MyListView.ItemsSource = liste;
                txtmesaj.IsVisible = liste.Count == 0;
            }
            catch (Exception ex)
            {
                await _Ayarlar.HataKaydet("Depo-LoadItems", ex.ToString());
            }
        });
    }

    async void Handle_ItemTapped(object sender, ItemTappedEventArgs e)
    {
        ((ListView)sender).SelectedItem = null;
        if (e.Item is not DepoBakiyeListe secilen)
            return;
        // With a null page, an unknown name or a control that is not an Entry, nothing is written,
        // but the page still closes.
        if (page?.FindByName(mentry) is Entry entry)
            entry.Text = secilen.depokod;
        await Navigation.PopAsync();
    }
}
