using System.Collections.Concurrent;
using System.Globalization;
using System.Reflection;
using System.Text.Json;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.ApplicationModel.DataTransfer;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Networking;
using Microsoft.Maui.Storage;

namespace DralaVan.Host
{
    /// <summary>
    /// The device services MAUI Essentials has on a phone and not on plain net10.0: kept in memory
    /// or in a temp folder, handed to Essentials through its own static hooks
    /// (SetDefault/SetCurrent, internal, so set by reflection).
    /// </summary>
    public sealed class DeviceServices
    {
        public DeviceServices(string dataFolder, string preferencesFile = null)
        {
            DataFolder = dataFolder;
            Preferences = new PhonePreferences(preferencesFile);
            Directory.CreateDirectory(Path.Combine(dataFolder, "files"));
            Directory.CreateDirectory(Path.Combine(dataFolder, "cache"));
        }

        public string DataFolder { get; }
        public PhonePreferences Preferences { get; }
        public MemorySecureStorage SecureStorage { get; } = new();
        public DeviceConnectivity Connectivity { get; } = new();
        /// <summary>Every URL the app asked the phone to open (launcher, browser, dialer, share), oldest first.</summary>
        public ConcurrentQueue<string> OpenedUrls { get; } = new();

        public void Install(UiThread ui)
        {
            SetHook(typeof(Microsoft.Maui.Storage.Preferences), "SetDefault", Preferences);
            SetHook(typeof(Microsoft.Maui.Storage.SecureStorage), "SetDefault", SecureStorage);
            SetHook(typeof(Microsoft.Maui.Networking.Connectivity), "SetCurrent", Connectivity);
            SetHook(typeof(DeviceInfo), "SetCurrent", new PhoneInfo());
            SetHook(typeof(DeviceDisplay), "SetCurrent", new PhoneDisplay());
            SetHook(typeof(FileSystem), "SetCurrent", new TempFileSystem(DataFolder));
            SetHook(typeof(AppInfo), "SetCurrent", new PhoneAppInfo());
            SetHook(typeof(Launcher), "SetDefault", new RecordingLauncher(OpenedUrls));
            SetHook(typeof(Browser), "SetDefault", new RecordingBrowser(OpenedUrls));
            SetHook(typeof(Share), "SetDefault", new RecordingShare(OpenedUrls));
            SetHook(typeof(Microsoft.Maui.ApplicationModel.Communication.PhoneDialer), "SetDefault", new RecordingDialer(OpenedUrls));
            var camera = new SampleImagePicker(DataFolder);
            SetHook(typeof(Microsoft.Maui.Media.MediaPicker), "SetDefault", camera);
            SetHook(typeof(FilePicker), "SetDefault", camera);
            SetHook(typeof(Microsoft.Maui.Devices.Sensors.Geolocation), "SetDefault", new PhoneGeolocation());
            DevicePermissions.Install();
            Android.App.Application.Context = new PhoneContext(OpenedUrls);
            Microsoft.Maui.Controls.DependencyService.Register<Microsoft.Maui.Controls.Internals.IFontNamedSizeService, PhoneFontSizes>();
            typeof(MainThread).GetMethod("SetCustomImplementation", BindingFlags.NonPublic | BindingFlags.Static)
                .Invoke(null, new object[] { (Func<bool>)(() => !ui.IsDispatchRequired), (Action<Action>)(a => ui.Dispatch(a)) });
        }

        private static void SetHook(Type type, string method, object implementation)
        {
            var hook = type.GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static)
                ?? throw new MissingMethodException(type.FullName, method);
            hook.Invoke(null, new[] { implementation });
        }

        /// <summary>
        /// The phone's preferences: in memory, and, given a file, read from it at start and written
        /// to it on each change, as a phone keeps them across starts.
        /// </summary>
        public sealed class PhonePreferences : IPreferences
        {
            private readonly ConcurrentDictionary<string, object> _values = new();
            private readonly string _file;
            private static string Key(string key, string sharedName) => (sharedName ?? "") + "\u0001" + key;

