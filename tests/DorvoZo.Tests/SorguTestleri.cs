/*
 * Covers the reporting pages: balances, customer and stock statements, invoice and dispatch
 * detail, warehouse balance, bank movements and device tracking. Filter fields are set through Sec
 * or picker taps. btnara shows the results and Geri returns to the filter form to change it.
 * Amounts and row order are checked against the test data. Some tests also read or add rows with
 * Sorgu, and a few tap by position relative to a row that ekran.Numara finds.
 */
namespace DorvoZo.Tests;

public class SorguTestleri : UygulamaTesti
{
    [Fact]
    public void BakiyeListesiFiltreKodlariniVeSifirBakiyeyiUygular()
    {
        Menu("Bakiye Listesi");
        Dokun("btnara");
        // C001's movements net to zero and C002's June 2027 invoice is after the report date.
        Assert.Equal(new[] { "C002 | Müşteri 02 Ltd | Borç | Alacak | Bakiye | 1.500,00 | 0,00 | 1.500,00",
            "C100 | Anadolu Makina AŞ | Borç | Alacak | Bakiye | 12.000,00 | 5.000,00 | 7.000,00",
            "C101 | Ege Kırtasiye | Borç | Alacak | Bakiye | 0,00 | 3.000,00 | -3.000,00" }, Satirlar);
        Geri();
        // "Borç" keeps only positive balances, C002 and C100, and "Alacak" keeps only C101's
        // -3.000,00.
        Sec("txtbakiyeturu", "Borç");
        Dokun("btnara");
        Assert.Equal(new[] { "C002", "C100" }, Satirlar.Select(s => s[..4]));
        Geri();
        Sec("txtbakiyeturu", "Alacak");
        Dokun("btnara");
        Assert.Equal(new[] { "C101" }, Satirlar.Select(s => s[..4]));
        Geri();
        Sec("txtbakiyeturu", "Tümü");
        // With txtbakiyesiz set to "Evet", zero balances are listed too, such as C001 (800,00 −
        // 800,00 = 0,00) and C003.
        Sec("txtbakiyesiz", "Evet");
        Dokun("btnara");
        Assert.Contains(Satirlar, s => s.StartsWith("C001 |") && s.EndsWith("800,00 | 800,00 | 0,00"));
        Assert.Contains(Satirlar, s => s.StartsWith("C003 |"));
        Geri();
        // Moving the report date to 2028 takes in C002's 2027 invoice, and the balance goes from
        // 1.500,00 to 2.400,00, which is 900,00 more.
        Sec("txtraportarih", "01.01.2028");
        Sec("txtbakiyesiz", "Hayır");
        Dokun("btnara");
        Assert.Contains(Satirlar, s => s.StartsWith("C002 |") && s.EndsWith("2.400,00"));
    }

    [Fact]
    public void BakiyeSatirindanEkstreVeMusteriAcilir()
    {
        Menu("Bakiye Listesi");
        Dokun("btnara");
        // The element two places after the C100 row opens that customer's statement, and the one
        // just after opens the customer card.
        Komut("tap " + (ekran.Numara("C100 |") + 2));
        Assert.Contains("Nakit tahsilat", Ekran);
        Assert.Contains("==== Cari Ekstre ====", Ekran);
        Geri();
        Komut("tap " + (ekran.Numara("C100 |") + 1));
        Assert.Contains("txtfirma: 'Anadolu Makina AŞ'", Ekran);
    }

    [Fact]
    public void CariEkstreSecilenMusterininHareketleriniVeBelgelerini​Acar()
    {
        Menu("Cari Ekstre");
        Odakla("txtkodu");
        Assert.Contains("==== Müşteriler ====", Ekran);
        Dokun("C100 |");
        Assert.Contains("txtkodu: 'C100'", Ekran);
        Dokun("btnara");
        // C100's statement has three movements, and the last shows a running balance of 7.000,00,
        // the same as in the balance report.
        Assert.Equal(3, Satirlar.Count);
        Assert.Contains("Bakiye : 7.000,00", Satirlar[2]);
        Dokun("Satış Faturası");
        Assert.Contains("==== Fatura ====", Ekran);
        Assert.StartsWith("MAK-01 | Tutar : 10.000,00 ₺", Assert.Single(Satirlar));
        // On the invoice the line's detail is opened by a swipe action, not by a plain tap.
        Dokun("Kaydır: Detay");
        Assert.Contains("txtstokadi: 'Fotokopi Makinası'", Ekran);
        Geri();
        Geri();
        Dokun("Satış İrsaliyesi");
        Assert.Contains("==== İrsaliye ====", Ekran);
        Assert.Contains("txtsevkyeri: 'Ostim'", Ekran);
        // The dispatch note shows two lines and a total of 5.340,00.
        Assert.Contains("5.340,00", Ekran);
        Assert.Equal(2, Satirlar.Count);
    }

    [Fact]
    public void BosEkstreKayitBulunamadiDer()
    {
        Menu("Cari Ekstre");
        Odakla("txtkodu");
        Dokun("C003 |");
        Dokun("btnara");
        Assert.Empty(Satirlar);
        Assert.Contains("Kayıt bulunamadı", Ekran);
    }

