/*
 * Lists opportunities in one of two modes, chosen by the constructor and told apart later by
 * whether BindingContext is a FirsatListesiPageViewModel. In the first mode, built with a code,
 * LoadItems posts a JSON request to the "opportunities" endpoint, pages through results 50 at a
 * time as the last row appears, and uses Items as the ListView source. In the second mode, built
 * with no arguments, CrmAra queries the Potentials service, maps each result to FirsatLists, keeps
 * a copy in Items and fills the view model's list, which typing then filters locally. Each public
 * handler branches on the BindingContext type. The nested FirsatKartSablonu builds each list cell
 * in code and resolves styles and converters from the page first, then the application.
 */
using DorvoZo.ViewModels;
using Newtonsoft.Json;
using System.Text;
using DorvoZo.Services;
using System.Diagnostics;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
namespace DorvoZo.Views;

public partial class FirsatListesi : ContentPage
{
    /// <summary>
    /// Alias of MyListView, set only by the coded constructor, which the paging and refresh code
    /// use.
    /// </summary>
    ListView listview;
    /// <summary>
    /// In the coded mode this is the list shown on screen. In the CRM mode it holds the rows of the
    /// last service search, and the view model's list shows a filtered subset of them.
    /// </summary>
    public List<FirsatLists> Items { get; set; }
    /// <summary>
    /// Sent as "kodu" in every request. FirsatAra overwrites it with a search condition, so later
    /// pages, refreshes and FiltreUygula calls keep that search.
    /// </summary>
    public string mKodu = "";
    /// <summary>
    /// Inclusive row window sent to the server, starting at 1..50 and moving forward in steps of
    /// 50.
    /// </summary>
    int bas, son;
    string mmesaj;
    Ayarlar _Ayarlar = new Ayarlar();

    Connection _Connection = new Connection();

    /// <summary>
    /// Coded mode: BindingContext stays unset, so every handler takes its non-CRM branch.
    /// </summary>
    public FirsatListesi(string kodu)
    {
        InitializeComponent();
        bas = 1;
        son = 50;
        // A null code becomes "", so the request always carries a string for "kodu".
        mKodu = kodu; mKodu = string.IsNullOrEmpty(mKodu) ? "" : mKodu;
        // The page itself is passed as a parent, so FindResource checks the page's resources
        // before the application's. LoadDataTemplate runs once for each cell, so every row gets
        // its own view tree.
        MyListView.ItemTemplate = new DataTemplate(new FirsatKartSablonu { parentValues = new object[] { this } }.LoadDataTemplate);
        btnyeni.IsVisible = false;
        // The new-opportunity button shows only when the stored preference is exactly "E".
        if (Preferences.Get("yenifirsat", "").ToString().Equals("E"))
        { btnyeni.IsVisible = true; }
        listview = MyListView;
        Items = new List<FirsatLists>();
        // The first load is queued on the main thread after a 50 ms pause, so it runs after the
        // constructor has returned.
        MainThread.BeginInvokeOnMainThread(async () =>
        {
            await Task.Delay(50);
            await LoadItems();
        });

        // A pull to refresh waits one second, returns the window to 1..50, drops the loaded rows,
        // reloads them and then stops the spinner.
        listview.RefreshCommand = new Command(async () =>
        {
            await Task.Delay(1000);
            bas = 1; son = 50;
            Items.Clear();
            await LoadItems();
            listview.IsRefreshing = false;
        });
    }

