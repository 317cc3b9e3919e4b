-- Seed of the web service stand-in: a few rows a table, all of company (firmakodu) 'DEMO'.
CREATE TABLE KART (kodu TEXT PRIMARY KEY, firma TEXT, tabelaadi TEXT, adres TEXT, telefon TEXT, sehir TEXT, ilce TEXT, semt TEXT,
  ckp TEXT, ustkodu TEXT, yetkili TEXT, ceptel TEXT, email TEXT, vdaire TEXT, vnumara TEXT, firmakodu TEXT);
WITH RECURSIVE n(i) AS (SELECT 1 UNION ALL SELECT i + 1 FROM n WHERE i < 64)
INSERT INTO KART SELECT printf('C%03d', i), printf('Müşteri %02d Ltd', i), '', printf('Cadde %d No %d', i, i * 3), printf('0212 555 %04d', i),
  CASE i % 3 WHEN 0 THEN 'İSTANBUL' WHEN 1 THEN 'ANKARA' ELSE 'İZMİR' END, 'Merkez', '', 'K', NULL, 'Yetkili ' || i, '', '', '', '', 'DEMO' FROM n;
INSERT INTO KART VALUES ('C100', 'Anadolu Makina AŞ', 'Anadolu', 'Sanayi Sitesi 5', '0312 444 1000', 'ANKARA', 'Ostim', 'Ostim', 'K', NULL, 'Ayşe Kaya', '0532 000 0001', 'info@anadolu.example', 'Ostim', '1234567890', 'DEMO'),
  ('C101', 'Ege Kırtasiye', 'Ege', 'Kordon 12', '0232 333 2000', 'İZMİR', 'Konak', 'Alsancak', 'K', NULL, 'Mehmet Ak', '', '', 'Konak', '2233445566', 'DEMO'),
  ('P001', 'Aday Gıda', '', 'Liman Yolu 1', '0224 111 0000', 'BURSA', 'Nilüfer', '', 'P', NULL, '', '', '', '', '', 'DEMO'),
  ('P002', 'Aday Tekstil', '', 'Organize 7', '0224 111 0001', 'BURSA', 'Osmangazi', '', 'P', NULL, '', '', '', '', '', 'DEMO'),
  ('X001', 'Başka Firma', '', '', '', 'ANKARA', '', '', 'K', NULL, '', '', '', '', '', 'OTHER');

CREATE TABLE CARIHAR (kodu TEXT, tarih TEXT, fisno TEXT, evraktipi TEXT, fisturu TEXT, evrakno TEXT, aciklama TEXT, borc REAL, alacak REAL, firmakodu TEXT);
INSERT INTO CARIHAR VALUES ('C100', '2026-01-10', 'F001', 'F', 'Satış Faturası', 'A-1', 'Fotokopi makinası', 12000, 0, 'DEMO'),
  ('C100', '2026-02-01', 'T01', '', 'Tahsilat', 'M-1', 'Nakit tahsilat', 0, 5000, 'DEMO'),
  ('C100', '2026-03-05', 'I001', 'I', 'Satış İrsaliyesi', 'S-9', 'Toner sevki', 0, 0, 'DEMO'),
  ('C101', '2026-01-20', 'F002', 'F', 'Alış Faturası', 'B-7', 'Kağıt alımı', 0, 3000, 'DEMO'),
  ('C001', '2026-01-05', 'F003', 'F', 'Satış Faturası', 'A-2', 'Servis', 800, 800, 'DEMO'),
  ('C002', '2026-01-06', 'F004', 'F', 'Satış Faturası', 'A-3', 'Servis', 1500, 0, 'DEMO'),
  ('C002', '2027-06-01', 'F005', 'F', 'Satış Faturası', 'A-4', 'Gelecek tarihli', 900, 0, 'DEMO');

