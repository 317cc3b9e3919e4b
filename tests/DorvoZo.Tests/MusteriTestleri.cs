/*
 * Opens every main menu entry, then works through the customer and prospect pages against the test
 * data. The menu test takes the expected titles from the rows of the start page and checks that
 * each one opens a page other than the main one. Customer tests check paging and search, the city
 * filter and edits that persist after the form is reopened. They also check the customer and
 * prospect types given to new cards (ckp "K" or "P"), the warning for a missing code and the
 * refusal of a duplicate code.
 */
namespace DorvoZo.Tests;

public class MenuTestleri : UygulamaTesti
{
    [Fact]
    public void MenuHerEkraniHatasizAcar()
    {
        // The start page lists exactly these 18 titles in this order, and each one is then opened
        // in turn.
        var basliklar = new[] { "Müşteriler", "Aday Müşteriler", "Bakiye Listesi", "Cari Ekstre", "Stok Ekstre", "Depo Bakiye", "Banka Hareketleri",
            "Cihaz Takip", "Stok Listesi", "Personel Listesi", "Talep Yönetimi", "Ekip Takip", "Fırsatlar", "Açık Fırsatlarım", "Teklifler", "Proje",
            "Bakım Sözleşmeleri", "Yeni Servis" };
        Assert.Equal(basliklar, Satirlar);
        foreach (var baslik in basliklar)
        {
            Menu(baslik);
            // A title of "DorvoZo" on the first screen line would mean the entry stayed on, or
            // went back to, the main page.
            Assert.NotEqual("DorvoZo", Ekran.Split('\n')[0].Trim('=', ' '));
        }
    }
}

public class MusteriTestleri : UygulamaTesti
{
    [Fact]
    public void ListeIkinciSayfayiYuklerVeAramaDaraltir()
    {
        Menu("Müşteriler");
        // The full customer list holds 66 rows and ends with C101.
        Assert.Equal(66, Satirlar.Count);
        Assert.StartsWith("C101 | Ege Kırtasiye", Satirlar[^1]);
        Yaz("Arama", "anadolu");
        Ara("Arama");
        Assert.Single(Satirlar);
        Assert.StartsWith("C100 | Anadolu Makina AŞ", Satirlar[0]);
        Yaz("Arama", "");
        // Clearing the search box brings all 66 rows back without calling Ara.
        Assert.Equal(66, Satirlar.Count);
    }

    [Fact]
    public void AdaylarYalnizAdaylariGosterir()
    {
        Menu("Aday Müşteriler");
        Assert.Equal(new[] { "P001", "P002" }, Satirlar.Select(s => s[..4]));
    }

    [Fact]
    public void FiltreSehreGoreDaraltirBosFiltreHepsiniGetirir()
    {
        Menu("Müşteriler");
        Dokun("Araç IkonFiltre");
        Assert.Contains("==== Filtre ====", Ekran);
        Yaz("txtsehir", "İZMİR");
        Dokun("btnara");
        Assert.Contains("==== Müşteriler ====", Ekran);
        Assert.Equal(22, Satirlar.Count);
        // Each of the 22 rows is checked against KART: the first four characters of the row are
        // the code, and that card's city must contain İZMİR.
        Assert.All(Satirlar, s => Assert.Contains("İZMİR", Sorgu("SELECT sehir FROM KART WHERE kodu = $k", "$k", s[..4]) as string));
        Dokun("Araç IkonFiltre");
        Dokun("btnara");
        // Running the filter with an empty city field brings the list back to all 66.
        Assert.Equal(66, Satirlar.Count);
    }

    [Fact]
    public void KaydedilenDegisiklikYenidenAcilincaGorunur()
    {
        Menu("Müşteriler");
        Yaz("Arama", "anadolu");
        Ara("Arama");
        Dokun("C100");
        Assert.Contains("txtfirma: 'Anadolu Makina AŞ'", Ekran);
        Yaz("txtsemt", "Yenimahalle");
        Dokun("Araç btnkaydet");
        Assert.Contains("Kayıt başarılı", Ekran);
        Geri();
        // Two Geri calls get back from the saved form to the customer list, where C100 can be
        // tapped again.
        Geri();
        Dokun("C100");
        Assert.Contains("txtsemt: 'Yenimahalle'", Ekran);
    }

    [Fact]
    public void YeniMusteriKaydedilirVeListedeBulunur()
    {
        Menu("Müşteriler");
        Dokun("btnyeni");
        Assert.Contains("==== Yeni Kayıt ====", Ekran);
        Yaz("txtkodu", "C900");
        Yaz("txtfirma", "Yeni Deneme AŞ");
        Yaz("txtsehir", "BURSA");
        Dokun("Araç btnkaydet");
        Assert.Contains("Kayıt başarılı", Ekran);
        Geri();
        Geri();
        Yaz("Arama", "Deneme");
        Ara("Arama");
        Assert.StartsWith("C900 | Yeni Deneme AŞ", Assert.Single(Satirlar));
        // A card created from the customer list is stored with ckp "K".
        Assert.Equal("K", Sorgu("SELECT ckp FROM KART WHERE kodu = 'C900'"));
    }

    [Fact]
    public void YeniKartAdaylardanAdaySecicidenMusteriOlur()
    {
        Menu("Aday Müşteriler");
        Dokun("btnyeni");
        Yaz("txtkodu", "P900");
        Yaz("txtfirma", "Aday Deneme");
        Dokun("Araç btnkaydet");
        // The customer picker opened from Cari Ekstre also has a new button, and a card saved
        // there gets "K", while the card saved from Aday Müşteriler gets "P".
        Menu("Cari Ekstre");
        Odakla("txtkodu");
        Dokun("btnyeni");
        Yaz("txtkodu", "C200");
        Yaz("txtfirma", "Seçiciden Deneme");
        Dokun("Araç btnkaydet");
        Assert.Equal("P", Sorgu("SELECT ckp FROM KART WHERE kodu = 'P900'"));
        Assert.Equal("K", Sorgu("SELECT ckp FROM KART WHERE kodu = 'C200'"));
    }

    [Fact]
    public void BosZorunluAlanKaydiDurdururVeUyarir()
    {
        Menu("Müşteriler");
        Dokun("btnyeni");
        Yaz("txtfirma", "Kodsuz");
        Dokun("Araç btnkaydet");
        Assert.Contains("==== Uyarı ====", Ekran);
        Assert.Contains("Müşteri Kodu alanı girilmelidir", Ekran);
        // With the code empty the save stops at the warning and no card with that name is written.
        Assert.Equal(0L, Sorgu("SELECT COUNT(*) FROM KART WHERE firma = 'Kodsuz'"));
    }

    [Fact]
    public void YinelenenKoduKaydetmezBasarisizDer()
    {
        Menu("Müşteriler");
        Dokun("btnyeni");
        Yaz("txtkodu", "C100");
        Yaz("txtfirma", "Çift");
        Dokun("Araç btnkaydet");
        Assert.Contains("Kayıt başarısız", Ekran);
        // Reusing C100 is refused, and the existing card's company name stays the same.
        Assert.Equal("Anadolu Makina AŞ", Sorgu("SELECT firma FROM KART WHERE kodu = 'C100'"));
    }
}
