/*
 * Plain data holder filled from the devices reply; on a row tap, CihazTakipListesi passes its
 * kodu, sisno and afis on to Numarator.
 */
namespace DorvoZo.ViewModels;

/// <summary>
/// Contract device of a customer.
/// </summary>
public class Cihazlar
{
    public string kodu { get; set; }
    public string sisno { get; set; }
    public string afis { get; set; }
    public string marka { get; set; }
    public string model { get; set; }
    public string serino { get; set; }
    public string lokasyon { get; set; }
    public string sozkod { get; set; }
    public string bastar { get; set; }
    public string bittar { get; set; }
}
