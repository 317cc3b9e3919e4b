/*
 * Adds a barcode to the stock item and unit passed to the constructor. The barcode is either typed
 * in or filled by a scanner page, which opens only after camera permission is confirmed. Saving
 * builds a JSON object with the stock code, unit, barcode and the stored "lisans" preference, then
 * sends it through Connection.Conn with "insertbarcode" and shows a popup with the result.
 * Exceptions in either handler go to Ayarlar.HataKaydet with the handler's name.
 */
using System.Text;
using DorvoZo.ViewModels;
using Newtonsoft.Json;

namespace DorvoZo.Views;

public partial class StokBarkodEkle : ContentPage
{
	string mstokkod;
	string mbirim;
	Ayarlar _Ayarlar = new Ayarlar();
	Connection _Connection = new Connection();
	public StokBarkodEkle(string stokkod,string birim)
	{
		mstokkod = stokkod;
		mbirim = birim;
		InitializeComponent();
		Console.WriteLine(this + " sayfası getirildi");
	}

	async void Kaydet(object sender, EventArgs e)
	{
		// When RequiredField returns true, the save stops before any request is built.
		if (await _Ayarlar.RequiredField(txtbarkod.Text, lblbarkod.Text))
		{
			return;
		}
		try
		{
			// json gönder
			StringBuilder builder = new StringBuilder();
			using (JsonWriter writer = new JsonTextWriter(new StringWriter(builder)))
			{
				writer.Formatting = Newtonsoft.Json.Formatting.Indented;
				writer.WriteStartObject();
				writer.WritePropertyName("stokkod");
				writer.WriteValue(mstokkod);
				writer.WritePropertyName("birim");
				writer.WriteValue(mbirim);
				writer.WritePropertyName("barkod");
				writer.WriteValue(txtbarkod.Text);
				writer.WritePropertyName("firmakodu");
				// If no "lisans" preference is stored, the default empty string is sent as
				// firmakodu.
				writer.WriteValue(Preferences.Get("lisans", "").ToString());
				writer.WriteEndObject();
			}
	
			var response = await _Connection.Conn(builder.ToString(), "insertbarcode");
			Mesaj _Mesaj;
			// Only an exact "I" reply counts as success; any other reply shows the failure popup.
			if (response == "I")
			{
				_Mesaj = new Mesaj("Ok", Language.AppResources.kaydet, Language.AppResources.kayitbasarili);
				await Mopups.Services.MopupService.Instance.PushAsync(_Mesaj);
			}
			else
			{
				_Mesaj = new Mesaj("Warning", Language.AppResources.uyarı, Language.AppResources.kayitbasarisiz);
				await Mopups.Services.MopupService.Instance.PushAsync(_Mesaj);
			}
		}
		catch (Exception ex)
		{
			await _Ayarlar.HataKaydet("StokBarkodEkle-Kaydet", ex.ToString());
		}
	}

	async void Tara(object sender, EventArgs e)
	{
		if (await CheckAndRequestPermissionAsync(new Permissions.Camera()) != PermissionStatus.Granted)
		{
			Mesaj _Mesaj = new Mesaj("Warning", Language.AppResources.izin, Language.AppResources.kameraizin);
			await Mopups.Services.MopupService.Instance.PushAsync(_Mesaj);
			return;
		}
		try
		{
			Barkod barkod = new Barkod();
			// The callback only fills the barcode box, so the user must still press save to store
			// it.
			barkod.BarkodOkundu = (x) =>
			{
				txtbarkod.Text = x;
			};

			await Navigation.PushModalAsync(barkod);

		}
		catch (Exception ex)
		{
			await _Ayarlar.HataKaydet("StokBarkodEkle-Tara", ex.ToString());
		}
	}

	/// <summary>
	/// The status is checked first and permission is requested only when it is not already granted,
	/// so the prompt appears only when needed.
	/// </summary>
	public async Task<PermissionStatus> CheckAndRequestPermissionAsync<T>(T permission)
	  where T : Permissions.BasePermission
	{
		var status = await permission.CheckStatusAsync();
		if (status != PermissionStatus.Granted)
		{
			status = await permission.RequestAsync();
		}

		return status;
	}
}
