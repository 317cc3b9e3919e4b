// The phone stand-in's screen, as text: after each command it prints the top page (modal first):
// title, toolbar items, then every visible element in tree order with a number. Commands: show,
// tap N, type N text, search N, focus N, pick N value, scan value, refresh, back, wait. Tests use
// the same find/tap/type helpers.
using System.Globalization;
using System.Reflection;
using BarcodeScanning;
using Microsoft.Maui.Controls.Internals;

namespace DorvoZo.Host;

public class Ekran
{
    readonly TextWriter cikis;
    readonly List<object> ogeler = new();
    readonly List<string> ogeSatirlari = new();
    readonly HashSet<object> gorunenSatirlar = new();

    public Ekran(TextWriter cikis) => this.cikis = cikis;

    static readonly BindablePropertyKey OdakAnahtari = VisualElement.IsFocusedPropertyKey;

    public record DiyalogDugmesi(string Metin);

    /// <summary>The page on top: the last modal page, else the navigation stack's top.</summary>
    public static Page UstSayfa
    {
        get
        {
            var kok = Telefon.Pencere.Page;
            var modal = kok.Navigation.ModalStack.LastOrDefault();
            var sayfa = modal ?? kok;
            while (sayfa is NavigationPage np)
                sayfa = np.CurrentPage;
            return sayfa;
        }
    }

    /// <summary>Runs one command line, waits until the app is idle and prints the screen.</summary>
    public void Komut(string satir)
    {
        var parca = satir.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
        if (parca.Length == 0)
            return;
        try
        {
            string arguman = parca.Length > 1 ? string.Join(' ', parca.Skip(1)) : "";
            object Oge() => ogeler[int.Parse(parca[1]) - 1];
            string Metin() => parca.Length > 2 ? parca[2] : "";
            switch (parca[0])
            {
                case "show": break;
                case "wait": Telefon.Bekle(); break;
                case "tap": Dokun(Oge()); break;
                case "type": Yaz(Oge(), Metin()); break;
                case "search": Ara(Oge()); break;
                case "focus": Odakla(Oge()); break;
                case "pick": Sec(Oge(), Metin()); break;
                case "scan": Tara(arguman); break;
                case "refresh": Yenile(); break;
                case "back": Geri(); break;
                default: cikis.WriteLine("? komutlar: show, tap N, type N metin, search N, focus N, pick N değer, scan değer, refresh, back, wait, quit"); return;
            }
        }
        catch (Exception ex) when (ex is FormatException or ArgumentOutOfRangeException or IndexOutOfRangeException or InvalidCastException or InvalidOperationException)
        {
            cikis.WriteLine("? böyle bir öğe yok: " + satir);
            return;
        }
        Telefon.Bekle();
        Goster();
    }

    public void Dokun(object oge)
    {
        switch (oge)
        {
            case DiyalogDugmesi d: Telefon.DiyalogKapat(d.Metin); break;
            case ToolbarItem t: ((IMenuItemController)t).Activate(); break;
            case MenuItem m: ((IMenuItemController)m).Activate(); break;
            case Button b: b.SendClicked(); break;
            case Satir s: s.Liste.NotifyRowTapped(s.Sira, s.Hucre); break;
            case View v:
                foreach (var g in v.GestureRecognizers.OfType<TapGestureRecognizer>())
                    typeof(TapGestureRecognizer).GetMethod("SendTapped", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance)
                        .Invoke(g, new object[] { v, null });
                break;
        }
        Telefon.Dongu.BosaKadar(TimeSpan.FromMilliseconds(50));
    }

    /// <summary>Focuses a field, types text into it and leaves it, as a finger and keyboard do.</summary>
    public void Yaz(object oge, string metin)
    {
        var alan = (VisualElement)oge;
        alan.SetValue(OdakAnahtari, true);
        Telefon.Dongu.BosaKadar(TimeSpan.FromMilliseconds(50));
        switch (alan)
        {
            case InputView g: g.Text = metin; break;
        }
        Telefon.Dongu.BosaKadar(TimeSpan.FromMilliseconds(50));
        if (alan.IsFocused)
            alan.SetValue(OdakAnahtari, false);
    }

    public void Ara(object oge) => ((SearchBar)oge).OnSearchButtonPressed();

    public void Odakla(object oge)
    {
        var alan = (VisualElement)oge;
        alan.SetValue(OdakAnahtari, true);
        Telefon.Dongu.BosaKadar(TimeSpan.FromMilliseconds(50));
        if (alan.IsFocused)
            alan.SetValue(OdakAnahtari, false);
    }

