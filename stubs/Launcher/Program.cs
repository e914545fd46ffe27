// Stands in for what Android does when the user taps the app's icon: it loads the app
// (ralveRen.Droid), starts the activity whose [Activity] has MainLauncher = true, and keeps the
// process alive; here the console screen (the phone's screen and touch) reads input until quit.
using System;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.Content;
using Xamarin.Forms.Platform.Android;

static class Program
{
    static int Main()
    {
        var app = Assembly.Load("ralveRen.Droid");
        var launcher = app.GetTypes().Single(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
        var context = Application.Context;
        context.StartActivity(new Intent(context, launcher));
        ConsoleScreen.Current?.Run(Console.In, Console.Out);
        return 0;
    }
}