    /// <summary>
    /// Opens the detail page for the tapped row by its firsatno, then clears the selection so the
    /// row is not left highlighted.
    /// </summary>
    private async void WebItemTapped(object? sender, ItemTappedEventArgs e)
    {
        var cek = (FirsatLists)e.Item;
        if (cek != null)
        {
            await Navigation.PushAsync(new FirsatDetay(cek.firsatno));
            ((ListView)sender).SelectedItem = null;
        }
    }
    private async void WebItemAppearing(object sender, ItemVisibilityEventArgs e)
    {
        // Paging stops once a page comes back short. Example: after two loads son is 100; if only
        // 80 rows exist, 100 > 80 and no further request is made. This check also returns when
        // Items is empty, before any indexing.
        if (son > Items.Count) return;
        // Only the appearance of the current last row triggers the next page.
        if ((FirsatLists)e.Item == Items[Items.Count - 1])
        {
            MainThread.BeginInvokeOnMainThread(async () =>
            {
                // Example: the window 1..50 moves to 51..100, and LoadItems appends those rows to
                // the existing ones.
                bas += 50; son += 50;
                listview.ScrollTo(Items[Items.Count - 1], ScrollToPosition.End, false);
                await LoadItems();
            });
        }
    }
    /// <summary>
    /// Appends one page of results to Items and rebinds the list. On any failure the error is
    /// logged and Items keeps the rows it already had.
    /// </summary>
    private async Task LoadItems()
    {
        try
        {
            var msj = new StringBuilder();
            // Builds a JSON object of the form
            // {"bas":1,"son":50,"kodu":...,"kno":...,"firmakodu":...}. The last two come from the
            // stored "KNO" and "lisans" preferences and default to "".
            using (JsonWriter jsonWriter = new JsonTextWriter(new StringWriter(msj)))
            {
                jsonWriter.Formatting = Newtonsoft.Json.Formatting.Indented;
                jsonWriter.WriteStartObject();
                jsonWriter.WritePropertyName("bas");
                jsonWriter.WriteValue(bas);
                jsonWriter.WritePropertyName("son");
                jsonWriter.WriteValue(son);
                jsonWriter.WritePropertyName("kodu");
                jsonWriter.WriteValue(mKodu ?? "");
                jsonWriter.WritePropertyName("kno");
                jsonWriter.WriteValue(Preferences.Get("KNO", "").ToString());
                jsonWriter.WritePropertyName("firmakodu");
                jsonWriter.WriteValue(Preferences.Get("lisans", "").ToString());
                jsonWriter.WriteEndObject();
            }
            var sonuc = await _Connection.Conn(msj.ToString(), "opportunities");
            // A body that is not a JSON array throws here. A literal null makes AddRange throw
            // ArgumentNullException. Both cases end in the catch block before Items changes.
            List<FirsatLists> model = JsonConvert.DeserializeObject<List<FirsatLists>>(sonuc);
            Items.AddRange(model);
            // The empty-list message shows only when no rows have been loaded at all, not when a
            // later page is empty.
            txtmesaj.IsVisible = Items.Count == 0;
            // List<T> raises no change notifications, so the source is detached and reattached to
            // make the ListView re-read the appended rows.
            listview.ItemsSource = null;
            listview.ItemsSource = Items;
        }
        catch (Exception ex)
        {
            await _Ayarlar.HataKaydet("FirsatListesi-LoadItems", ex.ToString());
        }
    }
    /// <summary>
    /// CRM mode opens the new-entry form as a modal inside its own NavigationPage. Coded mode
    /// pushes a detail page with a null number.
    /// </summary>
    public async void YeniFirsat(object sender, EventArgs e)
    {
        if (BindingContext is FirsatListesiPageViewModel)
        {
            await Navigation.PushModalAsync(new NavigationPage(new YeniFirsatGirdisi()));
            return;
        }
        await Navigation.PushAsync(new FirsatDetay(null));
    }

    public void Firsat_Ara(object sender, EventArgs e)
    {
        if (BindingContext is FirsatListesiPageViewModel)
        {
            CrmAra(sender, e);
            return;
        }
        // In coded mode a search runs only on non-empty text. Clearing the box is handled by
        // Firsat_TextChanged.
        if (!string.IsNullOrEmpty(txtAra.Text)) FirsatAra();
    }
    /// <summary>
    /// Replaces mKodu with a company-name condition, resets the window to 1..50 and reloads from
    /// scratch, all on the main thread.
    /// </summary>
    private async void FirsatAra()
    {
        try
        {
            MainThread.BeginInvokeOnMainThread(async () =>
            {
                bas = 1; son = 50;
                // Each single quote is doubled before the text is placed inside the quoted LIKE
                // pattern. For example, O'Neil becomes O''Neil.
                var aranan = (txtAra.Text ?? "").Replace("'", "''");
                mKodu = " AND (SELECT FIRMA FROM KART WHERE KART.KODU=FIRSAT.KODU AND ISNULL(USTKODU,' ')=' ') LIKE '%" + aranan + "%'";
                Items.Clear(); await LoadItems(); txtAra.Unfocus();
            });
        }
        catch (Exception ex)
        {
            await _Ayarlar.HataKaydet("FirsatListesi-FirsatAra", ex.ToString());
        }
    }
    /// <summary>
    /// Reloads the first page with the current mKodu and, when rows came back, scrolls to the top
    /// without animation.
    /// </summary>
    public async void FiltreUygula()
    {
        bas = 1; son = 50;
        Items.Clear(); await LoadItems();
        if (Items.Count != 0)
        { listview.ScrollTo(Items[0], ScrollToPosition.Start, false); }
    }
    public void Firsat_TextChanged(object sender, TextChangedEventArgs e)
    {
        if (BindingContext is FirsatListesiPageViewModel)
        {
            CrmTextChanged(sender, e);
            return;
        }
        // When the box becomes empty, FirsatAra rebuilds the condition with an empty term, so the
        // pattern becomes '%%'.
        if (string.IsNullOrEmpty(txtAra.Text)) FirsatAra();
    }

