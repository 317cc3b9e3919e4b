/*
 * Covers meter readings, the staff list and the offline mode of the staff list. NumaratoruAc opens
 * the meter form for device S-100 of customer C100, and each test starts from there. Totals are
 * worked out from the counter fields as they are typed, and saves are refused for a zero total or
 * a total below the previous one. Staff tests check search, calling and email through the recorded
 * log. The offline test fills the local table before the page opens.
 */
using DorvoZo.Host;
using DorvoZo.ViewModels;

namespace DorvoZo.Tests;

public class NumaratorTestleri : UygulamaTesti
{
    /// <summary>
    /// Picks C100, runs the device search and opens S-100. The form must start with a total of 0.
    /// </summary>
    void NumaratoruAc()
    {
        Menu("Cihaz Takip");
        Odakla("txtkodu");
        Dokun("C100 |");
        Dokun("btnara");
        Dokun("S-100");
        Assert.Contains("==== ", Ekran);
        Assert.Contains("txttoplam: '0'", Ekran);
    }

    [Fact]
    public void ToplamSayaclardanHesaplanirVeKaydedilir()
    {
        NumaratoruAc();
        Yaz("txta4sb", "1600");
        Yaz("txta4r", "300");
        // The total is the sum of the counters, 1600 + 300 = 1900, and the field is read-only.
        Assert.Contains("txttoplam: '1900' (salt okunur)", Ekran);
        Dokun("btnkaydet");
        Assert.Contains("Kayıt başarılı", Ekran);
        Dokun("Tamam");
        Dokun("Araç btnnumarator");
        // After the save the reading list has three entries, and the new 1900 reading comes first.
        Assert.Equal(3, Satirlar.Count);
        Assert.Contains("Toplam : 1900", Satirlar[0]);
    }

    [Fact]
    public void OncekindenKucukToplamReddedilir()
    {
        NumaratoruAc();
        // A total of 1000 is below the previous reading, so it is refused and NUMARATOR keeps its
        // 2 rows.
        Yaz("txta4sb", "1000");
        Dokun("btnkaydet");
        Assert.Contains("Toplam Numaratör Bir Önceki Numaratörden Küçük Olduğundan Kayıt Edilemedi", Ekran);
        Assert.Equal(2L, Sorgu("SELECT COUNT(*) FROM NUMARATOR"));
    }

    [Fact]
    public void SifirToplamUyarirVeGondermez()
    {
        NumaratoruAc();
        Dokun("btnkaydet");
        Assert.Contains("Numaratör alanı girilmelidir", Ekran);
        Dokun("Tamam");
        Yaz("txta4sb", "2000");
        // "3,0,0" is not a number, so the total is 0 even though txta4sb holds 2000.
        Yaz("txta4r", "3,0,0");
        Assert.Contains("txttoplam: '0'", Ekran);
        Dokun("btnkaydet");
        Assert.Contains("Numaratör alanı girilmelidir", Ekran);
        Assert.Equal(2L, Sorgu("SELECT COUNT(*) FROM NUMARATOR"));
    }

    [Fact]
    public void A3SayaclariAnahtarlaAcilirVeToplamaGirer()
    {
        NumaratoruAc();
        // The A3 counters are hidden until the btna3 switch is on, and then they count toward the
        // total.
        Assert.DoesNotContain("txta3sb", Ekran);
        Sec("btna3", "on");
        Yaz("txta3sb", "2000");
        Assert.Contains("txttoplam: '2000'", Ekran);
    }
}

public class PersonelTestleri : UygulamaTesti
{
    [Fact]
    public void PersonelAranirAcilirAranirVeYazilir()
    {
        Menu("Personel Listesi");
        Assert.Equal(3, Satirlar.Count);
        Yaz("PersonelAra", "zey");
        // Typing into PersonelAra narrows the list without a search call.
        Assert.StartsWith("P02 | Zeynep Demir", Assert.Single(Satirlar));
        Dokun("P02 |");
        Assert.Contains("txtgorev: 'Satış'", Ekran);
        Dokun("Dokun ceptelara");
        Dokun("Dokun emailgonder");
        // Call and email actions go into Cevirici.Kayit, and the last two entries carry the staff
        // member's phone and address.
        Assert.Equal(new[] { "ARANIYOR: 0533 222 3344", "E-POSTA: zeynep@demo.example" }, Cevirici.Kayit.TakeLast(2));
    }
}

public class CevrimdisiPersonelTesti : UygulamaTesti
{
    /// <summary>
    /// Starts the app with the baglanti setting at "Offline", so the staff list reads from the
    /// local database.
    /// </summary>
    public CevrimdisiPersonelTesti() : base(new() { ["baglanti"] = "Offline" }) { }

    [Fact]
    public void CevrimdisiListeYerelVeritabanindanGelir()
    {
        using (var db = DependencyService.Get<DorvoZo.ISQLite>().GetConnection())
        {
            // The table is created and filled before the menu opens, so these two people are all
            // the page can show.
            db.CreateTable<Personel>();
            db.InsertOrReplace(new Personel { pkodu = "L01", padi = "Yerel Kişi", email = "yerel@demo.example" });
            db.InsertOrReplace(new Personel { pkodu = "L02", padi = "Saha Elemanı", gorev = "Servis" });
        }
        Menu("Personel Listesi");
        // In offline mode the page title ends in "Offline".
        Assert.Equal("Personel Listesi Offline", Ekran.Split('\n')[0].Trim('=', ' '));
        Assert.Equal(2, Satirlar.Count);
        Yaz("PersonelAra", "saha");
        Assert.StartsWith("L02 | Saha Elemanı", Assert.Single(Satirlar));
        Dokun("L02 |");
        Assert.Contains("txtgorev: 'Servis'", Ekran);
    }
}
