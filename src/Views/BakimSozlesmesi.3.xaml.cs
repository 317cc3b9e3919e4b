using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using DorvoZo.Models;
using DorvoZo.Database;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Storage;
using Microsoft.Maui.Controls.PlatformConfiguration;
using DorvoZo.Language;
using Plugin.Maui.Calendar.Models;
using static DorvoZo.Database.CariDatabase;
using CommunityToolkit.Maui.Views;
using Microsoft.Maui.Controls.PlatformConfiguration.AndroidSpecific;
using Mopups.Services;
using Mopups.Pages;



namespace DorvoZo.Views;

public partial class BakimSozlesmesi : ContentPage
{
    /// <summary>
    /// Each read builds a new template, and the template calls CihazHucresiOlustur once per cell,
    /// so every cell gets its own controls; views cannot be shared between cells.
    /// </summary>
    private DataTemplate CihazSablonu => new DataTemplate(CihazHucresiOlustur);

    private ViewCell CihazHucresiOlustur()
    {
        var kenarlik = new Border
        {
            Style = KaynakBul("BorderStyle") as Style,
            Padding = new Thickness(0),
            Margin = new Thickness(10)
        };

        var disGrid = new Grid
        {
            ColumnDefinitions =
            {
                new ColumnDefinition(new GridLength(5)),
                new ColumnDefinition(GridLength.Star)
            }
        };

        // The BoxView fills column 0, which is a fixed 5 units wide, drawing a colored strip along
        // the left edge of the card.
        var serit = new BoxView
        {
            BackgroundColor = KaynakBul("Primary") as Color
        };
        disGrid.Children.Add(serit);

        var icerikGrid = new Grid
        {
            Margin = new Thickness(10)
        };
        // Column 1 is the star column, so the content takes whatever width the 5-unit strip
        // leaves.
        Grid.SetColumn(icerikGrid, 1);

        var satirlar = new Grid
        {
            RowSpacing = 5,
            RowDefinitions =
            {
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Auto)
            }
        };

        var seriNoSatiri = IkiSutunluGrid(0);
        seriNoSatiri.Children.Add(IkonEtiketi("\uF204", 0));
        seriNoSatiri.Children.Add(BagliEtiket("sisno", 1));
        satirlar.Children.Add(seriNoSatiri);

        // Two fixed 20-unit icon columns plus two star columns split the leftover width evenly
        // between brand and model. On a card 300 units wide inside, each text column gets (300 -
        // 40) / 2 = 130.
        var markaModelSatiri = new Grid
        {
            ColumnDefinitions =
            {
                new ColumnDefinition(new GridLength(20)),
                new ColumnDefinition(GridLength.Star),
                new ColumnDefinition(new GridLength(20)),
                new ColumnDefinition(GridLength.Star)
            }
        };
        Grid.SetRow(markaModelSatiri, 1);
        markaModelSatiri.Children.Add(IkonEtiketi("\uE867", 0));
        markaModelSatiri.Children.Add(BagliEtiket("marka", 1));
        markaModelSatiri.Children.Add(IkonEtiketi("\uE867", 2));
        markaModelSatiri.Children.Add(BagliEtiket("model", 3));
        satirlar.Children.Add(markaModelSatiri);

        var aciklamaSatiri = IkiSutunluGrid(2);
        aciklamaSatiri.Children.Add(IkonEtiketi("\uE06F", 0));
        aciklamaSatiri.Children.Add(BagliEtiket("aciklama", 1));
        satirlar.Children.Add(aciklamaSatiri);

        var aciklama2Satiri = IkiSutunluGrid(3);
        aciklama2Satiri.Children.Add(IkonEtiketi("\uE06F", 0));
        aciklama2Satiri.Children.Add(BagliEtiket("aciklama2", 1));
        satirlar.Children.Add(aciklama2Satiri);

        icerikGrid.Children.Add(satirlar);
        disGrid.Children.Add(icerikGrid);
        kenarlik.Content = disGrid;

        return new ViewCell { View = kenarlik };
    }

    private static Grid IkiSutunluGrid(int satir)
    {
        var grid = new Grid
        {
            ColumnDefinitions =
            {
                new ColumnDefinition(new GridLength(20)),
                new ColumnDefinition(GridLength.Star)
            }
        };
        Grid.SetRow(grid, satir);
        return grid;
    }

    private Label IkonEtiketi(string ikon, int sutun)
    {
        var etiket = new Label
        {
            Text = ikon,
            FontFamily = "MaterialIcons",
            VerticalOptions = LayoutOptions.Center,
            Style = KaynakBul("LabelKalemStyle") as Style
        };
        Grid.SetColumn(etiket, sutun);
        return etiket;
    }

    /// <summary>
    /// The binding path is resolved against the cell's BindingContext, which is the list item, so
    /// each path has to match a property name on that item.
    /// </summary>
    private Label BagliEtiket(string yol, int sutun)
    {
        var etiket = new Label
        {
            VerticalOptions = LayoutOptions.Center,
            Style = KaynakBul("LabelKalemStyle") as Style
        };
        // Without an explicit source the binding follows the inherited BindingContext, so it picks
        // up each item as the cell is reused.
        etiket.SetBinding(Label.TextProperty, yol);
        Grid.SetColumn(etiket, sutun);
        return etiket;
    }

    /// <summary>
    /// Looks a key up in the page's own resources first, then in the application's, so a page-level
    /// entry overrides an app-wide one. Returns null when neither has the key or there is no
    /// current application; callers cast with "as", so a missing style or color leaves that
    /// property unset instead of throwing.
    /// </summary>
    private object KaynakBul(string anahtar)
    {
        if (Resources != null && Resources.TryGetValue(anahtar, out var deger))
            return deger;
        var uygulama = Microsoft.Maui.Controls.Application.Current;
        if (uygulama != null && uygulama.Resources.TryGetValue(anahtar, out deger))
            return deger;
        return null;
    }
}