CREATE TABLE BANKAHAR (bkodu TEXT, badi TEXT, kodu TEXT, firma TEXT, tarih TEXT, aciklama TEXT, tutar TEXT, dovkod TEXT, tutartl TEXT, islemtur TEXT, ka TEXT, ba TEXT, firmakodu TEXT);
INSERT INTO BANKAHAR VALUES ('B01', 'Ziraat Merkez', 'C100', 'Anadolu Makina AŞ', '2026-02-01', 'Havale', '5.000,00', 'L', '5.000,00', 'Gelen Havale', 'A', 'B', 'DEMO'),
  ('B01', 'Ziraat Merkez', 'C101', 'Ege Kırtasiye', '2026-02-03', 'EFT', '3.000,00', 'L', '3.000,00', 'Giden EFT', 'B', 'A', 'DEMO'),
  ('B02', 'Garanti Döviz', 'C100', 'Anadolu Makina AŞ', '2026-02-10', 'Döviz havale', '1.000,00', 'D', '35.000,00', 'Gelen Havale', 'A', 'B', 'DEMO');

CREATE TABLE WEB_TICKETS (id TEXT, xtdate TEXT, ttype TEXT, firmid TEXT, userid TEXT, tuser TEXT, phone TEXT, description TEXT, esndescription TEXT, status TEXT, xsdate TEXT, suser TEXT, email TEXT);
INSERT INTO WEB_TICKETS VALUES ('1', '2026-03-01', 'Arıza', 'DEMO', 'ayse', 'Ayşe', '0532 000 0001', 'Yazıcı kağıt sıkıştırıyor', '', '0', '', '', 'ayse@demo.example'),
  ('2', '2026-03-02', 'Talep', 'DEMO', 'ali', 'Ali', '', 'Yeni kullanıcı tanımı', '', '0', '', '', ''),
  ('3', '2026-03-03', 'Arıza', 'DEMO', 'ali', 'Ali', '', 'Ekran donuyor', 'Güncelleme yapıldı', '2', '2026-03-04', 'destek', ''),
  ('4', '2026-03-05', 'Talep', 'OTHER', 'x', 'X', '', 'Başka firmanın talebi', '', '0', '', '', '');

CREATE TABLE EKIP (ekipno TEXT, ekipbaslik TEXT, tekn TEXT, tekn2 TEXT, ekipizle TEXT, firmakodu TEXT);
INSERT INTO EKIP VALUES ('1', 'Servis Ekibi', 'T01', 'T02', 'Ali Veli', 'DEMO'), ('2', 'Satış Ekibi', 'T03', '', 'Zeynep', 'DEMO'), ('3', 'Kurulum Ekibi', 'T04', '', '', 'DEMO');

CREATE TABLE GORUSME (gorusno TEXT, kodu TEXT, tarih TEXT, gorusen TEXT, gorusulen TEXT, xprjkod TEXT, xfirsatadi TEXT, gorusdetay TEXT, islah TEXT, ekipno TEXT, durum TEXT, tekn TEXT, firmakodu TEXT);
INSERT INTO GORUSME VALUES ('1001', 'C100', '2026-03-01', 'P01', 'Ayşe Kaya', 'PRJ1', '', 'Bakım teklifi konuşuldu', 'A', '1', 'Open', 'T01', 'DEMO'),
  ('1002', 'C101', '2026-03-02', 'P01', 'Mehmet Ak', '', 'Kağıt anlaşması', 'Fiyat istendi', 'B', '1', 'Close', 'T01', 'DEMO'),
  ('1003', 'C001', '2026-03-03', 'P02', '', '', '', 'Kurulum yapıldı', 'C', '3', 'Close', 'T04', 'DEMO'),
  ('1004', 'C002', '2026-03-04', 'P02', '', '', '', 'Ziyaret planlandı', 'A', '2', 'Open', 'T03', 'DEMO');

CREATE TABLE FIRSAT (firsatno TEXT, kodu TEXT, durum TEXT, tarih TEXT, firsatadi TEXT, sektortip TEXT, pazdurum TEXT, firsattip TEXT, teklifkonu TEXT, hazirlaya2 TEXT, gorusulen TEXT, aciklama TEXT, kno TEXT, firmakodu TEXT);
INSERT INTO FIRSAT VALUES ('F1', 'C100', 'Takipte', '2026-03-01', 'Yeni fotokopi', 'Sanayi', 'Sıcak', 'Satış', 'Makina', 'P01', 'Ayşe Kaya', 'Üç makina', 'P01', 'DEMO'),
  ('F2', 'C101', 'Kabul Edildi', '2026-03-02', 'Kağıt sözleşmesi', 'Ticaret', 'Ilık', 'Sözleşme', 'Kağıt', 'P01', 'Mehmet Ak', '', 'P01', 'DEMO'),
  ('F3', 'C001', 'İptal Edildi', '2026-03-03', 'Servis paketi', 'Hizmet', 'Soğuk', 'Servis', 'Bakım', 'P02', '', '', 'P02', 'DEMO');

