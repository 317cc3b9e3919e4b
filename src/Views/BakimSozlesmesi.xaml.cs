using DorvoZo.ClassHelpers;
using DorvoZo.ClassHelpers.ApiHelpers;
using DorvoZo.ClassHelpers.ApiHelpers.Responses;
using DorvoZo.Language;
using SkiaSharp;
using Button = Microsoft.Maui.Controls.Button;
using Grid = Microsoft.Maui.Controls.Grid;
using Image = Microsoft.Maui.Controls.Image;
using Label = Microsoft.Maui.Controls.Label;

namespace DorvoZo.Views;

public partial class BakimSozlesmesi : ContentPage
{
    public BakimSozlesmesi()
	{
		InitializeComponent();
	}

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
					Text = $@"{(Nullable.Compare(DateTime.Now.Date, ((DateTime)textCellFlesh.Text.ToDateTime()).Date)!=1 ? "\U0000e857" : "\U0000e879")}"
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
					Text = $@"{(Nullable.Compare(DateTime.Now.Date, ((DateTime)textCellFlesh.Text.ToDateTime()).Date)!=1 ? "\U0000e857" : "\U0000e879")}" //icon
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
	/// Pushes a detail page for the tapped contract, reusing this page's title and passing the
	/// selected BAKIM_SOZLESMELERI as its binding context.
	/// </summary>
	async void Handle_ItemTapped(object sender, ItemTappedEventArgs e)
    {
		// Only MyListView subscribes to ItemTapped, so taps reach here from that list alone.
		if(MyListView.SelectedItem != null || MyListView2.SelectedItem != null)
		{
            BAKIM_SOZLESMELERI baksoz = (sender as ListView).SelectedItem as BAKIM_SOZLESMELERI;
			await Navigation.PushAsync(new BakimSozlesmesiDetayi { Title = Title, BindingContext = baksoz });
		}
	}
}
