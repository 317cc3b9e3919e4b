/*
 * Builds a stock-card edit page in code, fills it from the server's "stock" request and saves
 * edits through "savestock". The constructor builds the layout first, then registers the four
 * entries that have a picker under the same names later passed to OzelkodListe. It then sets the
 * price grids' visibility and queues LoadItems. Kaydet gathers the entries into a StokKart. After
 * a successful save it replaces mstokkod, which Islemler hands to the follow-up pages.
 */
using System.Globalization;
using System.Text;
using DorvoZo.Converters;
using DorvoZo.Language;
using DorvoZo.ViewModels;
using Microsoft.Maui.Controls.Internals;
using Newtonsoft.Json;

namespace DorvoZo.Views
{
    public partial class StokDetay : ContentPage
    {
        private ToolbarItem btnbakiyeliste, btnkaydet;
        private Image txtstokresim;
        private Label lblstokkod, lblstokadi, lblstokadi2, lblbirim, lblsgrup1, lblkrtstok, lblkdv, lblrafkodu, lblgirfiyat, lbldovkod, lblsatfiyat, lbldovkod2, lblaciklama, lblb001;
        private Entry txtstokkod, txtstokadi, txtstokadi2, txtbirim, txtsgrup1, txtkrtstok, txtkdv, txtrafkodu, txtgirfiyat, txtdovkod, txtsatfiyat, txtdovkod2;
        private Grid grdalisfiyat, grdsatisfiyat;
        private Editor edtb012, edtaciklama, edtb001;

        Ayarlar _Ayarlar = new Ayarlar();
        Connection _Connection = new Connection();
        /// <summary>
        /// Code of the stock being shown: the constructor argument (empty if null) until a save
        /// succeeds, then the code that was saved.
        /// </summary>
        string mstokkod;

        /// <summary>
        /// Shows the stock card stokkod; prices only unless the "stokfiyat" preference is H.
        /// </summary>
        public StokDetay(string stokkod)
        {
            InitializeComponent();
            // Null becomes "" so the load request and the pages opened from Islemler never receive
            // null.
            mstokkod = stokkod ?? "";
            // The name scope is set on the page itself, and the names registered here match the
            // second argument given to OzelkodListe in the focus handlers.
            INameScope isimler = new NameScope();
            NameScope.SetNameScope(this, isimler);
            isimler.RegisterName("txtbirim", txtbirim);
            isimler.RegisterName("txtsgrup1", txtsgrup1);
            isimler.RegisterName("txtdovkod", txtdovkod);
            isimler.RegisterName("txtdovkod2", txtdovkod2);
            // Any value but "H", including an unset preference, shows both price grids.
            // InitializeComponent creates them hidden.
            bool fiyatlar = Preferences.Get("stokfiyat", "") != "H";
            grdalisfiyat.IsVisible = fiyatlar;
            grdsatisfiyat.IsVisible = fiyatlar;
            // Loading is posted to the main thread and not awaited, so the constructor returns
            // before any data arrives and the form starts empty.
            MainThread.BeginInvokeOnMainThread(async () => await LoadItems());
        }

        async Task LoadItems()
        {
            try
            {
                // The response is a JSON list and only its first element is used. An empty list
                // leaves the form blank.
                var stok = JsonConvert.DeserializeObject<List<StokKart>>(await _Connection.Conn(Ayarlar.Istek("stokkod", mstokkod), "stock")).FirstOrDefault();
                if (stok == null)
                    return;
                txtstokkod.Text = stok.stokkod;
                txtstokadi.Text = stok.stokadi;
                txtstokadi2.Text = stok.stokadi2;
                txtbirim.Text = stok.birim;
                txtsgrup1.Text = stok.sgrup1;
                txtkrtstok.Text = stok.krtstok;
                txtkdv.Text = stok.kdv;
                txtrafkodu.Text = stok.rafkodu;
                txtgirfiyat.Text = stok.girfiyat;
                txtdovkod.Text = stok.dovkod;
                txtsatfiyat.Text = stok.satfiyat;
                txtdovkod2.Text = stok.dovkod2;
                edtaciklama.Text = stok.aciklama;
                edtb001.Text = stok.b001;
                edtb012.Text = stok.b012;
                // The converter turns the base64 text into an ImageSource. An empty or missing
                // picture leaves the image unset.
                if (!string.IsNullOrEmpty(stok.resim))
                    txtstokresim.Source = (ImageSource)new ConverterBase64ImageSource().Convert(stok.resim, typeof(ImageSource), null, CultureInfo.CurrentCulture);
            }
            catch (Exception ex)
            {
                // Any failure while loading or converting is logged under this tag, and the fields
                // filled so far stay as they are.
                await _Ayarlar.HataKaydet("StokDetay-LoadItems", ex.ToString());
            }
        }

