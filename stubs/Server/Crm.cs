// The CRM part of the stand-in: GET /crm/Potentials and /crm/Users answer the $select, $expand,
// $orderby and $filter forms the app sends by really querying their tables; POST /crm/Potentials
// adds an opportunity. Replies are { success, result }; a query made for a user who is not an active
// CRM user is refused (403, success false).
using System.Text;
using System.Text.Json;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace DorvoZo.Server;

public static partial class WebServis
{
    /// <summary>
    /// Serves GET /crm/{kaynak} by building one SQL query from CrmTablolari with $select, $filter
    /// (through FiltreCevirici, whose string literals become $p parameters) and one $orderby key.
    /// Each $expand list is then filled with a further query per row from CrmAltListeler. A filter
    /// on assigned_user_id/email1 naming no active user gets 403, and any FormatException gets 400.
    /// POST /crm/Potentials inserts a row and answers without the new id.
    /// </summary>
    static readonly Dictionary<string, (string Tablo, string[] Alanlar)> CrmTablolari = new()
    {
        ["Potentials"] = ("crm_potentials", new[] { "id", "name", "assigned_user_id", "product_id", "description", "stage_name", "stage_number", "sales_stage",
            "createdtime", "modifiedby", "modifiedtime", "expectedclosedate", "amount", "leadsource", "cf_2005", "cf_2007", "cf_2021", "cf_2041", "cf_2047", "cf_2528",
            "cf_3012", "cf_4063", "cf_5049" }),
        ["Users"] = ("crm_users", new[] { "id", "name", "email1" }),
    };

    /// <summary>Expandable lists of an opportunity: their table and columns.</summary>
    static readonly Dictionary<string, (string Tablo, string[] Alanlar)> CrmAltListeler = new()
    {
        ["potentialsproduct_id"] = ("crm_products", new[] { "productname", "qty", "cf_promotionprice" }),
        ["potentialscontactsid"] = ("crm_contacts", new[] { "id", "lastname", "title", "mobile", "phone", "email" }),
    };

    static void MapCrm(WebApplication app, string baglanti)
    {
        app.MapGet("/crm/{kaynak}", (string kaynak, HttpRequest request) =>
        {
            if (!CrmTablolari.TryGetValue(kaynak, out var tablo))
                return Results.NotFound();
            using var db = Ac(baglanti);
            var istek = new Istek(default, db);
            try
            {
                var parametreler = new List<object>();
                string alanlar = string.Join(", ", Secim(request.Query["$select"], tablo.Alanlar).Select(a => "t." + a + " AS " + a));
                string sql = $"SELECT {alanlar} FROM {tablo.Tablo} t";
                string filtre = request.Query["$filter"];
                var kullanici = System.Text.RegularExpressions.Regex.Match(filtre ?? "", @"assigned_user_id/email1 eq '([^']*)'");
                if (kullanici.Success && Convert.ToInt64(istek.Deger("SELECT COUNT(*) FROM crm_users WHERE email1 = $e AND status = 'Active'", "$e", kullanici.Groups[1].Value)) == 0)
                    return Results.Json(new { success = false, error = "no access for this user" }, statusCode: 403);
                if (!string.IsNullOrWhiteSpace(filtre))
                    sql += " WHERE " + new FiltreCevirici(filtre, tablo.Alanlar, parametreler).Cevir();
                string sira = request.Query["$orderby"];
                if (!string.IsNullOrWhiteSpace(sira))
                {
                    var parca = sira.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
                    // Only one sort key is read, so a comma-separated list such as "name,id"
                    // reaches Alan whole and gets 400, while OData allows several keys; any
                    // direction other than exactly "desc" sorts ascending.
                    sql += " ORDER BY t." + Alan(parca[0], tablo.Alanlar) + (parca.Length > 1 && parca[1] == "desc" ? " DESC" : "");
                }
                var satirlar = istek.Satirlar(sql, parametreler.ToArray());
                foreach (var (ad, secim) in Genislet(request.Query["$expand"]))
                {
                    var alt = CrmAltListeler.TryGetValue(ad, out var a) ? a : throw new FormatException("$expand: " + ad);
                    string altAlanlar = string.Join(", ", Secim(secim, alt.Alanlar));
                    foreach (var satir in satirlar)
                        satir[ad] = istek.Satirlar($"SELECT {altAlanlar} FROM {alt.Tablo} WHERE potential_id = $id ORDER BY rowid", "$id", satir.GetValueOrDefault("id") ?? "");
                }
                return Results.Json(new { success = true, result = satirlar });
            }
            catch (FormatException ex)
            {
                return Results.Json(new { success = false, error = ex.Message }, statusCode: 400);
            }
        });

        app.MapPost("/crm/Potentials", async (HttpRequest request) =>
        {
            using var govde = await JsonDocument.ParseAsync(request.Body);
            using var db = Ac(baglanti);
            var r = new Istek(govde.RootElement, db);
            if (r["name"] == "")
                return Results.BadRequest();
            r.Calistir(@"INSERT INTO crm_potentials (id, name, assigned_user_id, description, stage_name, sales_stage, amount, createdtime, modifiedtime, cf_4063)
                VALUES ('13x' || (SELECT COUNT(*) + 1 FROM crm_potentials), $name, (SELECT id FROM crm_users WHERE email1 = $email), $description, $stage, $stage,
                $amount, strftime('%Y-%m-%d','now','localtime'), strftime('%Y-%m-%d','now','localtime'), '0')",
                "$name", r["name"], "$email", r["assigned_user_email"], "$description", r["description"], "$stage", r["stage_name"], "$amount", r["amount"]);
            return Results.Json(new { success = true });
        });
    }

