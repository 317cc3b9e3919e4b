// Stand-in for the phone platform: fills MAUI's platform services the way a platform does
// (through MAUI's own hooks), runs a single-threaded main loop, and opens the app's window.
// It draws nothing; Ekran.cs shows the top page as text.
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Globalization;
using System.Reflection;
using System.Text.Json;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Dispatching;

namespace DorvoZo.Host;

/// <summary>The main thread: a queue of work run one item at a time.</summary>
public sealed class AnaDongu : SynchronizationContext
{
    readonly BlockingCollection<(SendOrPostCallback Is, object Durum)> kuyruk = new();
    public int ThreadId { get; } = Environment.CurrentManagedThreadId;
    public Action<Exception> HataBildir { get; set; } = ex => Console.WriteLine("HATA: " + ex);

    public override void Post(SendOrPostCallback d, object state) => kuyruk.Add((d, state));

    public override void Send(SendOrPostCallback d, object state)
    {
        if (Environment.CurrentManagedThreadId == ThreadId)
            d(state);
        else
        {
            using var bitti = new ManualResetEventSlim();
            Post(_ => { try { d(state); } finally { bitti.Set(); } }, null);
            bitti.Wait();
        }
    }

    /// <summary>Requests the app has sent and not had an answer to yet.</summary>
    static int bekleyenIstek;

    static AnaDongu()
    {
        ActivitySource.AddActivityListener(new ActivityListener
        {
            ShouldListenTo = kaynak => kaynak.Name == "System.Net.Http",
            Sample = (ref ActivityCreationOptions<ActivityContext> _) => ActivitySamplingResult.AllData,
            ActivityStarted = _ => Interlocked.Increment(ref bekleyenIstek),
            ActivityStopped = _ => Interlocked.Decrement(ref bekleyenIstek)
        });
    }

    /// <summary>
    /// Runs queued work until none has come for the given time while no request is on its way
    /// (at most 30 s more).
    /// </summary>
    public void BosaKadar(TimeSpan bosluk)
    {
        var son = DateTime.UtcNow.AddSeconds(30);
        while (true)
        {
            if (kuyruk.TryTake(out var is_, bosluk))
            {
                try { is_.Is(is_.Durum); }
                catch (Exception ex) { HataBildir(ex); }
            }
            else if (Volatile.Read(ref bekleyenIstek) == 0 || DateTime.UtcNow > son)
                return;
        }
    }
}

class Dagitici : IDispatcher, IDispatcherProvider
{
    readonly AnaDongu dongu;
    public Dagitici(AnaDongu dongu) => this.dongu = dongu;
    public bool IsDispatchRequired => Environment.CurrentManagedThreadId != dongu.ThreadId;
    public bool Dispatch(Action action) { dongu.Post(_ => action(), null); return true; }
    public bool DispatchDelayed(TimeSpan delay, Action action)
    {
        Task.Delay(delay).ContinueWith(_ => Dispatch(action));
        return true;
    }
    public IDispatcherTimer CreateTimer() => new Zamanlayici(this);
    public IDispatcher GetForCurrentThread() => this;

    class Zamanlayici : IDispatcherTimer
    {
        readonly Dagitici dagitici;
        Timer timer;
        public Zamanlayici(Dagitici dagitici) => this.dagitici = dagitici;
        public TimeSpan Interval { get; set; }
        public bool IsRepeating { get; set; } = true;
        public bool IsRunning => timer != null;
        public event EventHandler Tick;
        public void Start()
        {
            Stop();
            timer = new Timer(_ => dagitici.Dispatch(() =>
            {
                if (!IsRepeating) Stop();
                Tick?.Invoke(this, EventArgs.Empty);
            }), null, Interval, IsRepeating ? Interval : Timeout.InfiniteTimeSpan);
        }
        public void Stop() { timer?.Dispose(); timer = null; }
    }
}

/// <summary>Preferences kept in a JSON file, as a phone keeps them.</summary>
class DosyaTercihleri : IPreferences
{
    readonly string yol;
    readonly Dictionary<string, string> degerler;
    public DosyaTercihleri(string yol)
    {
        this.yol = yol;
        degerler = File.Exists(yol) ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(yol)) : new();
    }
    void Yaz() => File.WriteAllText(yol, JsonSerializer.Serialize(degerler, new JsonSerializerOptions { WriteIndented = true }));
    string Anahtar(string key, string sharedName) => sharedName == null ? key : sharedName + "." + key;
    public bool ContainsKey(string key, string sharedName = null) => degerler.ContainsKey(Anahtar(key, sharedName));
    public void Remove(string key, string sharedName = null) { degerler.Remove(Anahtar(key, sharedName)); Yaz(); }
    public void Clear(string sharedName = null) { degerler.Clear(); Yaz(); }
    public void Set<T>(string key, T value, string sharedName = null)
    {
        degerler[Anahtar(key, sharedName)] = Convert.ToString(value, CultureInfo.InvariantCulture);
        Yaz();
    }
    public T Get<T>(string key, T defaultValue, string sharedName = null) =>
        degerler.TryGetValue(Anahtar(key, sharedName), out var d) ? (T)Convert.ChangeType(d, typeof(T), CultureInfo.InvariantCulture) : defaultValue;
}

