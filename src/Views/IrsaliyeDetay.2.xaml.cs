using System;
using System.Net.Http.Json;
using DorvoZo.Language;
using DorvoZo.Models;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Plugin.Maui.OCR;
using UraniumUI.Icons.MaterialIcons;
using UraniumUI.Material.Controls;

namespace DorvoZo.Views
{
    public partial class IrsaliyeDetay : ContentPage
    {
        /// <summary>
        /// Looks up a resource in the page's own dictionary first, then in the application's, so a
        /// page-level entry overrides an app-wide one with the same key. Returns null when neither
        /// has it, and the callers' "as" casts and SetValue calls then get null instead of an
        /// exception.
        /// </summary>
        private object KaynakBul(string key)
        {
            if (Resources.TryGetValue(key, out var value))
                return value;
            if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
                return value;
            return null;
        }

        private DataTemplate KalemTemplate()
        {
            // The factory runs once for each cell the list creates, so every row gets its own
            // spans, labels and swipe item. Converters and styles are looked up again for each
            // cell.
            return new DataTemplate(() =>
            {
                double kucukYazi = Device.GetNamedSize(NamedSize.Small, typeof(Span));
                var gorunurConverter = KaynakBul("VisibleConverterKey") as IValueConverter;
                var paraConverter = KaynakBul("ParaConverterKey") as IValueConverter;

                Span Baslik(string text) => new Span { Text = text, FontAttributes = FontAttributes.Bold, FontSize = kucukYazi };
                Span Metin(string text) => new Span { Text = text };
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
                Label SagLabel(params Span[] spans)
                {
                    var label = KalemLabel(spans);
                    label.FontAttributes = FontAttributes.Bold;
                    // Right-hand amounts are shown or hidden by the item code through the
                    // visibility converter, so lines without an item show no amounts. If the key
                    // is missing, the converter is null and the raw code is bound to IsVisible.
                    label.SetBinding(VisualElement.IsVisibleProperty, new Binding("stokkod", converter: gorunurConverter));
                    // Column 1 is the right half of the two-column grid that IkiKolon builds.
                    Grid.SetColumn(label, 1);
                    label.HorizontalOptions = LayoutOptions.EndAndExpand;
                    return label;
                }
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
                    // IkiKolon does not set a column on the left view, so it stays in column 0.
                    // Only the right view's column comes from SagLabel.
                    grid.Children.Add(sol);
                    grid.Children.Add(sag);
                    return grid;
                }

                var silItem = new SwipeItem { Text = AppResources.detay };
                silItem.SetDynamicResource(SwipeItem.BackgroundColorProperty, "Primary");
                // The item code goes to UrunSil as the command parameter, which tells it which
                // item to remove.
                silItem.SetBinding(MenuItem.CommandParameterProperty, new Binding("stokkod"));
                // A handler is attached to each cell's own swipe item, so each row raises its own
                // Clicked event.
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
                // The VAT label is a plain KalemLabel, so it needs the same item-code visibility
                // binding that SagLabel applies.
                kdvLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("stokkod", converter: gorunurConverter));

                // The currency symbol is fixed text here, while the amount and price rows take
                // theirs from "pcinsi" through the currency converter.
                var toplamLabel = SagLabel(Metin(AppResources.tutartl), Metin(" : "), Bagli("tutartl"), Metin(" "), Metin("₺"));
                toplamLabel.FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label));

                var kdvSatir = IkiKolon(kdvLabel, toplamLabel);

                var lotLabel = KalemLabel(Baslik(AppResources.lot), Metin(" : "), KucukBagli("lotno"));

                var icerik = new StackLayout { Padding = new Thickness(5) };
                // Column 1 is the star-sized column. Column 0 is the fixed 10-unit strip that
                // holds seritKutu.
                Grid.SetColumn(icerik, 1);
                icerik.Children.Add(ustSatir);
                icerik.Children.Add(stokAdiLabel);
                icerik.Children.Add(aciklamaLabel);
                icerik.Children.Add(miktarSatir);
                icerik.Children.Add(kdvSatir);
                icerik.Children.Add(lotLabel);

                var seritKutu = new BoxView();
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

                var swipe = new SwipeView
                {
                    RightItems = new SwipeItems { silItem },
                    Content = cerceve
                };
                swipe.SetValue(VisualElement.StyleProperty, KaynakBul("SwipeStyle"));

                // The SwipeView is wrapped in a ViewCell because a DataTemplate for a cell-based
                // list must produce a Cell, not a View.
                return new ViewCell { View = swipe };
            });
        }
    }
}
