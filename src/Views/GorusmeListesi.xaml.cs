using DorvoZo.Base;
using DorvoZo.Converters;
using DorvoZo.Language;
using DorvoZo.Models;
using DorvoZo.ViewModels;
using DorvoZo.WebApi;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Storage;
using Microsoft.Maui.ApplicationModel;
using WebApi.Models;
using WebApi;
using Microsoft.Maui.Layouts;
using Microsoft.Maui.Controls.Shapes;

namespace DorvoZo.Views
{
    public partial class GorusmeListesi : ContentPage
    {
        /// <summary>
        /// Builds the page in code; the new-record button shares grid row 0 with the list stack so
        /// it floats over it.
        /// </summary>
        private void InitializeComponent()
        {
            Resources = new ResourceDictionary
            {
                { "NullConverterKey", new NullConverter() },
                { "ListColorServisConverterKey", new ListColorServisConverter() },
                { "ListServisDurumConverterKey", new ListServisDurumConverter() },
                { "ListServisIslahColorKey", new ListServisIslahColor() }
            };

            Title = AppResources.aktiviteler;

            IkonFiltre = new ToolbarItem
            {
                IconImageSource = ImageSource.FromFile("filter.png")
            };
            IkonFiltre.Clicked += GorusmeFiltre;
            ToolbarItems.Add(IkonFiltre);

            var grid = new Grid
            {
                RowDefinitions = new RowDefinitionCollection(new RowDefinition(GridLength.Star))
            };

            var stack = new StackLayout();

            txtAra = new SearchBar
            {
                Style = GetStyle("SearchBarStyle")
            };
            txtAra.SearchButtonPressed += Gorusme_Ara;
            txtAra.TextChanged += Gorusme_TextChanged;
            txtAra.Placeholder = AppResources.firmaara;
            stack.Children.Add(txtAra);

            txtekipbaslik = new Label
            {
                IsVisible = false
            };
            stack.Children.Add(txtekipbaslik);

            txtmesaj = new StackLayout
            {
                Margin = new Thickness(10),
                IsVisible = false
            };
            txtmesaj.Children.Add(new Label
            {
                Text = "\uE88E",
                FontFamily = "MaterialIcons",
                Style = GetStyle("LabelMesajStyle")
            });
            txtmesaj.Children.Add(new Label
            {
                Text = AppResources.kayitbulunamadi,
                FontSize = 16,
                Style = GetStyle("LabelMesajStyle")
            });
            stack.Children.Add(txtmesaj);

            MyListView = new ListView
            {
                Style = GetStyle("ListViewStyle")
            };
            MyListView.SetBinding(ListView.ItemsSourceProperty, "Items");
            MyListView.VerticalOptions = LayoutOptions.FillAndExpand;
            MyListView.SetBinding(ListView.RefreshCommandProperty, "RefreshCommand");
            MyListView.IsPullToRefreshEnabled = true;
            MyListView.SetBinding(ListView.IsRefreshingProperty, "IsBusy", BindingMode.OneWay);
            MyListView.ItemTapped += Handle_ItemTapped;
            MyListView.ItemAppearing += Handle_ItemAppearing;
            MyListView.ItemTemplate = new DataTemplate(LoadDataTemplate);
            stack.Children.Add(MyListView);

            grid.Children.Add(stack);

            btnyeni = new Button
            {
                FontFamily = "MaterialIcons",
                Text = "\uE145",
                Style = GetStyle("ListeButonStili")
            };
            Grid.SetRow(btnyeni, 0);
            btnyeni.Clicked += YeniGorusme;
            grid.Children.Add(btnyeni);

            Content = grid;
        }

        /// <summary>
        /// Looks in the page's own resources first, then the application's; returns null when the
        /// key is missing or the value is not a Style, leaving the control on default styling.
        /// </summary>
        private Style GetStyle(string key)
        {
            if (Resources.TryGetValue(key, out var value))
                return value as Style;
            if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
                return value as Style;
            return null;
        }
    }
}