        async void Kaydet(object sender, EventArgs e)
        {
            // A true result stops the save, so an empty stock code is never sent.
            if (await _Ayarlar.RequiredField(txtstokkod.Text, lblstokkod.Text))
                return;
            try
            {
                // Null texts become "" so every field is sent as a string. The stock code needs no
                // fallback because it has just passed the required check.
                var stok = new StokKart
                {
                    stokkod = txtstokkod.Text,
                    stokadi = txtstokadi.Text ?? "",
                    stokadi2 = txtstokadi2.Text ?? "",
                    birim = txtbirim.Text ?? "",
                    sgrup1 = txtsgrup1.Text ?? "",
                    krtstok = txtkrtstok.Text ?? "",
                    kdv = txtkdv.Text ?? "",
                    rafkodu = txtrafkodu.Text ?? "",
                    girfiyat = txtgirfiyat.Text ?? "",
                    dovkod = txtdovkod.Text ?? "",
                    satfiyat = txtsatfiyat.Text ?? "",
                    dovkod2 = txtdovkod2.Text ?? "",
                    aciklama = edtaciklama.Text ?? "",
                    b001 = edtb001.Text ?? "",
                    b012 = edtb012.Text ?? ""
                };
                var istek = Newtonsoft.Json.Linq.JObject.FromObject(stok);
                // The picture is left out of the save request, and the company code comes from the
                // "lisans" preference.
                istek.Remove("resim");
                istek["firmakodu"] = Preferences.Get("lisans", "");
                string sonuc = await _Connection.Conn(istek.ToString(), "savestock");
                // Only the exact reply "OK" counts as success. Any other text shows the failure
                // message.
                if (sonuc == "OK")
                {
                    // If the user changed the code, Islemler now opens the ekstre, depot and
                    // barcode pages for the saved code.
                    mstokkod = stok.stokkod;
                    await _Ayarlar.ToastMessage(AppResources.kayitbasarili);
                }
                else
                    await _Ayarlar.ToastMessage(AppResources.kayitbasarisiz);
            }
            catch (Exception ex)
            {
                await _Ayarlar.HataKaydet("StokDetay-Kaydet", ex.ToString());
            }
        }

        /// <summary>
        /// Unfocusing before pushing the list page keeps the entry from holding focus while the
        /// page is open. The same pattern is used for all four picker fields.
        /// </summary>
        async void Birim_Click(object sender, FocusEventArgs e)
        {
            txtbirim.Unfocus();
            await Navigation.PushAsync(new OzelkodListe("BIRIM", "txtbirim", "", this));
        }

        async void Sgrup1_Click(object sender, FocusEventArgs e)
        {
            txtsgrup1.Unfocus();
            await Navigation.PushAsync(new OzelkodListe("SGRUP1", "txtsgrup1", "", this));
        }

        async void DovkodSec(object sender, FocusEventArgs e)
        {
            txtdovkod.Unfocus();
            await Navigation.PushAsync(new OzelkodListe("DOVKOD", "txtdovkod", "", this));
        }

        async void Dovkod2Sec(object sender, FocusEventArgs e)
        {
            txtdovkod2.Unfocus();
            await Navigation.PushAsync(new OzelkodListe("DOVKOD", "txtdovkod2", "", this));
        }

