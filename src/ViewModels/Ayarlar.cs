using System.Diagnostics;
using System.Text;
using DorvoZo.Language;
using DorvoZo.Views;
using Mopups.Services;
using Newtonsoft.Json;
using SQLite;

namespace DorvoZo.ViewModels
{
    /// <summary>
    /// Shared helpers of the pages: error log, messages, required fields and small service
    /// questions.
    /// </summary>
    public class Ayarlar
    {
        Connection _Connection = new Connection();

        /// <summary>
        /// Keeps the error in the local database and writes it to the debug output.
        /// </summary>
        public Task HataKaydet(string yer, string hata)
        {
            Debug.WriteLine(yer + ": " + hata);
            try
            {
                using var db = DependencyService.Get<ISQLite>().GetConnection();
                db.CreateTable<HataKayitlari>();
                db.Insert(new HataKayitlari { yer = yer, hata = hata, tarih = DateTime.Now });
            }
            catch (Exception ex)
            {
                Debug.WriteLine("HataKaydet: " + ex.Message);
            }
            return Task.CompletedTask;
        }

        public async Task ToastMessage(string mesaj)
        {
            await MopupService.Instance.PushAsync(new Mesaj("Info", AppResources.bilgi, mesaj));
        }

        /// <summary>
        /// True, after a warning, when the field is empty; the caller then stops.
        /// </summary>
        public async Task<bool> RequiredField(string text, string label)
        {
            if (!string.IsNullOrWhiteSpace(text))
                return false;
            await MopupService.Instance.PushAsync(new Mesaj("Warning", AppResources.uyarı, label + " " + AppResources.alanıgirilmelidir));
            return true;
        }

        public async Task<string> GetUserType()
        {
            return await _Connection.Conn(Istek("kno", Preferences.Get("KNO", "")), "usertype");
        }

        /// <summary>
        /// Sends the given SQL as it is; rows come back as alan/sayi pairs.
        /// </summary>
        public async Task<List<SqlListItems>> GetSqlListItems(string firmakodu, string sql)
        {
            string cevap = await _Connection.Conn(Istek("sql", sql, "firmakodu", firmakodu ?? Preferences.Get("lisans", "")), "sqllist");
            return JsonConvert.DeserializeObject<List<SqlListItems>>(cevap);
        }

        /// <summary>
        /// The name of the field that the special code kod depends on, on the given page; empty
        /// when it depends on none.
        /// </summary>
        public async Task<string> GetUstokod(string kod, string sayfa)
        {
            return await _Connection.Conn(Istek("kod", kod, "sayfa", sayfa), "parentcode");
        }

        /// <summary>
        /// A request of name/value pairs, with the company code (the "lisans" preference) last.
        /// </summary>
        public static string Istek(params object[] adDeger)
        {
            StringBuilder sb = new StringBuilder();
            using (JsonWriter writer = new JsonTextWriter(new StringWriter(sb)))
            {
                writer.WriteStartObject();
                for (int i = 0; i < adDeger.Length; i += 2)
                {
                    writer.WritePropertyName((string)adDeger[i]);
                    writer.WriteValue(adDeger[i + 1] ?? "");
                }
                if (!adDeger.Contains("firmakodu"))
                {
                    writer.WritePropertyName("firmakodu");
                    writer.WriteValue(Preferences.Get("lisans", ""));
                }
                writer.WriteEndObject();
            }
            return sb.ToString();
        }
    }

    public class HataKayitlari
    {
        [PrimaryKey, AutoIncrement]
        public int id { get; set; }
        public string yer { get; set; }
        public string hata { get; set; }
        public DateTime tarih { get; set; }
    }
}
