/*
 * Drives the opportunity and quote screens through the test host's helpers and checks the screen
 * text and list rows. Menu opens a page, Yaz types into a named field, Ara runs that field's
 * search and Dokun taps by visible text. Preferences set before a page opens switch behaviour:
 * they hide the new button, point the CRM at an address where nothing answers, or change the
 * user's email.
 */
namespace DorvoZo.Tests;

public class FirsatTestleri : UygulamaTesti
{
    [Fact]
    public void WebFirsatlariAranirAcilirVeYeniKaydedilir()
    {
        Menu("Fırsatlar");
        Assert.Equal(3, Satirlar.Count);
        Yaz("txtAra", "ege");
        Ara("txtAra");
        // Searching for "ege" leaves one row, and that row joins code, status and customer name
        // with " | ".
        Assert.StartsWith("C101 | Kabul edildi | Ege Kırtasiye", Assert.Single(Satirlar));
        // Tapping by the "C101 |" prefix opens the row's form, whose fields appear in the screen
        // text as name: 'value'.
        Dokun("C101 |");
        Assert.Contains("txtfirsatadi: 'Kağıt sözleşmesi'", Ekran);
        Geri();
        Dokun("btnyeni");
        Yaz("txtkodu", "C002");
        Yaz("txtfirsatadi", "Yazıcı kiralama");
        Dokun("Araç btnkaydet");
        // Clearing the search box without calling Ara is enough for the saved C002 record to show
        // among the rows.
        Yaz("txtAra", "");
        Assert.Contains(Satirlar, s => s.StartsWith("C002 |") && s.Contains("Yazıcı kiralama"));
    }

    [Fact]
    public void YeniFirsatDugmesiYenifirsatEIkenGorunur()
    {
        // Setting yenifirsat to "H" before the page opens is what removes the new button.
        Preferences.Set("yenifirsat", "H");
        Menu("Fırsatlar");
        Assert.DoesNotContain("btnyeni", Ekran);
    }

    [Fact]
    public void CrmBosAramaKullanicininAcikFirsatlari()
    {
        Menu("Açık Fırsatlarım");
        Ara("txtAra");
        // An empty CRM search returns the user's two open opportunities in this order, and the
        // first field of each row is the opportunity name.
        Assert.Equal(new[] { "Anadolu fotokopi", "Bursa toner" }, Satirlar.Select(s => s.Split(" | ")[0]));
        Assert.StartsWith("Anadolu fotokopi | * | 36000 |", Satirlar[0]);
        Assert.Contains("Ayşe Kaya | ayse@anadolu.example | Fotokopi Makinası", Satirlar[0]);
    }

    [Fact]
    public void CrmAramaAlanlardaArarYazmakSatirlariDaraltir()
    {
        Menu("Açık Fırsatlarım");
        // The words "sanayi" and "kabul" each find one opportunity, yet neither word appears in
        // that opportunity's name.
        Yaz("txtAra", "sanayi");
        Ara("txtAra");
        Assert.StartsWith("Anadolu fotokopi", Assert.Single(Satirlar));
        Yaz("txtAra", "kabul");
        Ara("txtAra");
        Assert.StartsWith("Bursa toner", Assert.Single(Satirlar));
        Yaz("txtAra", "");
        Ara("txtAra");
        // The empty search has reloaded both rows, and typing "toner" then narrows them without
        // another call to Ara.
        Yaz("txtAra", "toner");
        Assert.StartsWith("Bursa toner", Assert.Single(Satirlar));
        Dokun("Bursa toner");
        Assert.Contains("txtfirsatadi: 'Bursa toner'", Ekran);
    }

    [Fact]
    public void CrmYeniFirsatSonrakiAramadaBulunur()
    {
        Menu("Açık Fırsatlarım");
        Dokun("btnyeni");
        Yaz("txtfirsatadi", "Ankara tarayıcı");
        Yaz("txtdurum", "Görüşme");
        Dokun("Araç btnkaydet");
        Assert.Contains("==== Fırsatlar ====", Ekran);
        Ara("txtAra");
        Assert.Contains(Satirlar, s => s.StartsWith("Ankara tarayıcı"));
    }

    [Fact]
    public void CrmUlasilamayincaSoylerVeEskiSatirlariGostermez()
    {
        Menu("Açık Fırsatlarım");
        Ara("txtAra");
        Assert.Equal(2, Satirlar.Count);
        // Loopback port 9 makes the next search fail to connect, and after the notice is closed
        // the two earlier rows are gone.
        Preferences.Set("crmadres", "http://127.0.0.1:9/crm");
        Ara("txtAra");
        Assert.Contains("Servise ulaşamadık", Ekran);
        Dokun("TAMAM");
        Assert.Empty(Satirlar);
    }

    [Fact]
    public void CrmReddederseYetkiUyarisiGelir()
    {
        // With a different crmemail the CRM refuses the search, and the page shows a permission
        // warning.
        Preferences.Set("crmemail", "can@demo.example");
        Menu("Açık Fırsatlarım");
        Ara("txtAra");
        Assert.Contains("yetki ayları nedeniyle", Ekran);
        Dokun("TAMAM");
    }
}

public class TeklifTestleri : UygulamaTesti
{
    [Fact]
    public void TeklifListesiAcilirAranirVeYeniTeklifKaydedilir()
    {
        Menu("Teklifler");
        // At open the quotes are listed Q002 before Q001.
        Assert.Equal(new[] { "Q002", "Q001" }, Satirlar.Select(s => s[..4]));
        Dokun("Q001 |");
        Assert.Contains("txtteklifkonu: 'Toner yıllık'", Ekran);
        // A quote line reads stock code, name, quantity times unit price, then the total: 12 ×
        // 600,00 = 7.200,00.
        Assert.Contains("TON-01 Siyah Toner : 12 ADET x 600,00 = 7.200,00", Ekran);
        Geri();
        Yaz("txtAra", "ege");
        Ara("txtAra");
        Assert.StartsWith("Q002", Assert.Single(Satirlar));
        Yaz("txtAra", "");
        Dokun("btnyeni");
        // Focusing txtkodu opens the customer picker, and tapping C101 fills in the quote's
        // customer.
        Odakla("txtkodu");
        Dokun("C101 |");
        Yaz("txtteklifkonu", "Toner kampanyası");
        Dokun("Araç btnkaydet");
        Assert.Contains("Kayıt başarılı", Ekran);
        Dokun("Tamam");
        Geri();
        Ara("txtAra");
        // After Q001 and Q002, the saved quote is Q003, with status Açık, and it comes first after
        // a fresh search.
        Assert.StartsWith("Q003 | Açık | C101 | Ege Kırtasiye", Satirlar[0]);
    }

    [Fact]
    public void TeklifFiltresiSehreGoreSuzer()
    {
        Menu("Teklifler");
        Dokun("IkonFiltre");
        Yaz("txtsehir", "ANKARA");
        Dokun("btnara");
        Assert.StartsWith("Q001", Assert.Single(Satirlar));
    }
}