            public PhonePreferences(string file = null)
            {
                _file = file;
                if (file == null || !File.Exists(file)) return;
                // Each value is kept with its type's name, as text that reads back the same.
                foreach (var (key, value) in JsonSerializer.Deserialize<Dictionary<string, string[]>>(File.ReadAllText(file)))
                {
                    var type = Type.GetType(value[0]);
                    _values[key] = type == typeof(DateTime) ? DateTime.Parse(value[1], CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind)
                        : Convert.ChangeType(value[1], type, CultureInfo.InvariantCulture);
                }
            }

            public bool ContainsKey(string key, string sharedName = null) => _values.ContainsKey(Key(key, sharedName));

            public void Remove(string key, string sharedName = null)
            {
                _values.TryRemove(Key(key, sharedName), out _);
                Save();
            }

            public void Clear(string sharedName = null)
            {
                foreach (var k in _values.Keys.Where(k => k.StartsWith((sharedName ?? "") + "\u0001")))
                    _values.TryRemove(k, out _);
                Save();
            }

            public void Set<T>(string key, T value, string sharedName = null)
            {
                if (value == null) _values.TryRemove(Key(key, sharedName), out _);
                else _values[Key(key, sharedName)] = value;
                Save();
            }

            public T Get<T>(string key, T defaultValue, string sharedName = null)
                => _values.TryGetValue(Key(key, sharedName), out var v) ? (T)Convert.ChangeType(v, typeof(T)) : defaultValue;

            private void Save()
            {
                if (_file == null) return;
                lock (_values)
                    File.WriteAllText(_file, JsonSerializer.Serialize(_values.ToDictionary(p => p.Key, p => new[]
                    {
                        p.Value.GetType().FullName,
                        p.Value is DateTime d ? d.ToString("O", CultureInfo.InvariantCulture) : Convert.ToString(p.Value, CultureInfo.InvariantCulture)
                    })));
            }
        }

        public sealed class MemorySecureStorage : ISecureStorage
        {
            private readonly ConcurrentDictionary<string, string> _values = new();
            public Task<string> GetAsync(string key) => Task.FromResult(_values.TryGetValue(key, out var v) ? v : null);
            public Task SetAsync(string key, string value) { _values[key] = value; return Task.CompletedTask; }
            public bool Remove(string key) => _values.TryRemove(key, out _);
            public void RemoveAll() => _values.Clear();
        }

        public sealed class DeviceConnectivity : IConnectivity
        {
            private NetworkAccess _access = NetworkAccess.Internet;
            public IEnumerable<ConnectionProfile> ConnectionProfiles => new[] { ConnectionProfile.WiFi };
            public NetworkAccess NetworkAccess => _access;
            public event EventHandler<ConnectivityChangedEventArgs> ConnectivityChanged;

            /// <summary>Turns the network on or off as the phone would, raising ConnectivityChanged.</summary>
            public void Set(NetworkAccess access)
            {
                _access = access;
                ConnectivityChanged?.Invoke(this, new ConnectivityChangedEventArgs(access, ConnectionProfiles));
            }
        }

        private sealed class PhoneInfo : IDeviceInfo
        {
            public string Model => "Host";
            public string Manufacturer => "DralaVan";
            public string Name => "host";
            public string VersionString => "14";
            public Version Version => new(14, 0);
            public DevicePlatform Platform => DevicePlatform.Android;
            public DeviceIdiom Idiom => DeviceIdiom.Phone;
            public DeviceType DeviceType => DeviceType.Virtual;
        }

        private sealed class PhoneDisplay : IDeviceDisplay
        {
            public bool KeepScreenOn { get; set; }
            public DisplayInfo MainDisplayInfo => new(1080, 2340, 2.75, DisplayOrientation.Portrait, DisplayRotation.Rotation0, 60);
            public event EventHandler<DisplayInfoChangedEventArgs> MainDisplayInfoChanged { add { } remove { } }
        }

        private sealed class TempFileSystem : IFileSystem
        {
            private readonly string _root;
            public TempFileSystem(string root) => _root = root;
            public string CacheDirectory => Path.Combine(_root, "cache");
            public string AppDataDirectory => Path.Combine(_root, "files");

