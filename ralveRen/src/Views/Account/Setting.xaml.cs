/*
 * Settings page code-behind that shows the installed app version and handles taps for signing out,
 * feedback, a service call, verification status and a version notice. Sign-in state lives in
 * Application.Current.Properties: the presence of userId decides whether feedback and verification
 * pages open or the user is sent to Login, and sign-out removes the stored user keys before
 * leaving the page.
 */
using System;
using System.Collections.Generic;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ralveRen.Views.Account
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Setting : ContentPage
    {
        public Setting()
        {
            InitializeComponent();
            var versionString = AppInfo.VersionString;
            VerSno.Text = versionString;
        }

        void Exit_Tapped(object sender, EventArgs e)
        {
            // Only these eight keys are removed; any other stored property survives sign-out.
            Application.Current.Properties.Remove("userId");
            Application.Current.Properties.Remove("avatar");
            Application.Current.Properties.Remove("userName");
            Application.Current.Properties.Remove("mobile");
            Application.Current.Properties.Remove("state");
            Application.Current.Properties.Remove("invCode");
            Application.Current.Properties.Remove("level");
            Application.Current.Properties.Remove("role");
            // Keys are cleared before the pop, so whatever page appears next finds no userId.
            Navigation.PopAsync();
        }

        void Feed_Tapped(object sender, EventArgs e)
        {
            // Having the key at all counts as signed in, whatever its value.
            if (Application.Current.Properties.ContainsKey("userId"))
            {
                Navigation.PushAsync(new FeedbackPage());
            }
            else
            {
                Navigation.PushAsync(new Login());
            }
        }
        void Service_Tapped(object sender, EventArgs e)
        {
            // Opens the device dialer with this fixed number.
            PhoneDialer.Open("00000000000");
        }
        void Validate_Tapped(object sender, EventArgs e) 
        {
            if (Application.Current.Properties.ContainsKey("userId"))
            {
                Navigation.PushAsync(new StatePage());
            }
            else 
            {
                Navigation.PushAsync(new Login());
            }
        }
        void Help_Tapped(object sender, EventArgs e) { }
        void Version_Tapped(object sender, EventArgs e) 
        {
            // The message says the app is already the latest version, and no version is compared
            // before showing it.
            DisplayAlert("系统提示", "软件已经是最新版！", "确定");
        }
    }
}
