/*
 * A paged list of quotes fetched from a server, with search, filter, pull-to-refresh, loading more
 * on scroll, and navigation to a detail page. The query state lives in fields: the window bounds
 * bas and son, and the filter values mFirma, mSehir, mIlce, mSemt and mAdres. LoadItems sends that
 * state with Ayarlar.Istek and Connection.Conn, deserializes the reply into Teklifler, appends it
 * to Items and rebinds the list. Search, refresh and a returned filter reset the window to 1–50
 * and clear Items before loading; reaching the last row moves the window forward by 50. The UI is
 * built in code by InitializeComponent, which must run before anything touches the controls, and
 * LoadDataTemplate builds each row.
 */
using Microsoft.Maui.Controls;
using DorvoZo.ViewModels;
using DorvoZo.Views;
using DorvoZo.Classes;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System.Text;
using DorvoZo.Language;
using DorvoZo.Converters;
using Microsoft.Maui.Devices;
using DorvoZo.Models;
using Microsoft.Maui.Controls.Xaml;
namespace DorvoZo.Views;

public partial class TeklifListe : ContentPage
{
    /// <summary>
    /// These controls are created in InitializeComponent, not by XAML, and are null until it has
    /// run.
    /// </summary>
    private ToolbarItem IkonFiltre;
    private SearchBar txtAra;
    private StackLayout txtmesaj;
    private ListView MyListView;
    private Button btnyeni;

    /// <summary>
    /// Holds every page loaded so far. Each reset clears it, and LoadItems rebinds this same
    /// instance.
    /// </summary>
    public List<Teklifler> Items { get; set; } = new List<Teklifler>();
    Ayarlar _Ayarlar = new Ayarlar();
    Connection _Connection = new Connection();
    /// <summary>
    /// Paging window sent as "bas" and "son". With the defaults the first request asks for 1 and
    /// 50, and the second for 51 and 100.
    /// </summary>
    int bas = 1;
    int son = 50;
    /// <summary>
    /// mFirma comes from the search bar and the other four from the filter screen. Each request
    /// sends all five together, so search and filter combine.
    /// </summary>
    string mFirma = "", mSehir = "", mIlce = "", mSemt = "", mAdres = "";

    public TeklifListe()
    {
        // Must come first because it creates MyListView, which the next lines use.
        InitializeComponent();
        MyListView.ItemTemplate = LoadDataTemplate();
        // The first load is queued on the main thread after a 50 ms pause, so it runs after the
        // constructor has returned.
        MainThread.BeginInvokeOnMainThread(async () =>
        {
            await Task.Delay(50);
            await LoadItems();
        });
        // Pull-to-refresh restarts at the first window. It then clears IsRefreshing itself, after
        // the reload finishes.
        MyListView.RefreshCommand = new Command(async () =>
        {
            await Task.Delay(1000);
            bas = 1;
            son = 50;
            Items.Clear();
            await LoadItems();
            MyListView.IsRefreshing = false;
        });
    }

    protected override async void OnAppearing()
    {
        // The filter screen's choice is applied once, when this page shows again.
        try
        {
            // A null result means there is no new filter, so the current items and window stay.
            // Otherwise slots 0–3 fill mSehir, mIlce, mSemt and mAdres, and the search text is
            // dropped. An array with fewer than four entries throws, and the catch below logs it.
            string[] list = Filtre.Al("teklif");
            if (list == null)
                return;
            mFirma = "";
            mSehir = list[0];
            mIlce = list[1];
            mSemt = list[2];
            mAdres = list[3];
            bas = 1;
            son = 50;
            Items.Clear();
            await LoadItems();
        }
        catch (Exception ex)
        {
            // Errors are logged under a page tag and not shown to the user, so the list simply
            // stays as it was.
            await _Ayarlar.HataKaydet("TeklifListe-OnAppearing", ex.ToString());
        }
    }