            // App package files are the files copied beside the program.
            public Task<Stream> OpenAppPackageFileAsync(string filename)
                => Task.FromResult<Stream>(File.OpenRead(Path.Combine(AppContext.BaseDirectory, filename)));

            public Task<bool> AppPackageFileExistsAsync(string filename)
                => Task.FromResult(File.Exists(Path.Combine(AppContext.BaseDirectory, filename)));
        }

        /// <summary>The phone's text sizes for Device.GetNamedSize (Android's values, in sp).</summary>
        private sealed class PhoneFontSizes : Microsoft.Maui.Controls.Internals.IFontNamedSizeService
        {
            public double GetNamedSize(Microsoft.Maui.Controls.NamedSize size, Type targetElementType, bool useOldSizes) => size switch
            {
                Microsoft.Maui.Controls.NamedSize.Micro => 10,
                Microsoft.Maui.Controls.NamedSize.Small => 14,
                Microsoft.Maui.Controls.NamedSize.Medium => 17,
                Microsoft.Maui.Controls.NamedSize.Large => 22,
                Microsoft.Maui.Controls.NamedSize.Body => 16,
                Microsoft.Maui.Controls.NamedSize.Caption => 12,
                Microsoft.Maui.Controls.NamedSize.Subtitle => 16,
                Microsoft.Maui.Controls.NamedSize.Title => 24,
                _ => 14,
            };
        }

        private sealed class PhoneAppInfo : IAppInfo
        {
            public string PackageName => "com.dralavan.app";
            public string Name => "DralaVan";
            public string VersionString => "1.0.0";
            public Version Version => new(1, 0, 0);
            public string BuildString => "1";
            public void ShowSettingsUI() { }
            public AppTheme RequestedTheme => AppTheme.Light;
            public AppPackagingModel PackagingModel => AppPackagingModel.Packaged;
            public LayoutDirection RequestedLayoutDirection => LayoutDirection.LeftToRight;
        }

        private sealed class RecordingLauncher : ILauncher
        {
            private readonly ConcurrentQueue<string> _urls;
            public RecordingLauncher(ConcurrentQueue<string> urls) => _urls = urls;
            public Task<bool> CanOpenAsync(Uri uri) => Task.FromResult(true);
            public Task<bool> OpenAsync(Uri uri) { _urls.Enqueue(uri.ToString()); return Task.FromResult(true); }
            public Task<bool> OpenAsync(OpenFileRequest request) { _urls.Enqueue(request.File?.FullPath); return Task.FromResult(true); }
            public Task<bool> TryOpenAsync(Uri uri) => OpenAsync(uri);
        }

        private sealed class RecordingBrowser : IBrowser
        {
            private readonly ConcurrentQueue<string> _urls;
            public RecordingBrowser(ConcurrentQueue<string> urls) => _urls = urls;
            public Task<bool> OpenAsync(Uri uri, BrowserLaunchOptions options) { _urls.Enqueue(uri.ToString()); return Task.FromResult(true); }
        }

        private sealed class RecordingShare : IShare
        {
            private readonly ConcurrentQueue<string> _urls;
            public RecordingShare(ConcurrentQueue<string> urls) => _urls = urls;
            public Task RequestAsync(ShareTextRequest request) { _urls.Enqueue(request.Uri ?? request.Text); return Task.CompletedTask; }
            public Task RequestAsync(ShareFileRequest request) { _urls.Enqueue(request.File?.FullPath); return Task.CompletedTask; }
            public Task RequestAsync(ShareMultipleFilesRequest request)
            {
                foreach (var f in request.Files) _urls.Enqueue(f.FullPath);
                return Task.CompletedTask;
            }
        }

        /// <summary>
        /// The phone's camera, gallery and file chooser: each pick or shot is a sample image (a
        /// blank 1x1 PNG in the data folder).
        /// </summary>
        private sealed class SampleImagePicker : Microsoft.Maui.Media.IMediaPicker, IFilePicker
        {
            private static readonly byte[] BlankPng = Convert.FromBase64String(
                "iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mP8/5+hHgAHggJ/PchI7wAAAABJRU5ErkJggg==");
            private readonly string _folder;
            public SampleImagePicker(string folder) => _folder = folder;

