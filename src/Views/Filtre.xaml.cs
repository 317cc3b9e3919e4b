using Newtonsoft.Json;

namespace DorvoZo.Views;

/// <summary>
/// City, district, area and address filter of a list. "Ara" stores them as a JSON array under
/// "carifiltre" (tip carikart) or "{tip}filtre", where the list reads them when it shows again.
/// </summary>
public partial class Filtre : ContentPage
{
    string mtip;

    public Filtre(string tip)
    {
        InitializeComponent();
        mtip = tip;
    }

    async void Ara(object sender, EventArgs e)
    {
        string anahtar = mtip == "carikart" ? "carifiltre" : mtip + "filtre";
        Preferences.Set(anahtar, JsonConvert.SerializeObject(new[] { txtsehir.Text ?? "", txtilce.Text ?? "", txtsemt.Text ?? "", txtadres.Text ?? "" }));
        await Navigation.PopAsync();
    }

    void Temizle(object sender, EventArgs e)
    {
        txtsehir.Text = "";
        txtilce.Text = "";
        txtsemt.Text = "";
        txtadres.Text = "";
    }
}
