/*
 * Shows a paged, filterable list of activities fetched as JSON from the "activities" service, with
 * the page built entirely in code. The constructor stores the filter values. LoadItems then sends
 * them with a 50-row window (bas, son) and appends each returned page to Items, which backs the
 * ListView. Scrolling to the last row moves the window forward by 50. Pull-to-refresh, the search
 * bar and a returned filter choice each reset the window to 1–50 and clear Items before reloading.
 * Taps open the team list for the activity; the toolbar and add button open the filter and
 * new-activity pages.
 */
using System.Text;
using DorvoZo.Converters;
using DorvoZo.Language;
using DorvoZo.Models;
using DorvoZo.ViewModels;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Storage;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Layouts;
using Microsoft.Maui.Controls.Shapes;
using Newtonsoft.Json;

namespace DorvoZo.Views
{
    public partial class GorusmeListesi : ContentPage
    {
        /// <summary>
        /// Controls are created and wired in InitializeComponent, so they are null until the
        /// constructor has called it.
        /// </summary>
        private ToolbarItem IkonFiltre;
        private SearchBar txtAra;
        private Label txtekipbaslik;
        private StackLayout txtmesaj;
        private ListView MyListView;
        private Button btnyeni;

        /// <summary>
        /// The single list behind the ListView. Pages are appended to it, and it is cleared
        /// whenever the window resets.
        /// </summary>
        public List<Gorusmeler> Items { get; set; }
        Ayarlar _Ayarlar = new Ayarlar();
        Connection _Connection = new Connection();
        /// <summary>
        /// bas and son are the window bounds sent to the service. They start at 1 and 50 and move
        /// together in steps of 50.
        /// </summary>
        int bas;
        int son;
        Page page;
        /// <summary>
        /// Filter values sent with every request. Null arguments become empty strings so the
        /// request never carries null.
        /// </summary>
        string mKodu, mFirma, mSehir, mIlce, mSemt, mAdres, mEkipno, mDurum;

        /// <summary>
        /// Lists the activities that match the filters; ekipno narrows them to one team and durum
        /// is sent as given ("Close" from the team list).
        /// </summary>
        public GorusmeListesi(string kodu, string firma, string sehir, string ilce, string semt, string adres, string ekipno, string durum, Page sayfa)
        {
            InitializeComponent();
            page = sayfa;
            bas = 1;
            son = 50;
            mKodu = kodu ?? "";
            mFirma = firma ?? "";
            mSehir = sehir ?? "";
            mIlce = ilce ?? "";
            mSemt = semt ?? "";
            mAdres = adres ?? "";
            mEkipno = ekipno ?? "";
            mDurum = durum ?? "";
            Items = new List<Gorusmeler>();

            // The first page is loaded after the constructor returns, on the main thread, after a
            // 50 ms wait.
            MainThread.BeginInvokeOnMainThread(async () =>
            {
                await Task.Delay(50);
                await LoadItems();
            });

            // Pull-to-refresh waits a second and reloads from the first window. It then clears the
            // spinner itself, since LoadItems does not.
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
                string[] list = Filtre.Al("gorusme");
                if (list == null)
                    return;
                mKodu = "";
                mFirma = "";
                // The returned array is read by position: city, district, neighbourhood, address.
                // Code and company are cleared, while the team number and status stay as they
                // were.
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
                await _Ayarlar.HataKaydet("GorusmeListesi-OnAppearing", ex.ToString());
            }
        }

        async Task LoadItems()
        {
            try
            {
                // Every filter is sent, empty ones included, as name/value pairs. The KNO
                // preference is added and falls back to an empty string when unset.
                string istek = Ayarlar.Istek("bas", bas, "son", son, "kodu", mKodu, "firma", mFirma, "sehir", mSehir, "ilce", mIlce, "semt", mSemt,
                    "adres", mAdres, "ekipno", mEkipno, "durum", mDurum, "kno", Preferences.Get("KNO", ""));
                var liste = JsonConvert.DeserializeObject<List<Gorusmeler>>(await _Connection.Conn(istek, "activities"));
                // If deserialization yields null, AddRange throws. The error is then logged and
                // Items keeps its earlier rows.
                Items.AddRange(liste);
                txtmesaj.IsVisible = Items.Count == 0;
                // Items is the same list instance each time, so ItemsSource is cleared first to
                // make the ListView read the changed contents.
                MyListView.ItemsSource = null;
                MyListView.ItemsSource = Items;
            }
            catch (Exception ex)
            {
                await _Ayarlar.HataKaydet("GorusmeListesi-LoadItems", ex.ToString());
            }
        }

