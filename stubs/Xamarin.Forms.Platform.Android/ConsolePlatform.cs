// Stands in for the platform services that Forms' Android platform installs at Forms.Init (main
// looper, timers, device info, system resources, property store, alert dialogs): here they run on
// one console "UI thread" and everything shown goes to the console screen.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net.Http;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms.Platform.Android
{
    internal static class ConsolePlatform
    {
        static readonly object Subscriber = new object();
        static bool subscribed;

        internal static UiThread Ui { get; private set; }

        // Dialogs waiting for an answer, oldest first (the one shown is the first).
        internal static readonly List<object> Dialogs = new List<object>();

        // Lines the device printed since the last screen (browser, quit, errors on the UI thread).
        internal static readonly ConcurrentQueue<string> Notes = new ConcurrentQueue<string>();

        internal static void Init()
        {
            if (Ui == null)
            {
                Ui = new UiThread();
                HttpActivity.Start();
            }
            Device.PlatformServices = new ConsolePlatformServices();
            Device.Info = new ConsoleDeviceInfo();
            Device.SetIdiom(TargetIdiom.Phone);
            DependencyService.Register<ISystemResourcesProvider, ConsoleSystemResources>();
            DependencyService.RegisterSingleton<IDeserializer>(new MemoryDeserializer());
            if (subscribed)
                return;
            subscribed = true;
            MessagingCenter.Subscribe<Page, AlertArguments>(Subscriber, Page.AlertSignalName, (p, a) => { if (Shown(p)) AddDialog(a); });
            MessagingCenter.Subscribe<Page, ActionSheetArguments>(Subscriber, Page.ActionSheetSignalName, (p, a) => { if (Shown(p)) AddDialog(a); });
            MessagingCenter.Subscribe<Page, PromptArguments>(Subscriber, Page.PromptSignalName, (p, a) => { if (Shown(p)) AddDialog(a); });
        }

        // A page popped off its stack has no view on the phone any more, so its dialogs are not shown (Android drops them too).
        static bool Shown(Page page)
        {
            var main = Application.Current?.MainPage;
            return page == main || page.Parent != null || System.Linq.Enumerable.Contains(main?.Navigation.ModalStack ?? new Page[0], page);
        }

        static void AddDialog(object dialog)
        {
            lock (Dialogs)
                Dialogs.Add(dialog);
        }

        internal static void Note(string line) => Notes.Enqueue(line);
    }

    // The console's main thread: a queue of work run in order on one thread, also the
    // SynchronizationContext there, so awaits in UI code come back to it as on Android's looper.
    internal sealed class UiThread : SynchronizationContext
    {
        readonly BlockingCollection<(SendOrPostCallback, object)> queue = new BlockingCollection<(SendOrPostCallback, object)>();
        readonly Thread thread;
        int pending;

        public UiThread()
        {
            thread = new Thread(Loop) { IsBackground = true, Name = "console UI thread" };
            thread.Start();
        }

        public bool IsCurrent => Thread.CurrentThread == thread;

        // Work queued or running.
        public int Pending => Volatile.Read(ref pending);

        void Loop()
        {
            SetSynchronizationContext(this);
            foreach (var (callback, state) in queue.GetConsumingEnumerable())
            {
                try
                {
                    callback(state);
                }
                catch (Exception e)
                {
                    // On a phone this would end the app; the console shows it instead.
                    ConsolePlatform.Note("! error on the UI thread: " + e.GetType().Name + ": " + e.Message);
                }
                finally
                {
                    Interlocked.Decrement(ref pending);
                }
            }
        }

        public override void Post(SendOrPostCallback d, object state)
        {
            Interlocked.Increment(ref pending);
            queue.Add((d, state));
        }

        public override void Send(SendOrPostCallback d, object state)
        {
            if (IsCurrent)
            {
                d(state);
                return;
            }
            Exception error = null;
            using (var done = new ManualResetEventSlim())
            {
                Post(_ =>
                {
                    try { d(state); }
                    catch (Exception e) { error = e; }
                    finally { done.Set(); }
                }, null);
                done.Wait();
            }
            if (error != null)
                ExceptionDispatchInfo.Capture(error).Throw();
        }

        // Runs func on this thread and waits for it at most timeout; false when it did not finish in time
        // (it still runs later).
        public bool TryInvoke<T>(Func<T> func, int timeoutMilliseconds, out T result)
        {
            if (IsCurrent)
            {
                result = func();
                return true;
            }
            var call = new Call<T>();
            Post(_ =>
            {
                try { call.Result = func(); }
                catch (Exception e) { call.Error = e; }
                finally { call.Done.Set(); }
            }, null);
            result = default;
            if (!call.Done.Wait(timeoutMilliseconds))
                return false;
            if (call.Error != null)
                ExceptionDispatchInfo.Capture(call.Error).Throw();
            result = call.Result;
            return true;
        }

        sealed class Call<T>
        {
            public readonly ManualResetEventSlim Done = new ManualResetEventSlim();
            public T Result;
            public Exception Error;
        }

        public override SynchronizationContext CreateCopy() => this;
    }

    // Counts HTTP requests in flight (HttpClient's diagnostics), so the screen waits for replies.
    internal sealed class HttpActivity : IObserver<DiagnosticListener>, IObserver<KeyValuePair<string, object>>
    {
        static int inFlight;

        public static int InFlight => Volatile.Read(ref inFlight);

        public static void Start() => DiagnosticListener.AllListeners.Subscribe(new HttpActivity());

        public void OnNext(DiagnosticListener listener)
        {
            if (listener.Name == "HttpHandlerDiagnosticListener")
                listener.Subscribe(this);
        }

        public void OnNext(KeyValuePair<string, object> e)
        {
            if (e.Key == "System.Net.Http.HttpRequestOut.Start")
                Interlocked.Increment(ref inFlight);
            else if (e.Key == "System.Net.Http.HttpRequestOut.Stop")
                Interlocked.Decrement(ref inFlight);
        }

        public void OnCompleted() { }
        public void OnError(Exception error) { }
    }

    internal sealed class ConsolePlatformServices : IPlatformServices
    {
        static readonly HttpClient Http = new HttpClient();

        public bool IsInvokeRequired => !ConsolePlatform.Ui.IsCurrent;

        /// <summary>
        /// The theme is fixed at Light here, while the Android platform reads the device's
        /// night-mode setting.
        /// </summary>
        public OSAppTheme RequestedTheme => OSAppTheme.Light;

        public string RuntimePlatform => Device.Android;

        public void BeginInvokeOnMainThread(Action action) => ConsolePlatform.Ui.Post(_ => action(), null);

        public Ticker CreateTicker() => new ConsoleTicker();

        public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();

        public string GetHash(string input) => GetMD5Hash(input);

        public string GetMD5Hash(string input)
        {
            using (var md5 = MD5.Create())
            {
                var sb = new StringBuilder();
                foreach (var b in md5.ComputeHash(Encoding.UTF8.GetBytes(input)))
                    sb.Append(b.ToString("x2"));
                return sb.ToString();
            }
        }

        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
        {
            switch (size)
            {
                case NamedSize.Micro: return 10;
                case NamedSize.Small: return 14;
                case NamedSize.Medium: return 17;
                case NamedSize.Large: return 22;
                case NamedSize.Body: return 16;
                case NamedSize.Caption: return 12;
                case NamedSize.Header: return 96;
                case NamedSize.Title: return 24;
                case NamedSize.Subtitle: return 16;
                default: return 14;
            }
        }

        public Color GetNamedColor(string name) => Color.Default;

        public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => Http.GetStreamAsync(uri);

        public IIsolatedStorageFile GetUserStoreForApplication() => new FolderStorage();

        /// <summary>
        /// The URI is only noted on the console here, while on Android this starts an activity that
        /// views it.
        /// </summary>
        public void OpenUriAction(Uri uri) => ConsolePlatform.Note("[browser] open " + uri);

        public void StartTimer(TimeSpan interval, Func<bool> callback)
        {
            Timer timer = null;
            timer = new Timer(_ => ConsolePlatform.Ui.Post(__ =>
            {
                if (callback())
                    timer.Change(interval, Timeout.InfiniteTimeSpan);
                else
                    timer.Dispose();
            }, null), null, interval, Timeout.InfiniteTimeSpan);
        }

        public void QuitApplication() => ConsolePlatform.Note("[app] quit");

        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint)
        {
            // Every view measures at most 100 wide and exactly 40 high here, whatever its content,
            // while the Android platform measures the real native view.
            var width = double.IsInfinity(widthConstraint) ? 100 : Math.Min(widthConstraint, 100);
            return new SizeRequest(new Size(width, 40));
        }
    }

    // The app's private storage (image cache): a folder under the temp folder.
    internal sealed class FolderStorage : IIsolatedStorageFile
    {
        static readonly string Root = Path.Combine(Path.GetTempPath(), "ralveren-app-storage");

        static string Full(string path) => Path.Combine(Root, path);

        public Task CreateDirectoryAsync(string path)
        {
            Directory.CreateDirectory(Full(path));
            return Task.CompletedTask;
        }

        public Task<bool> GetDirectoryExistsAsync(string path) => Task.FromResult(Directory.Exists(Full(path)));

        public Task<bool> GetFileExistsAsync(string path) => Task.FromResult(File.Exists(Full(path)));

        public Task<DateTimeOffset> GetLastWriteTimeAsync(string path) => Task.FromResult(new DateTimeOffset(File.GetLastWriteTimeUtc(Full(path))));

        public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access) => OpenFileAsync(path, mode, access, FileShare.Read);

        public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access, FileShare share)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Full(path)));
            return Task.FromResult<Stream>(new FileStream(Full(path), mode, access, share));
        }
    }

    // Animations finish at their first frame: each signal reports a very long elapsed time.
    internal sealed class ConsoleTicker : Ticker
    {
        Timer timer;

        protected override void EnableTimer()
        {
            // Android's ticker signals each display frame with the real elapsed time, so
            // animations there run their full length.
            timer = new Timer(_ => ConsolePlatform.Ui.Post(__ => SendSignals(1000000), null), null, 0, 16);
        }

        protected override void DisableTimer()
        {
            timer?.Dispose();
            timer = null;
        }
    }

    internal sealed class ConsoleDeviceInfo : DeviceInfo
    {
        public override Size PixelScreenSize => new Size(1080, 1920);
        public override Size ScaledScreenSize => new Size(360, 640);
        public override double ScalingFactor => 3;
    }

    internal sealed class ConsoleSystemResources : ISystemResourcesProvider
    {
        /// <summary>
        /// This gives an empty dictionary every time, so the Device.Styles keys stay undefined,
        /// while the Android platform fills them with its text styles.
        /// </summary>
        public IResourceDictionary GetSystemResources() => new ResourceDictionary();
    }

    // Application.Properties kept in memory for the life of the process.
    internal sealed class MemoryDeserializer : IDeserializer
    {
        readonly Dictionary<string, object> store = new Dictionary<string, object>();

        public Task<IDictionary<string, object>> DeserializePropertiesAsync()
        {
            lock (store)
                return Task.FromResult<IDictionary<string, object>>(new Dictionary<string, object>(store));
        }

        /// <summary>
        /// Here the properties vanish when the process ends, while Xamarin.Forms' own deserializer
        /// writes them to a file in the app's isolated storage so they survive a restart.
        /// </summary>
        public Task SerializePropertiesAsync(IDictionary<string, object> properties)
        {
            lock (store)
            {
                store.Clear();
                foreach (var pair in properties)
                    store[pair.Key] = pair.Value;
            }
            return Task.CompletedTask;
        }
    }
}