    /// <summary>
    /// Both item handlers dispatch on the BindingContext type, matching which constructor built the
    /// page.
    /// </summary>
    public void Handle_ItemTapped(object sender, ItemTappedEventArgs e)
    {
        if (BindingContext is FirsatListesiPageViewModel)
            CrmItemTapped(sender, e);
        else
            WebItemTapped(sender, e);
    }

    public void Handle_ItemAppearing(object sender, ItemVisibilityEventArgs e)
    {
        if (BindingContext is FirsatListesiPageViewModel)
            CrmItemAppearing(sender, e);
        else
            WebItemAppearing(sender, e);
    }

    public FirsatListesi()
    {
        InitializeComponent();

        Items = new List<FirsatLists>(); // `Firsat_TextChanged` metodundaki hatasını çözebilmek için

        // Setting this view model as BindingContext switches every handler on the page to its CRM
        // branch.
        var viewModel = new FirsatListesiPageViewModel();
        this.BindingContext = viewModel;
    }
    /// <summary>
    /// Runs a server search from the search bar's text, replaces both Items and the view model's
    /// list, and reports a missing reply, a failed reply or an empty result with an alert.
    /// </summary>
    async void CrmAra(object sender, System.EventArgs e)
    {
        SearchBar sbr = (SearchBar)sender;
        string token = sbr.Text;

        NormalService firsatservice = new NormalService();
        string filtre;
        if (!string.IsNullOrWhiteSpace(token))
        {
            // Non-blank text is trimmed, lowercased and has its quotes doubled. It is then matched
            // as a substring of the lowercased name, cf_2005, cf_2007 and stage_name fields.
            string filter = token.Trim().ToLowerInvariant().Replace("'", "''");
            filtre = "&$filter=(contains(tolower(name),'" + filter + "') or contains(tolower(cf_2005),'" + filter + "') or contains(tolower(cf_2007),'" + filter + "') or contains(tolower(stage_name),'" + filter + "'))";
        }
        else
        {
            // Blank text lists the current user's assigned opportunities (matched by email),
            // excluding four fixed cf_2041 values.
            filtre = "&$filter=assigned_user_id/email1 eq '" + FirmaServislerim.UserE + "' and cf_2041 ne '5b6bfb4e57462868dec10b8a468a5c06' and cf_2041 ne '339c3c02103f5bfcef818636a69fb9a6' and cf_2041 ne 'e1c466ef6faff12fb684cfb07eea45e1' and cf_2041 ne '8441ae79fd44a73fa7765975f9292aba'";
        }
        string expand = "potentialsproduct_id($select=qty,productname,cf_promotionprice),potentialscontactsid($select=id,lastname,title,mobile,phone,email)";
        string select = "id,name,product_id,description,stage_name,stage_number,sales_stage,CreatedTime,expectedclosedate,amount,cf_2021,cf_3012,modifiedby,modifiedtime,leadsource,cf_2047,cf_4063,cf_5049,cf_2528";
        // The select and expand clauses limit the returned fields and nest the first-level product
        // and contact data. Results are ordered by id.
        Potentials firsatlar = await firsatservice.GetItems<Potentials>($"Potentials?$select={select}&$expand={expand}&$orderby=id", filtre);
        // Refresh runs after the fetch, so its result does not change firsatlar here.
        await firsatservice.RefreshDataAsync();
        // The rows of the last search go first, so a failed search shows none of them.
        var viewModel = this.BindingContext as FirsatListesiPageViewModel;
        viewModel.Items.Clear();
        Items.Clear();
        if (firsatlar == null)
        {
            await Application.Current.MainPage.DisplayAlert("Bilgi!", "Servise ulaşamadık. Lütfen daha sonra tekrar deneyiniz..", "TAMAM");
            return;
        }
        if (firsatlar.success == false)
        {
            await Application.Current.MainPage.DisplayAlert("Bilgi!", "Site üzerindeki yetki ayları nedeniyle firsat listeniz şu an yenilenemiyor. Lütfen site yöneticiniz ile görüşünüz.", "TAMAM");
            return;
        }
        // Null strings become "", so the later ToLower calls here and in CrmTextChanged never meet
        // null. User ids are turned into names through SpecialConstants.UserArray, with "" when
        // none matches. Product and contact fields come only from the first nested entry.
        // isnewrequest is "true" only when cf_4063 is exactly "1".
        var liste = firsatlar.result.Select(x => new FirsatLists
        {
            firsatid = x.id == null ? "" : x.id,
            assigned_user_id = SpecialConstants.UserArray.FirstOrDefault(a => a.id == x.assigned_user_id)?.name ?? "",
            firsatadi = x.name == null ? "" : x.name,
            productid = x.product_id == null ? "" : x.product_id,
            productname = x.potentialsproduct_id?.FirstOrDefault()?.productname ?? "",
            productcount = x.potentialsproduct_id?.FirstOrDefault()?.qty ?? "",
            description = x.description == null ? "" : x.description,
            stagename = x.stage_name == null ? "" : x.stage_name,
            stagenumber = x.stage_number == null ? "" : x.stage_number,
            salesstage = x.sales_stage == null ? "" : x.sales_stage,
            firsatlastupdate = x.modifiedtime == null ? "" : x.modifiedtime,
            firsatcreatetime = x.createdtime == null ? "" : x.createdtime,
            lastcontactdate = x.cf_2021 == null ? "" : x.cf_2021,
            firsatclosedate = x.closingdate == null ? "" : x.closingdate,
            betweendate = x.cf_3012 == null ? "" : x.cf_3012,
            lastupdater = SpecialConstants.UserArray.FirstOrDefault(a => a.id == x.cf_2047)?.name ?? "",
            contactid = x.potentialscontact_id?.FirstOrDefault()?.id ?? "",
            contactname = x.potentialscontact_id?.FirstOrDefault()?.name ?? "",
            contactemail = x.potentialscontact_id?.FirstOrDefault()?.email ?? "",
            contactphone = x.potentialscontact_id?.FirstOrDefault()?.phone ?? "",
            contactmobile = x.potentialscontact_id?.FirstOrDefault()?.mobile ?? "",
            contacttitle = x.potentialscontact_id?.FirstOrDefault()?.title ?? "",
            firsatamount = x.amount == null ? "" : x.amount,
            isnewrequest = x.cf_4063 == "1" ? "true" : "false"
        }).ToList()
        .Where(x => IsValidFirsat(x.firsatamount, x.assigned_user_id, x.salesstage.ToLower()))
        .ToList() ?? new();

        // The typed filter works on this copy of the rows.
        Items.AddRange(liste);
        // A reply that succeeds but yields no rows shows an alert and leaves the view model's list
        // empty.
        if (liste.Count() == 0)
        {
            await Application.Current.MainPage.DisplayAlert("Bilgi!", "Web erişiminiz bulunmuyor.", "TAMAM");
            return;
        }
        else
        {
            // Rows are added one by one to the view model's collection rather than by replacing
            // it.
            foreach (var item in liste)
            {
                viewModel.Items.Add(item);
            }
        }
    }

