// Stand-in for the Mopups popup package (not served here): a popup is a page of its own, pushed and
// popped as a modal page of the app's window. Only the members the app calls.
using Microsoft.Maui.Controls;

namespace Mopups.Pages
{
    public class PopupPage : ContentPage
    {
    }
}

namespace Mopups.Services
{
    using Mopups.Pages;

    public class MopupService
    {
        public static MopupService Instance { get; } = new MopupService();

        static INavigation Navigation => Application.Current.Windows[0].Page.Navigation;

        public Task PushAsync(PopupPage page, bool animate = true) => Navigation.PushModalAsync(page, animate);

        public async Task PopAsync()
        {
            if (Navigation.ModalStack.LastOrDefault() is PopupPage)
                await Navigation.PopModalAsync();
        }
    }
}
