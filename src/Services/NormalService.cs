using System.Diagnostics;
using System.Net.Http;
using System.Text;
using Newtonsoft.Json;

namespace DorvoZo.Services
{
    /// <summary>
    /// Talks to the CRM's REST service at the "crmadres" preference.
    /// </summary>
    public class NormalService
    {
        static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };

        static string Adres(string path) => Preferences.Get("crmadres", "").TrimEnd('/') + "/" + path;

        /// <summary>
        /// GETs path + filter and reads the reply as T; null when the CRM can't be reached.
        /// </summary>
        public async Task<T> GetItems<T>(string path, string filter) where T : class
        {
            try
            {
                // An answer with an error status is read too: the CRM says there why it refused.
                using var yanit = await client.GetAsync(Adres(path + filter));
                return JsonConvert.DeserializeObject<T>(await yanit.Content.ReadAsStringAsync());
            }
            catch (Exception ex)
            {
                Debug.WriteLine("NormalService.GetItems: " + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// POSTs the record to path; false when the CRM can't be reached or refuses it.
        /// </summary>
        public async Task<bool> PostItem(string path, object kayit)
        {
            try
            {
                using var icerik = new StringContent(JsonConvert.SerializeObject(kayit), Encoding.UTF8, "application/json");
                using var cevap = await client.PostAsync(Adres(path), icerik);
                return cevap.IsSuccessStatusCode;
            }
            catch (Exception ex)
            {
                Debug.WriteLine("NormalService.PostItem: " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Reloads the CRM's users into SpecialConstants.UserArray; keeps the old ones when the CRM
        /// can't be reached.
        /// </summary>
        public async Task RefreshDataAsync()
        {
            var users = await GetItems<CrmCevap<CrmUser>>("Users?$select=id,name", "");
            if (users?.result != null)
                SpecialConstants.UserArray = users.result;
        }
    }

    public class CrmCevap<T>
    {
        public bool success { get; set; }
        public List<T> result { get; set; }
    }

    public class CrmUser
    {
        public string id { get; set; }
        public string name { get; set; }
    }

    public static class SpecialConstants
    {
        public static List<CrmUser> UserArray { get; set; } = new List<CrmUser>();
    }

    public static class FirmaServislerim
    {
        /// <summary>The signed-in CRM user's e-mail.</summary>
        public static string UserE => Preferences.Get("crmemail", "");
    }

    /// <summary>
    /// The CRM's reply to an opportunity query.
    /// </summary>
    public class Potentials : CrmCevap<Potential>
    {
    }

    public class Potential
    {
        public string id { get; set; }
        public string name { get; set; }
        public string assigned_user_id { get; set; }
        public string product_id { get; set; }
        public string description { get; set; }
        public string stage_name { get; set; }
        public string stage_number { get; set; }
        public string sales_stage { get; set; }
        public string createdtime { get; set; }
        public string modifiedtime { get; set; }
        [JsonProperty("expectedclosedate")]
        public string closingdate { get; set; }
        public string amount { get; set; }
        public string cf_2021 { get; set; }
        public string cf_3012 { get; set; }
        public string cf_2047 { get; set; }
        public string cf_4063 { get; set; }
        public List<PotentialProduct> potentialsproduct_id { get; set; }
        [JsonProperty("potentialscontactsid")]
        public List<PotentialContact> potentialscontact_id { get; set; }
    }

    public class PotentialProduct
    {
        public string productname { get; set; }
        public string qty { get; set; }
    }

    public class PotentialContact
    {
        public string id { get; set; }
        [JsonProperty("lastname")]
        public string name { get; set; }
        public string title { get; set; }
        public string mobile { get; set; }
        public string phone { get; set; }
        public string email { get; set; }
    }
}