    async Task LoadItems()
    {
        try
        {
            // Also sends the stored "KNO" preference, or an empty string when none is stored.
            string istek = Ayarlar.Istek("bas", bas, "son", son, "firma", mFirma, "sehir", mSehir, "ilce", mIlce, "semt", mSemt, "adres", mAdres,
                "kno", Preferences.Get("KNO", ""));
            // The "quotes" reply must be a JSON array. A reply of "null" deserializes to null and
            // makes AddRange throw, which the catch logs without changing Items.
            var liste = JsonConvert.DeserializeObject<List<Teklifler>>(await _Connection.Conn(istek, "quotes"));
            Items.AddRange(liste);
            // The "no records" message shows only when nothing has been loaded across all pages.
            txtmesaj.IsVisible = Items.Count == 0;
            // List<T> raises no change events, so ItemsSource is set to null first. That makes the
            // ListView read the same list again and show the appended rows.
            MyListView.ItemsSource = null;
            MyListView.ItemsSource = Items;
        }
        catch (Exception ex)
        {
            await _Ayarlar.HataKaydet("TeklifListe-LoadItems", ex.ToString());
        }
    }

    void Handle_ItemAppearing(object sender, ItemVisibilityEventArgs e)
    {
        // Paging goes on only while the last request filled its window. For example, after asking
        // up to 50 but getting 30 rows, son = 50 > 30 and loading stops; with 50 rows it
        // continues.
        if (son > Items.Count)
            return;
        // Reference check against the last row, so only the bottom item starts the next page.
        if (e.Item == Items[Items.Count - 1])
        {
            MainThread.BeginInvokeOnMainThread(async () =>
            {
                // Both bounds move by 50, keeping the window 50 wide: 1–50 becomes 51–100.
                bas += 50;
                son += 50;
                await LoadItems();
            });
        }
    }

    /// <summary>
    /// Clears the selection so the tapped row is not left highlighted, then opens its detail page
    /// by fisno.
    /// </summary>
    async void Handle_ItemTapped(object sender, ItemTappedEventArgs e)
    {
        ((ListView)sender).SelectedItem = null;
        if (e.Item is Teklifler teklif)
            await Navigation.PushAsync(new TeklifDetay(teklif.fisno));
    }

    /// <summary>
    /// The search text goes into mFirma, with a null text stored as "". The filter-screen values
    /// are kept, so a search narrows the current filter.
    /// </summary>
    async void Teklif_Ara(object sender, EventArgs e)
    {
        bas = 1;
        son = 50;
        mFirma = txtAra.Text ?? "";
        Items.Clear();
        await LoadItems();
        txtAra.Unfocus();
    }

    void Teklif_Ara2(object sender, TextChangedEventArgs e)
    {
        // Only an emptied search reloads; typed text waits for the search button.
        if (string.IsNullOrEmpty(txtAra.Text))
            Teklif_Ara(sender, e);
    }

    async void IkonFiltre_Clicked(object sender, EventArgs e)
    {
        // Opens the filter screen under the "teklif" key. OnAppearing reads its result back with
        // the same key when this page shows again.
        await Navigation.PushAsync(new Filtre("teklif"));
    }

    async void YeniKayit(object sender, EventArgs e)
    {
        // A null fisno opens the detail page for a new quote.
        await Navigation.PushAsync(new TeklifDetay(null));
    }
    /// <summary>
    /// Replaces the page's Resources with a new dictionary and registers both converters there
    /// before any row is built, since the row template looks them up by key. The grid has one row
    /// and both the list area and the add button sit in it, so the button, added later, is drawn
    /// over the list.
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
    /// Looks in page resources first, then in application resources. It returns null when the key
    /// is missing or the value is not a Style.
    /// </summary>
    private Style StilBul(string anahtar)
    {
        if (this.Resources != null && this.Resources.TryGetValue(anahtar, out var yerel))
            return yerel as Style;

        if (Application.Current != null && Application.Current.Resources.TryGetValue(anahtar, out var genel))
            return genel as Style;

        return null;
    }

