using System.Net.Http;
using System.Text;

namespace DorvoZo
{
    /// <summary>
    /// Sends a page's JSON request to the company's web service and hands back the reply text.
    /// </summary>
    public class Connection
    {
        static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };

        /// <summary>
        /// POSTs json to the "sunucu" address + /api/ + endpoint. A failed request or an error
        /// status throws; callers catch it and log it with HataKaydet.
        /// </summary>
        public async Task<string> Conn(string json, string endpoint)
        {
            string adres = Preferences.Get("sunucu", "").TrimEnd('/') + "/api/" + endpoint;
            using var icerik = new StringContent(json ?? "", Encoding.UTF8, "application/json");
            using var cevap = await client.PostAsync(adres, icerik);
            cevap.EnsureSuccessStatusCode();
            return await cevap.Content.ReadAsStringAsync();
        }
    }
}
