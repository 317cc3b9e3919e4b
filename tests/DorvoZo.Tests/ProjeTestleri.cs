/*
 * Covers the project, maintenance contract, service code and error log pages. Fields are filled by
 * focusing a picker field and tapping a row. The project tests check what is stored in PROJE and
 * the task rows shown after the detail button. Another test checks that a failed request is
 * written to the local SQLite error table while the page still works.
 */
namespace DorvoZo.Tests;

public class ProjeTestleri : UygulamaTesti
{
    [Fact]
    public void ProjeSecicilerleDoldurulurKaydedilirGorevleriListelenir()
    {
        Menu("Proje");
        Yaz("txtprjkod", "PRJ1");
        // Focusing txtkodu opens the customer picker, and picking C100 also fills in the company
        // name.
        Odakla("txtkodu");
        Dokun("C100 |");
        Assert.Contains("txtfirma: 'Anadolu Makina AŞ'", Ekran);
        Odakla("txtprjyonet");
        Dokun("P02 |");
        Assert.Contains("txtprjyonet: 'P02'", Ekran);
        Yaz("txtisyuzde", "55");
        // The detail button saves the project and then lists its tasks, so PROJE holds the manager
        // and percentage that were entered.
        Dokun("Araç btndetayliste");
        Assert.Equal(2, Satirlar.Count);
        // A task row reads percentage, name, start and end dates, status, assignee and note.
        Assert.Equal("%40 | Kurulum | 06.03.2026 | 30.04.2026 | Sürüyor | P02 | Üç kat", Satirlar[1]);
        Assert.Equal("P02", Sorgu("SELECT prjyonet FROM PROJE WHERE prjkod = 'PRJ1'"));
        Assert.Equal("55", Sorgu("SELECT isyuzde FROM PROJE WHERE prjkod = 'PRJ1'"));
    }

    [Fact]
    public void YeniProjeGorevsizKaydedilirKodsuzKaydedilmez()
    {
        Menu("Proje");
        Dokun("Araç btndetayliste");
        // Without a project code nothing is saved and a warning is shown.
        Assert.Contains("Proje Kodu alanı girilmelidir", Ekran);
        Dokun("Tamam");
        Yaz("txtprjkod", "PRJ9");
        Dokun("Araç btndetayliste");
        // A project without tasks is still saved once, and an empty task list shows the no-record
        // message.
        Assert.Contains("Kayıt bulunamadı", Ekran);
        Assert.Equal(1L, Sorgu("SELECT COUNT(*) FROM PROJE WHERE prjkod = 'PRJ9'"));
    }
}

public class BakimSozlesmesiTestleri : UygulamaTesti
{
    [Fact]
    public void MusterininSuranVeBitenSozlesmeleriVeDetayi()
    {
        Menu("Bakım Sözleşmeleri");
        Odakla("txtkodu");
        Dokun("C100 |");
        Assert.Contains("txtfirma: 'Anadolu Makina AŞ'", Ekran);
        // Picking C100 alone loads its two contracts, SZ1 then SZ2, with no search button.
        Assert.Equal(2, Satirlar.Count);
        Assert.Contains("SZ1", Satirlar[0]);
        Assert.Contains("SZ2", Satirlar[1]);
        Dokun("SZ1");
        Assert.Contains("Üç cihaz bakım", Ekran);
        Assert.Contains("31.12.2030", Ekran);
    }
}

public class AracServisTestleri : UygulamaTesti
{
    [Fact]
    public void OzelKodSecilirVeBagliKodUstKodaGoreSuzulur()
    {
        Menu("Yeni Servis");
        Odakla("txtarzkod");
        Assert.Equal(new[] { "A1 | Kağıt sıkışması", "A2 | Baskı hatası" }, Satirlar);
        Dokun("A2 |");
        Assert.Contains("txtarzkod: 'A2'", Ekran);
        Odakla("txtarzkod2");
        // Only subcodes of the chosen parent A2 are offered, here just A2-1.
        Assert.Equal(new[] { "A2-1 | Drum" }, Satirlar);
        Dokun("A2-1");
        Assert.Contains("txtarzkod2: 'A2-1'", Ekran);
        Odakla("txtstarzkod3");
        Dokun("S1 |");
        Assert.Contains("txtstarzkod3: 'S1'", Ekran);
    }
}

public class HataKaydiTestleri : UygulamaTesti
{
    [Fact]
    public void BasarisizIstekYerelVeritabaninaYazilirEkranKullanilir()
    {
        SunucuyuDurdur();
        Menu("Müşteriler");
        Assert.Empty(Satirlar);
        using var db = DependencyService.Get<DorvoZo.ISQLite>().GetConnection();
        var kayit = db.Table<DorvoZo.ViewModels.HataKayitlari>().ToList();
        // The failure is logged with the page and method as yer, and the exception type appears in
        // the hata text.
        Assert.Contains(kayit, k => k.yer == "MusteriListesi-LoadItems" && k.hata.Contains("HttpRequestException"));
        // Even with the list empty, the new button still opens a blank form.
        Dokun("btnyeni");
        Assert.Contains("==== Yeni Kayıt ====", Ekran);
    }
}