            private Task<FileResult> Sample()
            {
                var path = Path.Combine(_folder, "sample-receipt.png");
                File.WriteAllBytes(path, BlankPng);
                return Task.FromResult(ReadableFile.Create(path));
            }

            public bool IsCaptureSupported => true;
            public Task<FileResult> PickPhotoAsync(Microsoft.Maui.Media.MediaPickerOptions options = null) => Sample();
            public Task<FileResult> CapturePhotoAsync(Microsoft.Maui.Media.MediaPickerOptions options = null) => Sample();
            public async Task<List<FileResult>> PickPhotosAsync(Microsoft.Maui.Media.MediaPickerOptions options = null) => new() { await Sample() };
            public Task<FileResult> PickVideoAsync(Microsoft.Maui.Media.MediaPickerOptions options = null) => Task.FromResult<FileResult>(null);
            public Task<List<FileResult>> PickVideosAsync(Microsoft.Maui.Media.MediaPickerOptions options = null) => Task.FromResult(new List<FileResult>());
            public Task<FileResult> CaptureVideoAsync(Microsoft.Maui.Media.MediaPickerOptions options = null) => Task.FromResult<FileResult>(null);
            public Task<FileResult> PickAsync(PickOptions options = null) => Sample();
            public async Task<IEnumerable<FileResult>> PickMultipleAsync(PickOptions options = null) => new[] { await Sample() };
        }

        /// <summary>
        /// A FileResult the app can open, as a phone's is: Essentials' own reads through an internal
        /// platform method that plain net10.0 leaves unimplemented, so this subclass (made at run
        /// time, the only way to override an internal member) reads the file from disk.
        /// </summary>
        public static class ReadableFile
        {
            private static readonly Lazy<Type> FileType = new(Build);

            public static FileResult Create(string path) => (FileResult)Activator.CreateInstance(FileType.Value, path);

            public static Task<Stream> Open(FileBase file) => Task.FromResult<Stream>(File.OpenRead(file.FullPath));

            private static Type Build()
            {
                var assembly = System.Reflection.Emit.AssemblyBuilder.DefineDynamicAssembly(new AssemblyName("DralaVan.Host.DeviceFiles"), System.Reflection.Emit.AssemblyBuilderAccess.Run);
                assembly.SetCustomAttribute(new System.Reflection.Emit.CustomAttributeBuilder(
                    typeof(System.Runtime.CompilerServices.IgnoresAccessChecksToAttribute).GetConstructor(new[] { typeof(string) }),
                    new object[] { typeof(FileBase).Assembly.GetName().Name }));
                var type = assembly.DefineDynamicModule("DeviceFiles").DefineType("DeviceFile", TypeAttributes.Public | TypeAttributes.Sealed, typeof(FileResult));
                var ctor = type.DefineConstructor(MethodAttributes.Public, CallingConventions.Standard, new[] { typeof(string) });
                var il = ctor.GetILGenerator();
                il.Emit(System.Reflection.Emit.OpCodes.Ldarg_0);
                il.Emit(System.Reflection.Emit.OpCodes.Ldarg_1);
                il.Emit(System.Reflection.Emit.OpCodes.Call, typeof(FileResult).GetConstructor(new[] { typeof(string) }));
                il.Emit(System.Reflection.Emit.OpCodes.Ret);
                var read = type.DefineMethod("PlatformOpenReadAsync", MethodAttributes.Assembly | MethodAttributes.Virtual | MethodAttributes.HideBySig, typeof(Task<Stream>), Type.EmptyTypes);
                il = read.GetILGenerator();
                il.Emit(System.Reflection.Emit.OpCodes.Ldarg_0);
                il.Emit(System.Reflection.Emit.OpCodes.Call, typeof(ReadableFile).GetMethod(nameof(Open)));
                il.Emit(System.Reflection.Emit.OpCodes.Ret);
                type.DefineMethodOverride(read, typeof(FileBase).GetMethod("PlatformOpenReadAsync", BindingFlags.Instance | BindingFlags.NonPublic));
                return type.CreateType();
            }
        }

