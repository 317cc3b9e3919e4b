/*
 * Shows one waybill, read-only: the header fields, a totals block and its product lines, with a
 * swipe action that deletes a line. The constructor builds the page in code through
 * InitializeComponent and registers the editable entries in a name scope so picker pages can write
 * back to them. It then queues LoadItems, which fetches the "waybill" document for mfisno, fills
 * the controls and sets the list source. UrunSil calls "deletewaybillline" and then runs LoadItems
 * again. Errors in both are logged through HataKaydet and not shown to the user.
 */
using System.Text;
using DorvoZo.Converters;
using DorvoZo.Language;
using DorvoZo.ViewModels;
using Microsoft.Maui.Controls.Internals;
using Newtonsoft.Json;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using System;
using System.Net.Http.Json;
using DorvoZo.Models;
namespace DorvoZo.Views;

public partial class IrsaliyeDetay : ContentPage
{
    private Label lblfisno, lblkodu, btncaribilgi, lblfirma, lbltarih, lblevrakno, lblsevkyeri, lblsevktar, lbltemsilci, lblaciklama;
    private Label txttoptutar, txtisktutar, txtaratutar, txtkdvtop, txtgentop;
    private Entry txtkodu, txttarih, txtevrakno, txtsevkyeri, txtsevktar, txttemsilci, txtaciklama, txtdovkur, txtdovkod;
    private Editor txtfirma;
    private StackLayout alttoplam;
    private ListView MyListView;

    Ayarlar _Ayarlar = new Ayarlar();
    Connection _Connection = new Connection();
    string mfisno;

    /// <summary>
    /// Shows the waybill fisno: header, totals and lines.
    /// </summary>
    public IrsaliyeDetay(string fisno)
    {
        // Must come first: the fields registered below are only assigned inside
        // InitializeComponent.
        InitializeComponent();
        mfisno = fisno ?? "";
        // The pickers write back by name, so the entries they fill are registered here.
        INameScope isimler = new NameScope();
        NameScope.SetNameScope(this, isimler);
        isimler.RegisterName("txtkodu", txtkodu);
        isimler.RegisterName("txtfirma", txtfirma);
        isimler.RegisterName("txtsevkyeri", txtsevkyeri);
        isimler.RegisterName("txtsevktar", txtsevktar);
        isimler.RegisterName("txttemsilci", txttemsilci);
        isimler.RegisterName("txtdovkod", txtdovkod);
        // The totals block is hidden only when the "stokfiyat" preference is exactly "H"; a
        // missing preference reads as "" and leaves it visible.
        alttoplam.IsVisible = Preferences.Get("stokfiyat", "") != "H";
        // Queued on the main thread, so the constructor returns before any data arrives and the
        // controls start out empty.
        MainThread.BeginInvokeOnMainThread(async () => await LoadItems());
    }

    async Task LoadItems()
    {
        try
        {
            // Istek builds the request from key/value pairs, here just the waybill number. A null
            // result throws on the next line, and the catch logs it.
            var belge = JsonConvert.DeserializeObject<Belge>(await _Connection.Conn(Ayarlar.Istek("fisno", mfisno), "waybill"));
            // A missing header falls back to an empty FaturaDetails so the assignments below still
            // run.
            var baslik = belge.baslik ?? new FaturaDetails();
            lblfisno.Text = baslik.fisno;
            txtkodu.Text = baslik.kodu;
            txtfirma.Text = baslik.firma;
            txttarih.Text = baslik.tarih;
            txtevrakno.Text = baslik.evrakno;
            txtsevkyeri.Text = baslik.sevkyeri;
            txtsevktar.Text = baslik.sevktarihi;
            txttemsilci.Text = baslik.pkodu;
            txtaciklama.Text = baslik.aciklama;
            txtdovkod.Text = baslik.dovkod;
            txttoptutar.Text = baslik.toptutar;
            txtisktutar.Text = baslik.isktutar;
            txtaratutar.Text = baslik.aratutar;
            // The two VAT rates' totals are shown as one.
            txtkdvtop.Text = decimal.TryParse(baslik.kdv1top, out var kdv1) && decimal.TryParse(baslik.kdv2top, out var kdv2) ? (kdv1 + kdv2).ToString("N2") : baslik.kdv1top;
            txtgentop.Text = baslik.gentop;
            // A null line list becomes an empty list, so a reload still replaces the rows shown
            // before.
            MyListView.ItemsSource = belge.kalemler ?? new List<FaturaKalem>();
        }
        catch (Exception ex)
        {
            await _Ayarlar.HataKaydet("IrsaliyeDetay-LoadItems", ex.ToString());
        }
    }

