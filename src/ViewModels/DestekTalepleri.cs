/*
 * Plain string holder whose thirteen fields match DestekTalebi's constructor parameters in the
 * same order, so a row can be handed to that page by passing each property in turn.
 */
namespace DorvoZo.ViewModels;

/// <summary>
/// Support ticket row.
/// </summary>
public class DestekTalepleri
{
    public string id { get; set; }
    public string xtdate { get; set; }
    public string ttype { get; set; }
    public string firmid { get; set; }
    public string userid { get; set; }
    public string tuser { get; set; }
    public string phone { get; set; }
    public string description { get; set; }
    public string esndescription { get; set; }
    public string status { get; set; }
    public string xsdate { get; set; }
    public string suser { get; set; }
    public string email { get; set; }
}
