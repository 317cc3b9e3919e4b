/*
 * Shows a customer's maintenance contracts, or a list of items passed in, on a page whose whole
 * layout is built in code. Focusing the customer code entry opens the customer list, which fills
 * txtkodu and txtfirma through the name scope registered here. When the page reappears with a new
 * code, LoadItems fetches that customer's contracts from the "contracts" endpoint and splits them
 * into running and ended lists. Tapping a running contract opens its detail page. The second
 * constructor keeps the same layout but fills the second list with the given items, using a card
 * template built from the helper methods at the end.
 */
using DorvoZo.Language;
using DorvoZo.ViewModels;
using DorvoZo.Converters;
using Button = Microsoft.Maui.Controls.Button;
using Grid = Microsoft.Maui.Controls.Grid;
using Image = Microsoft.Maui.Controls.Image;
using Label = Microsoft.Maui.Controls.Label;
using DorvoZo.Classes;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Json;
using DorvoZo.Models;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Storage;
using Microsoft.Maui.Controls.PlatformConfiguration;
using Mopups.Services;
namespace DorvoZo.Views;

public partial class BakimSozlesmesi : ContentPage
{
	private Label lblkodu, lblfirma, lblsozbast, lblsozbitt, lblgrupkodu, lblkapali;
	private Entry txtkodu, txtsozbast, txtsozbitt, txtgrupkodu, txtkapali;
	private Editor txtfirma;
	private StackLayout txtmesaj;
	private ListView MyListView, MyListView2;

	public List<BAKIM_SOZLESMELERI> Items { get; set; } = new List<BAKIM_SOZLESMELERI>();
	public List<BAKIM_SOZLESMELERI> Items2 { get; set; } = new List<BAKIM_SOZLESMELERI>();
	Ayarlar _Ayarlar = new Ayarlar();
	Connection _Connection = new Connection();
	/// <summary>
	/// Customer code whose contracts were last requested; OnAppearing compares txtkodu against it,
	/// so coming back with the same customer does not reload.
	/// </summary>
	string mKodu = "";

    public BakimSozlesmesi()
	{
		InitializeComponent();
		IsimleriKaydet();
		// The code entry is not typed into; gaining focus acts as a tap that opens the customer
		// list.
		txtkodu.Focused += MusteriSec;
	}

	/// <summary>
	/// The customer list writes the chosen customer back by name.
	/// </summary>
	void IsimleriKaydet()
	{
		Microsoft.Maui.Controls.Internals.INameScope isimler = new Microsoft.Maui.Controls.Internals.NameScope();
		Microsoft.Maui.Controls.Internals.NameScope.SetNameScope(this, isimler);
		isimler.RegisterName("txtkodu", txtkodu);
		isimler.RegisterName("txtfirma", txtfirma);
	}

	async void MusteriSec(object sender, FocusEventArgs e)
	{
		txtkodu.Unfocus();
		// The customer list receives this page, whose name scope holds txtkodu and txtfirma for
		// writing the choice back.
		await Navigation.PushAsync(new MusteriListesi(null, null, null, null, null, null, "K", this));
	}

	protected override async void OnAppearing()
	{
		base.OnAppearing();
		// Back from the customer list with another customer: list that customer's contracts.
		if (string.IsNullOrEmpty(txtkodu.Text) || txtkodu.Text == mKodu)
			return;
		// Stored before loading, so a load that fails is not retried on later appearances until
		// another customer is picked.
		mKodu = txtkodu.Text;
		await LoadItems();
	}