    async void MusteriDetay(object sender, TappedEventArgs e)
    {
        // Navigates only after a customer code has been loaded.
        if (!string.IsNullOrEmpty(txtkodu.Text))
            await Navigation.PushAsync(new MusteriDetay(txtkodu.Text, "K"));
    }

    /// <summary>
    /// Attached to the shipping-place entry's Focused event. Focus is dropped before the picker
    /// opens, and the picker receives the target name "txttemsilci" together with this page.
    /// </summary>
    async void TemsilciSec(object sender, FocusEventArgs e)
    {
        ((Entry)sender).Unfocus();
        await Navigation.PushAsync(new PersonelListe("txttemsilci", this));
    }

    async void YetkiliSec(object sender, FocusEventArgs e)
    {
        ((Entry)sender).Unfocus();
        // Attached to the shipping-date entry. It opens the "YETKILI" list for the current
        // customer code, or "" when none is loaded, and targets "txtsevktar".
        await Navigation.PushAsync(new OzelkodListe("YETKILI", "txtsevktar", txtkodu.Text ?? "", this));
    }

    async void DovkodSec(object sender, FocusEventArgs e)
    {
        txtdovkod.Unfocus();
        // Opens the "DOVKOD" list, which writes back to txtdovkod. The currency labels are bound
        // to that entry, so they update with it.
        await Navigation.PushAsync(new OzelkodListe("DOVKOD", "txtdovkod", "", this));
    }

