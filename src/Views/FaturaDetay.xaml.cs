/*
 * Loads an invoice's lines by document number into the list, and opens stock details from an
 * item's menu.
 */
using Mopups.Services;
using Newtonsoft.Json;
using System.Text;
using DorvoZo.ViewModels;

namespace DorvoZo.Views;

public partial class FaturaDetay : ContentPage
{
	public FaturaDetay()
	{
		InitializeComponent();
	}

	Ayarlar _Ayarlar = new Ayarlar();
	Connection _Connection = new Connection();

	/// <summary>
	/// Shows the lines of the invoice fisno.
	/// </summary>
	public FaturaDetay(string fisno) : this()
	{
		// Runs on the UI thread, so the constructor returns before the lines arrive.
		MainThread.BeginInvokeOnMainThread(async () =>
		{
			try
			{
				var belge = JsonConvert.DeserializeObject<Belge>(await _Connection.Conn(Ayarlar.Istek("fisno", fisno ?? ""), "invoice"));
				MyListView.ItemsSource = belge.kalemler;
			}
			catch (Exception ex)
			{
				// Request, parse and null-result errors are logged, and the list is not filled.
				await _Ayarlar.HataKaydet("FaturaDetay", ex.ToString());
			}
		});
	}

	async void UrunDetay(object sender, EventArgs e)
	{
		var stokkod = ((MenuItem)sender).CommandParameter?.ToString();
		// Menu items without a stock code do nothing.
		if (!string.IsNullOrEmpty(stokkod))
			await Navigation.PushAsync(new StokDetay(stokkod));
	}
}