	/// <summary>
	/// The customer's contracts: running ones in the first list, ended ones in the second.
	/// </summary>
	async Task LoadItems()
	{
		try
		{
			// A null or malformed response ends in the catch below, and the lists keep what they
			// showed before.
			var liste = Newtonsoft.Json.JsonConvert.DeserializeObject<List<BAKIM_SOZLESMELERI>>(await _Connection.Conn(Ayarlar.Istek("kodu", mKodu), "contracts"));
			// A contract whose end date is today still counts as running; one that ended yesterday
			// falls to Items2. A SOZ_BITTAR that does not convert makes the cast throw, which is
			// also caught below.
			Items = liste.Where(x => ((DateTime)x.SOZ_BITTAR.ToDateTime()).Date >= DateTime.Today).ToList();
			// Except matches the same instances taken from liste, so Items2 is everything not put
			// in Items; being a set operation, it also drops duplicates.
			Items2 = liste.Except(Items).ToList();
			MyListView.ItemsSource = Items;
			MyListView2.ItemsSource = Items2;
			// Each list is hidden when empty; the "no record" message shows only when the service
			// returned no contract at all.
			MyListView.IsVisible = Items.Count > 0;
			MyListView2.IsVisible = Items2.Count > 0;
			txtmesaj.IsVisible = liste.Count == 0;
		}
		catch (Exception ex)
		{
			// Errors are logged under this tag and not shown to the user.
			await _Ayarlar.HataKaydet("BakimSozlesmesi-LoadItems", ex.ToString());
		}
	}

