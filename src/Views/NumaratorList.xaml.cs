/*
 * Fetches a device's counter readings once from numerators by customer code and serial number,
 * sending null values as empty strings. It binds them to the list and shows the message label when
 * none come back. Failures are logged through HataKaydet.
 */
using DorvoZo.ViewModels;
using Newtonsoft.Json;

namespace DorvoZo.Views;

/// <summary>
/// Earlier counter readings of a device, newest first.
/// </summary>
public partial class NumaratorList : ContentPage
{
    Ayarlar _Ayarlar = new Ayarlar();
    Connection _Connection = new Connection();

    public NumaratorList(string kodu, string sisno)
    {
        InitializeComponent();
        MainThread.BeginInvokeOnMainThread(async () =>
        {
            try
            {
                var liste = JsonConvert.DeserializeObject<List<NumaratorListe>>(await _Connection.Conn(Ayarlar.Istek("kodu", kodu ?? "", "sisno", sisno ?? ""), "numerators"));
                MyListView.ItemsSource = liste;
                txtmesaj.IsVisible = liste.Count == 0;
            }
            catch (Exception ex)
            {
                await _Ayarlar.HataKaydet("NumaratorList-LoadItems", ex.ToString());
            }
        });
    }
}