    [Fact]
    public void IrsaliyeSatiriSilinirVeToplamlarYenilenir()
    {
        Menu("Cari Ekstre");
        Odakla("txtkodu");
        Dokun("C100 |");
        Dokun("btnara");
        Dokun("Satış İrsaliyesi");
        // Tapping the element after the KAG-A4 line deletes that line from KALEM, and the total
        // drops to 3.900,00.
        Komut("tap " + (ekran.Numara("KAG-A4") + 1));
        Assert.Single(Satirlar);
        Assert.Contains("3.900,00", Ekran);
        Assert.Equal(1L, Sorgu("SELECT COUNT(*) FROM KALEM WHERE fisno = 'I001'"));
    }

    [Fact]
    public void IrsaliyeTemsilciSecimiAlanaYazilir()
    {
        Menu("Cari Ekstre");
        Odakla("txtkodu");
        Dokun("C100 |");
        Dokun("btnara");
        Dokun("Satış İrsaliyesi");
        // Focusing txtsevkyeri opens the staff picker, and the chosen code goes into txttemsilci.
        Odakla("txtsevkyeri");
        Assert.Contains("==== Personel Listesi", Ekran);
        Dokun("P02 |");
        Assert.Contains("txttemsilci: 'P02'", Ekran);
        // Focusing txtsevktar offers contact names, and the chosen name is written into that
        // field.
        Odakla("txtsevktar");
        Dokun("Ayşe Kaya");
        Assert.Contains("txtsevktar: 'Ayşe Kaya'", Ekran);
        Dokun("Dokun btncaribilgi");
        Assert.Contains("txtfirma: 'Anadolu Makina AŞ'", Ekran);
    }

    [Fact]
    public void StokEkstreSecilenStokVeFisTuruneGoreSuzulur()
    {
        Menu("Stok Ekstre");
        Odakla("txtstokkod");
        Assert.Contains("==== Stok Listesi ====", Ekran);
        Dokun("TON-01 |");
        Assert.Contains("txtstokkod: 'TON-01'", Ekran);
        Dokun("btnara");
        Assert.Equal(3, Satirlar.Count);
        Geri();
        Sec("txtfisturu", "Satış");
        Dokun("btnara");
        // Only the sale movement matches "Satış", shown with date, stock, customer, quantity and
        // net amount.
        Assert.Equal("2026-03-05 | Satış | TON-01 - Siyah Toner | Anadolu Makina AŞ | Miktar : 5 ADET   Net Tutar : 3250 ₺", Assert.Single(Satirlar));
        Geri();
        Sec("txtfisturu", "Sayım");
        Dokun("btnara");
        Assert.Contains("Kayıt bulunamadı", Ekran);
    }

    [Fact]
    public void DepoBakiyesiDepoZorunluVeSecilenDepoyaGore()
    {
        Menu("Depo Bakiye");
        // Searching without a warehouse stops with a warning.
        Dokun("btnara");
        Assert.Contains("Depo Kodu alanı girilmelidir", Ekran);
        Geri();
        Odakla("txtdepokod");
        Assert.Contains("==== Depo ====", Ekran);
        Dokun("D02 |");
        Assert.Contains("txtdepokod: 'D02'", Ekran);
        Dokun("btnara");
        // Warehouse D02 holds only TON-01, with a balance of 3.
        Assert.Equal("Stok Kodu : TON-01 | Depo : D02(Servis Aracı) | Bakiye : 3", Assert.Single(Satirlar));
    }

    [Fact]
    public void BankaHareketiSecilenBankaninSatirlari()
    {
        Menu("Banka Hareketleri");
        Odakla("txtbankakod");
        Assert.Contains("==== Özel Kod ====", Ekran);
        Dokun("B02 |");
        Assert.Contains("txtbankakod: 'B02'", Ekran);
        Dokun("btnara");
        Assert.Contains("Döviz havale", Assert.Single(Satirlar));
    }

    [Fact]
    public void BosIkinciSayfaYukluBankaSatirlariniGizlemez()
    {
        // 47 extra B01 rows bring the list to 50. All of them must stay visible, with no no-record
        // message.
        for (int i = 0; i < 47; i++)
            Sorgu("INSERT INTO BANKAHAR (bkodu, kodu, tarih, aciklama, firmakodu) VALUES ('B01', 'C100', '2026-04-01', 'Ek', 'DEMO')");
        Menu("Banka Hareketleri");
        Dokun("btnara");
        Assert.Equal(50, Satirlar.Count);
        Assert.DoesNotContain("Kayıt bulunamadı", Ekran);
    }

    [Fact]
    public void CihazTakipTarihAraligindakiCihazlarVeNumarator()
    {
        Menu("Cihaz Takip");
        Odakla("txtkodu");
        Dokun("C100 |");
        // June–July 2026 finds S-100 and S-101, June–July 2024 finds only S-090, and 2040 finds
        // nothing.
        Sec("txtsozbast", "01.06.2026");
        Sec("txtsozbitt", "01.07.2026");
        Dokun("btnara");
        Assert.Equal(new[] { "S-100", "S-101" }, Satirlar.Select(s => s[..5]));
        Geri();
        Sec("txtsozbast", "01.06.2024");
        Sec("txtsozbitt", "01.07.2024");
        Dokun("btnara");
        Assert.Equal(new[] { "S-090" }, Satirlar.Select(s => s[..5]));
        Geri();
        Sec("txtsozbast", "01.01.2040");
        Sec("txtsozbitt", "01.02.2040");
        Dokun("btnara");
        Assert.Contains("Kayıt bulunamadı", Ekran);
    }
}
