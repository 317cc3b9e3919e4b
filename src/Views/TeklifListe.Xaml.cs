using Microsoft.Maui.Controls;
using DorvoZo.ViewModels;
using DorvoZo.Views;
using DorvoZo.Classes;
using Newtonsoft.Json.Linq;
using UraniumUI.Material.Controls;
using DorvoZo.Language;
using DorvoZo.Converters;

namespace DorvoZo.Views;

public partial class TeklifListe : ContentPage
{
    /// <summary>
    /// Builds the page in code; each style lookup runs after Resources is replaced here, so only
    /// the two converters are local and styles come from the application.
    /// </summary>
    private void InitializeComponent()
    {
        this.Resources = new ResourceDictionary();
        this.Resources.Add("NullConverterKey", new DorvoZo.Converters.NullConverter());
        this.Resources.Add("ParaConverterKey", new DorvoZo.Converters.ParaConverter());
        this.Title = AppResources.teklifler;

        IkonFiltre = new ToolbarItem { IconImageSource = "filter.png" };
        IkonFiltre.Clicked += IkonFiltre_Clicked;
        this.ToolbarItems.Add(IkonFiltre);

        var anaGrid = new Grid();
        anaGrid.RowDefinitions.Add(new RowDefinition(GridLength.Star));

        var icerik = new StackLayout();

        txtAra = new SearchBar();
        txtAra.Style = StilBul("SearchBarStyle");
        txtAra.TextChanged += Teklif_Ara2;
        txtAra.SearchButtonPressed += Teklif_Ara;
        txtAra.Placeholder = AppResources.listedeara;
        icerik.Children.Add(txtAra);

        txtmesaj = new StackLayout
        {
            Margin = new Thickness(10),
            IsVisible = false
        };

        var mesajIkon = new Label
        {
            Text = "\uE88E",
            FontFamily = "MaterialIcons"
        };
        mesajIkon.Style = StilBul("LabelMesajStyle");
        txtmesaj.Children.Add(mesajIkon);

        var mesajYazi = new Label
        {
            Text = AppResources.kayitbulunamadi,
            FontSize = 16
        };
        mesajYazi.Style = StilBul("LabelMesajStyle");
        txtmesaj.Children.Add(mesajYazi);

        icerik.Children.Add(txtmesaj);

        MyListView = new ListView();
        MyListView.Style = StilBul("ListViewStyle");
        MyListView.SetBinding(ListView.ItemsSourceProperty, new Binding("Items"));
        MyListView.VerticalOptions = LayoutOptions.FillAndExpand;
        MyListView.SetBinding(ListView.RefreshCommandProperty, new Binding("RefreshCommand"));
        MyListView.IsPullToRefreshEnabled = true;
        MyListView.SetBinding(ListView.IsRefreshingProperty, new Binding("IsBusy", BindingMode.OneWay));
        MyListView.ItemTapped += Handle_ItemTapped;
        MyListView.ItemAppearing += Handle_ItemAppearing;
        icerik.Children.Add(MyListView);

        anaGrid.Children.Add(icerik);

        btnyeni = new Button
        {
            FontFamily = "MaterialIcons",
            Text = "\uE145"
        };
        Grid.SetRow(btnyeni, 0);
        btnyeni.Style = StilBul("ListeButonStili");
        btnyeni.Clicked += YeniKayit;
        anaGrid.Children.Add(btnyeni);

        this.Content = anaGrid;
    }

    /// <summary>
    /// Returns null when neither the page nor the application defines the key, leaving the control
    /// on its default style.
    /// </summary>
    private Style StilBul(string anahtar)
    {
        if (this.Resources != null && this.Resources.TryGetValue(anahtar, out var yerel))
            return yerel as Style;

        if (Application.Current != null && Application.Current.Resources.TryGetValue(anahtar, out var genel))
            return genel as Style;

        return null;
    }
}