	/// <summary>
	/// Creates every control field used elsewhere, so it has to run before IsimleriKaydet, the
	/// Focused subscription and any template swap.
	/// </summary>
	private void InitializeComponent()
	{
		Title = AppResources.bakimsozlesmeleri;
		this.SetAppThemeColor(BackgroundColorProperty, Colors.White, (Color)Application.Current.Resources["DarkBackground"]);

		txtkodu = new Entry {
			Style = (Style)Application.Current.Resources["TextStyle"]
		};
		Grid.SetColumnSpan(txtkodu, 2);
		Label lblTouch = new Label {
			Style = (Style)Application.Current.Resources["LabelTouch"]
		};
		Grid.SetRow(lblTouch, 0);
		Grid.SetColumn(lblTouch, 1);
		Grid.SetColumnSpan(lblTouch, 1);

		lblsozbast = new Label {
			Text = AppResources.bastarih,
			Style = (Style)Application.Current.Resources["LabelStyle"]
		};
		Border borderSozbast = new Border {
			Style = (Style)Application.Current.Resources["EntryBorderStyle"],
			Content = txtsozbast = new Entry {
				Style = (Style)Application.Current.Resources["TextStyle"]
			}
		};
		Grid.SetRow(borderSozbast, 1);
		lblsozbitt = new Label {
			Text = AppResources.bittarih,
			Style = (Style)Application.Current.Resources["LabelStyle"]
		};
		Grid.SetColumn(lblsozbitt, 1);
		Border borderSozbitt = new Border {
			Style = (Style)Application.Current.Resources["EntryBorderStyle"],
			Content = txtsozbitt = new Entry {
				Style = (Style)Application.Current.Resources["TextStyle"]
			}
		};
		Grid.SetRow(borderSozbitt, 1);
		Grid.SetColumn(borderSozbitt, 1);

		BoxView separator = new BoxView {
			HeightRequest = 1
		};
		separator.SetAppThemeColor(BoxView.ColorProperty,
			(Color)Application.Current.Resources["LightTextColor"],
			(Color)Application.Current.Resources["DarkTextColor"]);

		MyListView = new ListView{
			Style = (Style)Application.Current.Resources["ListViewStyle"],
			VerticalScrollBarVisibility = ScrollBarVisibility.Never,
			IsVisible=false,
			ItemTemplate = new DataTemplate(() => {
				ViewCell viewCell = new ViewCell();
				Grid grid = new Grid {
					Padding = new Thickness(0, 10),
					HeightRequest = 100,
					ColumnDefinitions = {
						new ColumnDefinition {Width = new GridLength(22, GridUnitType.Absolute)},
						new ColumnDefinition {Width = new GridLength(1, GridUnitType.Star)}
					}
				};
				Label textCellFlesh = new Label {
					TextColor = (Color)Application.Current.Resources["LightTextColor"],
					FontSize = Device.GetNamedSize(NamedSize.Small, this)
				};
				textCellFlesh.SetBinding(Label.TextProperty, "SOZ_BASTAR");
				Label bookingColorLabel = new Label {
					Style = (Style)Application.Current.Resources["EntryBorderStyle"],
					FontSize = Device.GetNamedSize(NamedSize.Large, this),
					VerticalTextAlignment = TextAlignment.Center,
					HorizontalTextAlignment = TextAlignment.Center,
					TextColor = App.Current.RequestedTheme == AppTheme.Light ? Colors.White : Colors.Black,
					Text = $@"{(Nullable.Compare<DateTime>(DateTime.Now.Date, ((DateTime)textCellFlesh.Text.ToDateTime()).Date)!=1 ? "\U0000e857" : "\U0000e879")}"
				};
				grid.Add(bookingColorLabel, 0, 1);
				grid.SetRowSpan(bookingColorLabel, 2);
				Label textCellMiddle = new Label {
					TextColor = (Color)Application.Current.Resources["LightTextColor"],
					Margin = new Thickness(10,0,0,0),
					FontSize = Device.GetNamedSize(NamedSize.Small, this)
				};
				textCellMiddle.SetBinding(Label.TextProperty, "SOZ_FIRMA_CARIKOD");
				Label textCellLower = new Label {
					TextColor = (Color)Application.Current.Resources["DarkTextColor"],
					Margin = new Thickness(10,0,0,0),
					FontSize = Device.GetNamedSize(NamedSize.Medium, this)
				};
				textCellLower.SetBinding(Label.TextProperty, "SOZ_CARIKOD");
				Label lblVade = new Label {
					TextColor = (Color)Application.Current.Resources["LightTextColor"],
					Margin = new Thickness(10,0,0,0),
					FontSize = Device.GetNamedSize(NamedSize.Small, this)
				};
				lblVade.SetBinding(Label.TextProperty, new Binding("SOZ_VADE", converter: new DateTimeConverter()));
				Label lblRight = new Label {
					TextColor = (Color)Application.Current.Resources["DarkTextColor"],
					FontSize = Device.GetNamedSize(NamedSize.Small, this),
					VerticalTextAlignment = TextAlignment.Center,
					HorizontalTextAlignment = TextAlignment.End,
					HorizontalOptions = LayoutOptions.End
				};
				lblRight.SetBinding(Label.TextProperty, "SOZ_KOD");
				grid.Add(textCellFlesh, 1, 0);
				grid.Add(textCellMiddle, 1, 1);
				grid.Add(lblRight, 1, 0);
				grid.Add(textCellLower, 1, 2);
				grid.Add(lblVade, 1, 3);
				viewCell.View=grid;
				return viewCell;
			})
		};
		MyListView.SetBinding(ListView.ItemsSourceProperty, "Items");
		MyListView.ItemTapped += Handle_ItemTapped;

		MyListView2 = new ListView{
			Style = (Style)Application.Current.Resources["ListViewStyle"],
			VerticalOptions = LayoutOptions.StartAndExpand,
			VerticalScrollBarVisibility = ScrollBarVisibility.Never,
			IsVisible=false,
			ItemTemplate = new DataTemplate(() => {
				ViewCell viewCell = new ViewCell();
				Grid grid = new Grid {
					Padding = new Thickness(0, 10),
					HeightRequest = 100,
					ColumnDefinitions = {
						new ColumnDefinition {Width = new GridLength(22, GridUnitType.Absolute)},
						new ColumnDefinition {Width = new GridLength(1, GridUnitType.Star)}
					}
				};
				Label textCellFlesh = new Label {
					TextColor = (Color)Application.Current.Resources["LightTextColor"],
					FontSize = Device.GetNamedSize(NamedSize.Small, this)
				};
				textCellFlesh.SetBinding(Label.TextProperty, "SOZ_BASTAR");
				Label bookingColorLabel = new Label {
					Style = (Style)Application.Current.Resources["EntryBorderStyle"],
					FontSize = Device.GetNamedSize(NamedSize.Large, this),
					VerticalTextAlignment = TextAlignment.Center,
					HorizontalTextAlignment = TextAlignment.Center,
					TextColor = App.Current.RequestedTheme == AppTheme.Light ? Colors.White : Colors.Black,
					Text = $@"{(Nullable.Compare<DateTime>(DateTime.Now.Date, ((DateTime)textCellFlesh.Text.ToDateTime()).Date)!=1 ? "\U0000e857" : "\U0000e879")}" //icon
				};
				grid.Add(bookingColorLabel, 0, 1);
				grid.SetRowSpan(bookingColorLabel, 2);
				Label textCellMiddle = new Label {
					TextColor = (Color)Application.Current.Resources["LightTextColor"],
					Margin = new Thickness(10,0,0,0),
					FontSize = Device.GetNamedSize(NamedSize.Small, this)
				};
				textCellMiddle.SetBinding(Label.TextProperty, "SOZ_FIRMA_CARIKOD");
				Label textCellLower = new Label {
					TextColor = (Color)Application.Current.Resources["DarkTextColor"],
					Margin = new Thickness(10,0,0,0),
					FontSize = Device.GetNamedSize(NamedSize.Medium, this)
				};
				textCellLower.SetBinding(Label.TextProperty, "SOZ_CARIKOD");
				Label lblVade = new Label {
					TextColor = (Color)Application.Current.Resources["LightTextColor"],
					Margin = new Thickness(10,0,0,0),
					FontSize = Device.GetNamedSize(NamedSize.Small, this)
				};
				lblVade.SetBinding(Label.TextProperty, new Binding("SOZ_VADE", converter: new DateTimeConverter()));
				Label lblRight = new Label {
					TextColor = (Color)Application.Current.Resources["DarkTextColor"],
					FontSize = Device.GetNamedSize(NamedSize.Small, this),
					VerticalTextAlignment = TextAlignment.Center,
					HorizontalTextAlignment = TextAlignment.End,
					HorizontalOptions = LayoutOptions.End
				};
				lblRight.SetBinding(Label.TextProperty, "SOZ_KOD"); //sozlesme kodu
				grid.Add(textCellFlesh, 1, 0);
				grid.Add(textCellMiddle, 1, 1);
				grid.Add(lblRight, 1, 0);
				grid.Add(textCellLower, 1, 2);
				grid.Add(lblVade, 1, 3);
				viewCell.View=grid;
				return viewCell;
			})
		};
		MyListView2.SetBinding(ListView.ItemsSourceProperty, "Items2");

		this.Content = new ScrollView {
			Content = new StackLayout {
				Margin = new Thickness(5),
				Children = {
					(lblkodu = new Label {
						Text = AppResources.musterikodu,
						Style = (Style)Application.Current.Resources["LabelStyle"]
					}),
					new Border {
						Style = (Style)Application.Current.Resources["EntryBorderStyle"],
						Content = new Grid {
							ColumnDefinitions = {
								new ColumnDefinition { Width = GridLength.Star }
							},
							Children = {
								txtkodu,
								lblTouch
							}
						}
					},
					(lblfirma = new Label {
						Text = AppResources.firma,
						Style = (Style)Application.Current.Resources["LabelStyle"]
					}),
					new Border {
						Style = (Style)Application.Current.Resources["EntryBorderStyle"],
						Content = txtfirma = new Editor {
							Style = (Style)Application.Current.Resources["EditorStyle"],
							IsReadOnly = true,
							AutoSize = EditorAutoSizeOption.TextChanges
						}
					},
					new Grid {
						ColumnDefinitions = {
							new ColumnDefinition { Width = GridLength.Star },
							new ColumnDefinition { Width = GridLength.Star }
						},
						ColumnSpacing = 5,
						RowDefinitions = {
							new RowDefinition { Height = GridLength.Auto },
							new RowDefinition { Height = GridLength.Auto }
						},
						Children = {
							lblsozbast,
							borderSozbast,
							lblsozbitt,
							borderSozbitt
						}
					},
					(lblgrupkodu = new Label {
						Text = AppResources.grupkodu,
						Style = (Style)Application.Current.Resources["LabelStyle"]
					}),
					new Border {
						Style = (Style)Application.Current.Resources["EntryBorderStyle"],
						Content = txtgrupkodu = new Entry {
							Style = (Style)Application.Current.Resources["TextStyle"]
						}
					},
					(lblkapali = new Label {
						Text = AppResources.sozlesmedurumu,
						Style = (Style)Application.Current.Resources["LabelStyle"]
					}),
					new Border {
						Style = (Style)Application.Current.Resources["EntryBorderStyle"],
						Content = txtkapali = new Entry {
							Style = (Style)Application.Current.Resources["TextStyle"]
						}
					},
					new Label {
						Text = AppResources.detay,
						Margin = new Thickness(0,10,0,0),
						Style = (Style)Application.Current.Resources["LabelStyle"],
						FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
						FontAttributes = FontAttributes.Bold
					},
					separator,
					(txtmesaj = new StackLayout {
						Margin = new Thickness(10),
						IsVisible = false,
						Children = {
							new Label{	Text="\U0000e88e",
										FontFamily="MaterialIcons",
										Style=(Style)Application.Current.Resources["LabelMesajStyle"] },
							new Label{  Text = AppResources.kayitbulunamadi,
										FontSize = 16,
										Style = (Style)Application.Current.Resources["LabelMesajStyle"] }
						}
					}),
					MyListView,
					MyListView2
				}
			}
		};
	}