CREATE TABLE NUMARATOR (kodu TEXT, sisno TEXT, afis TEXT, tarih TEXT, a4sb TEXT, a4r TEXT, a3sb TEXT, a3r TEXT, fire TEXT, toplam REAL, okuyan TEXT, firmakodu TEXT);
INSERT INTO NUMARATOR VALUES ('C100', 'S-100', 'A1', '2026-01-31', '1000', '200', '0', '0', '5', 1200, 'P01', 'DEMO'),
  ('C100', 'S-100', 'A1', '2026-02-28', '1500', '250', '0', '0', '3', 1750, 'P01', 'DEMO');

CREATE TABLE PERSONEL (pkodu TEXT, padi TEXT, aktif TEXT, ckodu TEXT, adres TEXT, sehir TEXT, ilce TEXT, ceptel TEXT, telefon TEXT, email TEXT, email2 TEXT, gorev TEXT,
  medeni TEXT, cocuk TEXT, okul TEXT, dtarih TEXT, gtarih TEXT, ctarih TEXT, izingun TEXT, aciklama TEXT, firmakodu TEXT);
INSERT INTO PERSONEL VALUES ('P01', 'Ali Veli', 'E', '', 'Kadıköy', 'İSTANBUL', 'Kadıköy', '0532 111 2233', '0216 333 4455', 'ali@demo.example', 'ali.veli@demo.example', 'Teknisyen', 'Evli', '2', 'Lise', '1985-04-01', '2015-06-01', '', '14', '', 'DEMO'),
  ('P02', 'Zeynep Demir', 'E', '', 'Çankaya', 'ANKARA', 'Çankaya', '0533 222 3344', '', 'zeynep@demo.example', '', 'Satış', 'Bekar', '0', 'Lisans', '1990-09-09', '2019-01-15', '', '10', '', 'DEMO'),
  ('P03', 'Can Öz', 'H', '', '', 'İZMİR', '', '', '', '', '', 'Depo', '', '', '', '', '2020-02-02', '2024-02-02', '0', 'Ayrıldı', 'DEMO');

CREATE TABLE BARKOD (stokkod TEXT, birim TEXT, barkod TEXT, firmakodu TEXT);

CREATE TABLE DEPO (depokod TEXT, depoadi TEXT, firmakodu TEXT);
INSERT INTO DEPO VALUES ('D01', 'Merkez Depo', 'DEMO'), ('D02', 'Servis Aracı', 'DEMO'), ('D03', 'İzmir Depo', 'DEMO');

CREATE TABLE STOK (stokkod TEXT, stokadi TEXT, stokadi2 TEXT, birim TEXT, sgrup1 TEXT, krtstok TEXT, kdv TEXT, rafkodu TEXT, girfiyat TEXT, dovkod TEXT, satfiyat TEXT, dovkod2 TEXT,
  aciklama TEXT, b001 TEXT, b012 TEXT, resim TEXT, firmakodu TEXT);
INSERT INTO STOK VALUES ('TON-01', 'Siyah Toner', 'Toner BK', 'ADET', 'TONER', '5', '20', 'R1', '400', 'L', '650', 'L', 'Orijinal', '', '', 'iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mP8z8BQDwAEhQGAhKmMIQAAAABJRU5ErkJggg==', 'DEMO'),
  ('KAG-A4', 'A4 Kağıt', '', 'PAKET', 'KAGIT', '50', '20', 'R2', '90', 'L', '120', 'L', '', '', '', '', 'DEMO'),
  ('MAK-01', 'Fotokopi Makinası', '', 'ADET', 'MAKINA', '1', '20', 'R3', '900', 'D', '1200', 'D', '', '', '', '', 'DEMO');