        /// <summary>
        /// Same lookup order as StilBul, but it returns the raw object. Callers cast the result, so
        /// a missing key comes back as null.
        /// </summary>
        private object FindStaticResource(string key)
        {
            if (this.Resources.TryGetValue(key, out object value))
                return value;
            if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
                return value;
            return null;
        }

        /// <summary>
        /// The factory runs once per created cell and builds a fresh tree each time. Each cell is a
        /// bordered grid with a 5-wide colored strip on the left and a column of icon-and-text
        /// rows. Every optional row hides itself through NullConverter bound to its own field.
        /// </summary>
        private DataTemplate LoadDataTemplate()
        {
            return new DataTemplate(() =>
            {
                Border parentBorder = new Border() { Style = (Style)FindStaticResource("BorderStyle") };
                Grid containerGrid = new Grid() { ColumnDefinitions =
                {
                    new (5),
                    new (GridLength.Star)
                }
                };
                BoxView boxView = new BoxView();
                // A dynamic resource, so the strip follows any later change to "Primary".
                boxView.SetDynamicResource(VisualElement.BackgroundColorProperty, "Primary");
                containerGrid.Add(boxView);

                Grid contentGrid = new Grid()
                {
                    Margin = 5
                };
                Grid.SetColumn(contentGrid, 1);

                StackLayout stackLayout = new StackLayout()
                {
                    Spacing = 5
                };

                // Three columns: icon, quote number, and a status badge pushed to the right end.
                Grid fisNoGrid = new Grid() { ColumnDefinitions =
                {
                    new (20),
                    new (GridLength.Star),
                    new (GridLength.Star)
                }
                };
                Label fisnoIcon = new Label() { Text="\uE0DA", HorizontalOptions=LayoutOptions.CenterAndExpand, VerticalOptions=LayoutOptions.CenterAndExpand, FontFamily="MaterialIcons", Style = (Style)FindStaticResource("LabelKalemStyle") };
                fisNoGrid.Add(fisnoIcon);
                Label fisno = new Label() { Style = (Style)FindStaticResource("LabelKalemStyle") };
                fisno.SetBinding(Label.TextProperty, new Binding("fisno"));
                Grid.SetColumn(fisno, 1);
                fisNoGrid.Children.Add(fisno);
                Label durum = new Label();

                Border border = new Border() { HorizontalOptions = LayoutOptions.End, Margin = new(0, 0, 5, 0), Style = (Style)FindStaticResource("BorderStyle"), Padding = new(1) };
                Grid.SetColumn(border, 2);
                border.SetDynamicResource(VisualElement.BackgroundColorProperty, "Primary");
                durum.SetBinding(Label.TextProperty, new Binding("durum"));
                durum.Style = (Style)FindStaticResource("ListLabelStyle");
                border.Content = durum;
                fisNoGrid.Children.Add(border);
                stackLayout.Add(fisNoGrid);

                // The customer row has no visibility binding, so it shows even when "kodu" is
                // empty.
                Grid musteriGrid = new Grid() { ColumnDefinitions =
                {
                    new (20),
                    new (GridLength.Star)
                }
                };
                Label musteriIcon = new Label() { Text="\uE0AF", HorizontalOptions=LayoutOptions.CenterAndExpand, VerticalOptions=LayoutOptions.CenterAndExpand, FontFamily="MaterialIcons", Style = (Style)FindStaticResource("LabelKalemStyle") };
                musteriGrid.Add(musteriIcon);
                Label musteri = new Label() { Style = (Style)FindStaticResource("LabelKalemStyle") };
                musteri.SetBinding(Label.TextProperty, new Binding("kodu"));
                Grid.SetColumn(musteri, 1);
                musteriGrid.Children.Add(musteri);
                stackLayout.Add(musteriGrid);

                Grid firmaGrid = new Grid() { ColumnDefinitions =
                {
                    new (20),
                    new (GridLength.Star)
                }
                };
                firmaGrid.SetBinding(VisualElement.IsVisibleProperty, new Binding("firma", converter: (IValueConverter)FindStaticResource("NullConverterKey")));
                Label firmaIcon = new Label() { Text="\uE0AF", HorizontalOptions=LayoutOptions.CenterAndExpand, VerticalOptions=LayoutOptions.CenterAndExpand, FontFamily="MaterialIcons", Style = (Style)FindStaticResource("LabelKalemStyle") };
                firmaGrid.Add(firmaIcon);
                Label firma = new Label() { Style = (Style)FindStaticResource("LabelKalemStyle") };
                firma.SetBinding(Label.TextProperty, new Binding("firma"));
                firma.FontAttributes = FontAttributes.Bold;
                Grid.SetColumn(firma, 1);
                firmaGrid.Children.Add(firma);
                stackLayout.Add(firmaGrid);

                Grid tarihGrid = new Grid() { ColumnDefinitions =
                {
                    new (20),
                    new (GridLength.Star)
                }
                };
                tarihGrid.SetBinding(VisualElement.IsVisibleProperty, new Binding("tarih", converter: (IValueConverter)FindStaticResource("NullConverterKey")));
                Label tarihSaatIcon = new Label() { Text="\uEBCC", HorizontalOptions=LayoutOptions.CenterAndExpand, VerticalOptions=LayoutOptions.CenterAndExpand, FontFamily="MaterialIcons", Style = (Style)FindStaticResource("LabelKalemStyle") };
                tarihGrid.Add(tarihSaatIcon);
                Label tarih = new Label() { Style = (Style)FindStaticResource("LabelKalemStyle") };
                tarih.SetBinding(Label.TextProperty, new Binding("tarih"));
                Grid.SetColumn(tarih, 1);
                tarihGrid.Children.Add(tarih);
                stackLayout.Add(tarihGrid);

                Grid hazirlayanGrid = new Grid() { ColumnDefinitions =
                {
                    new (20),
                    new (GridLength.Star)
                }
                };
                hazirlayanGrid.SetBinding(VisualElement.IsVisibleProperty, new Binding("hazirlayan", converter: (IValueConverter)FindStaticResource("NullConverterKey")));
                Label hazirlayanIcon = new Label() { Text="\uE0D0", HorizontalOptions=LayoutOptions.CenterAndExpand, VerticalOptions=LayoutOptions.Start, FontFamily="MaterialIcons", Style = (Style)FindStaticResource("LabelKalemStyle") };
                hazirlayanGrid.Add(hazirlayanIcon);
                Label hazirlayan = new Label() { Style = (Style)FindStaticResource("LabelKalemStyle") };
                hazirlayan.SetBinding(Label.TextProperty, new Binding("hazirlayan"));
                Grid.SetColumn(hazirlayan, 1);
                hazirlayanGrid.Children.Add(hazirlayan);
                stackLayout.Add(hazirlayanGrid);

                Grid evrakNoGrid = new Grid() { ColumnDefinitions =
                {
                    new (20),
                    new (GridLength.Star)
                }
                };
                evrakNoGrid.SetBinding(VisualElement.IsVisibleProperty, new Binding("evrakno", converter: (IValueConverter)FindStaticResource("NullConverterKey")));
                Label evraknoIcon = new Label() { Text="\uF045", HorizontalOptions=LayoutOptions.CenterAndExpand, VerticalOptions=LayoutOptions.Start, FontFamily="MaterialIcons", Style = (Style)FindStaticResource("LabelKalemStyle") };
                evrakNoGrid.Add(evraknoIcon);
                Label evrakno = new Label() { Style = (Style)FindStaticResource("LabelKalemStyle") };
                evrakno.SetBinding(Label.TextProperty, new Binding("evrakno"));
                Grid.SetColumn(evrakno, 1);
                evrakNoGrid.Children.Add(evrakno);
                stackLayout.Add(evrakNoGrid);

                Grid teklifKonuGrid = new Grid() { ColumnDefinitions =
                {
                    new (20),
                    new (GridLength.Star)
                }
                };
                teklifKonuGrid.SetBinding(VisualElement.IsVisibleProperty, new Binding("teklifkonu", converter: (IValueConverter)FindStaticResource("NullConverterKey")));
                Label teklifKonuIcon = new Label() { Text="\uE048", HorizontalOptions=LayoutOptions.CenterAndExpand, VerticalOptions=LayoutOptions.Start, FontFamily="MaterialIcons", Style = (Style)FindStaticResource("LabelKalemStyle") };
                teklifKonuGrid.Add(teklifKonuIcon);
                Label teklifKonu = new Label() { Style = (Style)FindStaticResource("LabelKalemStyle") };
                teklifKonu.SetBinding(Label.TextProperty, new Binding("teklifkonu"));
                Grid.SetColumn(teklifKonu, 1);
                teklifKonuGrid.Children.Add(teklifKonu);
                stackLayout.Add(teklifKonuGrid);

                Grid aciklamaGrid = new Grid() { ColumnDefinitions =
                {
                    new (20),
                    new (GridLength.Star)
                }
                };
                aciklamaGrid.SetBinding(VisualElement.IsVisibleProperty, new Binding("aciklama", converter: (IValueConverter)FindStaticResource("NullConverterKey")));
                Label aciklamaIcon = new Label() { Text="\uE0B7", HorizontalOptions=LayoutOptions.CenterAndExpand, VerticalOptions=LayoutOptions.CenterAndExpand, FontFamily="MaterialIcons", Style = (Style)FindStaticResource("LabelKalemStyle") };
                aciklamaGrid.Add(aciklamaIcon);
                Label aciklama = new Label() { Style = (Style)FindStaticResource("LabelKalemStyle") };
                aciklama.SetBinding(Label.TextProperty, new Binding("aciklama"));
                Grid.SetColumn(aciklama, 1);
                aciklamaGrid.Children.Add(aciklama);
                stackLayout.Add(aciklamaGrid);

                // Auto widths keep the total and the currency label next to each other instead of
                // spreading them across the row.
                Grid genTopGrid = new Grid() { ColumnDefinitions =
                {
                    new (20),
                    new (GridLength.Auto),
                    new (GridLength.Auto)
                }
                };
                genTopGrid.SetBinding(VisualElement.IsVisibleProperty, new Binding("gentop", converter: (IValueConverter)FindStaticResource("NullConverterKey")));
                Label genTopIcon = new Label() { Text="\uE57D", HorizontalOptions=LayoutOptions.CenterAndExpand, VerticalOptions=LayoutOptions.CenterAndExpand, FontFamily="MaterialIcons", Style = (Style)FindStaticResource("LabelKalemStyle") };
                genTopGrid.Add(genTopIcon);

                Label genTop = new Label() { Style = (Style)FindStaticResource("LabelKalemStyle") };
                genTop.SetBinding(Label.TextProperty, new Binding("gentop"));
                Grid.SetColumn(genTop, 1);
                genTop.FontAttributes = FontAttributes.Bold;
                // The amount label's visibility follows "gentop", like its grid above.
                genTop.SetBinding(VisualElement.IsVisibleProperty, new Binding("gentop", converter: (IValueConverter)FindStaticResource("NullConverterKey")));
                genTopGrid.Children.Add(genTop);

                Label dovkod = new Label() { Style = (Style)FindStaticResource("LabelKalemStyle") };
                // The currency code is passed through ParaConverter before it is shown.
                dovkod.SetBinding(Label.TextProperty, new Binding("dovkod", converter: (IValueConverter)FindStaticResource("ParaConverterKey")));
                Grid.SetColumn(dovkod, 2);
                dovkod.FontAttributes = FontAttributes.Bold;
                genTopGrid.Children.Add(dovkod);
                stackLayout.Add(genTopGrid);

                contentGrid.Children.Add(stackLayout);
                containerGrid.Children.Add(contentGrid);
                parentBorder.Content = containerGrid;
                // Wrapped in a ViewCell because ListView templates must produce cells.
                return new ViewCell { View = parentBorder };
            });
        }
}
