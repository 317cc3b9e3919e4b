/*
 * Shows warehouse stock balance rows for one stock code, fetched through a remote call. The
 * constructor keeps the stock and warehouse codes and queues a first LoadItems on the main thread.
 * Pull-to-refresh clears Items and calls LoadItems again. LoadItems posts a JSON request, appends
 * the decoded rows to the shared Items list and rebinds the list view.
 */
using DorvoZo.Language;
using DorvoZo.ViewModels;
using Newtonsoft.Json;

namespace DorvoZo.Views;

public partial class StokDepoListesi : ContentPage
{
    private ListView listView;
    public List<DorvoZo.ViewModels.DepoBakiyeListe> Items { get; set; }
    
    private string mstokkod;
    private string mdepokod;
    
    Ayarlar _Ayarlar = new Ayarlar();
    Connection _Connection = new Connection();
    public StokDepoListesi(string stokkod, string depokod)
    {
        InitializeComponent();
        // Null codes become empty strings, so LoadItems can compare mdepokod with "" to fall back
        // to the saved default warehouse.
        mstokkod = stokkod ?? "";
        mdepokod = depokod ?? "";
        
        listView = MyListView;
        
        Items = new List<DorvoZo.ViewModels.DepoBakiyeListe>();
        // The load is queued rather than awaited, so the page opens with an empty list that fills
        // once the request finishes.
        MainThread.BeginInvokeOnMainThread(async () =>
        {
            await LoadItems();
        });
        listView.RefreshCommand = new Command(async () =>
        {
            await Task.Delay(1000);
            // LoadItems only appends with AddRange, so without this clear each refresh would
            // duplicate the rows.
            Items.Clear();
            await LoadItems();
            listView.IsRefreshing = false;
        });
    }
    public async Task LoadItems()
    {
        try
        {
            using StringWriter stringWriter = new System.IO.StringWriter();
            using JsonWriter writer =new JsonTextWriter(stringWriter)
            {
                Formatting = Newtonsoft.Json.Formatting.Indented
            };
            {
                // The request body is one object with four string properties; a preference value
                // is an empty string when its key is unset.
                writer.WriteStartObject();
                writer.WritePropertyName("stokkod");
                writer.WriteValue(mstokkod ?? "");
                writer.WritePropertyName("ilgili");
                writer.WriteValue(Preferences.Get("KNO", "").ToString());
                
                // The warehouse given, else the saved default warehouse.
                writer.WritePropertyName("depokod");
                writer.WriteValue(mdepokod != "" ? mdepokod : Preferences.Get("defaultdepokodu", "").ToString() ?? "");
                
                writer.WritePropertyName("firmakodu");
                writer.WriteValue(Preferences.Get("lisans", "").ToString() );
                writer.WriteEndObject();
            }
            string json = stringWriter.ToString();
            var items = JsonConvert.DeserializeObject<List<DepoBakiyeListe>>(await _Connection.Conn(json, "warehousestockbalance"));
            Items.AddRange(items);

          
            // An empty result hides the list and shows the txtmesaj message instead.
            if (Items.Count == 0)
            {
                txtmesaj.IsVisible = true;
                listView.IsVisible = false;
            }else
            {
                txtmesaj.IsVisible = false;
                listView.IsVisible = true;
            }
            // Items is a plain List that raises no change events, so the source is cleared first
            // to make the view re-read the same instance.
            listView.ItemsSource = null;
            listView.ItemsSource = Items;
            
        }catch (Exception exc)
        {
            // Any exception from the request, the parsing or the binding is logged under this
            // label instead of being thrown from the load.
            await _Ayarlar.HataKaydet("StokDepoListeesi-LoadItems", exc.ToString());
        }
    }
}