CREATE TABLE STOKDEPO (stokkod TEXT, depokod TEXT, bakiye REAL, firmakodu TEXT);
INSERT INTO STOKDEPO VALUES ('TON-01', 'D01', 12, 'DEMO'), ('TON-01', 'D02', 3, 'DEMO'), ('KAG-A4', 'D01', 200, 'DEMO'), ('MAK-01', 'D03', 2, 'DEMO');

CREATE TABLE STOKHAR (stokkod TEXT, tarih TEXT, kodu TEXT, fisturu TEXT, miktar TEXT, netfiyat TEXT, dovkod TEXT, nettutar TEXT, gc TEXT, birim TEXT, dovkur TEXT, depokod TEXT, aciklama TEXT, firmakodu TEXT);
INSERT INTO STOKHAR VALUES ('TON-01', '2026-01-10', 'C101', 'Alış', '20', '400', 'L', '8000', 'G', 'ADET', '1', 'D01', '', 'DEMO'),
  ('TON-01', '2026-03-05', 'C100', 'Satış', '5', '650', 'L', '3250', 'C', 'ADET', '1', 'D01', '', 'DEMO'),
  ('TON-01', '2026-03-06', '', 'Depo transfer', '3', '0', 'L', '0', 'C', 'ADET', '1', 'D02', '', 'DEMO'),
  ('KAG-A4', '2026-01-20', 'C101', 'Alış', '200', '90', 'L', '18000', 'G', 'PAKET', '1', 'D01', '', 'DEMO');

CREATE TABLE OZELKOD (tur TEXT, kod TEXT, aciklama TEXT, ustkod TEXT, firmakodu TEXT);
INSERT INTO OZELKOD VALUES ('BANKALISTELE', 'B01', 'Ziraat Merkez', '', 'DEMO'), ('BANKALISTELE', 'B02', 'Garanti Döviz', '', 'DEMO'),
  ('BIRIM', 'ADET', 'Adet', '', 'DEMO'), ('BIRIM', 'PAKET', 'Paket', '', 'DEMO'), ('BIRIM', 'KUTU', 'Kutu', '', 'DEMO'),
  ('SGRUP1', 'TONER', 'Toner', '', 'DEMO'), ('SGRUP1', 'KAGIT', 'Kağıt', '', 'DEMO'), ('SGRUP1', 'MAKINA', 'Makina', '', 'DEMO'),
  ('DOVKOD', 'L', 'Türk Lirası', '', 'DEMO'), ('DOVKOD', 'D', 'Dolar', '', 'DEMO'), ('DOVKOD', 'E', 'Euro', '', 'DEMO'),
  ('ARZKOD', 'A1', 'Kağıt sıkışması', '', 'DEMO'), ('ARZKOD', 'A2', 'Baskı hatası', '', 'DEMO'),
  ('ARZKOD2', 'A1-1', 'Merdane', 'A1', 'DEMO'), ('ARZKOD2', 'A1-2', 'Sensör', 'A1', 'DEMO'), ('ARZKOD2', 'A2-1', 'Drum', 'A2', 'DEMO'),
  ('STARZKOD2', 'T1', 'Temizlik', '', 'DEMO'), ('STARZKOD3', 'S1', 'Çözüldü', '', 'DEMO'),
  ('YETKILI', 'Ayşe Kaya', 'Satın alma', 'C100', 'DEMO'), ('YETKILI', 'Mehmet Ak', 'Muhasebe', 'C101', 'DEMO');

CREATE TABLE USTKOD (kod TEXT, sayfa TEXT, alan TEXT);
INSERT INTO USTKOD VALUES ('ARZKOD2', 'ServiceDetails.aspx', 'txtarzkod');

CREATE TABLE KULLANICI (kno TEXT, tip TEXT, firmakodu TEXT);
INSERT INTO KULLANICI VALUES ('P01', 'Y', 'DEMO'), ('P03', 'S', 'DEMO');