	/// <summary>
	/// Only MyListView is wired to this handler in the shown code. The contract is read from the
	/// tapped list and opened in a detail page that takes this page's title.
	/// </summary>
	async void Handle_ItemTapped(object sender, ItemTappedEventArgs e)
    {
		if(MyListView.SelectedItem != null || MyListView2.SelectedItem != null)
		{
            // If the tapped list's selection is not a BAKIM_SOZLESMELERI, baksoz is null and the
            // detail page gets a null BindingContext.
            BAKIM_SOZLESMELERI baksoz = (sender as ListView).SelectedItem as BAKIM_SOZLESMELERI;
			await Navigation.PushAsync(new BakimSozlesmesiDetayi { Title = Title, BindingContext = baksoz });
		}
	}

    /// <summary>
    /// These static fields are shared by every instance; each use of the second constructor
    /// overwrites them.
    /// </summary>
    public static HttpRequestMessage RequestMessage;
    HttpClient client;
	public static List<BakimSozlesmesiEkleme> listSozlesmedenCikanKalemler = new List<BakimSozlesmesiEkleme>();
    /// <summary>
    /// Builds the same layout but shows the given items in the second list. txtkodu.Focused is not
    /// subscribed here, so focusing the code entry does not open the customer list.
    /// </summary>
    public BakimSozlesmesi(List<BakimSozlesmesiEkleme> listSozlesmedenCikanKalemler)
    {
        RequestMessage = new HttpRequestMessage();
        client = new HttpClient();
        BakimSozlesmesi.listSozlesmedenCikanKalemler = listSozlesmedenCikanKalemler;
        InitializeComponent();
        IsimleriKaydet();
        // Replaces the contract template with one bound to item fields; assigning ItemsSource
        // directly takes the place of the "Items2" binding.
        MyListView2.ItemTemplate = KalemSablonuOlustur();
        MyListView2.ItemsSource = listSozlesmedenCikanKalemler;
        MyListView2.IsVisible = true;
    }

