/*
 * Builds the main menu's rows in code and turns a tapped row into a page. Titles come from
 * AppResources and so follow the app language. Key is fixed text that the handler's switch
 * matches, and keys with no case of their own fall through to Sorgu with the key itself.
 */
using DorvoZo.Language;
using DorvoZo.ViewModels;

namespace DorvoZo.Views;

/// <summary>
/// The main menu: one row a top-level screen; a tap opens it.
/// </summary>
public partial class AnaMenuDetail : ContentPage
{
    public AnaMenuDetail()
    {
        InitializeComponent();
        // A new row needs a Key here and, unless Sorgu should take it, a case in the switch below;
        // a Key misspelt in either place sends the tap to Sorgu.
        MyListView.ItemsSource = new List<MenuListe>
        {
            new MenuListe { Id = 1, Title = AppResources.musteriler, Key = "musteri" },
            new MenuListe { Id = 2, Title = AppResources.adaymusteriler, Key = "aday" },
            new MenuListe { Id = 3, Title = AppResources.bakiyelistesi, Key = "bakiye" },
            new MenuListe { Id = 4, Title = AppResources.cariekstre, Key = "cari" },
            new MenuListe { Id = 5, Title = AppResources.stokekstre, Key = "stok" },
            new MenuListe { Id = 6, Title = AppResources.depobakiye, Key = "depo" },
            new MenuListe { Id = 7, Title = AppResources.bankahareket, Key = "banka" },
            new MenuListe { Id = 8, Title = AppResources.cihaztakip, Key = "sozlesme" },
            new MenuListe { Id = 9, Title = AppResources.stoklistesi, Key = "stoklistesi" },
            new MenuListe { Id = 10, Title = AppResources.personellistesi, Key = "personel" },
            new MenuListe { Id = 11, Title = AppResources.talepyonetimi, Key = "destek" },
            new MenuListe { Id = 12, Title = AppResources.ekiptakip, Key = "ekip" },
            new MenuListe { Id = 13, Title = AppResources.firsatlar, Key = "firsat" },
            new MenuListe { Id = 14, Title = AppResources.acikfirsatlarim, Key = "crmfirsat" },
            new MenuListe { Id = 15, Title = AppResources.teklifler, Key = "teklif" },
            new MenuListe { Id = 16, Title = AppResources.proje, Key = "proje" },
            new MenuListe { Id = 17, Title = AppResources.bakimsozlesmeleri, Key = "bakim" },
            new MenuListe { Id = 18, Title = AppResources.yeniservis, Key = "arac" },
        };
    }

    /// <summary>
    /// The selection is cleared first so the tapped row does not stay highlighted after the user
    /// comes back.
    /// </summary>
    async void Handle_ItemTapped(object sender, ItemTappedEventArgs e)
    {
        ((ListView)sender).SelectedItem = null;
        if (e.Item is not MenuListe secilen)
            return;
        // The two customer rows differ only in "K" or "P". "firsat" calls FirsatListesi with null
        // and "crmfirsat" with no arguments, so each picks a different constructor. A tap on Key
        // "stok" matches no case and opens Sorgu("stok", null).
        Page sayfa = secilen.Key switch
        {
            "musteri" => new MusteriListesi(null, null, null, null, null, null, "K", null),
            "aday" => new MusteriListesi(null, null, null, null, null, null, "P", null),
            "stoklistesi" => new StokListesi(null, "X", null, null, null, null, null),
            "personel" => new PersonelListe(null, null),
            "destek" => new DestekTalepListesi(0),
            "ekip" => new GorusmeEkipListesi(null, null),
            "firsat" => new FirsatListesi(null),
            "crmfirsat" => new FirsatListesi(),
            "teklif" => new TeklifListe(),
            "proje" => new ProjeDetay(),
            "bakim" => new BakimSozlesmesi(),
            "arac" => new AracYeniServis(),
            _ => new Sorgu(secilen.Key, null)
        };
        // Pushes onto the NavigationPage built in App.CreateWindow, so Back returns to this menu.
        await Navigation.PushAsync(sayfa);
    }
}
