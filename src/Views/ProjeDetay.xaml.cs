/*
 * Lays out a project detail page in code and, from its toolbar button, saves the project to a
 * server and fills a list with the project's tasks. The constructor builds every control through
 * the local InitializeComponent and then registers three of the fields in the page's name scope.
 * Tapping the customer or manager entry opens a picker page that receives this page. Islemler
 * serializes the entries to JSON and posts that JSON twice: first to "saveproject", then to
 * "projecttasks". The returned tasks are shown through a card template built by
 * CreateTaskItemTemplate.
 */
using DorvoZo.Converters;
using DorvoZo.Language;
using DorvoZo.Models;
using DorvoZo.ViewModels;
using Microsoft.Maui.Controls.Internals;
using Newtonsoft.Json;
using System.Text;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using System.Runtime.CompilerServices;
namespace DorvoZo.Views;
public partial class ProjeDetay : ContentPage
{
    /// <summary>
    /// Every control field is assigned in InitializeComponent, so none of them is usable before the
    /// constructor has called it.
    /// </summary>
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

    /// <summary>
    /// _Ayarlar supplies required-field checks, toasts and error logging, and _Connection posts
    /// JSON to a named server operation and returns the reply text.
    /// </summary>
    Ayarlar _Ayarlar = new Ayarlar();
    Connection _Connection = new Connection();

    public ProjeDetay()
    {
        // Must come first, because the RegisterName calls below read fields that only
        // InitializeComponent assigns.
        InitializeComponent();
        Title = AppResources.proje;
        // Puts the customer, company and manager controls under their own names in a new name
        // scope on this page, so code that holds the page can reach them by string.
        INameScope isimler = new NameScope();
        NameScope.SetNameScope(this, isimler);
        isimler.RegisterName("txtkodu", txtkodu);
        isimler.RegisterName("txtfirma", txtfirma);
        isimler.RegisterName("txtprjyonet", txtprjyonet);
    }

    /// <summary>
    /// Focus acts as a tap here. Unfocus runs before navigation so that, after the picker page
    /// closes, the entry no longer has focus and the next tap raises Focused again.
    /// </summary>
    async void MusteriSec(object sender, FocusEventArgs e)
    {
        txtkodu.Unfocus();
        await Navigation.PushAsync(new MusteriListesi(null, null, null, null, null, null, "K", this));
    }

    async void Hazirlayan_Click(object sender, FocusEventArgs e)
    {
        // Same unfocus-then-navigate pattern as MusteriSec. The string passed to PersonelListe
        // matches a name registered in the constructor.
        txtprjyonet.Unfocus();
        await Navigation.PushAsync(new PersonelListe("txtprjyonet", this));
    }

    /// <summary>
    /// Saves the project, then lists its tasks.
    /// </summary>
    async void Islemler(object sender, EventArgs e)
    {
        // RequiredField returning true means the project code failed the check, and nothing is
        // sent.
        if (await _Ayarlar.RequiredField(txtprjkod.Text, lblprjkod.Text))
            return;
        try
        {
            StringBuilder sb = new StringBuilder();
            using (JsonWriter writer = new JsonTextWriter(new StringWriter(sb)))
            {
                writer.WriteStartObject();
                // The same nine JSON keys go in this order. A null entry text is written as an
                // empty string, so an untouched evrakno produces "evrakno":"".
                foreach (var (ad, alan) in new (string, Entry)[] { ("prjkod", txtprjkod), ("kodu", txtkodu), ("evrakno", txtevrakno), ("tahbastar", txttahbastar), ("tahbittar", txttahbittar), ("bastar", txtbastar), ("bittar", txtbittar), ("prjyonet", txtprjyonet), ("isyuzde", txtisyuzde) })
                {
                    writer.WritePropertyName(ad);
                    writer.WriteValue(alan.Text ?? "");
                }
                writer.WritePropertyName("firmakodu");
                // The stored "lisans" preference, or an empty string when none is stored, is sent
                // as firmakodu.
                writer.WriteValue(Preferences.Get("lisans", ""));
                writer.WriteEndObject();
            }
            // Only the exact reply "OK" counts as a successful save. Any other reply shows a toast
            // and skips loading tasks.
            if (await _Connection.Conn(sb.ToString(), "saveproject") != "OK")
            {
                await _Ayarlar.ToastMessage(AppResources.kayitbasarisiz);
                return;
            }
            // The same JSON that was just saved is reused as the request for the task list, and
            // the reply is parsed as a list of ProjeGorev.
            var gorevler = JsonConvert.DeserializeObject<List<ProjeGorev>>(await _Connection.Conn(sb.ToString(), "projecttasks"));
            MyListView.ItemsSource = gorevler;
            // The "no records" panel is shown only when the list is empty. For example, 3 tasks
            // hide it.
            txtmesaj.IsVisible = gorevler.Count == 0;
        }
        catch (Exception ex)
        {
            // Any exception from the calls, the parsing or the list update is logged under this
            // tag and is not rethrown, so the user sees no message.
            await _Ayarlar.HataKaydet("ProjeDetay-Islemler", ex.ToString());
        }
    }

