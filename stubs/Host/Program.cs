// Starts the web service stand-in on a free loopback port, points the app at it, starts the app on
// the phone stand-in and takes commands (one a line) from standard input.
using System.Net;
using System.Net.Sockets;
using DorvoZo.Host;

string kok = AppContext.BaseDirectory;
string tercihler = args.Length > 0 ? args[0] : Path.Combine(kok, "preferences.json");
Directory.CreateDirectory(Path.Combine(kok, "appdata"));
// Each start begins from the seed.
File.Delete(Path.Combine(kok, "appdata", "server.db"));
string adres = SunucuBaslat(Path.Combine(kok, "appdata", "server.db"));
Telefon.Kur(tercihler, Path.Combine(kok, "appdata"));
Preferences.Set("sunucu", adres);
Preferences.Set("crmadres", adres + "/crm");
Telefon.Baslat();
var ekran = new Ekran(Console.Out);
ekran.Goster();
string satir;
while ((satir = Console.ReadLine()) != null)
{
    if (satir.Trim() == "quit")
        break;
    Console.WriteLine("> " + satir);
    ekran.Komut(satir);
}
Environment.Exit(0);

static string SunucuBaslat(string db)
{
    var dinleyici = new TcpListener(IPAddress.Loopback, 0);
    dinleyici.Start();
    int port = ((IPEndPoint)dinleyici.LocalEndpoint).Port;
    dinleyici.Stop();
    string adres = "http://127.0.0.1:" + port;
    DorvoZo.Server.WebServis.Olustur(adres, db).StartAsync().GetAwaiter().GetResult();
    return adres;
}
