// Stand-in for the company's web service: its endpoints, one query or insert each over the seeded tables,
// with the request's values as parameters (see WebServis.cs).
using Microsoft.AspNetCore.Http;

namespace DorvoZo.Server;

public static partial class WebServis
{
    /// <summary>dd.MM.yyyy text as yyyy-MM-dd, so that dates compare in SQL.</summary>
    static string Iso(string alan) => $"(substr({alan},7,4)||'-'||substr({alan},4,2)||'-'||substr({alan},1,2))";

    static readonly Dictionary<string, Func<Istek, IResult>> Endpoints = new()
    {
        ["customers"] = r => Json(r.Satirlar(@"SELECT kodu, firma, tabelaadi, adres, telefon, sehir, ilce, semt, ckp FROM KART
            WHERE firmakodu = $f AND ($ckp NOT IN ('K','P') OR ckp = $ckp) AND ($kodu = '' OR kodu = $kodu)
              AND ($firma = '' OR firma LIKE '%' || $firma || '%') AND ($sehir = '' OR sehir = $sehir) AND ($ilce = '' OR ilce = $ilce)
              AND ($semt = '' OR semt = $semt) AND ($adres = '' OR adres LIKE '%' || $adres || '%')
            ORDER BY kodu LIMIT $limit OFFSET $offset", Birlestir(r.Sayfa, "$f", r.Firma, "$ckp", r["ckp"], "$kodu", r["kodu"], "$firma", r["firma"],
            "$sehir", r["sehir"], "$ilce", r["ilce"], "$semt", r["semt"], "$adres", r["adres"]))),

        ["customer"] = r => Json(r.Satirlar("SELECT * FROM KART WHERE kodu = $kodu AND firmakodu = $f", "$kodu", r["kodu"], "$f", r.Firma)),