class Dosyalar : IFileSystem
{
    public Dosyalar(string klasor) { AppDataDirectory = klasor; CacheDirectory = Path.Combine(klasor, "cache"); Directory.CreateDirectory(CacheDirectory); }
    public string CacheDirectory { get; }
    public string AppDataDirectory { get; }
    public Task<Stream> OpenAppPackageFileAsync(string filename) => Task.FromResult<Stream>(File.OpenRead(Path.Combine(AppContext.BaseDirectory, filename)));
    public Task<bool> AppPackageFileExistsAsync(string filename) => Task.FromResult(File.Exists(Path.Combine(AppContext.BaseDirectory, filename)));
}

/// <summary>The dialer and the mail app only say what they would do.</summary>
public class Cevirici : IPhoneDialer, IEmail
{
    public static readonly List<string> Kayit = new();
    public bool IsSupported => true;
    public bool IsComposeSupported => true;
    public void Open(string number) => Yaz("ARANIYOR: " + number);
    public Task ComposeAsync(EmailMessage message) { Yaz("E-POSTA: " + string.Join(", ", message?.To ?? new List<string>())); return Task.CompletedTask; }
    public Task ComposeAsync(string subject, string body, params string[] to) => ComposeAsync(new EmailMessage(subject, body, to));
    static void Yaz(string metin) { Kayit.Add(metin); Console.WriteLine(metin); }
}

/// <summary>The phone's permission prompts: the user allows what the app asks for.</summary>
static class Izinler
{
    public static void Kur()
    {
        var harmony = new HarmonyLib.Harmony("DorvoZo.Host.Izinler");
        foreach (var ad in new[] { "CheckStatusAsync", "RequestAsync" })
            harmony.Patch(typeof(Permissions.BasePlatformPermission).GetMethod(ad),
                prefix: new HarmonyLib.HarmonyMethod(typeof(Izinler).GetMethod(nameof(Verildi), BindingFlags.Static | BindingFlags.NonPublic)));
    }

    static bool Verildi(ref Task<PermissionStatus> __result)
    {
        __result = Task.FromResult(PermissionStatus.Granted);
        return false;
    }
}

class YaziBoyutlari : IFontNamedSizeService
{
    public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => size switch
    {
        NamedSize.Micro => 10, NamedSize.Small => 12, NamedSize.Medium => 16, NamedSize.Large => 20, _ => 14
    };
}

/// <summary>An alert or action sheet the app shows; a tapped button answers it.</summary>
public class Diyalog
{
    public string Baslik { get; init; }
    public string Mesaj { get; init; }
    public string[] Dugmeler { get; init; }
    public TaskCompletionSource<string> Sonuc { get; } = new();
}

/// <summary>Answers MAUI's keyed alert and action sheet services with the host's dialogs.</summary>
class DiyalogHizmetleri : IServiceProvider, IKeyedServiceProvider
{
    readonly IServiceProvider ic;
    public DiyalogHizmetleri(IServiceProvider ic) => this.ic = ic;
    public object GetService(Type serviceType) => ic.GetService(serviceType);
    public object GetKeyedService(Type serviceType, object serviceKey) => serviceKey switch
    {
        "Microsoft.Maui.Controls.DisplayAlert" => new Func<Page, AlertArguments, Task<bool>>(async (sayfa, a) =>
            await Telefon.DiyalogAc(a.Title, a.Message, a.Accept, a.Cancel) == a.Accept),
        "Microsoft.Maui.Controls.DisplayActionSheet" => new Func<Page, ActionSheetArguments, Task<string>>((sayfa, a) =>
            Telefon.DiyalogAc(a.Title, null, a.Buttons.Append(a.Destruction).Append(a.Cancel).ToArray())),
        _ => (ic as IKeyedServiceProvider)?.GetKeyedService(serviceType, serviceKey)
    };
    public object GetRequiredKeyedService(Type serviceType, object serviceKey) =>
        GetKeyedService(serviceType, serviceKey) ?? throw new InvalidOperationException(serviceType + " " + serviceKey);
}

