using Xamarin.Forms.Xaml;

// Every XAML page is compiled at build time (XamlC), so XAML faults show in the build, not at run time.
[assembly: XamlCompilation(XamlCompilationOptions.Compile)]