        ["savecustomer"] = r =>
        {
            var degerler = new object[] { "$kodu", r["kodu"], "$firma", r["firma"], "$tabelaadi", r["tabelaadi"], "$adres", r["adres"], "$telefon", r["telefon"],
                "$sehir", r["sehir"], "$ilce", r["ilce"], "$semt", r["semt"], "$ckp", r["ckp"], "$yetkili", r["yetkili"], "$ceptel", r["ceptel"],
                "$email", r["email"], "$vdaire", r["vdaire"], "$vnumara", r["vnumara"], "$f", r.Firma };
            bool var = Convert.ToInt64(r.Deger("SELECT COUNT(*) FROM KART WHERE kodu = $kodu AND firmakodu = $f", "$kodu", r["kodu"], "$f", r.Firma)) > 0;
            if (r["yeni"].Equals("true", StringComparison.OrdinalIgnoreCase))
            {
                if (var)
                    return Metin("KAYIT VAR");
                r.Calistir(@"INSERT INTO KART (kodu, firma, tabelaadi, adres, telefon, sehir, ilce, semt, ckp, yetkili, ceptel, email, vdaire, vnumara, firmakodu)
                    VALUES ($kodu, $firma, $tabelaadi, $adres, $telefon, $sehir, $ilce, $semt, $ckp, $yetkili, $ceptel, $email, $vdaire, $vnumara, $f)", degerler);
            }
            else if (r.Calistir(@"UPDATE KART SET firma = $firma, tabelaadi = $tabelaadi, adres = $adres, telefon = $telefon, sehir = $sehir, ilce = $ilce, semt = $semt,
                    yetkili = $yetkili, ceptel = $ceptel, email = $email, vdaire = $vdaire, vnumara = $vnumara WHERE kodu = $kodu AND firmakodu = $f", degerler) == 0)
                return Metin("KAYIT YOK");
            return Metin("OK");
        },

        ["balancelist"] = r =>
        {
            var satirlar = r.Satirlar(@"SELECT k.kodu, k.firma, COALESCE(SUM(h.borc), 0) AS b, COALESCE(SUM(h.alacak), 0) AS a FROM KART k
                LEFT JOIN CARIHAR h ON h.kodu = k.kodu AND h.firmakodu = k.firmakodu AND h.tarih <= $d1
                WHERE k.firmakodu = $f GROUP BY k.kodu, k.firma
                HAVING ($parax = 'true' OR ROUND(COALESCE(SUM(h.borc), 0) - COALESCE(SUM(h.alacak), 0), 2) <> 0)
                   AND ($parab NOT IN ('A','B') OR ($parab = 'B' AND SUM(h.borc) - SUM(h.alacak) > 0) OR ($parab = 'A' AND SUM(h.borc) - SUM(h.alacak) < 0))
                ORDER BY k.kodu LIMIT $limit OFFSET $offset", Birlestir(r.Sayfa, "$d1", r["d1"], "$f", r.Firma, "$parax", r["parax"], "$parab", r["parab"]));
            return Json(satirlar.Select(s => new
            {
                kodu = s["kodu"], firma = s["firma"], btutartl = Para(Sayi(s["b"])), atutartl = Para(Sayi(s["a"])), xbakiye = Para(Sayi(s["b"]) - Sayi(s["a"]))
            }));
        },

        ["customerextract"] = r =>
        {
            double bakiye = 0;
            return Json(r.Satirlar(@"SELECT tarih, fisno, evraktipi, fisturu, evrakno, aciklama, borc, alacak FROM CARIHAR
                WHERE kodu = $kodu AND firmakodu = $f ORDER BY tarih, rowid", "$kodu", r["kodu"], "$f", r.Firma).Select(s => new
            {
                tarih = s["tarih"], fisno = s["fisno"], evraktipi = s["evraktipi"], fisturu = s["fisturu"], evrakno = s["evrakno"], aciklama = s["aciklama"],
                borc = Para(Sayi(s["borc"])), alacak = Para(Sayi(s["alacak"])), bakiye = Para(bakiye += Sayi(s["borc"]) - Sayi(s["alacak"]))
            }).ToList());
        },

        ["bankmovements"] = r => Json(r.Satirlar(@"SELECT * FROM BANKAHAR WHERE firmakodu = $f AND ($bkodu = '' OR bkodu = $bkodu) AND ($kodu = '' OR kodu = $kodu)
            ORDER BY tarih, rowid LIMIT $limit OFFSET $offset", Birlestir(r.Sayfa, "$f", r.Firma, "$bkodu", r["bkodu"], "$kodu", r["kodu"]))),

        // ESNSISTEM sees every company's tickets, as the app's own count of them does.
        ["gettickets"] = r => Json(r.Satirlar(@"SELECT * FROM WEB_TICKETS WHERE ($firma = 'ESNSISTEM' OR firmid = $firma) AND status = $statu
            ORDER BY CAST(id AS INTEGER) LIMIT $limit OFFSET $offset", Birlestir(r.Sayfa, "$firma", r["firma"], "$statu", r["statu"]))),

        ["saveticket"] = r =>
        {
            var degerler = new object[] { "$id", r["id"], "$ttype", r["ttype"], "$firmid", r["firmid"], "$userid", r["userid"], "$phone", r["phone"],
                "$email", r["email"], "$description", r["description"], "$suser", r["suser"], "$esn", r["esndescription"], "$status", r["status"] };
            if (r["id"] == "")
                r.Calistir(@"INSERT INTO WEB_TICKETS (id, xtdate, ttype, firmid, userid, tuser, phone, description, esndescription, status, xsdate, suser, email)
                    VALUES ((SELECT COALESCE(MAX(CAST(id AS INTEGER)), 0) + 1 FROM WEB_TICKETS), strftime('%Y-%m-%d','now','localtime'), $ttype, $firmid, $userid, $userid,
                    $phone, $description, $esn, $status, '', $suser, $email)", degerler);
            else if (r.Calistir(@"UPDATE WEB_TICKETS SET ttype = $ttype, userid = $userid, phone = $phone, email = $email, description = $description, suser = $suser,
                    esndescription = $esn, status = $status WHERE id = $id AND firmid = $firmid", degerler) == 0)
                return Metin("KAYIT YOK");
            return Metin("OK");
        },

        ["opportunities"] = r =>
        {
            // kodu is either a customer code or the search fragment the page builds: given SQL, run as sent.
            string kodu = r["kodu"];
            string kosul = kodu.StartsWith(" AND", StringComparison.Ordinal) ? TSql(kodu) : kodu == "" ? "" : " AND KODU = $kodu";
            return Json(r.Satirlar(@"SELECT firsatno, kodu, durum, tarih, firsatadi, sektortip, pazdurum, firsattip, teklifkonu, hazirlaya2, gorusulen, aciklama,
                (SELECT firma FROM KART WHERE KART.kodu = FIRSAT.kodu AND KART.firmakodu = FIRSAT.firmakodu) AS xfirma FROM FIRSAT WHERE firmakodu = $f" + kosul +
                " ORDER BY firsatno LIMIT $limit OFFSET $offset", Birlestir(r.Sayfa, "$f", r.Firma, "$kodu", kodu)));
        },

        ["opportunity"] = r => Json(r.Satirlar(@"SELECT f.*, (SELECT firma FROM KART k WHERE k.kodu = f.kodu AND k.firmakodu = f.firmakodu) AS xfirma
            FROM FIRSAT f WHERE firsatno = $no AND firmakodu = $f", "$no", r["firsatno"], "$f", r.Firma)),

        ["saveopportunity"] = r =>
        {
            var degerler = new object[] { "$no", r["firsatno"], "$kodu", r["kodu"], "$durum", r["durum"], "$adi", r["firsatadi"], "$sektor", r["sektortip"],
                "$paz", r["pazdurum"], "$tip", r["firsattip"], "$konu", r["teklifkonu"], "$aciklama", r["aciklama"], "$kno", r["kno"], "$f", r.Firma };
            if (r["firsatno"] == "")
                r.Calistir(@"INSERT INTO FIRSAT (firsatno, kodu, durum, tarih, firsatadi, sektortip, pazdurum, firsattip, teklifkonu, hazirlaya2, gorusulen, aciklama, kno, firmakodu)
                    VALUES ('F' || (SELECT COALESCE(MAX(CAST(substr(firsatno, 2) AS INTEGER)), 0) + 1 FROM FIRSAT), $kodu, $durum, strftime('%Y-%m-%d','now','localtime'),
                    $adi, $sektor, $paz, $tip, $konu, $kno, '', $aciklama, $kno, $f)", degerler);
            else
                r.Calistir(@"UPDATE FIRSAT SET kodu = $kodu, durum = $durum, firsatadi = $adi, sektortip = $sektor, pazdurum = $paz, firsattip = $tip,
                    teklifkonu = $konu, aciklama = $aciklama WHERE firsatno = $no AND firmakodu = $f", degerler);
            return Metin("OK");
        },

        ["activitygroups"] = r => Json(r.Satirlar(@"SELECT e.ekipno, e.ekipbaslik, e.tekn, e.tekn2, e.ekipizle, 0 AS sayi,
            (SELECT COUNT(*) FROM GORUSME g WHERE g.ekipno = e.ekipno AND g.firmakodu = e.firmakodu AND g.durum = 'Open') AS ekipissayisi
            FROM EKIP e WHERE e.firmakodu = $f ORDER BY e.ekipno LIMIT $limit OFFSET $offset", Birlestir(r.Sayfa, "$f", r.Firma))),

        ["activityredirect"] = r => Metin(r.Calistir("UPDATE GORUSME SET ekipno = $ekipno, tekn = $tekn WHERE gorusno = $no AND firmakodu = $f",
            "$ekipno", r["ekipno"], "$tekn", r["tekn"], "$no", r["gorusno"], "$f", r.Firma) > 0 ? r["gorusno"] : ""),

        ["activities"] = r => Json(r.Satirlar(@"SELECT g.gorusno, g.kodu, k.firma, g.tarih, g.gorusen, g.gorusulen, g.xprjkod, g.xfirsatadi, g.gorusdetay, g.islah,
            CASE g.islah WHEN 'A' THEN 'Açık' WHEN 'B' THEN 'Beklemede' ELSE 'Kapalı' END AS Islahacik
            FROM GORUSME g LEFT JOIN KART k ON k.kodu = g.kodu AND k.firmakodu = g.firmakodu
            WHERE g.firmakodu = $f AND ($kodu = '' OR g.kodu = $kodu) AND ($firma = '' OR k.firma LIKE '%' || $firma || '%')
              AND ($sehir = '' OR k.sehir = $sehir) AND ($ilce = '' OR k.ilce = $ilce) AND ($semt = '' OR k.semt = $semt)
              AND ($adres = '' OR k.adres LIKE '%' || $adres || '%') AND ($ekipno = '' OR g.ekipno = $ekipno) AND ($durum = '' OR g.durum <> $durum)
            ORDER BY CAST(g.gorusno AS INTEGER) DESC LIMIT $limit OFFSET $offset", Birlestir(r.Sayfa, "$f", r.Firma, "$kodu", r["kodu"], "$firma", r["firma"],
            "$sehir", r["sehir"], "$ilce", r["ilce"], "$semt", r["semt"], "$adres", r["adres"], "$ekipno", r["ekipno"], "$durum", r["durum"]))),

        ["saveactivity"] = r =>
        {
            r.Calistir(@"INSERT INTO GORUSME (gorusno, kodu, tarih, gorusen, gorusulen, xprjkod, xfirsatadi, gorusdetay, islah, ekipno, durum, tekn, firmakodu)
                VALUES ((SELECT COALESCE(MAX(CAST(gorusno AS INTEGER)), 1000) + 1 FROM GORUSME), $kodu, strftime('%Y-%m-%d','now','localtime'), $kno, $gorusulen, '', '', $detay, 'A', $ekipno, 'Open', '', $f)",
                "$kodu", r["kodu"], "$ekipno", r["ekipno"], "$kno", r["kno"], "$gorusulen", r["gorusulen"], "$detay", r["gorusdetay"], "$f", r.Firma);
            return Metin("OK");
        },

        ["insertnumerator"] = r =>
        {
            double toplam = double.TryParse(r["toplam"], System.Globalization.NumberStyles.Float, tr, out var t) ? t : 0;
            var son = r.Deger("SELECT toplam FROM NUMARATOR WHERE kodu = $kodu AND sisno = $sisno AND firmakodu = $f ORDER BY rowid DESC LIMIT 1",
                "$kodu", r["kodu"], "$sisno", r["sisno"], "$f", r.Firma);
            if (son != null && toplam < Sayi(son))
                return Metin("Toplam Numaratör Bir Önceki Numaratörden Küçük Olduğundan Kayıt Edilemedi");
            r.Calistir(@"INSERT INTO NUMARATOR (kodu, sisno, afis, tarih, a4sb, a4r, a3sb, a3r, fire, toplam, okuyan, firmakodu)
                VALUES ($kodu, $sisno, $afis, strftime('%Y-%m-%d','now','localtime'), $a4sb, $a4r, $a3sb, $a3r, $fire, $toplam, $okuyan, $f)",
                "$kodu", r["kodu"], "$sisno", r["sisno"], "$afis", r["afis"], "$a4sb", r["a4sb"], "$a4r", r["a4r"], "$a3sb", r["a3sb"], "$a3r", r["a3r"],
                "$fire", r["fire"], "$toplam", toplam, "$okuyan", r["okuyan"], "$f", r.Firma);
            return Metin("Numaratör Kaydedildi");
        },

        ["numerators"] = r => Json(r.Satirlar(@"SELECT tarih, a4sb, a4r, a3sb, a3r, fire, printf('%g', toplam) AS toplam, okuyan FROM NUMARATOR
            WHERE kodu = $kodu AND sisno = $sisno AND firmakodu = $f ORDER BY rowid DESC", "$kodu", r["kodu"], "$sisno", r["sisno"], "$f", r.Firma)),

        ["persons"] = r => Json(r.Satirlar("SELECT * FROM PERSONEL WHERE firmakodu = $f ORDER BY pkodu LIMIT $limit OFFSET $offset", Birlestir(r.Sayfa, "$f", r.Firma))),

        ["person"] = r => Json(r.Satirlar("SELECT * FROM PERSONEL WHERE pkodu = $p AND firmakodu = $f", "$p", r["pkodu"], "$f", r.Firma)),

        ["insertbarcode"] = r => Metin(r.Calistir("INSERT INTO BARKOD (stokkod, birim, barkod, firmakodu) SELECT $stokkod, $birim, $barkod, $f WHERE $barkod <> ''",
            "$stokkod", r["stokkod"], "$birim", r["birim"], "$barkod", r["barkod"], "$f", r.Firma) == 1 ? "I" : "H"),

        ["warehousestockbalance"] = r => Json(r.Satirlar(@"SELECT s.stokkod, s.depokod, d.depoadi, printf('%g', s.bakiye) AS bakiye FROM STOKDEPO s
            JOIN DEPO d ON d.depokod = s.depokod AND d.firmakodu = s.firmakodu
            WHERE s.firmakodu = $f AND ($stokkod = '' OR s.stokkod = $stokkod) AND ($depokod = '' OR s.depokod = $depokod) ORDER BY s.stokkod, s.depokod",
            "$f", r.Firma, "$stokkod", r["stokkod"], "$depokod", r["depokod"])),

        ["warehouses"] = r => Json(r.Satirlar("SELECT depokod, depoadi FROM DEPO WHERE firmakodu = $f ORDER BY depokod", "$f", r.Firma)),

        ["usertype"] = r => Metin(r.Deger("SELECT tip FROM KULLANICI WHERE kno = $kno AND firmakodu = $f", "$kno", r["kno"], "$f", r.Firma) as string ?? ""),

        // Given SQL: the app's own query, run as sent.
        ["sqllist"] = r => Json(r.Satirlar(TSql(r["sql"]))),

        ["parentcode"] = r => Metin(r.Deger("SELECT alan FROM USTKOD WHERE kod = $kod AND sayfa = $sayfa", "$kod", r["kod"], "$sayfa", r["sayfa"]) as string ?? ""),

        ["specialcodes"] = r => Json(r.Satirlar(@"SELECT kod, aciklama FROM OZELKOD WHERE tur = $tur AND firmakodu = $f AND ($ustkod = '' OR ustkod = $ustkod) ORDER BY kod",
            "$tur", r["kod"], "$f", r.Firma, "$ustkod", r["ustkod"])),

        ["stocks"] = r => Json(r.Satirlar(@"SELECT st.stokkod, st.stokadi, st.birim, st.satfiyat, st.dovkod2 AS satpcns, st.kdv, st.sgrup1 AS grupkodu, st.aciklama, st.rafkodu,
            printf('%g', COALESCE((SELECT SUM(bakiye) FROM STOKDEPO sd WHERE sd.stokkod = st.stokkod AND sd.firmakodu = st.firmakodu AND ($depokod = '' OR sd.depokod = $depokod)), 0)) AS bakiye
            FROM STOK st WHERE st.firmakodu = $f AND ($stokkod = '' OR st.stokkod = $stokkod)
              AND ($cinsi = '' OR st.stokadi LIKE '%' || $cinsi || '%' OR st.stokkod LIKE '%' || $cinsi || '%') AND ($grupkodu = '' OR st.sgrup1 = $grupkodu)
              AND ($barkod = '' OR st.stokkod IN (SELECT stokkod FROM BARKOD WHERE barkod = $barkod))
            ORDER BY st.stokkod LIMIT $limit OFFSET $offset", Birlestir(r.Sayfa, "$f", r.Firma, "$stokkod", r["stokkod"], "$cinsi", r["cinsi"],
            "$grupkodu", r["grupkodu"], "$depokod", r["depokod"], "$barkod", r["barkod"]))),

        ["stock"] = r => Json(r.Satirlar("SELECT * FROM STOK WHERE stokkod = $s AND firmakodu = $f", "$s", r["stokkod"], "$f", r.Firma)),

        ["savestock"] = r =>
        {
            var degerler = new List<object>();
            foreach (var alan in StokAlanlari)
                degerler.AddRange(new object[] { "$" + alan, r[alan] });
            degerler.AddRange(new object[] { "$f", r.Firma });
            string set = string.Join(", ", StokAlanlari.Skip(1).Select(a => a + " = $" + a));
            if (r.Calistir("UPDATE STOK SET " + set + " WHERE stokkod = $stokkod AND firmakodu = $f", degerler.ToArray()) == 0)
                r.Calistir("INSERT INTO STOK (" + string.Join(", ", StokAlanlari) + ", resim, firmakodu) VALUES (" + string.Join(", ", StokAlanlari.Select(a => "$" + a)) + ", '', $f)", degerler.ToArray());
            return Metin("OK");
        },

        ["stockextract"] = r => Json(r.Satirlar(@"SELECT h.stokkod, s.stokadi AS cinsi, h.aciklama, h.kodu, k.firma, h.fisturu, h.miktar, h.netfiyat, h.dovkod, h.nettutar,
            h.tarih, h.gc, h.birim, h.dovkur, h.depokod FROM STOKHAR h
            LEFT JOIN STOK s ON s.stokkod = h.stokkod AND s.firmakodu = h.firmakodu LEFT JOIN KART k ON k.kodu = h.kodu AND k.firmakodu = h.firmakodu
            WHERE h.firmakodu = $f AND ($stokkod = '' OR h.stokkod = $stokkod) AND ($depokod = '' OR h.depokod = $depokod)
              AND ($kodu = '' OR h.kodu = $kodu) AND ($fisturu = '' OR h.fisturu = $fisturu) ORDER BY h.tarih, h.rowid",
            "$f", r.Firma, "$stokkod", r["stokkod"], "$depokod", r["depokod"], "$kodu", r["kodu"], "$fisturu", r["fisturu"])),

        ["devices"] = r => Json(r.Satirlar(@"SELECT c.kodu, c.sisno, c.afis, c.marka, c.model, c.serino, c.lokasyon, c.sozkod, s.SOZ_BASTAR AS bastar, s.SOZ_BITTAR AS bittar
            FROM CIHAZ c JOIN SOZLESME s ON s.SOZ_KOD = c.sozkod AND s.firmakodu = c.firmakodu
            WHERE c.firmakodu = $f AND ($kodu = '' OR c.kodu = $kodu) AND " + Iso("s.SOZ_BASTAR") + " <= $bittar AND " + Iso("s.SOZ_BITTAR") + @" >= $bastar
            ORDER BY c.sisno", "$f", r.Firma, "$kodu", r["kodu"], "$bastar", r["bastar"], "$bittar", r["bittar"])),

        ["contracts"] = r => Json(r.Satirlar("SELECT * FROM SOZLESME WHERE SOZ_CARIKOD = $kodu AND firmakodu = $f ORDER BY SOZ_KOD", "$kodu", r["kodu"], "$f", r.Firma)),

        ["quotes"] = r => Json(r.Satirlar(@"SELECT b.fisno, b.durum, b.kodu, k.firma, b.tarih, b.pkodu AS hazirlayan, b.evrakno, b.teklifkonu, b.aciklama, b.dovkod,
            printf('%.2f', COALESCE((SELECT SUM(miktar * fiyat * (1 + kdv / 100)) FROM KALEM WHERE KALEM.fisno = b.fisno AND KALEM.firmakodu = b.firmakodu), 0)) AS gentop
            FROM BELGE b LEFT JOIN KART k ON k.kodu = b.kodu AND k.firmakodu = b.firmakodu
            WHERE b.tur = 'T' AND b.firmakodu = $f AND ($firma = '' OR k.firma LIKE '%' || $firma || '%') AND ($sehir = '' OR k.sehir = $sehir)
              AND ($ilce = '' OR k.ilce = $ilce) AND ($semt = '' OR k.semt = $semt) AND ($adres = '' OR k.adres LIKE '%' || $adres || '%')
            ORDER BY b.fisno DESC LIMIT $limit OFFSET $offset", Birlestir(r.Sayfa, "$f", r.Firma, "$firma", r["firma"], "$sehir", r["sehir"], "$ilce", r["ilce"],
            "$semt", r["semt"], "$adres", r["adres"]))),

        ["quote"] = r => Belge(r, "T"),
        ["waybill"] = r => Belge(r, "I"),
        ["invoice"] = r => Belge(r, "F"),

        ["savequote"] = r =>
        {
            string fisno = r["fisno"] != "" ? r["fisno"] : "Q" + (Convert.ToInt64(r.Deger("SELECT COALESCE(MAX(CAST(substr(fisno, 2) AS INTEGER)), 0) FROM BELGE WHERE tur = 'T'")) + 1).ToString("000");
            var degerler = new object[] { "$no", fisno, "$kodu", r["kodu"], "$tarih", r["tarih"], "$evrakno", r["evrakno"], "$konu", r["teklifkonu"],
                "$aciklama", r["aciklama"], "$kno", r["kno"], "$f", r.Firma };
            if (r.Calistir(@"UPDATE BELGE SET kodu = $kodu, tarih = $tarih, evrakno = $evrakno, teklifkonu = $konu, aciklama = $aciklama
                    WHERE fisno = $no AND tur = 'T' AND firmakodu = $f", degerler) == 0)
                r.Calistir(@"INSERT INTO BELGE (fisno, tur, kodu, tarih, evrakno, sevkyeri, sevktarihi, pkodu, aciklama, teklifkonu, dovkod, durum, firmakodu)
                    VALUES ($no, 'T', $kodu, $tarih, $evrakno, '', '', $kno, $aciklama, $konu, 'L', 'Açık', $f)", degerler);
            return Metin(fisno);
        },

        ["deletewaybillline"] = r => Metin(r.Calistir(@"DELETE FROM KALEM WHERE fisno = $no AND stokkod = $stokkod AND firmakodu = $f
            AND fisno IN (SELECT fisno FROM BELGE WHERE tur = 'I' AND firmakodu = $f)", "$no", r["fisno"], "$stokkod", r["stokkod"], "$f", r.Firma) > 0 ? "OK" : "YOK"),

        ["saveproject"] = r =>
        {
            var degerler = new List<object> { "$f", r.Firma };
            foreach (var alan in ProjeAlanlari)
                degerler.AddRange(new object[] { "$" + alan, r[alan] });
            if (r.Calistir("UPDATE PROJE SET " + string.Join(", ", ProjeAlanlari.Skip(1).Select(a => a + " = $" + a)) + " WHERE prjkod = $prjkod AND firmakodu = $f", degerler.ToArray()) == 0)
                r.Calistir("INSERT INTO PROJE (" + string.Join(", ", ProjeAlanlari) + ", firmakodu) VALUES (" + string.Join(", ", ProjeAlanlari.Select(a => "$" + a)) + ", $f)", degerler.ToArray());
            return Metin("OK");
        },

        ["projecttasks"] = r => Json(r.Satirlar(@"SELECT aciklama, aciklama2, tahbastar, tahbittar, durumkod, ilgili, isyuzde / 100.0 AS isyuzde,
            '%' || CAST(isyuzde AS INTEGER) AS isyuzde2 FROM GOREV WHERE prjkod = $prjkod AND firmakodu = $f ORDER BY rowid", "$prjkod", r["prjkod"], "$f", r.Firma)),
    };

    static readonly string[] StokAlanlari = { "stokkod", "stokadi", "stokadi2", "birim", "sgrup1", "krtstok", "kdv", "rafkodu", "girfiyat", "dovkod", "satfiyat", "dovkod2", "aciklama", "b001", "b012" };

    static readonly string[] ProjeAlanlari = { "prjkod", "kodu", "evrakno", "tahbastar", "tahbittar", "bastar", "bittar", "prjyonet", "isyuzde" };

    /// <summary>A document of kind tur: its header with totals from its lines, and the lines.</summary>
    static IResult Belge(Istek r, string tur)
    {
        var baslik = r.Satirlar(@"SELECT b.*, k.firma FROM BELGE b LEFT JOIN KART k ON k.kodu = b.kodu AND k.firmakodu = b.firmakodu
            WHERE b.fisno = $no AND b.tur = $tur AND b.firmakodu = $f", "$no", r["fisno"], "$tur", tur, "$f", r.Firma).FirstOrDefault();
        var kalemler = r.Satirlar("SELECT * FROM KALEM WHERE fisno = $no AND firmakodu = $f ORDER BY rowid", "$no", r["fisno"], "$f", r.Firma);
        if (baslik == null)
            return Json(new { baslik = (object)null, kalemler = Array.Empty<object>() });
        double toplam = kalemler.Sum(k => Sayi(k["miktar"]) * Sayi(k["fiyat"]));
        double kdv = kalemler.Sum(k => Sayi(k["miktar"]) * Sayi(k["fiyat"]) * Sayi(k["kdv"]) / 100);
        baslik["toptutar"] = Para(toplam);
        baslik["isktutar"] = Para(0);
        baslik["aratutar"] = Para(toplam);
        baslik["kdv1top"] = Para(kdv);
        baslik["kdv2top"] = Para(0);
        baslik["gentop"] = Para(toplam + kdv);
        return Json(new
        {
            baslik,
            kalemler = kalemler.Select(k => new
            {
                fisno = k["fisno"], stokkod = k["stokkod"], cinsi = k["cinsi"], aciklama = k["aciklama"], miktar = Sayi(k["miktar"]).ToString("G", tr),
                birim = k["birim"], fiyat = Para(Sayi(k["fiyat"])), tutar = Para(Sayi(k["miktar"]) * Sayi(k["fiyat"])), pcinsi = k["pcinsi"],
                kdv = Sayi(k["kdv"]).ToString("G", tr), tutartl = Para(Sayi(k["miktar"]) * Sayi(k["fiyat"]) * Sayi(k["dovkur"])),
                dovkur = Sayi(k["dovkur"]).ToString("G", tr), lotno = k["lotno"]
            })
        });
    }
}