CREATE TABLE SOZLESME (SOZ_KOD TEXT, SOZ_CARIKOD TEXT, SOZ_FIRMA_CARIKOD TEXT, SOZ_BASTAR TEXT, SOZ_BITTAR TEXT, SOZ_VADE TEXT, SOZ_GRUPKODU TEXT, SOZ_KAPALI TEXT, SOZ_ACIKLAMA TEXT, firmakodu TEXT);
INSERT INTO SOZLESME VALUES ('SZ1', 'C100', 'Anadolu Makina AŞ', '01.01.2026', '31.12.2030', '31.12.2030', 'BAKIM', 'Açık', 'Üç cihaz bakım', 'DEMO'),
  ('SZ2', 'C100', 'Anadolu Makina AŞ', '01.01.2023', '31.12.2024', '31.12.2024', 'BAKIM', 'Kapalı', 'Eski sözleşme', 'DEMO'),
  ('SZ3', 'C101', 'Ege Kırtasiye', '01.06.2025', '31.05.2029', '31.05.2029', 'KIRALAMA', 'Açık', '', 'DEMO');

CREATE TABLE CIHAZ (kodu TEXT, sisno TEXT, afis TEXT, marka TEXT, model TEXT, serino TEXT, lokasyon TEXT, sozkod TEXT, firmakodu TEXT);
INSERT INTO CIHAZ VALUES ('C100', 'S-100', 'A1', 'Canon', 'IR-2520', 'SN100', 'Muhasebe', 'SZ1', 'DEMO'),
  ('C100', 'S-101', 'A2', 'Ricoh', 'MP-3054', 'SN101', 'Satış', 'SZ1', 'DEMO'),
  ('C100', 'S-090', 'A3', 'Xerox', 'WC-5020', 'SN090', 'Arşiv', 'SZ2', 'DEMO'),
  ('C101', 'S-200', 'B1', 'Kyocera', 'TA-2553', 'SN200', 'Mağaza', 'SZ3', 'DEMO');

CREATE TABLE BELGE (fisno TEXT, tur TEXT, kodu TEXT, tarih TEXT, evrakno TEXT, sevkyeri TEXT, sevktarihi TEXT, pkodu TEXT, aciklama TEXT, teklifkonu TEXT, dovkod TEXT, durum TEXT, firmakodu TEXT);
INSERT INTO BELGE VALUES ('F001', 'F', 'C100', '10.01.2026', 'A-1', 'Merkez', '10.01.2026', 'P01', 'Makina satışı', '', 'L', '', 'DEMO'),
  ('F002', 'F', 'C101', '20.01.2026', 'B-7', 'Konak', '20.01.2026', 'P01', 'Kağıt alımı', '', 'L', '', 'DEMO'),
  ('I001', 'I', 'C100', '05.03.2026', 'S-9', 'Ostim', '05.03.2026', 'P01', 'Toner sevki', '', 'L', '', 'DEMO'),
  ('Q001', 'T', 'C100', '01.03.2026', 'T-1', '', '', 'P01', '', 'Toner yıllık', 'L', 'Açık', 'DEMO'),
  ('Q002', 'T', 'C101', '02.03.2026', 'T-2', '', '', 'P02', 'İndirimli', 'Kağıt', 'L', 'Onaylandı', 'DEMO');

CREATE TABLE KALEM (fisno TEXT, stokkod TEXT, cinsi TEXT, aciklama TEXT, miktar REAL, birim TEXT, fiyat REAL, kdv REAL, pcinsi TEXT, dovkur REAL, lotno TEXT, firmakodu TEXT);
INSERT INTO KALEM VALUES ('F001', 'MAK-01', 'Fotokopi Makinası', '', 1, 'ADET', 10000, 20, 'L', 1, '', 'DEMO'),
  ('F002', 'KAG-A4', 'A4 Kağıt', '', 25, 'PAKET', 100, 20, 'L', 1, '', 'DEMO'),
  ('I001', 'TON-01', 'Siyah Toner', 'Acil', 5, 'ADET', 650, 20, 'L', 1, 'L-22', 'DEMO'),
  ('I001', 'KAG-A4', 'A4 Kağıt', '', 10, 'PAKET', 120, 20, 'L', 1, '', 'DEMO'),
  ('Q001', 'TON-01', 'Siyah Toner', '', 12, 'ADET', 600, 20, 'L', 1, '', 'DEMO'),
  ('Q002', 'KAG-A4', 'A4 Kağıt', '', 100, 'PAKET', 110, 20, 'L', 1, '', 'DEMO');