    private bool IsValidFirsat(string tutar, string temsilci, string salesstage)
    {
        return true;
    }

    void CrmItemTapped(object sender, ItemTappedEventArgs e)
    {
        var viewModel = this.BindingContext as FirsatListesiPageViewModel;
        if (e.Item == null || viewModel == null)
            return;

        // The row itself is passed to the view model's command, which handles navigation in CRM
        // mode.
        viewModel.FirsatListRowClickCommand.Execute(e.Item);

        // deselect
        if (sender is ListView listView)
        {
            listView.SelectedItem = null;
        }
    }

    /// <summary>
    /// Items is the copy of the last CRM search, so this compares against it and not the bound
    /// view model list.
    /// </summary>
    void CrmItemAppearing(Object sender, ItemVisibilityEventArgs e)
    {
        // The Count check keeps the last-row lookup from indexing an empty list. Here the last row
        // only writes a debug line and loads nothing more.
        if (Items.Count > 0 && e.Item == Items[Items.Count - 1])
        {
            Debug.WriteLine("Son deger");
        }
    }
    /// <summary>
    /// Filtering works on Items, the copy of the last service result, so typing rebuilds the view
    /// model list from that local copy.
    /// </summary>
    void CrmTextChanged(object sender, TextChangedEventArgs e)
    {
        var viewModel = this.BindingContext as FirsatListesiPageViewModel;
        viewModel.Items.Clear();
        // Case-insensitive substring match on name, contact name or product name. Empty text
        // matches every row, because Contains("") is true, so clearing the box restores the full
        // last result.
        var filteredItems = Items.Where(p => p.firsatadi.ToLower().Contains(e.NewTextValue.ToLower()) ||
                                             p.contactname.ToLower().Contains(e.NewTextValue.ToLower()) ||
                                             p.productname.ToLower().Contains(e.NewTextValue.ToLower()));
        foreach (var item in filteredItems)
            viewModel.Items.Add(item);
    }

