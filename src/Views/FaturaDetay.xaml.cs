using System.Web;
using DorvoZo.DataModel;
using DorvoZo.ViewModel;
using Mopups.Pages;
using Mopups.Services;
using Newtonsoft.Json;

namespace DorvoZo.Views;

public partial class FaturaDetay : ContentPage
{
	public FaturaDetay()
	{
		// Builds the XAML page and list template; call it before touching any element.
		InitializeComponent();
	}
}
