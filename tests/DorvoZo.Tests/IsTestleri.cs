/*
 * Covers the support ticket, team and activity pages. Each test works through the screen text and
 * list rows, and some check the database through Sorgu. Ticket tests cover the status counters and
 * filtering by status, required fields, new tickets and a view-only user. Activity tests move from
 * the team list to a team's activities, route an activity to another team, search and filter by
 * city, and save a new activity for a picked customer.
 */
namespace DorvoZo.Tests;

public class DestekTestleri : UygulamaTesti
{
    [Fact]
    public void DurumSayilariVeDurumaGoreSuzme()
    {
        Menu("Talep Yönetimi");
        // Each status button shows its label and the number of tickets in that status, for example
        // two waiting.
        Assert.Contains("Dokun: Beklemede | 2", Ekran);
        Assert.Contains("Dokun: Reddedildi, yapılamaz | 1", Ekran);
        // At open only two tickets are listed, even though the counters add up to three.
        Assert.Equal(2, Satirlar.Count);
        Dokun("Dokun: Reddedildi");
        // The page waits 1.5 s before it filters.
        DorvoZo.Host.Telefon.Bekle(1.6);
        Komut("show");
        Assert.Contains("Ekran donuyor", Assert.Single(Satirlar));
    }

    [Fact]
    public void TalepAcilirVeYeniTalepKaydedilipListedeGorunur()
    {
        Menu("Talep Yönetimi");
        Dokun("Yazıcı kağıt");
        Assert.Contains("txtdescription: 'Yazıcı kağıt sıkıştırıyor'", Ekran);
        Geri();
        Dokun("btnyeni");
        Yaz("txtttype", "Arıza");
        Dokun("Araç btnkaydet");
        // Saving without a description stops with a warning, and the form stays open so the field
        // can still be filled.
        Assert.Contains("Açıklama alanı girilmelidir", Ekran);
        Dokun("Tamam");
        Yaz("txtdescription", "Tarayıcı çalışmıyor");
        Dokun("Araç btnkaydet");
        Assert.Contains("==== Destek Talebi ====", Ekran);
        Assert.Contains(Satirlar, s => s.Contains("Tarayıcı çalışmıyor"));
        // The new ticket raises the waiting count from 2 to 3, and the old label "Beklemede | 2"
        // is gone.
        Assert.Contains("Dokun: Beklemede | 3", Ekran);
        Assert.DoesNotContain("Beklemede | 2", Ekran);
    }

    [Fact]
    public void SadeceGorenKullaniciYeniTalepAcamaz()
    {
        // The user code P03 gets the page without the new button.
        Preferences.Set("KNO", "P03");
        Menu("Talep Yönetimi");
        Assert.DoesNotContain("btnyeni", Ekran);
    }
}

public class AktiviteTestleri : UygulamaTesti
{
    [Fact]
    public void EkipListesindenKapaliIslerVeYonlendirme()
    {
        Menu("Ekip Takip");
        // Each team row shows team name, member and number of open activities, and Kurulum Ekibi
        // has no member and a count of 0.
        Assert.Equal(new[] { "Servis Ekibi | Ali Veli | 1", "Satış Ekibi | Zeynep | 1", "Kurulum Ekibi | 0" }, Satirlar);
        Dokun("Servis Ekibi");
        Assert.Contains("==== Aktiviteler ====", Ekran);
        // "Close" from the team list leaves the closed ones out: the team's open job.
        Assert.StartsWith("1001 | Açık | C100", Assert.Single(Satirlar));
        Dokun("1001 |");
        Assert.Contains("==== Aktivite Yönlendir ====", Ekran);
        // Routing 1001 to Kurulum Ekibi confirms, goes back to the main "DorvoZo" page, and writes
        // team number 3 to GORUSME.
        Dokun("Kurulum Ekibi");
        Assert.Contains("Servis yönlendirildi", Ekran);
        Dokun("Tamam");
        Assert.Equal("DorvoZo", Ekran.Split('\n')[0].Trim('=', ' '));
        Assert.Equal("3", Sorgu("SELECT ekipno FROM GORUSME WHERE gorusno = '1001'"));
    }

    [Fact]
    public void AktiviteListesiAranirVeFiltrelenir()
    {
        Menu("Ekip Takip");
        Dokun("Satış Ekibi");
        Assert.StartsWith("1004 | Açık | C002", Assert.Single(Satirlar));
        Yaz("txtAra", "ege");
        Ara("txtAra");
        // The Satış team's only activity does not match "ege", so the list is empty and the page
        // says no record was found.
        Assert.Empty(Satirlar);
        Assert.Contains("Kayıt bulunamadı", Ekran);
        Yaz("txtAra", "");
        Dokun("IkonFiltre");
        // City filters apply to the team's activities: İZMİR keeps 1004, ANKARA leaves none.
        Yaz("txtsehir", "İZMİR");
        Dokun("btnara");
        Assert.StartsWith("1004", Assert.Single(Satirlar));
        Dokun("IkonFiltre");
        Yaz("txtsehir", "ANKARA");
        Dokun("btnara");
        Assert.Empty(Satirlar);
    }

    [Fact]
    public void EkipAramasiBasligaGoreSuzer()
    {
        Menu("Ekip Takip");
        // Typing into EkipAra narrows the team list by title without a separate search call.
        Yaz("EkipAra", "satış");
        Assert.Equal(new[] { "Satış Ekibi | Zeynep | 1" }, Satirlar);
    }

    [Fact]
    public void YeniAktiviteMusteriSecilerekKaydedilir()
    {
        Menu("Ekip Takip");
        Dokun("Servis Ekibi");
        Dokun("btnyeni");
        Odakla("txtkodu");
        // Picking C002 from the customer picker fills in the company name for the new activity.
        Dokun("C002 |");
        Assert.Contains("txtfirma: 'Müşteri 02 Ltd'", Ekran);
        Yaz("txtgorusdetay", "Demo yapıldı");
        Dokun("Araç btnkaydet");
        Assert.Contains("==== Aktiviteler ====", Ekran);
        // The new activity is stored under team 1, the Servis team whose list it was created from.
        Assert.Equal("1", Sorgu("SELECT ekipno FROM GORUSME WHERE gorusdetay = 'Demo yapıldı'"));
        // Pulled down, the team's list reloads from its first page.
        Komut("refresh");
        DorvoZo.Host.Telefon.Bekle(1.6);
        Komut("show");
        Assert.Equal(2, Satirlar.Count);
        // The new activity comes first, dated today and recorded for user P01.
        Assert.Contains("| C002 | Müşteri 02 Ltd | " + DateTime.Today.ToString("yyyy-MM-dd") + " | P01 | Demo yapıldı", Satirlar[0]);
    }
}
