/*
 * Builds a popup entirely in code: a dimmed backdrop, a vertically centred bordered box, a bold
 * coloured title, the message and one close button that pops the top popup through MopupService.
 */
using DorvoZo.Language;
using Mopups.Pages;
using Mopups.Services;

namespace DorvoZo.Views
{
    /// <summary>
    /// Popup with a title, a text and a close button; tip is Ok, Warning or Info and sets the
    /// title's colour.
    /// </summary>
    public class Mesaj : PopupPage
    {
        public Mesaj(string tip, string baslik, string mesaj)
        {
            // Any tip other than Ok or Warning, null included, gives royal blue.
            var renk = tip == "Ok" ? Colors.Green : tip == "Warning" ? Colors.OrangeRed : Colors.RoyalBlue;
            // Styles are read by key from the application's resources, so a missing key throws
            // while the popup is built.
            var kapat = new Button { Text = AppResources.tamam, Style = (Style)Application.Current.Resources["ButtonStyle"] };
            kapat.Clicked += async (s, e) => await MopupService.Instance.PopAsync();
            Title = baslik;
            // Black at 40% opacity dims the page behind the box.
            BackgroundColor = Color.FromRgba(0, 0, 0, 0.4);
            Content = new Border
            {
                Style = (Style)Application.Current.Resources["BorderStyle"],
                Margin = new Thickness(30),
                Padding = new Thickness(15),
                VerticalOptions = LayoutOptions.Center,
                Content = new StackLayout
                {
                    Spacing = 10,
                    Children =
                    {
                        new Label { Text = baslik, TextColor = renk, FontAttributes = FontAttributes.Bold, FontSize = 16 },
                        new Label { Text = mesaj, Style = (Style)Application.Current.Resources["LabelStyle"] },
                        kapat
                    }
                }
            };
        }
    }
}