    static string Alan(string ad, string[] alanlar) =>
        alanlar.FirstOrDefault(a => a.Equals(ad, StringComparison.OrdinalIgnoreCase)) ?? throw new FormatException("unknown field: " + ad);

    static IEnumerable<string> Secim(string secim, string[] alanlar) =>
        string.IsNullOrWhiteSpace(secim) ? alanlar : secim.Split(',').Select(s => Alan(s.Trim(), alanlar));

    /// <summary>Splits "a($select=x,y),b" into (a, "x,y") and (b, "").</summary>
    static IEnumerable<(string Ad, string Secim)> Genislet(string expand)
    {
        if (string.IsNullOrWhiteSpace(expand))
            yield break;
        int derinlik = 0, bas = 0;
        for (int i = 0; i <= expand.Length; i++)
        {
            if (i < expand.Length && expand[i] == '(') derinlik++;
            else if (i < expand.Length && expand[i] == ')') derinlik--;
            else if (i == expand.Length || (expand[i] == ',' && derinlik == 0))
            {
                string parca = expand[bas..i].Trim();
                int ac = parca.IndexOf('(');
                string ad = ac < 0 ? parca : parca[..ac];
                string secim = ac < 0 ? "" : parca[(ac + 1)..^1].Trim();
                if (secim.StartsWith("$select=")) secim = secim["$select=".Length..];
                yield return (ad.Trim(), secim);
                bas = i + 1;
            }
        }
    }

    /// <summary>
    /// Turns an OData $filter (or/and/not, parentheses, eq ne gt ge lt le, contains, tolower,
    /// toupper, string and number literals, fields and user/field paths) into SQL whose literals
    /// are parameters.
    /// </summary>
    class FiltreCevirici
    {
        readonly List<string> parcalar = new();
        readonly string[] alanlar;
        readonly List<object> parametreler;
        int konum;