CREATE TABLE PROJE (prjkod TEXT, kodu TEXT, evrakno TEXT, tahbastar TEXT, tahbittar TEXT, bastar TEXT, bittar TEXT, prjyonet TEXT, isyuzde TEXT, firmakodu TEXT);
INSERT INTO PROJE VALUES ('PRJ1', 'C100', 'E-1', '01.03.2026', '30.06.2026', '02.03.2026', '', 'P01', '40', 'DEMO');
CREATE TABLE GOREV (prjkod TEXT, aciklama TEXT, aciklama2 TEXT, tahbastar TEXT, tahbittar TEXT, durumkod TEXT, ilgili TEXT, isyuzde REAL, firmakodu TEXT);
INSERT INTO GOREV VALUES ('PRJ1', 'Keşif', '', '01.03.2026', '05.03.2026', 'Bitti', 'P01', 100, 'DEMO'),
  ('PRJ1', 'Kurulum', 'Üç kat', '06.03.2026', '30.04.2026', 'Sürüyor', 'P02', 40, 'DEMO');

-- The CRM.
CREATE TABLE crm_users (id TEXT, name TEXT, email1 TEXT, status TEXT);
INSERT INTO crm_users VALUES ('19x1', 'Ali Veli', 'ali@demo.example', 'Active'), ('19x2', 'Zeynep Demir', 'zeynep@demo.example', 'Active'),
  ('19x3', 'Can Yılmaz', 'can@demo.example', 'Inactive');
CREATE TABLE crm_potentials (id TEXT, name TEXT, assigned_user_id TEXT, product_id TEXT, description TEXT, stage_name TEXT, stage_number TEXT, sales_stage TEXT,
  createdtime TEXT, modifiedby TEXT, modifiedtime TEXT, expectedclosedate TEXT, amount TEXT, leadsource TEXT, cf_2005 TEXT, cf_2007 TEXT, cf_2021 TEXT, cf_2041 TEXT,
  cf_2047 TEXT, cf_2528 TEXT, cf_3012 TEXT, cf_4063 TEXT, cf_5049 TEXT);
INSERT INTO crm_potentials VALUES
  ('13x1', 'Anadolu fotokopi', '19x1', '14x1', 'Üç makina', 'Takipte', '3', 'Takipte', '2026-03-01', '19x1', '2026-03-02', '2026-06-30', '36000', 'Web', 'Ankara', 'Sanayi', '2026-03-02', '', '19x1', '', '2026-03-01 - 2026-06-30', '1', ''),
  ('13x2', 'Ege kağıt', '19x1', '14x2', '', 'İptal Edildi', '2', 'İptal Edildi', '2026-03-03', '19x1', '2026-03-03', '2026-05-01', '12000', 'Telefon', 'İzmir', 'Ticaret', '', '5b6bfb4e57462868dec10b8a468a5c06', '19x1', '', '', '0', ''),
  ('13x3', 'Bursa toner', '19x1', '14x1', '', 'Kabul Edildi', '5', 'Kabul Edildi', '2026-02-01', '19x1', '2026-02-20', '2026-02-20', '8000', '', 'Bursa', 'Gıda', '', '', '19x1', '', '', '0', ''),
  ('13x4', 'İstanbul servis', '19x2', '14x3', '', 'Takipte', '3', 'Takipte', '2026-03-05', '19x2', '2026-03-05', '2026-07-01', '5000', '', 'İstanbul', 'Hizmet', '', '', '19x2', '', '', '0', '');
CREATE TABLE crm_products (potential_id TEXT, productname TEXT, qty TEXT, cf_promotionprice TEXT);
INSERT INTO crm_products VALUES ('13x1', 'Fotokopi Makinası', '3', ''), ('13x2', 'A4 Kağıt', '100', ''), ('13x3', 'Siyah Toner', '10', ''), ('13x4', 'Bakım', '1', '');
CREATE TABLE crm_contacts (potential_id TEXT, id TEXT, lastname TEXT, title TEXT, mobile TEXT, phone TEXT, email TEXT);
INSERT INTO crm_contacts VALUES ('13x1', '12x1', 'Ayşe Kaya', 'Satın alma', '0532 000 0001', '', 'ayse@anadolu.example'),
  ('13x2', '12x2', 'Mehmet Ak', 'Muhasebe', '', '0232 333 2000', 'mehmet@ege.example');
