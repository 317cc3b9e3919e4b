using DorvoZo.Converters;
using DorvoZo.Language;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace DorvoZo.Views;

public partial class IrsaliyeDetay : ContentPage
{
    /// <summary>
    /// Builds the page in code; FindResource falls back to application-wide resources when a key is
    /// not local.
    /// </summary>
    private void InitializeComponent()
    {
        var paraConverter = new ParaConverter();
        var vcButton = new VisibleConverter();
        this.Resources = new ResourceDictionary
        {
            { "ParaConverterKey", paraConverter },
            { "VisibleConverterKey", vcButton }
        };

        object FindResource(string key) =>
            Resources.TryGetValue(key, out var value) ? value : Application.Current?.Resources[key];

        this.SetAppThemeColor(VisualElement.BackgroundColorProperty, Colors.White, (Color)FindResource("DarkBackground"));
        Title = AppResources.irsaliye;

        var labelStyle = (Style)FindResource("LabelStyle");
        var entryBorderStyle = (Style)FindResource("EntryBorderStyle");
        var textStyle = (Style)FindResource("TextStyle");
        var labelTouchStyle = (Style)FindResource("LabelTouch");

        // Customer code
        lblfisno = new Label
        {
            IsVisible = false
        };
        lblkodu = new Label
        {
            Text = AppResources.musterikodu,
            Style = labelStyle
        };

        txtkodu = new Entry
        {
            Style = textStyle
        };
        Grid.SetColumnSpan(txtkodu, 2);

        btncaribilgi = new Label
        {
            Text = "\ue619",
            FontFamily = "MaterialIcons",
            Style = (Style)FindResource("LabelIconStyle")
        };
        Grid.SetColumn(btncaribilgi, 1);
        var musteriTap = new TapGestureRecognizer();
        musteriTap.Tapped += MusteriDetay;
        btncaribilgi.GestureRecognizers.Add(musteriTap);

        var musteriIcons = new StackLayout
        {
            Orientation = StackOrientation.Horizontal,
            Margin = new Thickness(0, 0, 10, 0),
            HorizontalOptions = LayoutOptions.End,
            Children = { btncaribilgi }
        };

        var musteriGrid = new Grid
        {
            ColumnDefinitions =
            {
                new ColumnDefinition { Width = GridLength.Star },
            }
        };
        musteriGrid.Add(txtkodu);
        musteriGrid.Add(musteriIcons, 1, 0);

        var musteriBorder = new Border
        {
            Style = entryBorderStyle,
            Content = musteriGrid
        };

        // Company
        lblfirma = new Label
        {
            Text = AppResources.firma,
            Style = labelStyle
        };
        txtfirma = new Editor
        {
            Style = (Style)FindResource("EditorStyle"),
            IsReadOnly = true,
            AutoSize = EditorAutoSizeOption.TextChanges
        };
        var firmaBorder = new Border
        {
            Style = entryBorderStyle,
            Content = txtfirma
        };

        // Date and document number
        lbltarih = new Label
        {
            Text = AppResources.tarih,
            Style = labelStyle
        };
        txttarih = new Entry
        {
            MaxLength = 100,
            Style = textStyle,
            HorizontalOptions = LayoutOptions.FillAndExpand
        };
        lblevrakno = new Label
        {
            Text = AppResources.evrakno,
            Style = labelStyle
        };
        txtevrakno = new Entry
        {
            MaxLength = 30,
            Style = textStyle,
            HorizontalOptions = LayoutOptions.FillAndExpand
        };

        var tarihGrid = new Grid
        {
            ColumnDefinitions =
            {
                new ColumnDefinition { Width = GridLength.Star },
                new ColumnDefinition { Width = GridLength.Star },
            },
            ColumnSpacing = 5,
            RowDefinitions =
            {
                new RowDefinition { Height = GridLength.Auto },
                new RowDefinition { Height = GridLength.Auto },
            }
        };
        tarihGrid.Add(lbltarih);
        tarihGrid.Add(new Border { Style = entryBorderStyle, Content = txttarih }, 0, 1);
        tarihGrid.Add(lblevrakno, 1, 0);
        tarihGrid.Add(new Border { Style = entryBorderStyle, Content = txtevrakno }, 1, 1);

        // Shipping place and shipping date
        lblsevkyeri = new Label
        {
            Text = AppResources.sevkyeri,
            Style = labelStyle
        };
        txtsevkyeri = new Entry
        {
            Style = textStyle
        };
        Grid.SetColumnSpan(txtsevkyeri, 2);
        txtsevkyeri.Focused += TemsilciSec;

        var sevkyeriGrid = new Grid
        {
            ColumnDefinitions =
            {
                new ColumnDefinition { Width = GridLength.Star },
            }
        };
        sevkyeriGrid.Add(txtsevkyeri);
        sevkyeriGrid.Add(new Label { Style = labelTouchStyle }, 1, 0);

        lblsevktar = new Label
        {
            Text = AppResources.sevktarihi,
            Style = labelStyle
        };
        txtsevktar = new Entry
        {
            Style = textStyle
        };
        Grid.SetColumnSpan(txtsevktar, 2);
        txtsevktar.Focused += YetkiliSec;

        var sevktarGrid = new Grid
        {
            ColumnDefinitions =
            {
                new ColumnDefinition { Width = GridLength.Star },
            }
        };
        sevktarGrid.Add(txtsevktar);
        sevktarGrid.Add(new Label { Style = labelTouchStyle }, 1, 0);

        var sevkGrid = new Grid
        {
            ColumnDefinitions =
            {
                new ColumnDefinition { Width = GridLength.Star },
                new ColumnDefinition { Width = GridLength.Star },
            },
            ColumnSpacing = 5,
            RowDefinitions =
            {
                new RowDefinition { Height = GridLength.Auto },
                new RowDefinition { Height = GridLength.Auto },
            }
        };
        sevkGrid.Add(lblsevkyeri);
        sevkGrid.Add(new Border { Style = entryBorderStyle, Content = sevkyeriGrid }, 0, 1);
        sevkGrid.Add(lblsevktar, 1, 0);
        sevkGrid.Add(new Border { Style = entryBorderStyle, Content = sevktarGrid }, 1, 1);

        // Representative and note
        lbltemsilci = new Label
        {
            Text = AppResources.temsilci,
            Style = labelStyle
        };
        txttemsilci = new Entry
        {
            Style = textStyle
        };
        Grid.SetColumnSpan(txttemsilci, 2);

        var temsilciInnerGrid = new Grid
        {
            ColumnDefinitions =
            {
                new ColumnDefinition { Width = GridLength.Star },
            }
        };
        temsilciInnerGrid.Add(txttemsilci);
        temsilciInnerGrid.Add(new Label { Style = labelTouchStyle }, 1, 0);

        lblaciklama = new Label
        {
            Text = AppResources.aciklama,
            Style = labelStyle
        };
        txtaciklama = new Entry
        {
            MaxLength = 100,
            Style = textStyle,
            HorizontalOptions = LayoutOptions.FillAndExpand
        };

        var temsilciGrid = new Grid
        {
            ColumnDefinitions =
            {
                new ColumnDefinition { Width = GridLength.Star },
                new ColumnDefinition { Width = GridLength.Star },
            },
            ColumnSpacing = 5,
            RowDefinitions =
            {
                new RowDefinition { Height = GridLength.Auto },
                new RowDefinition { Height = GridLength.Auto },
            }
        };
        temsilciGrid.Add(lbltemsilci);
        temsilciGrid.Add(new Border { Style = entryBorderStyle, Content = temsilciInnerGrid }, 0, 1);
        temsilciGrid.Add(lblaciklama, 1, 0);
        temsilciGrid.Add(new Border { Style = entryBorderStyle, Content = txtaciklama }, 1, 1);

        // Totals
        txtdovkur = new Entry
        {
            IsVisible = false
        };
        txtdovkod = new Entry
        {
            IsVisible = false,
            FontAttributes = FontAttributes.Bold,
            Style = textStyle
        };
        txtdovkod.Focused += DovkodSec;

        Label DovizLabel()
        {
            var label = new Label
            {
                HorizontalOptions = LayoutOptions.StartAndExpand,
                Style = labelStyle
            };
            label.SetBinding(Label.TextProperty, new Binding(nameof(Entry.Text), converter: paraConverter, source: txtdovkod));
            return label;
        }

        var lblalttoplam = new Label
        {
            Text = AppResources.irsaliyetoplami,
            Margin = new Thickness(0, 10, 0, 0),
            Style = labelStyle,
            FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
            FontAttributes = FontAttributes.Bold,
        };

        var alttoplamLine = new BoxView
        {
            HeightRequest = 1
        };
        alttoplamLine.SetAppThemeColor(BoxView.ColorProperty, (Color)FindResource("LightTextColor"), (Color)FindResource("DarkTextColor"));

        txttoptutar = new Label
        {
            HorizontalOptions = LayoutOptions.EndAndExpand,
            Style = labelStyle
        };
        txtisktutar = new Label
        {
            HorizontalOptions = LayoutOptions.EndAndExpand,
            Style = labelStyle
        };
        txtaratutar = new Label
        {
            HorizontalOptions = LayoutOptions.EndAndExpand,
            Style = labelStyle
        };
        txtkdvtop = new Label
        {
            HorizontalOptions = LayoutOptions.EndAndExpand,
            Style = labelStyle
        };
        txtgentop = new Label
        {
            FontAttributes = FontAttributes.Bold,
            HorizontalOptions = LayoutOptions.EndAndExpand,
            Style = labelStyle
        };

        var genelDovizLabel = DovizLabel();
        genelDovizLabel.FontAttributes = FontAttributes.Bold;

        var toplamGrid = new Grid
        {
            ColumnDefinitions =
            {
                new ColumnDefinition { Width = new GridLength(2, GridUnitType.Star) },
                new ColumnDefinition { Width = GridLength.Star },
                new ColumnDefinition { Width = new GridLength(20) },
            },
            Margin = new Thickness(0, 10, 0, 0),
            RowDefinitions =
            {
                new RowDefinition { Height = GridLength.Star },
                new RowDefinition { Height = GridLength.Star },
                new RowDefinition { Height = GridLength.Star },
                new RowDefinition { Height = GridLength.Star },
                new RowDefinition { Height = GridLength.Star },
            }
        };
        toplamGrid.Add(new Label { Text = AppResources.toplamtutar, FontAttributes = FontAttributes.Bold, Style = labelStyle }, 0, 0);
        toplamGrid.Add(txttoptutar, 1, 0);
        toplamGrid.Add(DovizLabel(), 2, 0);
        toplamGrid.Add(new Label { Text = AppResources.iskonto, FontAttributes = FontAttributes.Bold, Style = labelStyle }, 0, 1);
        toplamGrid.Add(txtisktutar, 1, 1);
        toplamGrid.Add(DovizLabel(), 2, 1);
        toplamGrid.Add(new Label { Text = AppResources.aratutar, FontAttributes = FontAttributes.Bold, Style = labelStyle }, 0, 2);
        toplamGrid.Add(txtaratutar, 1, 2);
        toplamGrid.Add(DovizLabel(), 2, 2);
        toplamGrid.Add(new Label { Text = AppResources.kdvtutar, FontAttributes = FontAttributes.Bold, Style = labelStyle }, 0, 3);
        toplamGrid.Add(txtkdvtop, 1, 3);
        toplamGrid.Add(DovizLabel(), 2, 3);
        toplamGrid.Add(new Label { Text = AppResources.geneltoplam, FontAttributes = FontAttributes.Bold, Style = labelStyle }, 0, 4);
        toplamGrid.Add(txtgentop, 1, 4);
        toplamGrid.Add(genelDovizLabel, 2, 4);

        alttoplam = new StackLayout
        {
            Children =
            {
                lblalttoplam,
                alttoplamLine,
                toplamGrid,
                txtdovkur,
                txtdovkod
            }
        };

        // Products
        var lblurunler = new Label
        {
            Text = AppResources.urunler,
            Margin = new Thickness(0, 10, 0, 0),
            Style = labelStyle,
            FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
            FontAttributes = FontAttributes.Bold
        };

        var urunlerLine = new BoxView
        {
            HeightRequest = 1
        };
        urunlerLine.SetAppThemeColor(BoxView.ColorProperty, (Color)FindResource("LightTextColor"), (Color)FindResource("DarkTextColor"));

        MyListView = new ListView
        {
            Margin = new Thickness(0, 10, 0, 0),
            Style = (Style)FindResource("ListViewStyle"),
            HeightRequest = 500,
            VerticalScrollBarVisibility = ScrollBarVisibility.Never
        };
        MyListView.SetBinding(ListView.ItemsSourceProperty, new Binding("Items"));

        var stack1 = new StackLayout
        {
            Margin = new Thickness(5),
            Children =
            {
                lblfisno,
                lblkodu,
                musteriBorder,
                lblfirma,
                firmaBorder,
                tarihGrid,
                sevkGrid,
                temsilciGrid,
                alttoplam,
                lblurunler,
                urunlerLine,
                MyListView
            }
        };

        var scrllv = new ScrollView
        {
            Content = stack1
        };

        var itemTemplateLoader = new ItemTemplateLoader { root = this };
        var itemTemplate = new DataTemplate(itemTemplateLoader.LoadDataTemplate);
        itemTemplateLoader.parentValues = new object[] { itemTemplate, MyListView, stack1, scrllv, this };
        MyListView.ItemTemplate = itemTemplate;

        this.Content = scrllv;
    }
}