    /// <summary>
    /// Each cell is a bordered card with a 5-unit strip in column 0 and five rows: sisno, marka and
    /// model side by side, aciklama, aciklama2 and lokasyon.
    /// </summary>
    private DataTemplate KalemSablonuOlustur()
    {
        return new DataTemplate(() =>
        {
            var satirlar = new Grid
            {
                RowDefinitions =
                {
                    new RowDefinition(GridLength.Auto),
                    new RowDefinition(GridLength.Auto),
                    new RowDefinition(GridLength.Auto),
                    new RowDefinition(GridLength.Auto),
                    new RowDefinition(GridLength.Auto)
                },
                RowSpacing = 5
            };
            // First argument is the row; the labels follow in icon/value pairs that already carry
            // their column index.
            satirlar.Add(SatirIzgarasi(0, IkonEtiketi("\uF204", 0), DegerEtiketi("sisno", 1)));
            satirlar.Add(SatirIzgarasi(1, IkonEtiketi("\uE867", 0), DegerEtiketi("marka", 1), IkonEtiketi("\uE867", 2), DegerEtiketi("model", 3)));
            satirlar.Add(SatirIzgarasi(2, IkonEtiketi("\uE06F", 0), DegerEtiketi("aciklama", 1)));
            satirlar.Add(SatirIzgarasi(3, IkonEtiketi("\uE06F", 0), DegerEtiketi("aciklama2", 1)));
            satirlar.Add(SatirIzgarasi(4, IkonEtiketi("\uE0C8", 0), DegerEtiketi("lokasyon", 1)));

            var icerik = new Grid { Margin = new Thickness(10) };
            // Column 1 puts the content to the right of the strip, which stays in column 0 by
            // default.
            Grid.SetColumn(icerik, 1);
            icerik.Add(satirlar);

            // If no "Primary" resource is found, KaynakGetir returns null, the cast gives null and
            // the strip has no color.
            var serit = new BoxView { BackgroundColor = (Color)KaynakGetir("Primary") };

            var govde = new Grid
            {
                ColumnDefinitions =
                {
                    new ColumnDefinition(new GridLength(5)),
                    new ColumnDefinition(GridLength.Star)
                }
            };
            govde.Add(serit);
            govde.Add(icerik);

            var cerceve = new Border
            {
                Style = (Style)KaynakGetir("BorderStyle"),
                Padding = new Thickness(0),
                Margin = new Thickness(10),
                Content = govde
            };

            return new ViewCell { View = cerceve };
        });
    }

