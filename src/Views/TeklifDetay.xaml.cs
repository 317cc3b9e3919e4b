/*
 * Shows a quote's header and lines, or starts a new header dated today in dd.MM.yyyy form. Kaydet
 * sends only header fields to savequote and takes the reply as the quote's fis number. Lines are
 * not sent. Focusing the customer code opens MusteriListesi in mode K with this page passed in.
 */
using DorvoZo.Language;
using DorvoZo.ViewModels;
using Newtonsoft.Json;

namespace DorvoZo.Views;

/// <summary>
/// A quote's header and lines; a null number opens a new quote header.
/// </summary>
public partial class TeklifDetay : ContentPage
{
    Ayarlar _Ayarlar = new Ayarlar();
    Connection _Connection = new Connection();
    string mfisno;

    public TeklifDetay(string fisno)
    {
        InitializeComponent();
        mfisno = fisno;
        if (string.IsNullOrEmpty(mfisno))
        {
            Title = AppResources.yeniteklif;
            txttarih.Text = DateTime.Today.ToString("dd.MM.yyyy");
            return;
        }
        MainThread.BeginInvokeOnMainThread(async () =>
        {
            try
            {
                string cevap = await _Connection.Conn(Ayarlar.Istek("fisno", mfisno), "quote");
                var belge = JsonConvert.DeserializeObject<Belge>(cevap);
                // A missing header is replaced by an empty one, so its fields show as null and
                // nothing throws.
                var baslik = belge.baslik ?? new FaturaDetails();
                txtkodu.Text = baslik.kodu;
                txtfirma.Text = baslik.firma;
                txttarih.Text = baslik.tarih;
                txtevrakno.Text = baslik.evrakno;
                // teklifkonu is read from the raw JSON's baslik object instead of the typed
                // header. A missing baslik or teklifkonu gives null through ?.
                txtteklifkonu.Text = (string)Newtonsoft.Json.Linq.JObject.Parse(cevap)["baslik"]?["teklifkonu"];
                txtaciklama.Text = baslik.aciklama;
                // Example: gentop 1250 and dovkod TL show the localized grand-total label followed
                // by " : 1250 TL".
                lblgentop.Text = AppResources.geneltoplam + " : " + baslik.gentop + " " + baslik.dovkod;
                BindableLayout.SetItemsSource(lstkalemler, belge.kalemler);
            }
            catch (Exception ex)
            {
                await _Ayarlar.HataKaydet("TeklifDetay-LoadItems", ex.ToString());
            }
        });
    }

    async void MusteriSec(object sender, FocusEventArgs e)
    {
        txtkodu.Unfocus();
        await Navigation.PushAsync(new MusteriListesi(null, null, null, null, null, null, "K", this));
    }

    async void Kaydet(object sender, EventArgs e)
    {
        if (await _Ayarlar.RequiredField(txtkodu.Text, lblkodu.Text))
            return;
        try
        {
            string istek = Ayarlar.Istek("fisno", mfisno ?? "", "kodu", txtkodu.Text, "tarih", txttarih.Text, "evrakno", txtevrakno.Text,
                "teklifkonu", txtteklifkonu.Text, "aciklama", txtaciklama.Text, "kno", Preferences.Get("KNO", ""));
            string fisno = await _Connection.Conn(istek, "savequote");
            // Only an empty reply counts as a failure. Any other text is taken as the quote's
            // number.
            if (string.IsNullOrEmpty(fisno))
            {
                await _Ayarlar.ToastMessage(AppResources.kayitbasarisiz);
                return;
            }
            // Keeping the returned number makes later saves send it, so they address the same
            // quote.
            mfisno = fisno;
            await _Ayarlar.ToastMessage(AppResources.kayitbasarili);
        }
        catch (Exception ex)
        {
            await _Ayarlar.HataKaydet("TeklifDetay-Kaydet", ex.ToString());
        }
    }
}
