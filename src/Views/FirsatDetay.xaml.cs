/*
 * Loads one opportunity from the web service by its number and fills the form, or leaves the form
 * empty under the new-record title when the number is null or empty. Kaydet checks the code and
 * name, sends every field with the number and the KNO preference to saveopportunity, and closes
 * the page only on an "OK" reply. Any other reply shows a failure toast, and exceptions are logged
 * through HataKaydet.
 */
using DorvoZo.Language;
using DorvoZo.ViewModels;
using Newtonsoft.Json;

namespace DorvoZo.Views;

/// <summary>
/// An opportunity of the web service; a null number opens a new one.
/// </summary>
public partial class FirsatDetay : ContentPage
{
    Ayarlar _Ayarlar = new Ayarlar();
    Connection _Connection = new Connection();
    string mfirsatno;

    public FirsatDetay(string firsatno)
    {
        InitializeComponent();
        mfirsatno = firsatno;
        if (string.IsNullOrEmpty(mfirsatno))
            Title = AppResources.yenikayit;
        else
            MainThread.BeginInvokeOnMainThread(async () =>
            {
                try
                {
                    // The reply is read as a list and only its first row is used, so an empty list
                    // leaves the form blank.
                    var firsat = JsonConvert.DeserializeObject<List<FirsatLists>>(await _Connection.Conn(Ayarlar.Istek("firsatno", mfirsatno), "opportunity")).FirstOrDefault();
                    if (firsat == null)
                        return;
                    txtkodu.Text = firsat.kodu;
                    txtfirsatadi.Text = firsat.firsatadi;
                    txtsektortip.Text = firsat.sektortip;
                    txtpazdurum.Text = firsat.pazdurum;
                    txtfirsattip.Text = firsat.firsattip;
                    txtteklifkonu.Text = firsat.teklifkonu;
                    txtdurum.Text = firsat.durum;
                    txtaciklama.Text = firsat.aciklama;
                }
                catch (Exception ex)
                {
                    await _Ayarlar.HataKaydet("FirsatDetay-LoadItems", ex.ToString());
                }
            });
    }

    async void Kaydet(object sender, EventArgs e)
    {
        // A true result from either check stops the save, and || skips the name check once the
        // code check has already stopped it.
        if (await _Ayarlar.RequiredField(txtkodu.Text, lblkodu.Text) || await _Ayarlar.RequiredField(txtfirsatadi.Text, lblfirsatadi.Text))
            return;
        try
        {
            // A new opportunity sends an empty number, not null, together with every field as
            // typed.
            string istek = Ayarlar.Istek("firsatno", mfirsatno ?? "", "kodu", txtkodu.Text, "firsatadi", txtfirsatadi.Text, "sektortip", txtsektortip.Text,
                "pazdurum", txtpazdurum.Text, "firsattip", txtfirsattip.Text, "teklifkonu", txtteklifkonu.Text, "durum", txtdurum.Text,
                "aciklama", txtaciklama.Text, "kno", Preferences.Get("KNO", ""));
            if (await _Connection.Conn(istek, "saveopportunity") == "OK")
                await Navigation.PopAsync();
            else
                await _Ayarlar.ToastMessage(AppResources.kayitbasarisiz);
        }
        catch (Exception ex)
        {
            await _Ayarlar.HataKaydet("FirsatDetay-Kaydet", ex.ToString());
        }
    }
}
