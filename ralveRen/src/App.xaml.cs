/*
 * Chooses a light or dark resource dictionary from the device's requested theme, both when the app
 * is constructed and each time it resumes, and records the choice as "DarkTheme" or "LightTheme"
 * under the "theme" key of Application.Properties. The constructor and OnResume run the same
 * selection, so the two copies must be kept in step. OnStart and OnSleep do nothing.
 */
using ralveRen.Themes;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ralveRen.Services;

namespace ralveRen
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class App : Application
    {
        public static string RegistrationId { get; set; }
        public App()
        {
            InitializeComponent();

            MainPage = new AppShell();

            //On initialization check theme and change accordingly
            if (AppInfo.RequestedTheme == AppTheme.Dark)
            {
                // Assigning Resources replaces the whole dictionary, including whatever
                // InitializeComponent loaded from App.xaml.
                Application.Current.Resources = new DarkTheme();

                // Dictionary Add throws if the key already exists, so the key is checked first and
                // overwritten when present.
                if (Application.Current.Properties.ContainsKey("theme"))
                {
                    Application.Current.Properties["theme"] = "DarkTheme";
                }
                else
                {
                    Application.Current.Properties.Add("theme", "DarkTheme");
                }
            }
            else
            {
                // Any theme other than Dark falls through to the light theme, including Light and
                // Unspecified.
                Application.Current.Resources = new LightTheme();

                if (Application.Current.Properties.ContainsKey("theme"))
                {
                    Application.Current.Properties["theme"] = "LightTheme";
                }
                else
                {
                    Application.Current.Properties.Add("theme", "LightTheme");
                }
            }
        }

        protected override void OnStart()
        {
        }

        protected override void OnSleep()
        {
        }

        /// <summary>
        /// The device theme can change while the app is in the background, so it is read again on
        /// resume.
        /// </summary>
        protected override void OnResume()
        {
            //On resume check theme and change accordingly
            if (AppInfo.RequestedTheme == AppTheme.Dark)
            {
                Application.Current.Resources = new DarkTheme();
                if (Application.Current.Properties.ContainsKey("theme"))
                {
                    Application.Current.Properties["theme"] = "DarkTheme";
                }
                else
                {
                    Application.Current.Properties.Add("theme", "DarkTheme");
                }
            }
            else
            {
                Application.Current.Resources = new LightTheme();
                if (Application.Current.Properties.ContainsKey("theme"))
                {
                    Application.Current.Properties["theme"] = "LightTheme";
                }
                else
                {
                    Application.Current.Properties.Add("theme", "LightTheme");
                }
            }
        }
    }
}
