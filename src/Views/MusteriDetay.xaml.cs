/*
 * Shows and saves a customer card. An empty code leaves the form blank for a new card. Otherwise
 * the code field is locked and LoadItems fetches the card from the customer call. Kaydet builds a
 * JSON object by hand and posts it to savecustomer, then reports the outcome in a toast. The page
 * stays open after a save either way.
 */
using System.Text;
using DorvoZo.Language;
using DorvoZo.ViewModels;
using Newtonsoft.Json;

namespace DorvoZo.Views;

/// <summary>
/// A customer's card: shown, changed and saved. A null code opens a new card: a prospect when ckp
/// is P, otherwise a customer.
/// </summary>
public partial class MusteriDetay : ContentPage
{
    Ayarlar _Ayarlar = new Ayarlar();
    Connection _Connection = new Connection();
    string mkodu;
    string mckp;

    public MusteriDetay(string kodu, string ckp)
    {
        InitializeComponent();
        mkodu = kodu;
        // Any value but P, null included, is kept as K.
        mckp = ckp == "P" ? "P" : "K";
        if (string.IsNullOrEmpty(mkodu))
            Title = AppResources.yenikayit;
        else
        {
            txtkodu.IsReadOnly = true;
            MainThread.BeginInvokeOnMainThread(async () => await LoadItems());
        }
    }

    async Task LoadItems()
    {
        try
        {
            string cevap = await _Connection.Conn(Ayarlar.Istek("kodu", mkodu), "customer");
            // The one reply is read twice, as customer rows and as address rows, so both typed
            // objects take their fields from the same first JSON object.
            var musteri = JsonConvert.DeserializeObject<List<Musteriler>>(cevap).FirstOrDefault();
            var adres = JsonConvert.DeserializeObject<List<AdresDetails>>(cevap).FirstOrDefault();
            if (musteri == null)
                return;
            // The loaded card's own kind replaces the one passed in, so a later save keeps it.
            mckp = musteri.ckp;
            txtkodu.Text = musteri.kodu;
            txtfirma.Text = musteri.firma;
            txttabelaadi.Text = musteri.tabelaadi;
            // adres comes from the same first row as musteri, so it is present whenever musteri
            // is.
            txtyetkili.Text = adres.yetkili;
            txttelefon.Text = adres.telefon;
            txtceptel.Text = adres.ceptel;
            txtemail.Text = adres.email;
            edtadres.Text = adres.adres;
            txtsemt.Text = adres.semt;
            txtilce.Text = adres.ilce;
            txtsehir.Text = adres.sehir;
            txtvdaire.Text = adres.vdaire;
            txtvnumara.Text = adres.vnumara;
        }
        catch (Exception ex)
        {
            await _Ayarlar.HataKaydet("MusteriDetay-LoadItems", ex.ToString());
        }
    }

    async void Kaydet(object sender, EventArgs e)
    {
        if (await _Ayarlar.RequiredField(txtkodu.Text, lblkodu.Text) || await _Ayarlar.RequiredField(txtfirma.Text, lblfirma.Text))
            return;
        try
        {
            StringBuilder sb = new StringBuilder();
            // Closing the writer at the end of the using block completes the text in sb before it
            // is sent.
            using (JsonWriter writer = new JsonTextWriter(new StringWriter(sb)))
            {
                writer.WriteStartObject();
                writer.WritePropertyName("yeni");
                // True only while no code is held. After the first successful save mkodu is set,
                // so later saves send false and update the same card.
                writer.WriteValue(string.IsNullOrEmpty(mkodu));
                writer.WritePropertyName("ckp");
                writer.WriteValue(mckp);
                // Each pair becomes one property in this order, and a null text is written as an
                // empty string, never as JSON null.
                foreach (var (ad, deger) in new[] { ("kodu", txtkodu.Text), ("firma", txtfirma.Text), ("tabelaadi", txttabelaadi.Text), ("yetkili", txtyetkili.Text), ("telefon", txttelefon.Text), ("ceptel", txtceptel.Text), ("email", txtemail.Text), ("adres", edtadres.Text), ("semt", txtsemt.Text), ("ilce", txtilce.Text), ("sehir", txtsehir.Text), ("vdaire", txtvdaire.Text), ("vnumara", txtvnumara.Text) })
                {
                    writer.WritePropertyName(ad);
                    writer.WriteValue(deger ?? "");
                }
                writer.WritePropertyName("firmakodu");
                // firmakodu is taken from the lisans preference, or empty when it is not set.
                writer.WriteValue(Preferences.Get("lisans", ""));
                writer.WriteEndObject();
            }
            if (await _Connection.Conn(sb.ToString(), "savecustomer") == "OK")
            {
                // The typed code becomes the page's code and is locked, so later saves address the
                // card just saved.
                mkodu = txtkodu.Text;
                txtkodu.IsReadOnly = true;
                await _Ayarlar.ToastMessage(AppResources.kayitbasarili);
            }
            else
                await _Ayarlar.ToastMessage(AppResources.kayitbasarisiz);
        }
        catch (Exception ex)
        {
            await _Ayarlar.HataKaydet("MusteriDetay-Kaydet", ex.ToString());
        }
    }
}
