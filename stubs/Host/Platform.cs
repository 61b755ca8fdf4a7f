// Part of the stand-in for the phone platform: the services that Xamarin.Forms asks a platform
// for. It behaves as an Android phone in portrait; nothing is drawn, so sizes are estimates.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Reflection;
using System.Runtime.Serialization;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Host
{
    public class PlatformServices : IPlatformServices
    {
        static readonly HttpClient http = new HttpClient();

        /// <summary>
        /// The addresses the app asked the phone to open, in order.
        /// </summary>
        public static List<Uri> OpenedUris { get; } = new List<Uri>();

        public bool IsInvokeRequired => !UiThread.IsCurrent;

        public string RuntimePlatform => Device.Android;

        public OSAppTheme RequestedTheme => OSAppTheme.Light;

        public void BeginInvokeOnMainThread(Action action) => UiThread.Post(action);

        public Ticker CreateTicker() => new UiTicker();

        public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();

        public string GetHash(string input) => GetMD5Hash(input);

        public string GetMD5Hash(string input)
        {
            var hash = MD5.HashData(Encoding.UTF8.GetBytes(input));
            return BitConverter.ToString(hash).Replace("-", string.Empty);
        }

        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
        {
            switch (size)
            {
                case NamedSize.Micro: return 10;
                case NamedSize.Small: return 12;
                case NamedSize.Medium: return 16;
                case NamedSize.Large: return 22;
                case NamedSize.Title: return 24;
                case NamedSize.Subtitle: return 16;
                case NamedSize.Caption: return 12;
                default: return 14;
            }
        }

        public Color GetNamedColor(string name) => Color.Default;

        public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => http.GetStreamAsync(uri, cancellationToken);

        public IIsolatedStorageFile GetUserStoreForApplication() => new AppStore();

        public void OpenUriAction(Uri uri)
        {
            OpenedUris.Add(uri);
            Console.WriteLine("open " + uri);
        }

        public void StartTimer(TimeSpan interval, Func<bool> callback) => UiThread.StartTimer(interval, callback);

        public void QuitApplication() => Environment.Exit(0);

        /// <summary>
        /// A rough size: a line of text for views that hold text, else nothing.
        /// </summary>
        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint)
        {
            string text = (view as Label)?.Text ?? (view as Button)?.Text ?? (view as Entry)?.Text;
            return new SizeRequest(new Size((text?.Length ?? 0) * 8, text == null ? 0 : 20));
        }
    }

    /// <summary>
    /// A phone screen of 360 by 640, held in portrait.
    /// </summary>
    public class PhoneInfo : DeviceInfo
    {
        public PhoneInfo()
        {
            CurrentOrientation = DeviceOrientation.Portrait;
        }

        public override Size PixelScreenSize => new Size(1080, 1920);

        public override Size ScaledScreenSize => new Size(360, 640);

        public override double ScalingFactor => 3;
    }

    /// <summary>
    /// The application's own files (Xamarin.Forms keeps its image cache there), in a folder under
    /// the temporary directory.
    /// </summary>
    class AppStore : IIsolatedStorageFile
    {
        internal static readonly string Root = Path.Combine(Path.GetTempPath(), "lantavik-phone");

        public Task CreateDirectoryAsync(string path) => Task.FromResult(Directory.CreateDirectory(Full(path)));

        public Task<bool> GetDirectoryExistsAsync(string path) => Task.FromResult(Directory.Exists(Full(path)));

        public Task<bool> GetFileExistsAsync(string path) => Task.FromResult(File.Exists(Full(path)));

        public Task<DateTimeOffset> GetLastWriteTimeAsync(string path) => Task.FromResult(new DateTimeOffset(File.GetLastWriteTimeUtc(Full(path))));

        public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access) => OpenFileAsync(path, mode, access, FileShare.Read);

        public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access, FileShare share) =>
            Task.FromResult<Stream>(new FileStream(Full(path), mode, access, share));

        static string Full(string path) => Path.Combine(Root, path);
    }

    public class SystemResources : ISystemResourcesProvider
    {
        public IResourceDictionary GetSystemResources() => new ResourceDictionary();
    }

    /// <summary>
    /// The phone's storage of the application's properties: it outlives the app, in a file of
    /// the application's files folder that the next run of the program reads.
    /// </summary>
    public class PropertyStore : IDeserializer
    {
        static readonly string file = Path.Combine(AppStore.Root, "PropertyStore.forms");
        static readonly DataContractSerializer serializer = new DataContractSerializer(typeof(Dictionary<string, object>));

        public static Dictionary<string, object> Properties { get; } = Read();

        static Dictionary<string, object> Read()
        {
            if (!File.Exists(file))
            {
                return new Dictionary<string, object>();
            }
            using (var stream = File.OpenRead(file))
            {
                return (Dictionary<string, object>)serializer.ReadObject(stream);
            }
        }

        /// <summary>
        /// Empties the storage, as a new install finds it.
        /// </summary>
        public static void Clear()
        {
            Properties.Clear();
            if (File.Exists(file))
            {
                File.Delete(file);
            }
        }

        public Task<IDictionary<string, object>> DeserializePropertiesAsync() => Task.FromResult<IDictionary<string, object>>(Properties);

        public Task SerializePropertiesAsync(IDictionary<string, object> properties)
        {
            if (!ReferenceEquals(properties, Properties))
            {
                Properties.Clear();
                foreach (var pair in properties)
                {
                    Properties[pair.Key] = pair.Value;
                }
            }
            // Written beside the file and then moved over it, so a run ended while writing leaves
            // the last whole save.
            Directory.CreateDirectory(AppStore.Root);
            using (var stream = File.Create(file + ".new"))
            {
                serializer.WriteObject(stream, Properties);
            }
            File.Move(file + ".new", file, true);
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// The animation clock: about 60 signals a second on the UI thread while animations run.
    /// </summary>
    class UiTicker : Ticker
    {
        System.Threading.Timer timer;

        protected override void EnableTimer()
        {
            timer = new System.Threading.Timer(_ => UiThread.Post(() => SendSignals()), null, 0, 16);
        }

        protected override void DisableTimer()
        {
            timer?.Dispose();
            timer = null;
        }
    }
}