    /// <summary>
    /// Removes the swiped line (its stock code) from the waybill and reloads it.
    /// </summary>
    async void UrunSil(object sender, EventArgs e)
    {
        try
        {
            // The stock code comes from the swipe item's CommandParameter, which is bound to the
            // row's stokkod; a missing value is sent as "". The delete is awaited before the
            // reload, so the list and totals show the server's new state.
            await _Connection.Conn(Ayarlar.Istek("fisno", mfisno, "stokkod", ((MenuItem)sender).CommandParameter?.ToString() ?? ""), "deletewaybillline");
            await LoadItems();
        }
        catch (Exception ex)
        {
            await _Ayarlar.HataKaydet("IrsaliyeDetay-UrunSil", ex.ToString());
        }
    }
    /// <summary>
    /// Builds the whole page in code. The converters go into the page resources first, because
    /// FindResource and KaynakBul look there before the application resources. DovizLabel binds
    /// each currency label to txtdovkod's text through ParaConverter, so one code change updates
    /// every total row. The item template is assigned last, after the list exists.
    /// </summary>
    private void InitializeComponent()
    {
        var paraConverter = new ParaConverter();
        this.Resources = new ResourceDictionary
        {
            { "ParaConverterKey", paraConverter },
            { "VisibleConverterKey", new VisibleConverter() }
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

        var anaPanel = new StackLayout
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

        var kaydirma = new ScrollView
        {
            Content = anaPanel
        };

        MyListView.ItemTemplate = KalemTemplate();

        this.Content = kaydirma;
    }

        /// <summary>
        /// Looks in the page resources, then the application resources, and returns null when
        /// neither has the key.
        /// </summary>
        private object KaynakBul(string key)
        {
            if (Resources.TryGetValue(key, out var value))
                return value;
            if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
                return value;
            return null;
        }

        /// <summary>
        /// The factory runs once for each cell the list creates, so every row gets its own controls
        /// and bindings.
        /// </summary>
        private DataTemplate KalemTemplate()
        {
            return new DataTemplate(() =>
            {
                double kucukYazi = Device.GetNamedSize(NamedSize.Small, typeof(Span));
                // A missing resource gives null here, and the bindings then run without a
                // converter.
                var gorunurConverter = KaynakBul("VisibleConverterKey") as IValueConverter;
                var paraConverter = KaynakBul("ParaConverterKey") as IValueConverter;

                Span Baslik(string text) => new Span { Text = text, FontAttributes = FontAttributes.Bold, FontSize = kucukYazi };
                Span Metin(string text) => new Span { Text = text };
                // The path is resolved against the row's binding context, which is one item from
                // ItemsSource.
                Span Bagli(string path, IValueConverter converter = null)
                {
                    var span = new Span();
                    span.SetBinding(Span.TextProperty, new Binding(path, converter: converter));
                    return span;
                }
                Span KucukBagli(string path)
                {
                    var span = Bagli(path);
                    span.FontSize = kucukYazi;
                    return span;
                }
                // Joins the spans into one FormattedString, so a caption and its value share a
                // single label.
                Label KalemLabel(params Span[] spans)
                {
                    var label = new Label();
                    label.SetValue(VisualElement.StyleProperty, KaynakBul("LabelKalemStyle"));
                    var text = new FormattedString();
                    foreach (var span in spans)
                        text.Spans.Add(span);
                    label.FormattedText = text;
                    return label;
                }
                // Right-hand column, bold, shown or hidden according to stokkod through the
                // visibility converter.
                Label SagLabel(params Span[] spans)
                {
                    var label = KalemLabel(spans);
                    label.FontAttributes = FontAttributes.Bold;
                    label.SetBinding(VisualElement.IsVisibleProperty, new Binding("stokkod", converter: gorunurConverter));
                    Grid.SetColumn(label, 1);
                    label.HorizontalOptions = LayoutOptions.EndAndExpand;
                    return label;
                }
                // Two equal columns. Placement relies on Grid.Column being set beforehand: left
                // views stay in column 0, and SagLabel puts its label in column 1.
                Grid IkiKolon(View sol, View sag)
                {
                    var grid = new Grid
                    {
                        ColumnDefinitions =
                        {
                            new ColumnDefinition(GridLength.Star),
                            new ColumnDefinition(GridLength.Star)
                        }
                    };
                    grid.Children.Add(sol);
                    grid.Children.Add(sag);
                    return grid;
                }

                var silItem = new SwipeItem { Text = AppResources.detay };
                silItem.SetDynamicResource(SwipeItem.BackgroundColorProperty, "Primary");
                // Passes the row's stock code to UrunSil as the key of the line to delete.
                silItem.SetBinding(MenuItem.CommandParameterProperty, new Binding("stokkod"));
                silItem.Clicked += UrunSil;

                var stokKodSpan = Bagli("stokkod");
                stokKodSpan.FontAttributes = FontAttributes.Bold;
                stokKodSpan.FontSize = kucukYazi;

                var ustSatir = IkiKolon(
                    KalemLabel(stokKodSpan),
                    SagLabel(Metin(AppResources.tutar), Metin(" : "), Bagli("tutar"), Metin(" "), Bagli("pcinsi", paraConverter)));

                var stokAdiLabel = KalemLabel(Baslik(AppResources.stokadi), Metin(" : "), KucukBagli("cinsi"));
                var aciklamaLabel = KalemLabel(Baslik(AppResources.aciklama), Metin(" : "), KucukBagli("aciklama"));

                var miktarSatir = IkiKolon(
                    KalemLabel(Baslik(AppResources.miktar), Metin(" : "), Bagli("miktar"), Metin(" "), Bagli("birim")),
                    SagLabel(Metin(AppResources.fiyat), Metin(" : "), Bagli("fiyat"), Metin(" "), Bagli("pcinsi", paraConverter)));

                var kdvLabel = KalemLabel(Baslik(AppResources.kdv), Metin(" : "), Bagli("kdv"));
                kdvLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("stokkod", converter: gorunurConverter));

                // The line total always shows a fixed "₺" sign instead of the pcinsi currency used
                // on the other rows.
                var toplamLabel = SagLabel(Metin(AppResources.tutartl), Metin(" : "), Bagli("tutartl"), Metin(" "), Metin("₺"));
                toplamLabel.FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label));

                var kdvSatir = IkiKolon(kdvLabel, toplamLabel);

                var lotLabel = KalemLabel(Baslik(AppResources.lot), Metin(" : "), KucukBagli("lotno"));

                var icerik = new StackLayout { Padding = new Thickness(5) };
                // Puts the content beside the 10-wide strip in kalemGrid's first column.
                Grid.SetColumn(icerik, 1);
                icerik.Children.Add(ustSatir);
                icerik.Children.Add(stokAdiLabel);
                icerik.Children.Add(aciklamaLabel);
                icerik.Children.Add(miktarSatir);
                icerik.Children.Add(kdvSatir);
                icerik.Children.Add(lotLabel);

                var seritKutu = new BoxView();
                // The strip takes the "Primary" resource as its colour, or no colour if that
                // resource is missing.
                seritKutu.SetValue(VisualElement.BackgroundColorProperty, KaynakBul("Primary"));

                var kalemGrid = new Grid
                {
                    ColumnDefinitions =
                    {
                        new ColumnDefinition(new GridLength(10)),
                        new ColumnDefinition(GridLength.Star)
                    }
                };
                kalemGrid.Children.Add(seritKutu);
                kalemGrid.Children.Add(icerik);

                var cerceve = new Border
                {
                    Padding = new Thickness(0),
                    Margin = new Thickness(5),
                    Content = kalemGrid
                };
                cerceve.SetValue(VisualElement.StyleProperty, KaynakBul("BorderStyle"));

                // Swiping reveals the delete item on the right side.
                var swipe = new SwipeView
                {
                    RightItems = new SwipeItems { silItem },
                    Content = cerceve
                };
                swipe.SetValue(VisualElement.StyleProperty, KaynakBul("SwipeStyle"));

                return new ViewCell { View = swipe };
            });
        }
}
