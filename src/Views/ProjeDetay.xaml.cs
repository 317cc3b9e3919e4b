using DorvoZo.Converters;
using DorvoZo.Language;
using DorvoZo.Models;
using Microsoft.Maui;
using Microsoft.Maui.Controls;

namespace DorvoZo.Views;
public partial class ProjeDetay : ContentPage
{
    private ToolbarItem btndetayliste;
    private Label lblprjkod;
    private Entry txtprjkod;
    private Label lblkodu;
    private Entry txtkodu;
    private Label lblfirma;
    private Editor txtfirma;
    private Label lblevrakno;
    private Entry txtevrakno;
    private Label lbltahbastar;
    private Entry txttahbastar;
    private Label lbltahbittar;
    private Entry txttahbittar;
    private Label lblbastar;
    private Entry txtbastar;
    private Label lblbittar;
    private Entry txtbittar;
    private Label lblprjyonet;
    private Entry txtprjyonet;
    private Label lblisyuzde;
    private Entry txtisyuzde;
    private StackLayout txtmesaj;
    private ListView MyListView;

    public ProjeDetay()
    {
        InitializeComponent();
        Title = AppResources.proje;
    }

    /// <summary>
    /// Looks in the page's own resources first, then the application's. Returns null when neither
    /// has the key. A value under the key that is not a Style throws on the cast.
    /// </summary>
    private Style StilGetir(string key)
    {
        if (Resources.TryGetValue(key, out var value))
            return (Style)value;
        if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
            return (Style)value;
        return null;
    }

    /// <summary>
    /// Two equal-width columns: labels go in row 0 and their bordered entries in row 1.
    /// </summary>
    private static Grid SatirGrid()
    {
        return new Grid
        {
            ColumnDefinitions = new ColumnDefinitionCollection(new ColumnDefinition(GridLength.Star), new ColumnDefinition(GridLength.Star)),
            ColumnSpacing = 5d,
            RowDefinitions = new RowDefinitionCollection(new RowDefinition(GridLength.Auto), new RowDefinition(GridLength.Auto))
        };
    }

    /// <summary>
    /// Sits in column 1 of row 0 on top of an entry spanning the single-column grid, so it overlays
    /// the entry's right side.
    /// </summary>
    private Label DokunmaEtiketi()
    {
        var label = new Label { Style = StilGetir("LabelTouch") };
        Grid.SetRow(label, 0);
        Grid.SetColumn(label, 1);
        Grid.SetColumnSpan(label, 1);
        return label;
    }