public static class Telefon
{
    public static AnaDongu Dongu { get; private set; }
    public static Window Pencere { get; private set; }

    /// <summary>The dialog on the screen, if any.</summary>
    public static Diyalog AcikDiyalog { get; private set; }

    /// <summary>Every dialog shown so far, as "title: message".</summary>
    public static List<string> Diyaloglar { get; } = new();

    public static Task<string> DiyalogAc(string baslik, string mesaj, params string[] dugmeler)
    {
        AcikDiyalog = new Diyalog { Baslik = baslik, Mesaj = mesaj, Dugmeler = dugmeler.Where(d => d != null).ToArray() };
        Diyaloglar.Add(baslik + ": " + mesaj);
        return AcikDiyalog.Sonuc.Task;
    }

    /// <summary>Answers the open dialog with the button's text.</summary>
    public static void DiyalogKapat(string dugme)
    {
        var d = AcikDiyalog;
        AcikDiyalog = null;
        d?.Sonuc.TrySetResult(dugme);
    }

    /// <summary>
    /// Installs the platform services: main loop and dispatcher, preferences in prefsYolu, the app
    /// data folder, dialer, e-mail and named font sizes; the phone's language is Turkish.
    /// </summary>
    public static void Kur(string tercihYolu, string veriKlasoru)
    {
        CultureInfo.DefaultThreadCurrentCulture = CultureInfo.DefaultThreadCurrentUICulture = new CultureInfo("tr-TR");
        CultureInfo.CurrentCulture = CultureInfo.CurrentUICulture = new CultureInfo("tr-TR");
        Dongu = new AnaDongu();
        SynchronizationContext.SetSynchronizationContext(Dongu);
        DispatcherProvider.SetCurrent(new Dagitici(Dongu));
        Directory.CreateDirectory(veriKlasoru);
        Ayarla(typeof(Preferences), new DosyaTercihleri(tercihYolu));
        Ayarla(typeof(FileSystem), new Dosyalar(veriKlasoru));
        var cevirici = new Cevirici();
        Ayarla(typeof(PhoneDialer), cevirici);
        Ayarla(typeof(Email), cevirici);
        DependencyService.Register<IFontNamedSizeService, YaziBoyutlari>();
        if (!izinlerKuruldu)
            Izinler.Kur();
        izinlerKuruldu = true;
    }

    static bool izinlerKuruldu;

    /// <summary>Fills an Essentials service through its internal SetDefault or SetCurrent.</summary>
    static void Ayarla(Type tip, object uygulama)
    {
        var yontem = tip.GetMethod("SetDefault", BindingFlags.NonPublic | BindingFlags.Static) ?? tip.GetMethod("SetCurrent", BindingFlags.NonPublic | BindingFlags.Static);
        yontem.Invoke(null, new[] { uygulama });
    }

    /// <summary>Builds the app with MauiProgram, opens its window and runs until it is idle.</summary>
    public static Window Baslat()
    {
        AcikDiyalog = null;
        var mauiApp = MauiProgram.CreateMauiApp();
        var app = (IApplication)mauiApp.Services.GetRequiredService<IApplication>();
        var baglam = new MauiContext(mauiApp.Services);
        Pencere = (Window)app.CreateWindow(new ActivationState(baglam));
        // Alerts and action sheets go to the host's dialogs.
        var uyarilar = typeof(Window).GetProperty("AlertManager", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Pencere);
        var abonelik = uyarilar.GetType().GetMethod("TryCreateDelegateSubscription", BindingFlags.NonPublic | BindingFlags.Instance)
            .Invoke(uyarilar, new object[] { new MauiContext(new DiyalogHizmetleri(mauiApp.Services)) });
        uyarilar.GetType().GetField("_subscription", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(uyarilar, abonelik);
        Bekle();
        return Pencere;
    }

    /// <summary>Runs queued work until the app has been idle for about 1.5 s.</summary>
    /// <summary>How long the app must be idle before the screen is shown (tests use less).</summary>
    public static double Bosluk { get; set; } = 1.5;

    public static void Bekle(double saniye = 0)
    {
        // Pages on a phone are on its screen, so what they ask of it is done at once.
        var kok = Pencere?.Page;
        if (kok != null)
            foreach (var sayfa in kok.Navigation.NavigationStack.Concat(kok.Navigation.ModalStack).Prepend(kok).Where(p => p != null))
                foreach (var p in sayfa is NavigationPage np ? np.Navigation.NavigationStack.Prepend(np) : new[] { sayfa })
                    p.IsPlatformEnabled = true;
        Dongu.BosaKadar(TimeSpan.FromSeconds(saniye > 0 ? saniye : Bosluk));
    }
}