        private sealed partial class FirsatKartSablonu {
            /// <summary>
            /// Objects searched for resources before the application. The coded constructor passes
            /// the page here.
            /// </summary>
            internal object[] parentValues;
            /// <summary>
            /// Builds one card: a 5-unit color bar on the left, a header with an icon, the "kodu"
            /// value and a status badge, then ten detail rows, all wrapped in a ViewCell.
            /// </summary>
            internal object LoadDataTemplate() {
                Border cardBorder = new Border();
                cardBorder.Style = FindResource("BorderStyle") as Style;
                cardBorder.Padding = new Thickness(0.0);
                cardBorder.Margin = new Thickness(10.0);

                Grid cardGrid = new Grid();
                cardGrid.ColumnDefinitions = new ColumnDefinitionCollection(
                    new ColumnDefinition(new GridLength(5.0)),
                    new ColumnDefinition(GridLength.Star));

                BoxView statusBar = new BoxView();
                // The bar and the badge both color themselves from "durum" through the same
                // converter, and the badge text uses a second converter. A missing converter
                // resource gives null, so the value is bound unconverted.
                statusBar.SetBinding(VisualElement.BackgroundColorProperty, new Binding("durum", converter: FindResource("ListFirsatColorConverterKey") as IValueConverter));
                cardGrid.Children.Add(statusBar);

                Grid contentGrid = new Grid();
                Grid.SetColumn(contentGrid, 1);
                contentGrid.Margin = new Thickness(5.0);

                StackLayout stackLayout = new StackLayout();

                Grid headerGrid = new Grid();
                headerGrid.ColumnDefinitions = new ColumnDefinitionCollection(
                    new ColumnDefinition(new GridLength(20.0)),
                    new ColumnDefinition(GridLength.Star),
                    new ColumnDefinition(GridLength.Star));

                Label codeIcon = new Label();
                codeIcon.Text = "\uE0AF";
                codeIcon.HorizontalOptions = LayoutOptions.CenterAndExpand;
                codeIcon.VerticalOptions = LayoutOptions.CenterAndExpand;
                codeIcon.FontFamily = "MaterialIcons";
                codeIcon.Style = FindResource("LabelKalemStyle") as Style;
                headerGrid.Children.Add(codeIcon);

                Label codeLabel = new Label();
                codeLabel.SetBinding(Label.TextProperty, new Binding("kodu"));
                Grid.SetColumn(codeLabel, 1);
                codeLabel.Style = FindResource("LabelKalemStyle") as Style;
                headerGrid.Children.Add(codeLabel);

                Border statusBorder = new Border();
                statusBorder.Style = FindResource("BorderStyle") as Style;
                statusBorder.Padding = new Thickness(1.0);
                statusBorder.SetBinding(VisualElement.BackgroundColorProperty, new Binding("durum", converter: FindResource("ListFirsatColorConverterKey") as IValueConverter));
                statusBorder.HorizontalOptions = LayoutOptions.End;
                statusBorder.Margin = new Thickness(0.0, 0.0, 5.0, 0.0);
                Grid.SetColumn(statusBorder, 2);