    /// <summary>
    /// Looks in the page resources first, then the application resources, and returns null when
    /// neither has the key. The page dictionary holds only the three converters set in
    /// InitializeComponent, so style keys resolve from the application. A key that maps to a
    /// non-Style value throws on the cast.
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
    /// Two equal star columns and two auto rows: captions go in row 0 and bordered entries in row
    /// 1, with column 1 used for the right-hand pair.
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
    /// Gives a LabelTouch-styled label a fixed cell at row 0, column 1. The entries placed beside
    /// it in the same grid are set to span two columns.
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
    /// Builds the whole page in code. Resources is replaced first so that the converter keys exist
    /// before any template lookup. The customer and manager entries are wired to Focused, and the
    /// toolbar item is wired to Islemler. The percentage entry sits in a grid with a touch label
    /// but has no handler. The task ListView gets its template here, with a fixed height of 500 and
    /// its vertical scrollbar hidden.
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
            ItemTemplate = CreateTaskItemTemplate()
        };
        MyListView.SetBinding(ListView.ItemsSourceProperty, "Items");
        anaPanel.Children.Add(MyListView);

        kaydirma.Content = anaPanel;
        Content = kaydirma;
    }

    /// <summary>
    /// The factory runs once for each cell the ListView creates, so the resource lookups and
    /// bindings are repeated for every task card.
    /// </summary>
    private DataTemplate CreateTaskItemTemplate()
    {
        return new DataTemplate(() =>
        {
            // A missing key yields null, which the Style and converter casts pass through as null.
            var labelStyle = (Style)GetTemplateResource("LabelKalemStyle");
            var nullConverter = (IValueConverter)GetTemplateResource("NullConverterKey");

            Label CenteredIconLabel(string glyph, int column)
            {
                var label = new Label
                {
                    Text = glyph,
                    FontFamily = "MaterialIcons",
                    VerticalOptions = LayoutOptions.Center,
                    Style = labelStyle
                };
                Grid.SetColumn(label, column);
                return label;
            }

            Label CenteredBoundLabel(string path, int column)
            {
                var label = new Label
                {
                    VerticalOptions = LayoutOptions.Center,
                    Style = labelStyle
                };
                label.SetBinding(Label.TextProperty, new Binding(path));
                Grid.SetColumn(label, column);
                return label;
            }

            // Completion percentage with progress bar
            var percentLabel = new Label { Style = labelStyle };
            // The text comes from isyuzde2, while the bar below uses isyuzde. ProgressBar works in
            // the range 0 to 1, so 0.45 fills 45% of the bar.
            percentLabel.SetBinding(Label.TextProperty, new Binding("isyuzde2"));

            var progressBar = new ProgressBar
            {
                HeightRequest = 1,
                BackgroundColor = Colors.Transparent
            };
            progressBar.SetBinding(ProgressBar.ProgressProperty, new Binding("isyuzde"));
            // A dynamic resource, so the bar color follows later changes to Primary. The accent
            // bar further down reads Primary only once, when the cell is created.
            progressBar.SetDynamicResource(ProgressBar.ProgressColorProperty, "Primary");
            Grid.SetColumn(progressBar, 1);

            var progressGrid = new Grid
            {
                ColumnSpacing = 5,
                ColumnDefinitions =
                {
                    new ColumnDefinition(GridLength.Auto),
                    new ColumnDefinition(GridLength.Star)
                }
            };
            progressGrid.Children.Add(percentLabel);
            progressGrid.Children.Add(progressBar);

            // Description
            var descriptionIcon = new Label
            {
                Text = "\uE0D8",
                FontFamily = "MaterialIcons",
                Style = labelStyle
            };

            var descriptionLabel = new Label
            {
                LineBreakMode = LineBreakMode.TailTruncation,
                Style = labelStyle
            };
            descriptionLabel.SetBinding(Label.TextProperty, new Binding("aciklama"));
            // The same converter binding is set on the label and on its grid, so both follow
            // aciklama together.
            descriptionLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("aciklama", converter: nullConverter));
            Grid.SetColumn(descriptionLabel, 1);

            var descriptionGrid = new Grid
            {
                ColumnDefinitions =
                {
                    new ColumnDefinition(new GridLength(20)),
                    new ColumnDefinition(GridLength.Star)
                }
            };
            // Row indexes go to rowsGrid: progress 0, description 1, dates 2, status 4, second
            // note 5. Row 3 has no child.
            Grid.SetRow(descriptionGrid, 1);
            descriptionGrid.SetBinding(VisualElement.IsVisibleProperty, new Binding("aciklama", converter: nullConverter));
            descriptionGrid.Children.Add(descriptionIcon);
            descriptionGrid.Children.Add(descriptionLabel);

            // Planned start and end dates
            var datesGrid = new Grid
            {
                ColumnDefinitions =
                {
                    new ColumnDefinition(new GridLength(20)),
                    new ColumnDefinition(GridLength.Star),
                    new ColumnDefinition(new GridLength(20)),
                    new ColumnDefinition(GridLength.Star)
                }
            };
            Grid.SetRow(datesGrid, 2);
            datesGrid.Children.Add(CenteredIconLabel("\uEBCC", 0));
            // The bound labels take the dates as the model's text and apply no format here.
            datesGrid.Children.Add(CenteredBoundLabel("tahbastar", 1));
            datesGrid.Children.Add(CenteredIconLabel("\uEBCC", 2));
            datesGrid.Children.Add(CenteredBoundLabel("tahbittar", 3));

            // Status and responsible person
            var statusGrid = new Grid
            {
                ColumnDefinitions =
                {
                    new ColumnDefinition(new GridLength(20)),
                    new ColumnDefinition(GridLength.Star),
                    new ColumnDefinition(new GridLength(20)),
                    new ColumnDefinition(GridLength.Star)
                }
            };
            Grid.SetRow(statusGrid, 4);
            statusGrid.Children.Add(CenteredIconLabel("\uE867", 0));
            statusGrid.Children.Add(CenteredBoundLabel("durumkod", 1));
            statusGrid.Children.Add(CenteredIconLabel("\uE867", 2));
            statusGrid.Children.Add(CenteredBoundLabel("ilgili", 3));

            // Second note
            var secondNoteGrid = new Grid
            {
                ColumnDefinitions =
                {
                    new ColumnDefinition(new GridLength(20)),
                    new ColumnDefinition(GridLength.Star)
                }
            };
            Grid.SetRow(secondNoteGrid, 5);
            // Hidden and shown by the same converter applied to aciklama2.
            secondNoteGrid.SetBinding(VisualElement.IsVisibleProperty, new Binding("aciklama2", converter: nullConverter));
            secondNoteGrid.Children.Add(CenteredIconLabel("\uE0D8", 0));
            secondNoteGrid.Children.Add(CenteredBoundLabel("aciklama2", 1));

            var rowsGrid = new Grid
            {
                RowSpacing = 5,
                RowDefinitions =
                {
                    new RowDefinition(GridLength.Auto),
                    new RowDefinition(GridLength.Auto),
                    new RowDefinition(GridLength.Auto),
                    new RowDefinition(GridLength.Auto),
                    new RowDefinition(GridLength.Auto),
                    new RowDefinition(GridLength.Auto)
                }
            };
            rowsGrid.Children.Add(progressGrid);
            rowsGrid.Children.Add(descriptionGrid);
            rowsGrid.Children.Add(datesGrid);
            rowsGrid.Children.Add(statusGrid);
            rowsGrid.Children.Add(secondNoteGrid);

            var contentStack = new StackLayout { Margin = new Thickness(5) };
            Grid.SetColumn(contentStack, 1);
            contentStack.Children.Add(rowsGrid);

            // Needs a Primary entry of type Color, because a missing key returns null, which
            // cannot be unboxed to Color.
            var accentBar = new BoxView
            {
                BackgroundColor = (Color)GetTemplateResource("Primary")
            };

            // A 5-unit column holds the accent bar, and the task content goes in the star column,
            // which is why contentStack is set to column 1.
            var cardGrid = new Grid
            {
                ColumnDefinitions =
                {
                    new ColumnDefinition(new GridLength(5)),
                    new ColumnDefinition(GridLength.Star)
                }
            };
            cardGrid.Children.Add(accentBar);
            cardGrid.Children.Add(contentStack);

            var border = new Border
            {
                Style = (Style)GetTemplateResource("BorderStyle"),
                Padding = new Thickness(0),
                Margin = new Thickness(10),
                Content = cardGrid
            };

            return new ViewCell { View = border };
        });
    }

    /// <summary>
    /// Same page-then-application lookup as StilGetir, but it returns the raw object and also
    /// handles a null page Resources.
    /// </summary>
    private object GetTemplateResource(string key)
    {
        if (Resources != null && Resources.TryGetValue(key, out var value))
            return value;
        if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
            return value;
        return null;
    }
}
