/*
 * Posts a new opportunity to the Potentials endpoint through NormalService. Given an existing
 * opportunity, it fills the form from it instead, shows the contact line and removes the save
 * button. Kaydet requires only the name and sends empty strings for a blank amount, stage or
 * description. It closes the page only when PostItem reports success.
 */
using DorvoZo.Language;
using DorvoZo.Services;
using DorvoZo.ViewModels;

namespace DorvoZo.Views;

/// <summary>
/// A new CRM opportunity, saved through NormalService; given an opportunity, shows it instead.
/// </summary>
public partial class YeniFirsatGirdisi : ContentPage
{
    Ayarlar _Ayarlar = new Ayarlar();

    public YeniFirsatGirdisi(FirsatLists firsat = null)
    {
        InitializeComponent();
        if (firsat != null)
        {
            txtfirsatadi.Text = firsat.firsatadi;
            txttutar.Text = firsat.firsatamount;
            txtdurum.Text = firsat.stagename;
            edtaciklama.Text = firsat.description;
            lblkisi.Text = firsat.contactname + " " + firsat.contactemail;
            lblkisi.IsVisible = true;
            // With the save button gone, an opportunity shown from a list cannot be posted again.
            ToolbarItems.Remove(btnkaydet);
        }
    }

    async void Kaydet(object sender, EventArgs e)
    {
        if (await _Ayarlar.RequiredField(txtfirsatadi.Text, lblfirsatadi.Text))
            return;
        bool kaydedildi = await new NormalService().PostItem("Potentials", new
        {
            name = txtfirsatadi.Text,
            amount = txttutar.Text ?? "",
            stage_name = txtdurum.Text ?? "",
            description = edtaciklama.Text ?? "",
            assigned_user_email = FirmaServislerim.UserE
        });
        if (!kaydedildi)
        {
            await _Ayarlar.ToastMessage(AppResources.kayitbasarisiz);
            return;
        }
        // PopModalAsync closes the page, so it has to be on the modal stack.
        await Navigation.PopModalAsync();
    }
}