                Label statusLabel = new Label();
                statusLabel.Margin = new Thickness(5.0, 0.0, 5.0, 0.0);
                statusLabel.SetBinding(Label.TextProperty, new Binding("durum", converter: FindResource("ListFirsatTextConverterKey") as IValueConverter));
                statusLabel.Style = FindResource("ListLabelStyle") as Style;
                statusBorder.Content = statusLabel;
                headerGrid.Children.Add(statusBorder);
                stackLayout.Children.Add(headerGrid);

                // Only the first detail row is bold. The icon alignment differs per row.
                stackLayout.Children.Add(CreateDetailRow("xfirma", "\uE0AF", LayoutOptions.CenterAndExpand, true));
                stackLayout.Children.Add(CreateDetailRow("tarih", "\uEBCC", LayoutOptions.Start, false));
                stackLayout.Children.Add(CreateDetailRow("firsatadi", "\uE73A", LayoutOptions.CenterAndExpand, false));
                stackLayout.Children.Add(CreateDetailRow("sektortip", "\uE867", LayoutOptions.Start, false));
                stackLayout.Children.Add(CreateDetailRow("pazdurum", "\uE867", LayoutOptions.Start, false));
                stackLayout.Children.Add(CreateDetailRow("firsattip", "\uE867", LayoutOptions.Start, false));
                stackLayout.Children.Add(CreateDetailRow("teklifkonu", "\uE867", LayoutOptions.CenterAndExpand, false));
                stackLayout.Children.Add(CreateDetailRow("hazirlaya2", "\uE0D0", LayoutOptions.CenterAndExpand, false));
                stackLayout.Children.Add(CreateDetailRow("gorusulen", "\uE0D0", LayoutOptions.Start, false));
                stackLayout.Children.Add(CreateDetailRow("aciklama", "\uE06F", LayoutOptions.CenterAndExpand, false));

                contentGrid.Children.Add(stackLayout);
                cardGrid.Children.Add(contentGrid);
                cardBorder.Content = cardGrid;

                ViewCell viewCell = new ViewCell();
                viewCell.View = cardBorder;
                return viewCell;
            }

            /// <summary>
            /// Creates a two-column row, with a fixed 20-unit icon column and a value column both
            /// bound to the same path. The whole row's visibility also depends on that path through
            /// NullConverterKey.
            /// </summary>
            private Grid CreateDetailRow(string path, string icon, LayoutOptions iconVerticalOptions, bool bold) {
                Grid rowGrid = new Grid();
                rowGrid.ColumnDefinitions = new ColumnDefinitionCollection(
                    new ColumnDefinition(new GridLength(20.0)),
                    new ColumnDefinition(GridLength.Star));
                rowGrid.SetBinding(VisualElement.IsVisibleProperty, new Binding(path, converter: FindResource("NullConverterKey") as IValueConverter));

                Label iconLabel = new Label();
                iconLabel.Text = icon;
                iconLabel.FontFamily = "MaterialIcons";
                iconLabel.HorizontalOptions = LayoutOptions.CenterAndExpand;
                iconLabel.VerticalOptions = iconVerticalOptions;
                iconLabel.Style = FindResource("LabelKalemStyle") as Style;
                rowGrid.Children.Add(iconLabel);

                Label valueLabel = new Label();
                valueLabel.SetBinding(Label.TextProperty, new Binding(path));
                if (bold)
                    valueLabel.FontAttributes = FontAttributes.Bold;
                Grid.SetColumn(valueLabel, 1);
                valueLabel.Style = FindResource("LabelKalemStyle") as Style;
                rowGrid.Children.Add(valueLabel);

                return rowGrid;
            }

            /// <summary>
            /// Returns the first match from a parent VisualElement's Resources, then from the
            /// application's, otherwise null. Page-level entries therefore take precedence over
            /// application entries with the same key.
            /// </summary>
            private object FindResource(string key) {
                if (parentValues != null) {
                    foreach (object parent in parentValues) {
                        if (parent is VisualElement element && element.Resources != null && element.Resources.TryGetValue(key, out object value))
                            return value;
                    }
                }
                // Also covers cells built with no parents, where only application resources can
                // apply.
                if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out object appValue))
                    return appValue;
                return null;
            }
        }
}
