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

    static string Anahtar(string tip) => tip == "carikart" ? "carifiltre" : tip + "filtre";

    /// <summary>
    /// The filter stored for tip (city, district, area, address), taken once: null when none is
    /// waiting.
    /// </summary>
    public static string[] Al(string tip)
    {
        string filtre = Preferences.Get(Anahtar(tip), "");
        if (string.IsNullOrEmpty(filtre))
            return null;
        Preferences.Set(Anahtar(tip), "");
        return JsonConvert.DeserializeObject<string[]>(filtre).Select(x => x ?? "").ToArray();
    }

    async void Ara(object sender, EventArgs e)
    {
        Preferences.Set(Anahtar(mtip), JsonConvert.SerializeObject(new[] { txtsehir.Text ?? "", txtilce.Text ?? "", txtsemt.Text ?? "", txtadres.Text ?? "" }));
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
