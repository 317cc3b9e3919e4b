/*
 * Edits one support ticket or starts a new one. Kaydet requires a description, sends every field
 * plus the KNO preference to saveticket, and closes the page only when the reply is exactly "OK".
 */
using DorvoZo.Language;
using DorvoZo.ViewModels;

namespace DorvoZo.Views;

/// <summary>
/// A support ticket; with every value null, a new ticket of the signed-in company.
/// </summary>
public partial class DestekTalebi : ContentPage
{
    Ayarlar _Ayarlar = new Ayarlar();
    Connection _Connection = new Connection();
    string mid;

    public DestekTalebi(string id, string xtdate, string ttype, string firmid, string userid, string tuser, string phone,
        string description, string esndescription, string status, string xsdate, string suser, string email)
    {
        InitializeComponent();
        mid = id;
        txtttype.Text = ttype;
        // For a new ticket, the company comes from the "lisans" preference and the status defaults
        // to "0"; userid falls back to tuser.
        txtfirmid.Text = firmid ?? Preferences.Get("lisans", "");
        txtuserid.Text = userid ?? tuser;
        txtphone.Text = phone;
        txtemail.Text = email;
        txtdescription.Text = description;
        txtsuser.Text = suser;
        txtesndescription.Text = esndescription;
        txtstatus.Text = status ?? "0";
        // When xsdate is empty, only xtdate shows; otherwise both show, joined by " / ".
        lbltarih.Text = xtdate + (string.IsNullOrEmpty(xsdate) ? "" : " / " + xsdate);
        // A null or empty id marks a new ticket, and Kaydet sends it as "".
        if (string.IsNullOrEmpty(mid))
            Title = AppResources.yenikayit;
    }

    async void Kaydet(object sender, EventArgs e)
    {
        // When RequiredField returns true it has already shown the warning, so this only stops the
        // save.
        if (await _Ayarlar.RequiredField(txtdescription.Text, lbldescription.Text))
            return;
        try
        {
            string istek = Ayarlar.Istek("id", mid ?? "", "ttype", txtttype.Text, "firmid", txtfirmid.Text, "userid", txtuserid.Text,
                "phone", txtphone.Text, "email", txtemail.Text, "description", txtdescription.Text, "suser", txtsuser.Text,
                "esndescription", txtesndescription.Text, "status", txtstatus.Text, "kno", Preferences.Get("KNO", ""));
            // Any other reply shows the failure toast and keeps the page open with the entries
            // intact; exceptions are only logged.
            if (await _Connection.Conn(istek, "saveticket") == "OK")
                await Navigation.PopAsync();
            else
                await _Ayarlar.ToastMessage(AppResources.kayitbasarisiz);
        }
        catch (Exception ex)
        {
            await _Ayarlar.HataKaydet("DestekTalebi-Kaydet", ex.ToString());
        }
    }
}
