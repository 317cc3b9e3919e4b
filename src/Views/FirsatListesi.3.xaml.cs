using Microsoft.Maui;
using Microsoft.Maui.Controls;

namespace DorvoZo.Views {
    #nullable disable
    public partial class FirsatListesi : ContentPage {
        private sealed partial class sd {
            internal object LoadDataTemplate() {
                Border cardBorder = new Border();
                cardBorder.Style = FindResource("BorderStyle") as Style;
                // Zero padding lets the status bar run flush to the card's edge instead of being
                // inset.
                cardBorder.Padding = new Thickness(0.0);
                cardBorder.Margin = new Thickness(10.0);

                Grid cardGrid = new Grid();
                // The first column is fixed at 5 units and holds only the status bar; the content
                // is placed in column 1 and takes the rest.
                cardGrid.ColumnDefinitions = new ColumnDefinitionCollection(
                    new ColumnDefinition(new GridLength(5.0)),
                    new ColumnDefinition(GridLength.Star));

                BoxView statusBar = new BoxView();
                // The bar and the header badge bind "durum" through the same converter, so one
                // status value colors both; changing the converter key in one place alone would
                // make them disagree.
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
                // The badge text goes through a separate text converter, so the label and its
                // background color each depend on their own resource being present.
                statusLabel.SetBinding(Label.TextProperty, new Binding("durum", converter: FindResource("ListFirsatTextConverterKey") as IValueConverter));
                statusLabel.Style = FindResource("ListLabelStyle") as Style;
                statusBorder.Content = statusLabel;
                headerGrid.Children.Add(statusBorder);
                stackLayout.Children.Add(headerGrid);

                // Only the first row is bold. The rows appear on the card in the order they are
                // added here, and rows sharing an icon differ only by their bound path.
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

                // The cell wraps the card so the template can be used where a ViewCell is
                // expected.
                ViewCell viewCell = new ViewCell();
                viewCell.View = cardBorder;
                return viewCell;
            }

            /// <summary>
            /// Builds one icon-and-value line bound to path; iconVerticalOptions lets rows whose
            /// value may wrap keep the icon centered, while single-line rows pin it to the top.
            /// </summary>
            private Grid CreateDetailRow(string path, string icon, LayoutOptions iconVerticalOptions, bool bold) {
                Grid rowGrid = new Grid();
                rowGrid.ColumnDefinitions = new ColumnDefinitionCollection(
                    new ColumnDefinition(new GridLength(20.0)),
                    new ColumnDefinition(GridLength.Star));
                // The row's visibility is bound to the same path as its text through
                // NullConverterKey, which is how lines without a value drop out of the card while
                // the row stays in the template.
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
            /// Looks the key up in each entry of parentValues in order, then in application
            /// resources; the first match wins, so a page-level style shadows an app-level one of
            /// the same key. Returns null when nothing matches, and every "as Style" or "as
            /// IValueConverter" caller then gets null instead of an exception.
            /// </summary>
            private object FindResource(string key) {
                if (parentValues != null) {
                    foreach (object parent in parentValues) {
                        if (parent is VisualElement element && element.Resources != null && element.Resources.TryGetValue(key, out object value))
                            return value;
                    }
                }
                if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out object appValue))
                    return appValue;
                return null;
            }
        }
    }
}
