/*
 * Checks the value converters and the numeric entry behaviour directly, without going through a
 * page. The Cevir helper calls Convert with string as the target type, no parameter and the
 * current culture. Currency tests cover both directions. Code converters turn status and currency
 * codes into labels or colours and return unknown or empty codes as they are. The last tests cover
 * the visibility converters, including the stokfiyat preference, and the six-digit integer limit
 * on an Entry.
 */
using System.Globalization;
using DorvoZo.Converters;
using DorvoZo.Extensions;

namespace DorvoZo.Tests;

public class KuralTestleri : UygulamaTesti
{
    /// <summary>
    /// Every Convert call in this class goes through here, so all of them get the same target type,
    /// no parameter and the current culture.
    /// </summary>
    static object Cevir(IValueConverter c, object deger) => c.Convert(deger, typeof(string), null, CultureInfo.CurrentCulture);

    [Fact]
    public void ParaMetniIkiYondeCevrilir()
    {
        // "1234,5" comes back with a ₺ sign, a thousands dot and two decimals.
        Assert.Equal("₺1.234,50", Cevir(new CurrencyConverter(), "1234,5"));
        Assert.Equal(1234.50m, new CurrencyConverter().ConvertBack("₺1.234,50", typeof(decimal), null, CultureInfo.CurrentCulture));
        // A bare currency sign with no digits converts back to zero and does not throw.
        Assert.Equal(0.00m, new CurrencyConverter().ConvertBack("₺", typeof(decimal), null, CultureInfo.CurrentCulture));
        // The second converter drops the decimals and rounds 1234,5 up to 1.235.
        Assert.Equal("1.235", Cevir(new CurrencyConverter2(), "1234,5"));
        // Converting back gives a long (1234L), even though decimal is asked for.
        Assert.Equal(1234L, new CurrencyConverter2().ConvertBack("1.234", typeof(decimal), null, CultureInfo.CurrentCulture));
    }

    [Fact]
    public void RenkVeEtiketKodlariBilinmeyenVeBosKodlar()
    {
        Assert.Equal("₺", Cevir(new ParaConverter(), "L"));
        Assert.Equal("$", Cevir(new ParaConverter(), "D"));
        // An unknown currency code comes back unchanged, and null gives null.
        Assert.Equal("X", Cevir(new ParaConverter(), "X"));
        Assert.Null(Cevir(new ParaConverter(), null));
        Assert.Equal("Açık", Cevir(new ListColorConverter(), "H"));
        Assert.Equal("#0F9D58", Cevir(new ListColorConverter(), "Satış"));
        Assert.Equal("Beklemede", Cevir(new ListDestekTalepConverter(), "0"));
        Assert.Equal("Tamamlandı", Cevir(new ListDestekTalepConverter(), "3"));
        Assert.Equal("#a10028", Cevir(new ListDestekColorConverter(), "2"));
        Assert.Equal("#DB4437", Cevir(new ListNumericColorConverter(), "1002"));
        Assert.Null(Cevir(new ListNumericColorConverter(), ""));
        // For null this converter returns a Color object, not a colour string.
        Assert.Equal(Color.FromArgb("#3A86FF"), Cevir(new ListServisDurumConverter(), null));
        Assert.Equal("#7FBA00", Cevir(new ListFirsatColorConverter(), "Kabul Edildi"));
        Assert.Equal("Devam Ediyor", Cevir(new ListFirsatTextConverter(), "Takipte"));
        Assert.Equal("Sonuçlandı", Cevir(new ListColorServisConverter(), "Z"));
        // The ticket status converter also returns an unknown code unchanged and null as null.
        Assert.Equal("?", Cevir(new ListDestekTalepConverter(), "?"));
        Assert.Null(Cevir(new ListDestekTalepConverter(), null));
    }

    [Fact]
    public void BosVeNullMetinGizlenirDoluGosterilir()
    {
        Assert.Equal("false", Cevir(new NullConverter(), null));
        Assert.Equal("false", Cevir(new NullConverter(), ""));
        Assert.Equal("true", Cevir(new NullConverter(), "C100"));
    }

    [Fact]
    public void FiyatlarYalnizStokfiyatHIkenGizlenir()
    {
        Assert.Equal("true", Cevir(new VisibleConverter(), "TON-01"));
        // The same stock code is visible until stokfiyat is set to "H".
        Preferences.Set("stokfiyat", "H");
        Assert.Equal("false", Cevir(new VisibleConverter(), "TON-01"));
    }

    [Fact]
    public void SayiAlaniYalnizAltiHaneyeKadarTamSayiAlir()
    {
        var alan = new Entry();
        alan.Behaviors.Add(new NumericTextBehavior());
        alan.Text = "12";
        // Entering "123" over "12" keeps the text and moves the cursor to its end, position 3.
        alan.Text = "123";
        Assert.Equal("123", alan.Text);
        Assert.Equal(3, alan.CursorPosition);
        alan.Text = "999999";
        Assert.Equal("999999", alan.Text);
        // 999999 is the largest value kept. 1000000 has seven digits and clears the field.
        alan.Text = "1000000";
        Assert.Equal("", alan.Text);
        // Text with a letter clears the field, while whitespace alone is left as it is.
        alan.Text = "12a";
        Assert.Equal("", alan.Text);
        alan.Text = "  ";
        Assert.Equal("  ", alan.Text);
    }
}
