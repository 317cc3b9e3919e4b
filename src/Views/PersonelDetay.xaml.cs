/*
 * Shows one staff card and never saves it. The constructor queues LoadItems on the main thread.
 * LoadItems takes the person from the local database when the baglanti preference is Offline, from
 * the person call otherwise, and fills every field. The phone and mail icons hand the shown text
 * to the platform dialer or mail composer.
 */
using System.Text;
using DorvoZo.ViewModels;
using Newtonsoft.Json;

namespace DorvoZo.Views;

/// <summary>
/// A member of staff's card; the phone and mail icons call or write to them.
/// </summary>
public partial class PersonelDetay : ContentPage
{
    Ayarlar _Ayarlar = new Ayarlar();
    Connection _Connection = new Connection();
    string mpkodu;

    public PersonelDetay(string pkodu)
    {
        InitializeComponent();
        // A null code is kept as empty, so the request and the offline lookup always get a string.
        mpkodu = pkodu ?? "";
        MainThread.BeginInvokeOnMainThread(async () => await LoadItems());
    }

    async Task LoadItems()
    {
        try
        {
            // Offline, the card shows the local row of that person.
            var p = Preferences.Get("baglanti", "") == "Offline"
                ? (await new SqlConnection().GetPersonel()).FirstOrDefault(x => x.pkodu == mpkodu)
                : JsonConvert.DeserializeObject<List<Personel>>(await _Connection.Conn(Ayarlar.Istek("pkodu", mpkodu), "person")).FirstOrDefault();
            // No matching row leaves the form as it was.
            if (p == null)
                return;
            txtpkodu.Text = p.pkodu;
            txtaktif.Text = p.aktif;
            txtadsoyad.Text = p.padi;
            txtckodu.Text = p.ckodu;
            edtadres.Text = p.adres;
            txtsehir.Text = p.sehir;
            txtilce.Text = p.ilce;
            txtceptel.Text = p.ceptel;
            txttelefon.Text = p.telefon;
            txtemail.Text = p.email;
            txtemail2.Text = p.email2;
            txtgorev.Text = p.gorev;
            txtmedeni.Text = p.medeni;
            txtcocuk.Text = p.cocuk;
            txtokul.Text = p.okul;
            txtdtarih.Text = p.dtarih;
            txtgtarih.Text = p.gtarih;
            txtctarih.Text = p.ctarih;
            txtizingun.Text = p.izingun;
            edtaciklama.Text = p.aciklama;
        }
        catch (Exception ex)
        {
            await _Ayarlar.HataKaydet("PersonelDetay-LoadItems", ex.ToString());
        }
    }

    void Ara(string numara)
    {
        // A blank or whitespace-only number opens nothing.
        if (!string.IsNullOrWhiteSpace(numara))
            PhoneDialer.Default.Open(numara);
    }

    async Task Yaz(string adres)
    {
        // The mail opens with only the recipient filled. A blank address opens nothing.
        if (!string.IsNullOrWhiteSpace(adres))
            await Email.Default.ComposeAsync(new EmailMessage { To = new List<string> { adres } });
    }

    /// <summary>
    /// Each icon reads its field at tap time, so it uses whatever the card shows.
    /// </summary>
    void CeptelAra(object sender, TappedEventArgs e) => Ara(txtceptel.Text);

    void TelefonAra(object sender, TappedEventArgs e) => Ara(txttelefon.Text);

    async void EmailGonder(object sender, TappedEventArgs e) => await Yaz(txtemail.Text);

    async void EmailGonder2(object sender, TappedEventArgs e) => await Yaz(txtemail2.Text);
}
