/*
 * Tests the stock screens end to end on the base fixture, which starts the web service over a
 * fresh seed and opens the app at its menu. Each test opens the stock list from the main menu and
 * taps rows and fields by their visible text. It then checks the screen text, the parsed list rows
 * or, after a save, the service's database. The default stokfiyat preference is E, and the last
 * test changes it before the list opens.
 */
namespace DorvoZo.Tests;

public class StokTestleri : UygulamaTesti
{
    [Fact]
    public void StokListesiAraVeStokKartiniAc()
    {
        Menu("Stok Listesi");
        // The seed holds three stock rows, and searching for toner narrows them to one.
        Assert.Equal(3, Satirlar.Count);
        Yaz("txtAra", "toner");
        Ara("txtAra");
        Assert.Equal("TON-01 | Siyah Toner | Bakiye : 15 ADET | Fiyat : 650 ₺", Assert.Single(Satirlar));
        Dokun("TON-01 |");
        Assert.Contains("txtstokadi: 'Siyah Toner'", Ekran);
        Assert.Contains("txtgirfiyat: '400'", Ekran);
        Assert.NotNull(DorvoZo.Host.Ekran.Agac(DorvoZo.Host.Ekran.UstSayfa).OfType<Image>().Single().Source);
    }

    [Fact]
    public void StokKaydiSecicilerleDegisirVeYenidenAcilincaGorunur()
    {
        Menu("Stok Listesi");
        Dokun("KAG-A4 |");
        // Focusing the unit field opens the Özel Kod picker, whose rows are tapped by their code
        // prefix.
        Odakla("txtbirim");
        Assert.Contains("==== Özel Kod ====", Ekran);
        Dokun("KUTU |");
        Assert.Contains("txtbirim: 'KUTU'", Ekran);
        Odakla("txtdovkod2");
        Dokun("E |");
        Yaz("txtsatfiyat", "130");
        Dokun("Araç btnkaydet");
        Assert.Contains("Kayıt başarılı", Ekran);
        // The two back steps leave the card before it is reopened, so the checks below read the
        // saved values.
        Geri();
        Geri();
        Dokun("KAG-A4 |");
        Assert.Contains("txtbirim: 'KUTU'", Ekran);
        Assert.Contains("txtsatfiyat: '130'", Ekran);
        Assert.Contains("txtdovkod2: 'E'", Ekran);
    }

    [Fact]
    public void StokKoduBosKaydedilmez()
    {
        Menu("Stok Listesi");
        Dokun("KAG-A4 |");
        Yaz("txtstokkod", "");
        Dokun("Araç btnkaydet");
        Assert.Contains("Stok Kodu alanı girilmelidir", Ekran);
    }

    [Fact]
    public void IslemlerHareketleriVeDepoBakiyesiniAcar()
    {
        Menu("Stok Listesi");
        Dokun("TON-01 |");
        Dokun("Araç btnbakiyeliste");
        Assert.Contains("==== İşlemler ====", Ekran);
        Dokun("Düğme: Stok Ekstre");
        Assert.Equal(3, Satirlar.Count);
        Geri();
        Dokun("Araç btnbakiyeliste");
        Dokun("Düğme: Depo Bakiye");
        Assert.Equal(2, Satirlar.Count);
        Assert.Contains("Depo : D02(Servis Aracı)", Satirlar[1]);
        // The D02 row's last value is 3.
        Assert.EndsWith("3", Satirlar[1]);
    }

    [Fact]
    public void BarkodKameraIleOkunurVeEklenir()
    {
        Menu("Stok Listesi");
        Dokun("TON-01 |");
        Dokun("Araç btnbakiyeliste");
        Dokun("Düğme: Barkod");
        Dokun("btnekle");
        Assert.Contains("Kamera: tarıyor", Ekran);
        // Feeds the barcode to the scanning camera, as if it had read it.
        Komut("scan 8690000000017");
        Assert.Contains("8690000000017", Ekran);
        Dokun("Tamam");
        Dokun("btngeri");
        Assert.Contains("txtbarkod: '8690000000017'", Ekran);
        Dokun("Araç btnkaydet");
        Assert.Contains("Kayıt başarılı", Ekran);
        // Reads the service's database directly to confirm that the save reached it.
        Assert.Equal("TON-01", Sorgu("SELECT stokkod FROM BARKOD WHERE barkod = '8690000000017'"));
    }

    [Fact]
    public void FiyatlarStokfiyatHIkenGizlenir()
    {
        // With H, the list rows lose their price part and the card hides both price fields.
        Preferences.Set("stokfiyat", "H");
        Menu("Stok Listesi");
        Assert.Equal("TON-01 | Siyah Toner | Bakiye : 15 ADET", Satirlar[2]);
        Dokun("TON-01 |");
        Assert.DoesNotContain("txtgirfiyat", Ekran);
        Assert.DoesNotContain("txtsatfiyat", Ekran);
    }
}