        /// <summary>
        /// Offers the stock's movements, its warehouse balances and adding a barcode.
        /// </summary>
        async void Islemler(object sender, EventArgs e)
        {
            // Cancelling returns the cancel text or null, which matches no branch, so nothing
            // opens.
            string secim = await DisplayActionSheet(AppResources.islemler, AppResources.iptal, null, AppResources.stokekstre, AppResources.depobakiye, AppResources.barkod);
            if (secim == AppResources.stokekstre)
                await Navigation.PushAsync(new StokEkstre(mstokkod, "", "", ""));
            else if (secim == AppResources.depobakiye)
                await Navigation.PushAsync(new StokDepoListesi(mstokkod, ""));
            else if (secim == AppResources.barkod)
                await Navigation.PushAsync(new StokBarkodEkle(mstokkod, txtbirim.Text));
        }
        /// <summary>
        /// Builds every control in code, so the constructor must call it before touching any field.
        /// </summary>
        private void InitializeComponent()
        {
            Title = AppResources.stok;

            btnbakiyeliste = new ToolbarItem();
            btnbakiyeliste.IconImageSource = ImageSource.FromFile("menu.png");
            btnbakiyeliste.Clicked += Islemler;
            ToolbarItems.Add(btnbakiyeliste);

            btnkaydet = new ToolbarItem();
            btnkaydet.IconImageSource = ImageSource.FromFile("kaydet.png");
            btnkaydet.Clicked += Kaydet;
            ToolbarItems.Add(btnkaydet);

            ScrollView scroll = new ScrollView { Orientation = ScrollOrientation.Vertical };
            StackLayout form = new StackLayout { Margin = new Thickness(10) };

            // Photo
            txtstokresim = new Image
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Aspect = Aspect.AspectFit
            };
            Border brdstokresim = new Border
            {
                Style = GetStyle("BorderStyle"),
                BackgroundColor = Colors.Transparent,
                HeightRequest = 200,
                WidthRequest = 200,
                Content = txtstokresim
            };
            form.Children.Add(brdstokresim);

            // Stock code
            lblstokkod = new Label { Text = AppResources.stokkod, Style = GetStyle("LabelStyle") };
            form.Children.Add(lblstokkod);
            txtstokkod = new Entry { MaxLength = 30, Style = GetStyle("TextStyle") };
            Border brdstokkod = new Border { Style = GetStyle("EntryBorderStyle"), Content = txtstokkod };
            form.Children.Add(brdstokkod);

            // Stock name
            lblstokadi = new Label { Text = AppResources.stokadi, Style = GetStyle("LabelStyle") };
            form.Children.Add(lblstokadi);
            txtstokadi = new Entry { MaxLength = 100, Style = GetStyle("TextStyle") };
            Border brdstokadi = new Border { Style = GetStyle("EntryBorderStyle"), Content = txtstokadi };
            form.Children.Add(brdstokadi);

            // Stock name 2
            lblstokadi2 = new Label { Text = AppResources.stokadi2, Style = GetStyle("LabelStyle") };
            form.Children.Add(lblstokadi2);
            txtstokadi2 = new Entry { MaxLength = 100, Style = GetStyle("TextStyle") };
            Border brdstokadi2 = new Border { Style = GetStyle("EntryBorderStyle"), Content = txtstokadi2 };
            form.Children.Add(brdstokadi2);

            // Unit and group
            Grid grdbirimgrup = new Grid
            {
                ColumnDefinitions = { new ColumnDefinition(GridLength.Star), new ColumnDefinition(GridLength.Star) },
                ColumnSpacing = 5,
                RowDefinitions = { new RowDefinition(GridLength.Auto), new RowDefinition(GridLength.Auto) }
            };

            lblbirim = new Label { Text = AppResources.birim, Style = GetStyle("LabelStyle") };
            grdbirimgrup.Children.Add(lblbirim);

            Grid grdbirim = new Grid { ColumnDefinitions = { new ColumnDefinition(GridLength.Star) } };
            txtbirim = new Entry { MaxLength = 100, Style = GetStyle("TextStyle") };
            txtbirim.Focused += Birim_Click;
            Grid.SetColumnSpan(txtbirim, 2);
            grdbirim.Children.Add(txtbirim);
            Label arrowbirim = new Label { Style = GetStyle("LabelTouch") };
            Grid.SetRow(arrowbirim, 0);
            Grid.SetColumn(arrowbirim, 1);
            Grid.SetColumnSpan(arrowbirim, 1);
            grdbirim.Children.Add(arrowbirim);
            Border brdbirim = new Border { Style = GetStyle("EntryBorderStyle"), Content = grdbirim };
            Grid.SetRow(brdbirim, 1);
            grdbirimgrup.Children.Add(brdbirim);

            lblsgrup1 = new Label { Text = AppResources.grupkodu, Style = GetStyle("LabelStyle") };
            Grid.SetColumn(lblsgrup1, 1);
            grdbirimgrup.Children.Add(lblsgrup1);

