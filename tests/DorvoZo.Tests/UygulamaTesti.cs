using System.Net;
using System.Net.Sockets;
using System.Text.Json;
using DorvoZo.Host;
using Microsoft.AspNetCore.Builder;
using Microsoft.Data.Sqlite;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DorvoZo.Tests;

/// <summary>
/// Starts the web service stand-in on a free loopback port over a fresh seed, installs the phone
/// stand-in with a signed-in phone's preferences and starts the app at its menu; the tests drive
/// it with the host's commands.
/// </summary>
public abstract class UygulamaTesti : IDisposable
{
    readonly string klasor = Path.Combine(Path.GetTempPath(), "dorvozo-test-" + Guid.NewGuid().ToString("N"));
    readonly WebApplication sunucu;
    readonly StringWriter cikis = new();
    protected readonly Ekran ekran;
    protected readonly string adres;

    protected UygulamaTesti() : this(null) { }

    protected UygulamaTesti(Dictionary<string, string> tercihler)
    {
        Directory.CreateDirectory(klasor);
        var dinleyici = new TcpListener(IPAddress.Loopback, 0);
        dinleyici.Start();
        adres = "http://127.0.0.1:" + ((IPEndPoint)dinleyici.LocalEndpoint).Port;
        dinleyici.Stop();
        sunucu = WebServis();
        Task.Run(() => sunucu.StartAsync()).Wait();
        var hepsi = new Dictionary<string, string>
        {
            ["sunucu"] = adres, ["lisans"] = "DEMO", ["KNO"] = "P01", ["baglanti"] = "Online", ["stokfiyat"] = "E",
            ["yenifirsat"] = "E", ["defaultdepokodu"] = "", ["crmadres"] = adres + "/crm", ["crmemail"] = "ali@demo.example"
        };
        foreach (var t in tercihler ?? new())
            hepsi[t.Key] = t.Value;
        File.WriteAllText(Path.Combine(klasor, "preferences.json"), JsonSerializer.Serialize(hepsi));
        Telefon.Kur(Path.Combine(klasor, "preferences.json"), Path.Combine(klasor, "appdata"));
        Telefon.Dongu.HataBildir = ex => Hatalar.Add(ex);
        Telefon.Bosluk = 0.5;
        Telefon.Baslat();
        ekran = new Ekran(cikis);
        Komut("show");
    }

    WebApplication WebServis() => DorvoZo.Server.WebServis.Olustur(adres, Path.Combine(klasor, "server.db"));

    /// <summary>Exceptions that reached the main loop: none may, in any test.</summary>
    protected readonly List<Exception> Hatalar = new();

    /// <summary>The screen after the last command.</summary>
    protected string Ekran { get; private set; } = "";

    protected string Komut(string komut)
    {
        cikis.GetStringBuilder().Clear();
        ekran.Komut(komut);
        Ekran = cikis.ToString();
        return Ekran;
    }

    protected string Dokun(string metin) => Komut("tap " + ekran.Numara(metin));
    protected string Yaz(string alan, string metin) => Komut($"type {ekran.Numara(alan)} {metin}");
    protected string Ara(string alan) => Komut("search " + ekran.Numara(alan));
    protected string Odakla(string alan) => Komut("focus " + ekran.Numara(alan));
    protected string Sec(string alan, string deger) => Komut($"pick {ekran.Numara(alan)} {deger}");
    protected string Geri() => Komut("back");

    /// <summary>Opens a screen from the main menu.</summary>
    protected string Menu(string baslik)
    {
        while (Telefon.Pencere.Page.Navigation.NavigationStack.Count > 1 || Telefon.Pencere.Page.Navigation.ModalStack.Count > 0)
            Geri();
        Komut("show");
        return Dokun("  " + baslik);
    }

    /// <summary>The rows of the top page's lists.</summary>
    protected List<string> Satirlar => Ekran.Split('\n').Where(s => System.Text.RegularExpressions.Regex.IsMatch(s, @"^\[\s*\d+\]   \S")).Select(s => s[(s.IndexOf(']') + 4)..].TrimEnd()).ToList();

    /// <summary>A value read straight from the stand-in's database, to see what a save wrote.</summary>
    protected object Sorgu(string sql, params object[] adDeger)
    {
        using var db = new SqliteConnection("Data Source=" + Path.Combine(klasor, "server.db"));
        db.Open();
        var cmd = db.CreateCommand();
        cmd.CommandText = sql;
        for (int i = 0; i < adDeger.Length; i += 2)
            cmd.Parameters.AddWithValue((string)adDeger[i], adDeger[i + 1]);
        return cmd.ExecuteScalar();
    }

    protected void SunucuyuDurdur() => Task.Run(() => sunucu.StopAsync()).Wait();

    public void Dispose()
    {
        Assert.Empty(Hatalar);
        SunucuyuDurdur();
        try { Directory.Delete(klasor, true); } catch (IOException) { }
    }
}
