/*
 * Plain data types form a tree rooted at RootObject: a list of Complete entries and one
 * ParsedResult. Each Complete holds an int list, two flags and Waypoints, whose MatchGroups pair
 * input with text. ParsedResult groups invoices, one issuer, receivers and untyped other parties.
 * TahakkukType stands apart as an observable pair of a flag and a text.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Newtonsoft.Json;

namespace DorvoZo.Models;

public partial class TahakkukType : ObservableObject
{
    /// <summary>
    /// ObservableProperty generates a public property from each field (Kontrol, TahakkukTypes) that
    /// raises change notifications; assigning the public field directly sends none.
    /// </summary>
    [ObservableProperty] public bool kontrol;
    [ObservableProperty] public string tahakkukTypes;
}

public class Complete
{
    /// <summary>
    /// The @ prefix lets the keyword byte serve as the property name.
    /// </summary>
    public List<int> @byte { get; set; }
    public bool Empty { get; set; }
    public bool IsGrayscale { get; set; }
    public List<Waypoint> Waypoints { get; set; }
}

public class Invoice
{
    public string InvoiceNo { get; set; }
    public string InvoiceDate { get; set; }
    public string CourierAgency { get; set; }
    public string SenderTaxOffice { get; set; }
    public string SenderTaxNumber { get; set; }
    public string InvoiceType { get; set; }
}

public class Issuer
{
    public string ReceiverID { get; set; }
    public string SenderNameSurname { get; set; }
    public string SenderCompanyName { get; set; }
    public string SenderTaxOffice { get; set; }
    public string SenderTaxNumber { get; set; }
    public string SenderAddress { get; set; }
    public string SenderCountry { get; set; }
    public string SenderProvince { get; set; }
    public string SenderDistrict { get; set; }
    public string SenderNeighborhood { get; set; }
    public string SenderPhone { get; set; }
}

public class ParsedResult
{
    public List<Invoice> Invoices { get; set; }
    public Issuer Issuer { get; set; }
    public List<object> OtherParties { get; set; }
    public List<Receiver> Receivers { get; set; }
}

public class RootObject
{
    public List<Complete> Complete { get; set; }
    public ParsedResult ParsedResult { get; set; }
}

public class Waypoint
{
    public int X { get; set; }
    public int Y { get; set; }
    public List<MatchGroup> MatchGroups { get; set; }
}

public class MatchGroup
{
    public string input { get; set; }
    public string text { get; set; }
}

public class Receiver
{
    public string ReceiverNameSurname { get; set; }
    public string ReceiverCompanyName { get; set; }
    public string ReceiverAddress { get; set; }
}