        public FiltreCevirici(string filtre, string[] alanlar, List<object> parametreler)
        {
            this.alanlar = alanlar;
            this.parametreler = parametreler;
            for (int i = 0; i < filtre.Length;)
            {
                char c = filtre[i];
                if (char.IsWhiteSpace(c)) { i++; continue; }
                if (c == '\'')
                {
                    var sb = new StringBuilder("'");
                    for (i++; i < filtre.Length; i++)
                    {
                        if (filtre[i] == '\'' && i + 1 < filtre.Length && filtre[i + 1] == '\'') { sb.Append('\''); i++; }
                        else if (filtre[i] == '\'') { i++; break; }
                        else sb.Append(filtre[i]);
                    }
                    parcalar.Add(sb.ToString());
                }
                else if (c is '(' or ')' or ',') { parcalar.Add(c.ToString()); i++; }
                else
                {
                    int bas = i;
                    while (i < filtre.Length && (char.IsLetterOrDigit(filtre[i]) || filtre[i] is '_' or '/' or '.' or '-')) i++;
                    if (i == bas) throw new FormatException("$filter: " + c);
                    parcalar.Add(filtre[bas..i]);
                }
            }
        }

        public string Cevir()
        {
            string sql = Veya();
            if (konum != parcalar.Count) throw new FormatException("$filter: " + parcalar[konum]);
            return sql;
        }

        string Sonraki => konum < parcalar.Count ? parcalar[konum] : null;

        string Al(string beklenen = null)
        {
            string p = Sonraki ?? throw new FormatException("$filter ends early");
            if (beklenen != null && p != beklenen) throw new FormatException("$filter: expected " + beklenen);
            konum++;
            return p;
        }

        string Veya()
        {
            string sol = Ve();
            while (Sonraki == "or") { Al(); sol = $"({sol} OR {Ve()})"; }
            return sol;
        }

        string Ve()
        {
            string sol = Tekli();
            while (Sonraki == "and") { Al(); sol = $"({sol} AND {Tekli()})"; }
            return sol;
        }

        string Tekli()
        {
            if (Sonraki == "not") { Al(); return $"(NOT {Tekli()})"; }
            string sol = Deger();
            string op = Sonraki switch { "eq" => "IS", "ne" => "IS NOT", "gt" => ">", "ge" => ">=", "lt" => "<", "le" => "<=", _ => null };
            if (op == null) return sol;
            Al();
            return $"({sol} {op} {Deger()})";
        }

        string Deger()
        {
            string p = Al();
            if (p == "(") { string ic = Veya(); Al(")"); return ic; }
            if (p.StartsWith('\''))
            {
                string ad = "$p" + parametreler.Count / 2;
                parametreler.AddRange(new object[] { ad, p[1..] });
                return ad;
            }
            // A literal that begins with '-' or a letter, such as -5, true or false, is taken for
            // a field name here and ends in a 400 unknown field, whereas OData reads these as
            // number and boolean literals.
            if (char.IsDigit(p[0])) return double.Parse(p, System.Globalization.CultureInfo.InvariantCulture).ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (p == "null") return "NULL";
            if (Sonraki == "(")
            {
                Al("(");
                var argumanlar = new List<string> { Veya() };
                while (Sonraki == ",") { Al(); argumanlar.Add(Veya()); }
                Al(")");
                return p switch
                {
                    "contains" when argumanlar.Count == 2 => $"(instr({argumanlar[0]}, {argumanlar[1]}) > 0)",
                    "startswith" when argumanlar.Count == 2 => $"(instr({argumanlar[0]}, {argumanlar[1]}) = 1)",
                    "tolower" when argumanlar.Count == 1 => $"lower({argumanlar[0]})",
                    "toupper" when argumanlar.Count == 1 => $"upper({argumanlar[0]})",
                    _ => throw new FormatException("$filter function: " + p)
                };
            }
            var yol = p.Split('/');
            if (yol.Length == 2)
                return $"(SELECT u.{Alan(yol[1], CrmTablolari["Users"].Alanlar)} FROM crm_users u WHERE u.id = t.{Alan(yol[0], alanlar)})";
            return "t." + Alan(p, alanlar);
        }
    }
}