    /// <summary>
    /// Page resources are replaced here, before any StilGetir call reads them.
    /// </summary>
    private void InitializeComponent()
    {
        Resources = new ResourceDictionary
        {
            { "NullConverterKey", new NullConverter() },
            { "ListColorServisConverterKey", new ListColorServisConverter() },
            { "ListServisDurumConverterKey", new ListServisDurumConverter() }
        };
        Title = AppResources.proje;

        btndetayliste = new ToolbarItem { IconImageSource = ImageSource.FromFile("menu.png") };
        btndetayliste.Clicked += Islemler;
        ToolbarItems.Add(btndetayliste);

        var kaydirma = new ScrollView { Orientation = ScrollOrientation.Vertical };
        var anaPanel = new StackLayout { Margin = new Thickness(5d) };

        // Project code
        lblprjkod = new Label { Text = AppResources.projekodu, Style = StilGetir("LabelStyle") };
        anaPanel.Children.Add(lblprjkod);
        txtprjkod = new Entry { Style = StilGetir("TextStyle") };
        anaPanel.Children.Add(new Border { Style = StilGetir("EntryBorderStyle"), Content = txtprjkod });

        // Customer code
        lblkodu = new Label { Text = AppResources.musterikodu, Style = StilGetir("LabelStyle") };
        anaPanel.Children.Add(lblkodu);
        var musteriGrid = new Grid { ColumnDefinitions = new ColumnDefinitionCollection(new ColumnDefinition(GridLength.Star)) };
        txtkodu = new Entry { Style = StilGetir("TextStyle") };
        txtkodu.Focused += MusteriSec;
        Grid.SetColumnSpan(txtkodu, 2);
        musteriGrid.Children.Add(txtkodu);
        musteriGrid.Children.Add(DokunmaEtiketi());
        anaPanel.Children.Add(new Border { Style = StilGetir("EntryBorderStyle"), Content = musteriGrid });

        // Company
        lblfirma = new Label { Text = AppResources.firma, Style = StilGetir("LabelStyle") };
        anaPanel.Children.Add(lblfirma);
        txtfirma = new Editor
        {
            Style = StilGetir("EditorStyle"),
            IsReadOnly = true,
            AutoSize = EditorAutoSizeOption.TextChanges
        };
        anaPanel.Children.Add(new Border { Style = StilGetir("EntryBorderStyle"), Content = txtfirma });

        // Document number
        lblevrakno = new Label { Text = AppResources.evrakno, Style = StilGetir("LabelStyle") };
        anaPanel.Children.Add(lblevrakno);
        txtevrakno = new Entry { Style = StilGetir("TextStyle") };
        Grid.SetColumnSpan(txtevrakno, 2);
        anaPanel.Children.Add(new Border { Style = StilGetir("EntryBorderStyle"), Content = txtevrakno });

        // Planned start and end dates
        var tahminiGrid = SatirGrid();
        lbltahbastar = new Label { Text = AppResources.tahminibastar, Style = StilGetir("LabelStyle") };
        tahminiGrid.Children.Add(lbltahbastar);
        txttahbastar = new Entry { Style = StilGetir("TextStyle") };
        var tahBasBorder = new Border { Style = StilGetir("EntryBorderStyle"), Content = txttahbastar };
        Grid.SetRow(tahBasBorder, 1);
        tahminiGrid.Children.Add(tahBasBorder);
        lbltahbittar = new Label { Text = AppResources.tahminibittar, Style = StilGetir("LabelStyle") };
        Grid.SetColumn(lbltahbittar, 1);
        tahminiGrid.Children.Add(lbltahbittar);
        txttahbittar = new Entry { Style = StilGetir("TextStyle") };
        var tahBitBorder = new Border { Style = StilGetir("EntryBorderStyle"), Content = txttahbittar };
        Grid.SetRow(tahBitBorder, 1);
        Grid.SetColumn(tahBitBorder, 1);
        tahminiGrid.Children.Add(tahBitBorder);
        anaPanel.Children.Add(tahminiGrid);

        // Start and end dates
        var tarihGrid = SatirGrid();
        lblbastar = new Label { Text = AppResources.bastarih, Style = StilGetir("LabelStyle") };
        tarihGrid.Children.Add(lblbastar);
        txtbastar = new Entry { Style = StilGetir("TextStyle") };
        var basBorder = new Border { Style = StilGetir("EntryBorderStyle"), Content = txtbastar };
        Grid.SetRow(basBorder, 1);
        tarihGrid.Children.Add(basBorder);
        lblbittar = new Label { Text = AppResources.bittarih, Style = StilGetir("LabelStyle") };
        Grid.SetColumn(lblbittar, 1);
        tarihGrid.Children.Add(lblbittar);
        txtbittar = new Entry { Style = StilGetir("TextStyle") };
        var bitBorder = new Border { Style = StilGetir("EntryBorderStyle"), Content = txtbittar };
        Grid.SetRow(bitBorder, 1);
        Grid.SetColumn(bitBorder, 1);
        tarihGrid.Children.Add(bitBorder);
        anaPanel.Children.Add(tarihGrid);

        // Manager and completion percentage
        var yonetimGrid = SatirGrid();
        lblprjyonet = new Label { Text = AppResources.yonetici, Style = StilGetir("LabelStyle") };
        yonetimGrid.Children.Add(lblprjyonet);
        var yoneticiGrid = new Grid { ColumnDefinitions = new ColumnDefinitionCollection(new ColumnDefinition(GridLength.Star)) };
        txtprjyonet = new Entry { Style = StilGetir("TextStyle") };
        Grid.SetColumnSpan(txtprjyonet, 2);
        txtprjyonet.Focused += Hazirlayan_Click;
        yoneticiGrid.Children.Add(txtprjyonet);
        yoneticiGrid.Children.Add(DokunmaEtiketi());
        var yoneticiBorder = new Border { Style = StilGetir("EntryBorderStyle"), Content = yoneticiGrid };
        Grid.SetRow(yoneticiBorder, 1);
        yonetimGrid.Children.Add(yoneticiBorder);

        lblisyuzde = new Label { Text = AppResources.tamamlanmayuzdesi, Style = StilGetir("LabelStyle") };
        Grid.SetColumn(lblisyuzde, 1);
        yonetimGrid.Children.Add(lblisyuzde);
        var yuzdeGrid = new Grid { ColumnDefinitions = new ColumnDefinitionCollection(new ColumnDefinition(GridLength.Star)) };
        txtisyuzde = new Entry { Style = StilGetir("TextStyle") };
        Grid.SetColumnSpan(txtisyuzde, 2);
        yuzdeGrid.Children.Add(txtisyuzde);
        yuzdeGrid.Children.Add(DokunmaEtiketi());
        var yuzdeBorder = new Border { Style = StilGetir("EntryBorderStyle"), Content = yuzdeGrid };
        Grid.SetColumn(yuzdeBorder, 1);
        Grid.SetRow(yuzdeBorder, 1);
        yonetimGrid.Children.Add(yuzdeBorder);
        anaPanel.Children.Add(yonetimGrid);

        // Detail header
        var detayBaslik = new Label
        {
            Text = AppResources.detay,
            FontAttributes = FontAttributes.Bold
        };
        detayBaslik.FontSize = Device.GetNamedSize(NamedSize.Medium, detayBaslik.GetType());
        detayBaslik.Style = StilGetir("LabelStyle");
        anaPanel.Children.Add(detayBaslik);

        // "No records" message
        txtmesaj = new StackLayout
        {
            Margin = new Thickness(10d),
            IsVisible = false
        };
        txtmesaj.Children.Add(new Label
        {
            Text = "\uE88E",
            FontFamily = "MaterialIcons",
            Style = StilGetir("LabelMesajStyle")
        });
        txtmesaj.Children.Add(new Label
        {
            Text = AppResources.kayitbulunamadi,
            FontSize = 16d,
            Style = StilGetir("LabelMesajStyle")
        });
        anaPanel.Children.Add(txtmesaj);

        // Detail list
        MyListView = new ListView
        {
            Style = StilGetir("ListViewStyle"),
            VerticalScrollBarVisibility = ScrollBarVisibility.Never,
            HeightRequest = 500d,
            ItemTemplate = new DataTemplate()
        };
        MyListView.SetBinding(ListView.ItemsSourceProperty, "Items");
        anaPanel.Children.Add(MyListView);

        kaydirma.Content = anaPanel;
        Content = kaydirma;
    }
}
