// Runs the web service stand-in alone: dotnet run --project stubs/Server -- --urls http://127.0.0.1:PORT
using DorvoZo.Server;

string url = "http://127.0.0.1:5080";
for (int i = 0; i < args.Length - 1; i++)
    if (args[i] == "--urls")
        url = args[i + 1];
var app = WebServis.Olustur(url, Path.Combine(Path.GetTempPath(), "dorvozo-server-" + Environment.ProcessId + ".db"));
Console.WriteLine("Web service stand-in on " + url);
app.Run();