    public void Sec(object oge, string deger)
    {
        switch (oge)
        {
            case Picker p: p.SelectedIndex = p.Items.IndexOf(p.Items.First(i => i == deger)); break;
            case DatePicker d: d.Date = DateTime.ParseExact(deger, "dd.MM.yyyy", CultureInfo.InvariantCulture); break;
            case Switch s: s.IsToggled = deger is "on" or "açık" or "true" or "1"; break;
        }
    }

    /// <summary>The camera on the top page sees a barcode.</summary>
    public bool Tara(string deger) => Agac(UstSayfa).OfType<CameraView>().Any(k => k.Detect(deger));

    /// <summary>Pulls the top page's pull-to-refresh list down, as a finger would.</summary>
    public void Yenile() => Agac(UstSayfa).OfType<ListView>().First(l => l.IsPullToRefreshEnabled).SendRefreshing();

    public void Geri()
    {
        var kok = Telefon.Pencere.Page;
        if (kok.Navigation.ModalStack.Count > 0)
            kok.Navigation.PopModalAsync();
        else
            kok.Navigation.PopAsync();
    }

    /// <summary>Visible elements of a page in tree order (list rows not included).</summary>
    public static IEnumerable<Element> Agac(Element kok)
    {
        if (kok is VisualElement ve && !ve.IsVisible)
            yield break;
        yield return kok;
        if (kok is ListView)
            yield break;
        var cocuklar = kok switch
        {
            ViewCell h => new[] { h.View },
            _ => ((IVisualTreeElement)kok).GetVisualChildren().OfType<Element>()
        };
        foreach (var c in cocuklar.Where(c => c != null))
            foreach (var e in Agac(c))
                yield return e;
    }

    public record Satir(ListView Liste, int Sira, Cell Hucre);

    /// <summary>The rows of a list: their cells, built from the list's template as a phone does.</summary>
    public static List<Satir> Satirlar(ListView liste)
    {
        var sablon = ((ITemplatedItemsView<Cell>)liste).TemplatedItems;
        var satirlar = new List<Satir>();
        for (int i = 0; i < sablon.Count; i++)
            satirlar.Add(new Satir(liste, i, sablon[i]));
        return satirlar;
    }

    /// <summary>Shows the list's rows: each shown row "appears", so the list can load its next page.</summary>
    void SatirlariGoster(ListView liste)
    {
        foreach (var s in Satirlar(liste))
        {
            if (gorunenSatirlar.Add(s.Hucre.BindingContext ?? s.Hucre))
                liste.SendCellAppearing(s.Hucre);
        }
    }

    public static string Yazi(Element e) => e switch
    {
        Label l when l.FormattedText != null => string.Concat(l.FormattedText.Spans.Select(s => s.Text)),
        Label l => l.Text,
        _ => null
    };

    /// <summary>The texts a row or a tappable group shows, joined.</summary>
    public static string Yazilar(Element kok) =>
        string.Join(" | ", Agac(kok).Select(Yazi).Where(y => !string.IsNullOrWhiteSpace(y) && !(y.Length == 1 && y[0] >= '\uE000')));

