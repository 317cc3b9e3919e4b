// Stand-in for the company's web service: POST /api/{endpoint} with the JSON the page wrote; the
// reply is the JSON list (or plain text) the page reads. Rows live in a SQLite file seeded from
// seed.sql; each endpoint is a real query or insert with the request's values as parameters. The
// SQL the app itself sends (sqllist, the opportunity search fragment) runs as sent. The CRM part
// is in Crm.cs.
using System.Globalization;
using System.Text.Json;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Data.Sqlite;

namespace DorvoZo.Server;

public static partial class WebServis
{
    static readonly CultureInfo tr = new CultureInfo("tr-TR");

    /// <summary>
    /// Builds the service on url over the SQLite file at dbYolu, seeding it when new.
    /// </summary>
    public static WebApplication Olustur(string url, string dbYolu)
    {
        bool yeni = !File.Exists(dbYolu);
        string baglanti = new SqliteConnectionStringBuilder { DataSource = dbYolu }.ToString();
        if (yeni)
        {
            using var db = Ac(baglanti);
            using var cmd = db.CreateCommand();
            cmd.CommandText = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "seed.sql"));
            cmd.ExecuteNonQuery();
        }
        var builder = WebApplication.CreateSlimBuilder();
        builder.WebHost.UseUrls(url);
        builder.Logging.ClearProviders();
        var app = builder.Build();
        app.MapPost("/api/{endpoint}", async (string endpoint, HttpRequest request) =>
        {
            using var govde = await JsonDocument.ParseAsync(request.Body);
            if (!Endpoints.TryGetValue(endpoint, out var isle))
                return Results.NotFound();
            using var db = Ac(baglanti);
            try
            {
                return isle(new Istek(govde.RootElement, db));
            }
            catch (SqliteException ex)
            {
                return Results.Problem(ex.Message);
            }
        });
        MapCrm(app, baglanti);
        return app;
    }

    static SqliteConnection Ac(string baglanti)
    {
        var db = new SqliteConnection(baglanti);
        db.Open();
        return db;
    }

    /// <summary>
    /// The app's given SQL is written for the company's SQL Server. SQLite reads ISNULL as a
    /// keyword, so its ISNULL(a, b) function runs as SQLite's IFNULL(a, b), which does the same.
    /// </summary>
    static string TSql(string sql) => System.Text.RegularExpressions.Regex.Replace(sql, @"\bISNULL\s*\(", "IFNULL(", System.Text.RegularExpressions.RegexOptions.IgnoreCase);

    /// <summary>A request's values, read as text, and the database it runs on.</summary>
    public record Istek(JsonElement Govde, SqliteConnection Db)
    {
        public string this[string ad] => Govde.TryGetProperty(ad, out var d) ? d.ValueKind switch
        {
            JsonValueKind.String => d.GetString(),
            JsonValueKind.Null or JsonValueKind.Undefined => "",
            _ => d.ToString()
        } : "";

        public int Sayi(string ad) => int.TryParse(this[ad], out int n) ? n : 0;

        public string Firma => this["firmakodu"];

        public List<Dictionary<string, object>> Satirlar(string sql, params object[] adDeger)
        {
            using var cmd = Komut(sql, adDeger);
            using var okuyucu = cmd.ExecuteReader();
            var satirlar = new List<Dictionary<string, object>>();
            while (okuyucu.Read())
            {
                var satir = new Dictionary<string, object>();
                for (int i = 0; i < okuyucu.FieldCount; i++)
                    satir[okuyucu.GetName(i)] = okuyucu.IsDBNull(i) ? "" : okuyucu.GetValue(i);
                satirlar.Add(satir);
            }
            return satirlar;
        }

        public object Deger(string sql, params object[] adDeger)
        {
            using var cmd = Komut(sql, adDeger);
            return cmd.ExecuteScalar();
        }

        public int Calistir(string sql, params object[] adDeger)
        {
            using var cmd = Komut(sql, adDeger);
            return cmd.ExecuteNonQuery();
        }

        SqliteCommand Komut(string sql, object[] adDeger)
        {
            var cmd = Db.CreateCommand();
            cmd.CommandText = sql;
            for (int i = 0; i < adDeger.Length; i += 2)
                cmd.Parameters.AddWithValue((string)adDeger[i], adDeger[i + 1] ?? DBNull.Value);
            return cmd;
        }

        /// <summary>The 1-based inclusive bas..son row range as LIMIT/OFFSET values.</summary>
        public object[] Sayfa => new object[] { "$limit", Math.Max(0, Sayi("son") - Sayi("bas") + 1), "$offset", Math.Max(0, Sayi("bas") - 1) };
    }

    static string Para(double tutar) => tutar.ToString("N2", tr);

    static double Sayi(object deger) => deger is null or "" ? 0 : Convert.ToDouble(deger, CultureInfo.InvariantCulture);

    static IResult Json(object deger) => Results.Json(deger);

    static IResult Metin(string metin) => Results.Text(metin);

    static object[] Birlestir(object[] a, params object[] b) => a.Concat(b).ToArray();
}
