/*
 * Collects a new activity and saves it. Focusing the customer code opens MusteriListesi in mode K,
 * with this page passed in, instead of taking typed text. Kaydet requires the code and the detail,
 * then sends them with the person met, the team number (empty when none was given) and the KNO
 * preference to saveactivity. It closes the page only on an "OK" reply.
 */
using DorvoZo.Language;
using DorvoZo.ViewModels;

namespace DorvoZo.Views;

/// <summary>
/// A new activity: the customer, the person met and what was talked about; saved under the team
/// of the list that opened it.
/// </summary>
public partial class GorusmeDetay : ContentPage
{
    Ayarlar _Ayarlar = new Ayarlar();
    Connection _Connection = new Connection();
    string mgorusno, mekipno;

    public GorusmeDetay(string gorusno, string ekipno)
    {
        InitializeComponent();
        mgorusno = gorusno;
        mekipno = ekipno ?? "";
    }

    async void MusteriSec(object sender, FocusEventArgs e)
    {
        // The field gives up focus before the list opens, so a later focus can raise this handler
        // again.
        txtkodu.Unfocus();
        await Navigation.PushAsync(new MusteriListesi(null, null, null, null, null, null, "K", this));
    }

    async void Kaydet(object sender, EventArgs e)
    {
        if (await _Ayarlar.RequiredField(txtkodu.Text, lblkodu.Text) || await _Ayarlar.RequiredField(txtgorusdetay.Text, lblgorusdetay.Text))
            return;
        try
        {
            string istek = Ayarlar.Istek("gorusno", mgorusno ?? "", "kodu", txtkodu.Text, "gorusulen", txtgorusulen.Text, "gorusdetay", txtgorusdetay.Text, "ekipno", mekipno, "kno", Preferences.Get("KNO", ""));
            if (await _Connection.Conn(istek, "saveactivity") == "OK")
                await Navigation.PopAsync();
            else
                await _Ayarlar.ToastMessage(AppResources.kayitbasarisiz);
        }
        catch (Exception ex)
        {
            await _Ayarlar.HataKaydet("GorusmeDetay-Kaydet", ex.ToString());
        }
    }
}