    /// <summary>
    /// Adds two columns, 20 units and star, for each pair of labels: 2 labels give 2 columns, 4
    /// labels give 4. Column placement comes from the labels themselves.
    /// </summary>
    private static Grid SatirIzgarasi(int satir, params Label[] etiketler)
    {
        var izgara = new Grid();
        for (int i = 0; i < etiketler.Length; i += 2)
        {
            izgara.ColumnDefinitions.Add(new ColumnDefinition(new GridLength(20)));
            izgara.ColumnDefinitions.Add(new ColumnDefinition(GridLength.Star));
        }
        Grid.SetRow(izgara, satir);
        foreach (var etiket in etiketler)
            izgara.Add(etiket);
        return izgara;
    }

    private Label DegerEtiketi(string yol, int sutun)
    {
        var etiket = new Label
        {
            VerticalOptions = LayoutOptions.Center,
            Style = (Style)KaynakGetir("LabelKalemStyle")
        };
        etiket.SetBinding(Label.TextProperty, new Binding(yol));
        Grid.SetColumn(etiket, sutun);
        return etiket;
    }

    /// <summary>
    /// Looks in the page's resources first, then the application's; returns null when neither has
    /// the key.
    /// </summary>
    private object KaynakGetir(string anahtar)
    {
        if (Resources != null && Resources.TryGetValue(anahtar, out object deger))
            return deger;
        var uygulama = Microsoft.Maui.Controls.Application.Current;
        if (uygulama != null && uygulama.Resources.TryGetValue(anahtar, out deger))
            return deger;
        return null;
    }

    /// <summary>
    /// Each read builds a new DataTemplate.
    /// </summary>
    private DataTemplate CihazSablonu => new DataTemplate(CihazHucresiOlustur);

    /// <summary>
    /// Builds the same card as KalemSablonuOlustur, but with four rows and no lokasyon row.
    /// </summary>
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

        var serit = new BoxView
        {
            BackgroundColor = KaynakBul("Primary") as Color
        };
        disGrid.Children.Add(serit);

        var icerikGrid = new Grid
        {
            Margin = new Thickness(10)
        };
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

    /// <summary>
    /// Row grid for a single icon/value pair, placed at the given row.
    /// </summary>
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

    /// <summary>
    /// The glyph is given by the caller and drawn with the MaterialIcons font.
    /// </summary>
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
    /// Same result as DegerEtiketi, using the string-path overload of SetBinding.
    /// </summary>
    private Label BagliEtiket(string yol, int sutun)
    {
        var etiket = new Label
        {
            VerticalOptions = LayoutOptions.Center,
            Style = KaynakBul("LabelKalemStyle") as Style
        };
        etiket.SetBinding(Label.TextProperty, yol);
        Grid.SetColumn(etiket, sutun);
        return etiket;
    }

    /// <summary>
    /// Same lookup order as KaynakGetir: page resources, then application resources, otherwise
    /// null.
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