        /// <summary>
        /// The Android application context the app's Android code starts activities from: a view
        /// intent opens its link (recorded with the launcher's).
        /// </summary>
        private sealed class PhoneContext : Android.App.Application
        {
            private readonly ConcurrentQueue<string> _urls;
            public PhoneContext(ConcurrentQueue<string> urls) => _urls = urls;
            public override void StartActivity(Android.Content.Intent intent) => _urls.Enqueue(intent.Data?.ToString());
        }

        /// <summary>
        /// The permission dialogs: the user allows the camera, photos, notifications and location.
        /// net10.0's Essentials have no hook for permissions, so their check and request are patched.
        /// </summary>
        private static class DevicePermissions
        {
            public static void Install()
            {
                var harmony = new HarmonyLib.Harmony("DralaVan.Host.DevicePermissions");
                var answer = new HarmonyLib.HarmonyMethod(typeof(DevicePermissions).GetMethod(nameof(Answer), BindingFlags.NonPublic | BindingFlags.Static));
                foreach (var name in new[] { "CheckStatusAsync", "RequestAsync" })
                    harmony.Patch(typeof(Permissions.BasePlatformPermission).GetMethod(name), prefix: answer);
            }

            private static bool Answer(object __instance, ref Task<PermissionStatus> __result)
            {
                if (__instance is not (Permissions.Camera or Permissions.Photos or Permissions.PostNotifications or Permissions.LocationWhenInUse or Permissions.LocationAlways))
                    return true;
                __result = Task.FromResult(PermissionStatus.Granted);
                return false;
            }
        }

        /// <summary>The phone's location service: a fix at the device's one sample position, also given once to a listener that starts.</summary>
        public sealed class PhoneGeolocation : Microsoft.Maui.Devices.Sensors.IGeolocation
        {
            public static Microsoft.Maui.Devices.Sensors.Location Position => new(41.8781, -87.6298) { Accuracy = 5, Timestamp = DateTimeOffset.UtcNow };

            public bool IsListeningForeground { get; private set; }
            public bool IsEnabled => true;
            public event EventHandler<Microsoft.Maui.Devices.Sensors.GeolocationLocationChangedEventArgs> LocationChanged;
            public event EventHandler<Microsoft.Maui.Devices.Sensors.GeolocationListeningFailedEventArgs> ListeningFailed { add { } remove { } }

            public Task<Microsoft.Maui.Devices.Sensors.Location> GetLastKnownLocationAsync() => Task.FromResult(Position);
            public Task<Microsoft.Maui.Devices.Sensors.Location> GetLocationAsync(Microsoft.Maui.Devices.Sensors.GeolocationRequest request, CancellationToken cancelToken) => Task.FromResult(Position);

            public Task<bool> StartListeningForegroundAsync(Microsoft.Maui.Devices.Sensors.GeolocationListeningRequest request)
            {
                IsListeningForeground = true;
                Task.Run(() => LocationChanged?.Invoke(this, new Microsoft.Maui.Devices.Sensors.GeolocationLocationChangedEventArgs(Position)));
                return Task.FromResult(true);
            }

            public void StopListeningForeground() => IsListeningForeground = false;
        }

        private sealed class RecordingDialer : Microsoft.Maui.ApplicationModel.Communication.IPhoneDialer
        {
            private readonly ConcurrentQueue<string> _urls;
            public RecordingDialer(ConcurrentQueue<string> urls) => _urls = urls;
            public bool IsSupported => true;
            public void Open(string number) => _urls.Enqueue("tel:" + number);
        }
    }
}

namespace System.Runtime.CompilerServices
{
    /// <summary>Lets the run-time DeviceFile type override a member internal to the named assembly (read by the runtime by name).</summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    internal sealed class IgnoresAccessChecksToAttribute : Attribute
    {
        public IgnoresAccessChecksToAttribute(string assemblyName) => AssemblyName = assemblyName;
        public string AssemblyName { get; }
    }
}
