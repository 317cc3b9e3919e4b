/*
 * One row type holds both opportunity sources, so the same list can bind either kind of row.
 * FirsatListesiPageViewModel keeps these rows and pushes a tapped one into YeniFirsatGirdisi.
 */
namespace DorvoZo.ViewModels;

/// <summary>
/// Opportunity row: the web service's fields (first group) and the CRM's (second group).
/// </summary>
public class FirsatLists
{
    /// <summary>
    /// Newtonsoft fills these from the web service reply by matching names, so renaming one leaves
    /// it empty.
    /// </summary>
    public string firsatno { get; set; }
    public string kodu { get; set; }
    public string xfirma { get; set; }
    public string durum { get; set; }
    public string tarih { get; set; }
    public string firsatadi { get; set; }
    public string sektortip { get; set; }
    public string pazdurum { get; set; }
    public string firsattip { get; set; }
    public string teklifkonu { get; set; }
    public string hazirlaya2 { get; set; }
    public string gorusulen { get; set; }
    public string aciklama { get; set; }

    /// <summary>
    /// Unlike Potential's names, these have no underscores and no JsonProperty, so deserializing a
    /// CRM reply straight into this type would leave most of them empty; they match Potential only
    /// field by field.
    /// </summary>
    public string firsatid { get; set; }
    public string assigned_user_id { get; set; }
    public string productid { get; set; }
    public string productname { get; set; }
    public string productcount { get; set; }
    public string description { get; set; }
    public string stagename { get; set; }
    public string stagenumber { get; set; }
    public string salesstage { get; set; }
    public string firsatlastupdate { get; set; }
    public string firsatcreatetime { get; set; }
    public string lastcontactdate { get; set; }
    public string firsatclosedate { get; set; }
    public string betweendate { get; set; }
    public string lastupdater { get; set; }
    public string contactid { get; set; }
    public string contactname { get; set; }
    public string contactemail { get; set; }
    public string contactphone { get; set; }
    public string contactmobile { get; set; }
    public string contacttitle { get; set; }
    public string firsatamount { get; set; }
    public string isnewrequest { get; set; }
}
