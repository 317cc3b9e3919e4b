/*
 * Collects counter readings on a page, keeps a read-only total in step with them, and posts the
 * readings as one JSON object to the server under the "insertnumerator" action. Hesapla resets
 * empty fields to "0" and recomputes the total. Sifirla clears a "0" placeholder from an entry.
 * Button_Clicked saves only when the total is not "0", and picks its message from the server's
 * exact reply text.
 */
using DorvoZo.Language;
using DorvoZo.ViewModels;
using Mopups.Services;
using Newtonsoft.Json;
using System.Text;

namespace DorvoZo.Views;

public partial class Numarator : ContentPage
{
    private Ayarlar _Ayarlar = new Ayarlar();
    private Connection _Connection = new Connection();

    /// <summary>
    /// Values passed in by the constructor: all three are sent with every save, and mchkodu and
    /// msisno also open the list page.
    /// </summary>
    private string mchkodu;
    private string msisno;
    private string mafis;

    public Numarator(string chkodu, string sisno, string afis)
	{
		InitializeComponent();
        mchkodu = chkodu;
        msisno = sisno;
        mafis = afis;

        // Every field starts at "0", so saving is refused until Hesapla has computed a non-zero
        // total.
        txta4sb.Text = "0";
        txta4r.Text = "0";
        txta3sb.Text = "0";
        txta3r.Text = "0";
        txtfire.Text = "0";
        txttoplam.Text = "0";

        // Only Hesapla writes the total, so the user cannot type a total that differs from the
        // sum.
        txttoplam.IsReadOnly = true;
    }

    private async void Button_Clicked(object sender, EventArgs e)
    {
        // This also blocks saving after Hesapla hits a non-numeric counter, because it writes "0"
        // to the total in that case.
        if (txttoplam.Text == "0")
        {
            Mesaj mesaj = new Mesaj("Warning", AppResources.uyarı, $"{AppResources.numarator} {AppResources.alanıgirilmelidir}");
            await MopupService.Instance.PushAsync(mesaj, true);
            return;
        }
        try
        {
            // The button stays disabled while the request runs, which stops a second post from
            // repeated taps; finally turns it back on after every return path.
            btnkaydet.IsEnabled = false;

            StringBuilder sb = new StringBuilder();

            using (JsonWriter writer = new JsonTextWriter(new StringWriter(sb)))
            {
                writer.Formatting = Formatting.Indented;
                writer.WriteStartObject();
                writer.WritePropertyName("afis");
                writer.WriteValue(mafis);
                writer.WritePropertyName("a4sb");
                writer.WriteValue(txta4sb.Text ?? "");
                writer.WritePropertyName("a3sb");
                writer.WriteValue(txta3sb.Text ?? "");
                writer.WritePropertyName("a4r");
                writer.WriteValue(txta4r.Text ?? "");
                writer.WritePropertyName("a3r");
                writer.WriteValue(txta3r.Text ?? "");
                writer.WritePropertyName("fire");
                writer.WriteValue(txtfire.Text ?? "");
                writer.WritePropertyName("toplam");
                writer.WriteValue(txttoplam.Text ?? "");
                writer.WritePropertyName("kodu");
                writer.WriteValue(mchkodu);
                writer.WritePropertyName("sisno");
                writer.WriteValue(msisno);
                writer.WritePropertyName("okuyan");
                // The reader and company values come from stored preferences and are sent as empty
                // strings when those keys are unset.
                writer.WriteValue(Preferences.Get("KNO", "").ToString());
                writer.WritePropertyName("firmakodu");
                writer.WriteValue(Preferences.Get("lisans", "").ToString());
                writer.WriteEndObject();
            }

            // The reply is matched as exact text. Any other wording, including an empty reply,
            // falls through to the generic error toast.
            string durum = await _Connection.Conn(sb.ToString(), "insertnumerator");
            if(durum == "Toplam Numaratör Bir Önceki Numaratörden Küçük Olduğundan Kayıt Edilemedi")
            {
                Mesaj mesaj = new Mesaj("Warning", AppResources.uyarı, durum);
                await MopupService.Instance.PushAsync(mesaj, true);
                return;
            }
            else if (durum == "Numaratör Kaydedildi")
            {
                Mesaj mesaj = new Mesaj("Ok", AppResources.kaydet, AppResources.kayitbasarili);
                await MopupService.Instance.PushAsync(mesaj, true);
                return;
            }
            else
            {
                await _Ayarlar.ToastMessage(AppResources.hatanot);
                return;
            }
        }
        catch (Exception ex)
        {
            // Exceptions are only logged here, and no popup is shown to the user.
            await _Ayarlar.HataKaydet("Numarator-Button_Clicked", ex.ToString());
        }
        finally
        {
            btnkaydet.IsEnabled = true;
        }
        
    }

    /// <summary>
    /// Clears a "0" placeholder so typed digits do not follow it. The cast assumes the handler is
    /// attached only to Entry controls.
    /// </summary>
    private async void Sifirla(object sender, EventArgs e)
    {
        var ent = (Entry)sender;
        try
        {
            if(ent.Text == "0")
            {
                ent.Text = "";
            }
        }
        catch (Exception ex)
        {
            Mesaj mesaj = new Mesaj("Warning", AppResources.hata, ex.ToString());
            await MopupService.Instance.PushAsync(mesaj, true);
        }
    }

    private void Hesapla(object sender, EventArgs e)
    {
        try
        {
            if (string.IsNullOrEmpty(txta4sb.Text))
            {
                txta4sb.Text = "0";
            }
            if (string.IsNullOrEmpty(txta4r.Text))
            {
                txta4r.Text = "0";
            }
            if (string.IsNullOrEmpty(txta3sb.Text))
            {
                txta3sb.Text = "0";
            }
            if (string.IsNullOrEmpty(txta3r.Text))
            {
                txta3r.Text = "0";
            }
            if (string.IsNullOrEmpty(txtfire.Text))
            {
                txtfire.Text = "0";
            }
            if (string.IsNullOrEmpty(txttoplam.Text))
            {
                txttoplam.Text = "0";
            }

            double a4sb = Convert.ToDouble(txta4sb.Text);
            double a4r = Convert.ToDouble(txta4r.Text);
            double a3sb = Convert.ToDouble(txta3sb.Text);
            double a3r = Convert.ToDouble(txta3r.Text);

            // Fire is not part of the sum. For example, 12, 3, 0 and 5 give "20" whatever fire
            // holds.
            double toplam = a4sb + a4r + a3sb + a3r;
            txttoplam.Text = toplam.ToString();
        }
        catch
        {
            // A counter that is not a number leaves no total, so the reading is not saved.
            txttoplam.Text = "0";
        }
    }

    private async void NumaratorListesi(object sender, EventArgs e)
    {
        // Opens the list page for the same mchkodu and msisno that this page saves with.
        await Navigation.PushAsync(new NumaratorList(mchkodu,msisno));
    }

    private void btna3_Toggled(object sender, ToggledEventArgs e)
    {
        // This only hides the a3 group. Its values are still summed by Hesapla and still sent on
        // save.
        if(btna3.IsToggled)
        {
            grpa3.IsVisible = true;
        }
        else
        {
            grpa3.IsVisible = false;
        }
    }
}