    /// <summary>Prints the top page and numbers what can be used.</summary>
    public void Goster()
    {
        var sayfa = UstSayfa;
        // Lists first show their rows, which may load more; then the screen is drawn.
        for (int tur = 0; tur < 5; tur++)
        {
            int once = gorunenSatirlar.Count;
            foreach (var liste in Agac(sayfa).OfType<ListView>())
                SatirlariGoster(liste);
            if (gorunenSatirlar.Count == once)
                break;
            Telefon.Bekle();
        }
        ogeler.Clear();
        ogeSatirlari.Clear();
        if (Telefon.AcikDiyalog is Diyalog diyalog)
        {
            cikis.WriteLine("==== " + diyalog.Baslik + " ====");
            if (!string.IsNullOrEmpty(diyalog.Mesaj))
                cikis.WriteLine("     " + diyalog.Mesaj);
            foreach (var dugme in diyalog.Dugmeler)
                Yazdir("Düğme: " + dugme, new DiyalogDugmesi(dugme));
            cikis.WriteLine();
            return;
        }
        var adlar = Adlar(sayfa);
        string Ad(object o) => adlar.TryGetValue(o, out var ad) ? " " + ad : "";
        cikis.WriteLine("==== " + sayfa.Title + " ====");
        foreach (var t in sayfa.ToolbarItems)
            Yazdir($"Araç{Ad(t)}: {t.Text ?? (t.IconImageSource as FileImageSource)?.File}", t);
        foreach (var e in Agac(sayfa))
        {
            switch (e)
            {
                case Label l when l.GestureRecognizers.Count > 0:
                    Yazdir($"Dokun{Ad(l)}: {Yazi(l)}", l); break;
                case Label l when !string.IsNullOrWhiteSpace(Simgesiz(Yazi(l))) && Simgesiz(Yazi(l)) != "(simge)" && !(l.Parent is View p && p.GestureRecognizers.Count > 0):
                    cikis.WriteLine("     " + Yazi(l)); break;
                case Layout g when g.GestureRecognizers.Count > 0:
                case Border b when b.GestureRecognizers.Count > 0:
                    // A tappable group is named after itself or the first named element in it.
                    string grupAdi = Agac(e).Select(Ad).FirstOrDefault(a => a != "") ?? "";
                    Yazdir($"Dokun{grupAdi}: {Yazilar(e)}", e); break;
                case SearchBar s: Yazdir($"Arama{Ad(s)}: '{s.Text}' ({s.Placeholder})", s); break;
                case Entry g: Yazdir($"Giriş{Ad(g)}: '{g.Text}'{(g.IsReadOnly ? " (salt okunur)" : "")}", g); break;
                case Editor g: Yazdir($"Metin{Ad(g)}: '{g.Text}'", g); break;
                case Button b: Yazdir($"Düğme{Ad(b)}: {Simgesiz(b.Text)}{(b.IsEnabled ? "" : " (kapalı)")}", b); break;
                case Picker p: Yazdir($"Seçim{Ad(p)}: [{p.SelectedItem}] {string.Join(" / ", p.Items)}", p); break;
                case DatePicker d: Yazdir($"Tarih{Ad(d)}: {d.Date:dd.MM.yyyy}", d); break;
                case Switch s: Yazdir($"Anahtar{Ad(s)}: {(s.IsToggled ? "açık" : "kapalı")}", s); break;
                case CameraView k: cikis.WriteLine($"     Kamera: {(k.CameraEnabled && !k.PauseScanning ? "tarıyor" : "kapalı")}"); break;
                case ListView liste:
                    var satirlar = Satirlar(liste);
                    cikis.WriteLine($"     Liste{Ad(liste)}: {satirlar.Count} satır");
                    foreach (var s in satirlar)
                    {
                        Yazdir("  " + Yazilar(s.Hucre), s);
                        if (s.Hucre is ViewCell vc)
                        {
                            foreach (var b in Agac(vc.View).OfType<Button>())
                                Yazdir($"    Düğme: {Simgesiz(b.Text)}", b);
                            foreach (var kaydir in Agac(vc.View).OfType<SwipeView>())
                                foreach (var k in kaydir.RightItems.OfType<SwipeItem>())
                                    Yazdir($"    Kaydır: {k.Text}", k);
                        }
                    }
                    break;
            }
        }
        cikis.WriteLine();
    }

    /// <summary>An icon font glyph has no text to show; it is shown as "(simge)".</summary>
    static string Simgesiz(string metin) => metin?.Length == 1 && metin[0] >= '\uE000' && metin[0] <= '\uF8FF' ? "(simge)" : metin;

    void Yazdir(string metin, object oge)
    {
        ogeler.Add(oge);
        ogeSatirlari.Add(metin);
        cikis.WriteLine($"[{ogeler.Count,2}] {metin}");
    }

    /// <summary>The x:Name (field name) of each element of the page.</summary>
    static Dictionary<object, string> Adlar(Page sayfa)
    {
        var adlar = new Dictionary<object, string>(ReferenceEqualityComparer.Instance);
        for (var tip = sayfa.GetType(); tip != null && tip != typeof(ContentPage); tip = tip.BaseType)
            foreach (var alan in tip.GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly))
                if (alan.GetValue(sayfa) is Element e && !adlar.ContainsKey(e))
                    adlar[e] = alan.Name;
        return adlar;
    }

    /// <summary>The number of the first element whose line on the screen holds the text.</summary>
    public int Numara(string metin)
    {
        int i = ogeSatirlari.FindIndex(s => s.Contains(metin));
        return i < 0 ? throw new InvalidOperationException("ekranda yok: " + metin) : i + 1;
    }

    public object Oge(string metin) => ogeler[Numara(metin) - 1];
}