            Grid grdsgrup1 = new Grid { ColumnDefinitions = { new ColumnDefinition(GridLength.Star) } };
            txtsgrup1 = new Entry { MaxLength = 30, Style = GetStyle("TextStyle") };
            txtsgrup1.Focused += Sgrup1_Click;
            Grid.SetColumnSpan(txtsgrup1, 2);
            grdsgrup1.Children.Add(txtsgrup1);
            Label arrowsgrup1 = new Label { Style = GetStyle("LabelTouch") };
            Grid.SetRow(arrowsgrup1, 0);
            Grid.SetColumn(arrowsgrup1, 1);
            Grid.SetColumnSpan(arrowsgrup1, 1);
            grdsgrup1.Children.Add(arrowsgrup1);
            Border brdsgrup1 = new Border { Style = GetStyle("EntryBorderStyle"), Content = grdsgrup1 };
            Grid.SetRow(brdsgrup1, 1);
            Grid.SetColumn(brdsgrup1, 1);
            grdbirimgrup.Children.Add(brdsgrup1);

            form.Children.Add(grdbirimgrup);

            // Critical stock and VAT
            Grid grdkrtstok = new Grid
            {
                ColumnDefinitions = { new ColumnDefinition(GridLength.Star), new ColumnDefinition(GridLength.Star) },
                ColumnSpacing = 5,
                RowDefinitions = { new RowDefinition(GridLength.Auto), new RowDefinition(GridLength.Auto) }
            };

            lblkrtstok = new Label { Text = AppResources.kritikstok, Style = GetStyle("LabelStyle") };
            grdkrtstok.Children.Add(lblkrtstok);
            txtkrtstok = new Entry { Keyboard = Keyboard.Numeric, MaxLength = 30, Style = GetStyle("TextStyle") };
            Border brdkrtstok = new Border { Style = GetStyle("EntryBorderStyle"), Content = txtkrtstok };
            Grid.SetRow(brdkrtstok, 1);
            grdkrtstok.Children.Add(brdkrtstok);

            lblkdv = new Label { Text = AppResources.kdv, Style = GetStyle("LabelStyle") };
            Grid.SetColumn(lblkdv, 1);
            grdkrtstok.Children.Add(lblkdv);
            txtkdv = new Entry { MaxLength = 15, Keyboard = Keyboard.Numeric, Style = GetStyle("TextStyle") };
            Border brdkdv = new Border { Style = GetStyle("EntryBorderStyle"), Content = txtkdv };
            Grid.SetRow(brdkdv, 1);
            Grid.SetColumn(brdkdv, 1);
            grdkrtstok.Children.Add(brdkdv);

            form.Children.Add(grdkrtstok);

            // Shelf code
            lblrafkodu = new Label { Text = AppResources.rafkodu, Style = GetStyle("LabelStyle") };
            form.Children.Add(lblrafkodu);
            txtrafkodu = new Entry { MaxLength = 30, Style = GetStyle("TextStyle") };
            Border brdrafkodu = new Border { Style = GetStyle("EntryBorderStyle"), Content = txtrafkodu };
            form.Children.Add(brdrafkodu);

            // Purchase price
            grdalisfiyat = new Grid { IsVisible = false };
            Grid grdalis = new Grid
            {
                ColumnDefinitions = { new ColumnDefinition(GridLength.Star), new ColumnDefinition(GridLength.Star) },
                ColumnSpacing = 5,
                RowDefinitions = { new RowDefinition(GridLength.Auto), new RowDefinition(GridLength.Auto) }
            };

            lblgirfiyat = new Label { Text = AppResources.alisfiyati, Style = GetStyle("LabelStyle") };
            grdalis.Children.Add(lblgirfiyat);
            txtgirfiyat = new Entry { MaxLength = 15, Keyboard = Keyboard.Numeric, Style = GetStyle("TextStyle") };
            Border brdgirfiyat = new Border { Style = GetStyle("EntryBorderStyle"), Content = txtgirfiyat };
            Grid.SetRow(brdgirfiyat, 1);
            grdalis.Children.Add(brdgirfiyat);

            lbldovkod = new Label { Text = AppResources.dovizkodu, Style = GetStyle("LabelStyle") };
            Grid.SetColumn(lbldovkod, 1);
            grdalis.Children.Add(lbldovkod);

