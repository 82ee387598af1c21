// Stand-in for Xamarin.Forms (written from how this code calls it, no renderer): the device, the main thread and messages.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Xamarin.Forms
{
    public static class Device
    {
        public const string iOS = "iOS";
        public const string Android = "Android";
        public const string UWP = "UWP";
        public const string macOS = "macOS";
        public const string GTK = "GTK";
        public const string Tizen = "Tizen";
        public const string WPF = "WPF";

        static readonly HashSet<Timer> timers = new HashSet<Timer>();

        /// <summary>The platform the app runs on; this stand-in plays an Android tablet unless a host says otherwise.</summary>
        public static string RuntimePlatform { get; set; } = Android;
        public static TargetIdiom Idiom { get; set; } = TargetIdiom.Tablet;
        public static IReadOnlyList<string> Flags { get; private set; } = new string[0];
        public static bool IsInvokeRequired => false;

        public static void SetFlags(IReadOnlyList<string> flags) => Flags = flags ?? new string[0];

        /// <summary>There is one thread here: the action runs at once.</summary>
        public static void BeginInvokeOnMainThread(Action action) => action();

        public static Task InvokeOnMainThreadAsync(Action action) { action(); return Task.CompletedTask; }
        public static Task<T> InvokeOnMainThreadAsync<T>(Func<T> func) => Task.FromResult(func());
        public static Task InvokeOnMainThreadAsync(Func<Task> funcTask) => funcTask();
        public static Task<T> InvokeOnMainThreadAsync<T>(Func<Task<T>> funcTask) => funcTask();

        /// <summary>Calls back every interval (on a thread-pool timer) until the callback returns false or throws.</summary>
        public static void StartTimer(TimeSpan interval, Func<bool> callback)
        {
            Timer timer = null;
            timer = new Timer(_ =>
            {
                bool again;
                try { again = callback(); }
                catch (Exception e)
                {
                    // a platform would crash the app; here the timer stops and says why
                    Console.Error.WriteLine($"Device.StartTimer: the callback failed and the timer stopped: {e}");
                    again = false;
                }
                if (again) return;
                lock (timers) timers.Remove(timer);
                timer.Dispose();
            }, null, interval, interval);
            lock (timers) timers.Add(timer);
        }

        public static void OpenUri(Uri uri) => UriOpened?.Invoke(null, uri);
        public static event EventHandler<Uri> UriOpened;

        public static double GetNamedSize(NamedSize size, Element targetElement) => GetNamedSize(size, targetElement?.GetType());
        public static double GetNamedSize(NamedSize size, Type targetElementType) => GetNamedSize(size, targetElementType, false);

        public static double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
        {
            switch (size)
            {
                case NamedSize.Micro: return 10;
                case NamedSize.Small: return 14;
                case NamedSize.Medium: return 17;
                case NamedSize.Large: return 22;
                case NamedSize.Body: return 16;
                case NamedSize.Header: return 96;
                case NamedSize.Title: return 24;
                case NamedSize.Subtitle: return 16;
                case NamedSize.Caption: return 12;
                default: return 14;
            }
        }

        [Obsolete("Use RuntimePlatform")]
        public static T OnPlatform<T>(T iOS, T Android, T WinPhone) => RuntimePlatform == Device.iOS ? iOS : RuntimePlatform == Device.Android ? Android : WinPhone;
    }

    public static class MessagingCenter
    {
        sealed class Subscription
        {
            public WeakReference Subscriber;
            public string Message;
            public Type SenderType, ArgsType;
            public object Source;
            public Action<object, object> Callback;
        }

        static readonly List<Subscription> subscriptions = new List<Subscription>();

        public static void Send<TSender>(TSender sender, string message) where TSender : class => Deliver(typeof(TSender), null, sender, message, null);
        public static void Send<TSender, TArgs>(TSender sender, string message, TArgs args) where TSender : class => Deliver(typeof(TSender), typeof(TArgs), sender, message, args);

        public static void Subscribe<TSender>(object subscriber, string message, Action<TSender> callback, TSender source = null) where TSender : class
            => Add(subscriber, message, typeof(TSender), null, source, (s, a) => callback((TSender)s));

        public static void Subscribe<TSender, TArgs>(object subscriber, string message, Action<TSender, TArgs> callback, TSender source = null) where TSender : class
            => Add(subscriber, message, typeof(TSender), typeof(TArgs), source, (s, a) => callback((TSender)s, (TArgs)a));

        public static void Unsubscribe<TSender>(object subscriber, string message) where TSender : class => Remove(subscriber, message, typeof(TSender), null);
        public static void Unsubscribe<TSender, TArgs>(object subscriber, string message) where TSender : class => Remove(subscriber, message, typeof(TSender), typeof(TArgs));

        static void Add(object subscriber, string message, Type sender, Type args, object source, Action<object, object> callback)
        {
            if (subscriber == null) throw new ArgumentNullException(nameof(subscriber));
            lock (subscriptions)
                subscriptions.Add(new Subscription { Subscriber = new WeakReference(subscriber), Message = message, SenderType = sender, ArgsType = args, Source = source, Callback = callback });
        }

        static void Remove(object subscriber, string message, Type sender, Type args)
        {
            lock (subscriptions)
                subscriptions.RemoveAll(s => !s.Subscriber.IsAlive || (ReferenceEquals(s.Subscriber.Target, subscriber) && s.Message == message && s.SenderType == sender && s.ArgsType == args));
        }

        static void Deliver(Type senderType, Type argsType, object sender, string message, object args)
        {
            List<Subscription> targets;
            lock (subscriptions)
                targets = subscriptions.Where(s => s.Subscriber.IsAlive && s.Message == message && s.SenderType.IsAssignableFrom(senderType)
                    && s.ArgsType == argsType && (s.Source == null || ReferenceEquals(s.Source, sender))).ToList();
            foreach (var s in targets) s.Callback(sender, args);
        }
    }
}

namespace Xamarin.Forms.PlatformConfiguration
{
    /// <summary>Holds the namespace that platform-specific code names (no platform specifics here).</summary>
    public sealed class Android { }
    public sealed class iOS { }
}
