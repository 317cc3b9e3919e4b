/*
 * Sets up the theme and the local database, then opens the main menu.
 */
namespace DorvoZo
{
    public class App : Application
    {
        public App()
        {
            Resources.MergedDictionaries.Add(new Styles.LightTheme());
            // HataKaydet and GetPersonel get their database connection through this registration.
            DependencyService.Register<ISQLite, SQLiteDb>();
        }

        protected override Window CreateWindow(IActivationState activationState)
        {
            return new Window(new NavigationPage(new Views.AnaMenuDetail()));
        }
    }
}