        void Handle_ItemAppearing(object sender, ItemVisibilityEventArgs e)
        {
            // A short page means there is nothing more to fetch.
            if (son > Items.Count)
                return;
            // Only the last loaded row triggers the next page, and the comparison is by reference.
            // When Items is empty, son (at least 50) exceeds the count, so the return above runs
            // before the index is evaluated. Example: with a full first page of 50, son is 50 and
            // not above 50, so reaching row 50 asks for 51–100. If that returns 30 rows, the count
            // is 80 and son is 100, so no further page is requested.
            if (e.Item == Items[Items.Count - 1])
            {
                MainThread.BeginInvokeOnMainThread(async () =>
                {
                    // The window moves before loading, so the request carries the next 50
                    // positions rather than repeating the current ones.
                    bas += 50;
                    son += 50;
                    await LoadItems();
                });
            }
        }

        /// <summary>
        /// A tap opens the team list in its reassign mode for the tapped activity.
        /// </summary>
        async void Handle_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            ((ListView)sender).SelectedItem = null;
            if (e.Item is Gorusmeler gorusme)
                await Navigation.PushAsync(new GorusmeEkipListesi(this, gorusme.gorusno));
        }

        async void Gorusme_Ara(object sender, EventArgs e)
        {
            bas = 1;
            son = 50;
            // The search text replaces only the company filter; the location, team and status
            // filters are kept.
            mFirma = txtAra.Text ?? "";
            Items.Clear();
            await LoadItems();
            txtAra.Unfocus();
        }

        async void Gorusme_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Only an emptied search reloads; typed text waits for the search button.
            if (string.IsNullOrEmpty(txtAra.Text))
                Gorusme_Ara(sender, e);
        }

        async void GorusmeFiltre(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new Filtre("gorusme"));
        }

        async void YeniGorusme(object sender, EventArgs e)
        {
            // Passes null together with this list's team number.
            await Navigation.PushAsync(new GorusmeDetay(null, mEkipno));
        }

        /// <summary>
        /// The activity card: status strip, number and status, customer, date, the people met,
        /// project, opportunity and detail; empty lines are hidden.
        /// </summary>
        private ViewCell LoadDataTemplate()
        {
            var nullConverter = (IValueConverter)Resources["NullConverterKey"];
            // The same colour converter drives both the status badge and the left strip, so the
            // two always share a colour.
            var islahRenk = (IValueConverter)Resources["ListServisIslahColorKey"];

            // Builds one 20-wide icon column plus a value column. The binding path yol feeds both
            // the row's visibility, through the null converter, and the value's text.
            Grid Satir(string yol, string ikon, LayoutOptions ikonDikey, bool kalin = false)
            {
                var grid = new Grid { ColumnDefinitions = { new ColumnDefinition(new GridLength(20)), new ColumnDefinition(GridLength.Star) } };
                grid.SetBinding(VisualElement.IsVisibleProperty, new Binding(yol, converter: nullConverter));
                grid.Add(new Label { Text = ikon, FontFamily = "MaterialIcons", HorizontalOptions = LayoutOptions.CenterAndExpand, VerticalOptions = ikonDikey, Style = GetStyle("LabelKalemStyle") });
                var deger = new Label { Style = GetStyle("LabelKalemStyle") };
                if (kalin)
                    deger.FontAttributes = FontAttributes.Bold;
                deger.SetBinding(Label.TextProperty, yol);
                grid.Add(deger, 1, 0);
                return grid;
            }

            var baslik = new Grid { ColumnDefinitions = { new ColumnDefinition(new GridLength(20)), new ColumnDefinition(GridLength.Star), new ColumnDefinition(GridLength.Star) } };
            baslik.Add(new Label { Text = "\uE0DA", FontFamily = "MaterialIcons", HorizontalOptions = LayoutOptions.CenterAndExpand, VerticalOptions = LayoutOptions.CenterAndExpand, Style = GetStyle("LabelKalemStyle") });
            var gorusno = new Label { Style = GetStyle("LabelKalemStyle") };
            gorusno.SetBinding(Label.TextProperty, "gorusno");
            baslik.Add(gorusno, 1, 0);
            var durumEtiketi = new Label { Style = GetStyle("ListLabelStyle") };
            durumEtiketi.SetBinding(Label.TextProperty, "Islahacik");
            var durum = new Border { Style = GetStyle("BorderStyle"), Padding = new Thickness(1), HorizontalOptions = LayoutOptions.End, Margin = new Thickness(0, 0, 5, 0), Content = durumEtiketi };
            durum.SetBinding(VisualElement.BackgroundColorProperty, new Binding("islah", converter: islahRenk));
            baslik.Add(durum, 2, 0);

            // Unlike the Satir rows, this row has no visibility binding, so it is shown even when
            // kodu is empty.
            var kodu = new Grid { ColumnDefinitions = { new ColumnDefinition(new GridLength(20)), new ColumnDefinition(GridLength.Star) } };
            kodu.Add(new Label { Text = "\uE0AF", FontFamily = "MaterialIcons", HorizontalOptions = LayoutOptions.CenterAndExpand, VerticalOptions = LayoutOptions.CenterAndExpand, Style = GetStyle("LabelKalemStyle") });
            var koduEtiketi = new Label { FontFamily = "OpenSansSemibold", Style = GetStyle("LabelKalemStyle") };
            koduEtiketi.SetBinding(Label.TextProperty, "kodu");
            kodu.Add(koduEtiketi, 1, 0);

            var serit = new BoxView();
            serit.SetBinding(VisualElement.BackgroundColorProperty, new Binding("islah", converter: islahRenk));
            var icerik = new Grid { Margin = new Thickness(5) };
            icerik.Add(new StackLayout
            {
                Children =
                {
                    baslik,
                    kodu,
                    Satir("firma", "\uE0AF", LayoutOptions.CenterAndExpand, true),
                    Satir("tarih", "\uEBCC", LayoutOptions.Start),
                    Satir("gorusen", "\uE0D0", LayoutOptions.CenterAndExpand),
                    Satir("gorusulen", "\uE0D0", LayoutOptions.Start),
                    Satir("xprjkod", "\uE73A", LayoutOptions.Start),
                    Satir("xfirsatadi", "\uE73A", LayoutOptions.Start),
                    Satir("gorusdetay", "\uE06F", LayoutOptions.CenterAndExpand)
                }
            });
            // The content goes in column 1, leaving the 5-wide column 0 to the colour strip added
            // first.
            Grid.SetColumn(icerik, 1);
            var govde = new Grid { ColumnDefinitions = { new ColumnDefinition(new GridLength(5)), new ColumnDefinition(GridLength.Star) } };
            govde.Add(serit);
            govde.Add(icerik);
            return new ViewCell
            {
                View = new StackLayout { Children = { new Border { Style = GetStyle("BorderStyle"), Padding = new Thickness(0), Margin = new Thickness(5), Content = govde } } }
            };
        }
        /// <summary>
        /// Resources are registered first because LoadDataTemplate reads the converters through the
        /// Resources indexer and GetStyle checks page resources before application ones. The add
        /// button sits in the same single grid row as the stack, so it is layered over the list.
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

        private Style GetStyle(string key)
        {
            // The page's own resources win over application resources. A missing key, or a value
            // that is not a Style, yields null, and the control is then left without a style.
            if (Resources.TryGetValue(key, out var value))
                return value as Style;
            if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
                return value as Style;
            return null;
        }
    }
}
