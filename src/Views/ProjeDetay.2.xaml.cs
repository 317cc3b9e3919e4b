using CommunityToolkit.Maui.Views;
using DorvoZo.Language;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Mopups.Pages;
using System.Runtime.CompilerServices;

namespace DorvoZo.Views;

public partial class ProjeDetay : ContentPage
{
    private DataTemplate CreateTaskItemTemplate()
    {
        // The factory runs once per realized cell, so every card gets its own views; resources are
        // looked up again on each run.
        return new DataTemplate(() =>
        {
            // GetTemplateResource returns null for a missing key, and the cast then yields a null
            // Style instead of throwing.
            var labelStyle = (Style)GetTemplateResource("LabelKalemStyle");
            var nullConverter = (IValueConverter)GetTemplateResource("NullConverterKey");

            // Icon glyphs use the MaterialIcons font family, which must be registered for them to
            // render.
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
            percentLabel.SetBinding(Label.TextProperty, new Binding("isyuzde2"));

            var progressBar = new ProgressBar
            {
                HeightRequest = 1,
                BackgroundColor = Colors.Transparent
            };
            // ProgressBar takes a 0 to 1 fraction, so "isyuzde" is expected in that range, for
            // example 0.4 for forty percent; "isyuzde2" carries the text shown beside it.
            progressBar.SetBinding(ProgressBar.ProgressProperty, new Binding("isyuzde"));
            // The bar colour follows "Primary" through a dynamic resource and picks up later
            // changes, while the accent bar below copies the value once.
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
            // The label and its row both hide on the same converter, so an empty description takes
            // up no row height.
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
            Grid.SetRow(descriptionGrid, 1);
            // A hidden Auto row collapses to zero height, so no gap is left between the progress
            // and date rows.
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
            // Row 3 is left empty and gets zero height, but RowSpacing still applies on both sides
            // of it, so the status row sits about twice the usual spacing below the dates.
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
            // Only the row is hidden here; its label stays visible inside the collapsed row.
            secondNoteGrid.SetBinding(VisualElement.IsVisibleProperty, new Binding("aciklama2", converter: nullConverter));
            secondNoteGrid.Children.Add(CenteredIconLabel("\uE0D8", 0));
            secondNoteGrid.Children.Add(CenteredBoundLabel("aciklama2", 1));

            // Six Auto rows for five children; each child's Grid.SetRow picks its slot, and the
            // progress grid stays in row 0 by default.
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
            // The order of adding does not set the layout; each child's row comes from
            // Grid.SetRow.
            rowsGrid.Children.Add(progressGrid);
            rowsGrid.Children.Add(descriptionGrid);
            rowsGrid.Children.Add(datesGrid);
            rowsGrid.Children.Add(statusGrid);
            rowsGrid.Children.Add(secondNoteGrid);

            var contentStack = new StackLayout { Margin = new Thickness(5) };
            Grid.SetColumn(contentStack, 1);
            contentStack.Children.Add(rowsGrid);

            // Unlike the other lookups, this unboxes a Color, so a missing "Primary" key throws
            // here when the first card is built.
            var accentBar = new BoxView
            {
                BackgroundColor = (Color)GetTemplateResource("Primary")
            };

            // A fixed 5-unit first column holds the coloured accent bar on the left edge of the
            // card, and the content fills the rest.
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

            // Zero padding lets the accent bar reach the border edge; the 10-unit margin spaces
            // the cards apart.
            var border = new Border
            {
                Style = (Style)GetTemplateResource("BorderStyle"),
                Padding = new Thickness(0),
                Margin = new Thickness(10),
                Content = cardGrid
            };

            // DataTemplate content for a ListView must be a Cell, so the card is wrapped in a
            // ViewCell.
            return new ViewCell { View = border };
        });
    }

    /// <summary>
    /// Page resources take priority over application resources; a key missing from both returns
    /// null and does not throw.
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