            Grid grddovkod = new Grid { ColumnDefinitions = { new ColumnDefinition(GridLength.Star) } };
            txtdovkod = new Entry { Style = GetStyle("TextStyle") };
            txtdovkod.Focused += DovkodSec;
            Grid.SetColumnSpan(txtdovkod, 2);
            grddovkod.Children.Add(txtdovkod);
            Label arrowdovkod = new Label { Style = GetStyle("LabelTouch") };
            Grid.SetRow(arrowdovkod, 0);
            Grid.SetColumn(arrowdovkod, 1);
            Grid.SetColumnSpan(arrowdovkod, 1);
            grddovkod.Children.Add(arrowdovkod);
            Border brddovkod = new Border { Style = GetStyle("EntryBorderStyle"), Content = grddovkod };
            Grid.SetRow(brddovkod, 1);
            Grid.SetColumn(brddovkod, 1);
            grdalis.Children.Add(brddovkod);

            grdalisfiyat.Children.Add(grdalis);
            form.Children.Add(grdalisfiyat);

            // Sale price
            grdsatisfiyat = new Grid { IsVisible = false };
            Grid grdsatis = new Grid
            {
                ColumnDefinitions = { new ColumnDefinition(GridLength.Star), new ColumnDefinition(GridLength.Star) },
                ColumnSpacing = 5,
                RowDefinitions = { new RowDefinition(GridLength.Auto), new RowDefinition(GridLength.Auto) }
            };

            lblsatfiyat = new Label { Text = AppResources.satisfiyati, Style = GetStyle("LabelStyle") };
            grdsatis.Children.Add(lblsatfiyat);
            txtsatfiyat = new Entry { MaxLength = 15, Keyboard = Keyboard.Numeric, Style = GetStyle("TextStyle") };
            Border brdsatfiyat = new Border { Style = GetStyle("EntryBorderStyle"), Content = txtsatfiyat };
            Grid.SetRow(brdsatfiyat, 1);
            grdsatis.Children.Add(brdsatfiyat);

            lbldovkod2 = new Label { Text = AppResources.dovizkodu, Style = GetStyle("LabelStyle") };
            Grid.SetColumn(lbldovkod2, 1);
            grdsatis.Children.Add(lbldovkod2);

            Grid grddovkod2 = new Grid { ColumnDefinitions = { new ColumnDefinition(GridLength.Star) } };
            txtdovkod2 = new Entry { Style = GetStyle("TextStyle") };
            txtdovkod2.Focused += Dovkod2Sec;
            Grid.SetColumnSpan(txtdovkod2, 2);
            grddovkod2.Children.Add(txtdovkod2);
            Label arrowdovkod2 = new Label { Style = GetStyle("LabelTouch") };
            Grid.SetRow(arrowdovkod2, 0);
            Grid.SetColumn(arrowdovkod2, 1);
            Grid.SetColumnSpan(arrowdovkod2, 1);
            grddovkod2.Children.Add(arrowdovkod2);
            Border brddovkod2 = new Border { Style = GetStyle("EntryBorderStyle"), Content = grddovkod2 };
            Grid.SetRow(brddovkod2, 1);
            Grid.SetColumn(brddovkod2, 1);
            grdsatis.Children.Add(brddovkod2);

            grdsatisfiyat.Children.Add(grdsatis);
            form.Children.Add(grdsatisfiyat);

            // Hidden extra field
            edtb012 = new Editor { IsVisible = false, MaxLength = 100, Style = GetStyle("TextStyle") };
            form.Children.Add(edtb012);

            // Note
            lblaciklama = new Label { Text = AppResources.aciklama, Style = GetStyle("LabelStyle") };
            form.Children.Add(lblaciklama);
            edtaciklama = new Editor { MaxLength = 100, Style = GetStyle("EditorStyle") };
            Border brdaciklama = new Border { Style = GetStyle("EntryBorderStyle"), Content = edtaciklama };
            form.Children.Add(brdaciklama);

            // Extra information
            lblb001 = new Label { Text = AppResources.bilgi, Style = GetStyle("LabelStyle") };
            form.Children.Add(lblb001);
            edtb001 = new Editor { MaxLength = 255, Style = GetStyle("EditorStyle") };
            Border brdb001 = new Border { Style = GetStyle("EntryBorderStyle"), Content = edtb001 };
            form.Children.Add(brdb001);

            scroll.Content = form;
            Content = scroll;
        }

        /// <summary>
        /// Returns null when the key is missing or its value is not a Style, leaving that control
        /// with default styling.
        /// </summary>
        private static Style GetStyle(string key)
        {
            return Application.Current.Resources.TryGetValue(key, out object value) ? value as Style : null;
        }
    }
}
