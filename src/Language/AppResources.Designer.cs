namespace DorvoZo.Language {
    /// <summary>
    ///   Bir dizeyi yerelleştirmek için kullanılan kesin olarak yazılmış kaynak sınıfı.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    class AppResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal AppResources() {
        }
        
        /// <summary>
        ///   Bu sınıf tarafından kullanılan önbelleğe alınmış ResourceManager örneğini döndürür.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("DorvoZo.Language.AppResources", typeof(AppResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Geçerli iş parçacığı için CurrentUICulture özelliğini,
        ///   tüm kaynak aramalarını geçersiz kılarak geçersiz kılar.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string a3numarator {
            get {
                return ResourceManager.GetString("a3numarator", resourceCulture);
            }
        }
        
        internal static string a3renkli {
            get {
                return ResourceManager.GetString("a3renkli", resourceCulture);
            }
        }
        
        internal static string a3sb {
            get {
                return ResourceManager.GetString("a3sb", resourceCulture);
            }
        }
        
        internal static string a4renkli {
            get {
                return ResourceManager.GetString("a4renkli", resourceCulture);
            }
        }
        
        internal static string a4sb {
            get {
                return ResourceManager.GetString("a4sb", resourceCulture);
            }
        }
        
        internal static string acik {
            get {
                return ResourceManager.GetString("acik", resourceCulture);
            }
        }
        
        internal static string acikaktiviteler {
            get {
                return ResourceManager.GetString("acikaktiviteler", resourceCulture);
            }
        }
        
        internal static string acikfirsatlarim {
            get {
                return ResourceManager.GetString("acikfirsatlarim", resourceCulture);
            }
        }
        
        internal static string acikgorevler {
            get {
                return ResourceManager.GetString("acikgorevler", resourceCulture);
            }
        }
        
        internal static string acikgorevlerim {
            get {
                return ResourceManager.GetString("acikgorevlerim", resourceCulture);
            }
        }
        
        internal static string acikgorusmelerim {
            get {
                return ResourceManager.GetString("acikgorusmelerim", resourceCulture);
            }
        }
        
        internal static string aciklama {
            get {
                return ResourceManager.GetString("aciklama", resourceCulture);
            }
        }
        
        internal static string aciklama1 {
            get {
                return ResourceManager.GetString("aciklama1", resourceCulture);
            }
        }
        
        internal static string aciklama2 {
            get {
                return ResourceManager.GetString("aciklama2", resourceCulture);
            }
        }
        
        internal static string aciklama3 {
            get {
                return ResourceManager.GetString("aciklama3", resourceCulture);
            }
        }
        
        internal static string acikmod {
            get {
                return ResourceManager.GetString("acikmod", resourceCulture);
            }
        }
        
        internal static string acikonarimlar {
            get {
                return ResourceManager.GetString("acikonarimlar", resourceCulture);
            }
        }
        
        internal static string acikservislerim {
            get {
                return ResourceManager.GetString("acikservislerim", resourceCulture);
            }
        }
        
        internal static string aciksiparislerim {
            get {
                return ResourceManager.GetString("aciksiparislerim", resourceCulture);
            }
        }
        
        internal static string aciktekliflerim {
            get {
                return ResourceManager.GetString("aciktekliflerim", resourceCulture);
            }
        }
        
        internal static string adaymusteri {
            get {
                return ResourceManager.GetString("adaymusteri", resourceCulture);
            }
        }
        
        internal static string adaymusteriler {
            get {
                return ResourceManager.GetString("adaymusteriler", resourceCulture);
            }
        }
        
        internal static string adet {
            get {
                return ResourceManager.GetString("adet", resourceCulture);
            }
        }
        
        internal static string adres {
            get {
                return ResourceManager.GetString("adres", resourceCulture);
            }
        }
        
        internal static string adreskod {
            get {
                return ResourceManager.GetString("adreskod", resourceCulture);
            }
        }
        
        internal static string adsoyad {
            get {
                return ResourceManager.GetString("adsoyad", resourceCulture);
            }
        }
        
        internal static string aktivite {
            get {
                return ResourceManager.GetString("aktivite", resourceCulture);
            }
        }
        
        internal static string aktivitebaslatilacak {
            get {
                return ResourceManager.GetString("aktivitebaslatilacak", resourceCulture);
            }
        }
        
        internal static string aktivitebaslatildi {
            get {
                return ResourceManager.GetString("aktivitebaslatildi", resourceCulture);
            }
        }
        
        internal static string aktivitebaslatilmamis {
            get {
                return ResourceManager.GetString("aktivitebaslatilmamis", resourceCulture);
            }
        }
        
        internal static string aktivitebaslatilmis {
            get {
                return ResourceManager.GetString("aktivitebaslatilmis", resourceCulture);
            }
        }
        
        internal static string aktivitebitirilmis {
            get {
                return ResourceManager.GetString("aktivitebitirilmis", resourceCulture);
            }
        }
        
        internal static string aktivitegecmisi {
            get {
                return ResourceManager.GetString("aktivitegecmisi", resourceCulture);
            }
        }
        
        internal static string aktivitekonusu {
            get {
                return ResourceManager.GetString("aktivitekonusu", resourceCulture);
            }
        }
        
        internal static string aktiviteler {
            get {
                return ResourceManager.GetString("aktiviteler", resourceCulture);
            }
        }
        
        internal static string aktivitelerim {
            get {
                return ResourceManager.GetString("aktivitelerim", resourceCulture);
            }
        }
        
        internal static string aktiviteolusturulacak {
            get {
                return ResourceManager.GetString("aktiviteolusturulacak", resourceCulture);
            }
        }
        
        internal static string aktivitesonuclandi {
            get {
                return ResourceManager.GetString("aktivitesonuclandi", resourceCulture);
            }
        }
        
        internal static string aktivitesonuclandirilacak {
            get {
                return ResourceManager.GetString("aktivitesonuclandirilacak", resourceCulture);
            }
        }
        
        internal static string aktivitetakip {
            get {
                return ResourceManager.GetString("aktivitetakip", resourceCulture);
            }
        }
        
        internal static string aktiviteyonlendir {
            get {
                return ResourceManager.GetString("aktiviteyonlendir", resourceCulture);
            }
        }
        
        internal static string alacak {
            get {
                return ResourceManager.GetString("alacak", resourceCulture);
            }
        }
        
        internal static string alanıgirilmelidir {
            get {
                return ResourceManager.GetString("alanıgirilmelidir", resourceCulture);
            }
        }
        
        internal static string alinansiparisler {
            get {
                return ResourceManager.GetString("alinansiparisler", resourceCulture);
            }
        }
        
        internal static string alisfaturasi {
            get {
                return ResourceManager.GetString("alisfaturasi", resourceCulture);
            }
        }
        
        internal static string alisfiyati {
            get {
                return ResourceManager.GetString("alisfiyati", resourceCulture);
            }
        }
        
        internal static string alisirsaliyesi {
            get {
                return ResourceManager.GetString("alisirsaliyesi", resourceCulture);
            }
        }
        
        internal static string almanca {
            get {
                return ResourceManager.GetString("almanca", resourceCulture);
            }
        }
        
        internal static string altsistem {
            get {
                return ResourceManager.GetString("altsistem", resourceCulture);
            }
        }
        
        internal static string altsistemekle {
            get {
                return ResourceManager.GetString("altsistemekle", resourceCulture);
            }
        }
        
        internal static string altsistemuyari {
            get {
                return ResourceManager.GetString("altsistemuyari", resourceCulture);
            }
        }
        
        internal static string ara {
            get {
                return ResourceManager.GetString("ara", resourceCulture);
            }
        }
        
        internal static string arac {
            get {
                return ResourceManager.GetString("arac", resourceCulture);
            }
        }
        
        internal static string arackabul {
            get {
                return ResourceManager.GetString("arackabul", resourceCulture);
            }
        }
        
        internal static string arackartlari {
            get {
                return ResourceManager.GetString("arackartlari", resourceCulture);
            }
        }
        
        internal static string arapca {
            get {
                return ResourceManager.GetString("arapca", resourceCulture);
            }
        }
        
        internal static string aratutar {
            get {
                return ResourceManager.GetString("aratutar", resourceCulture);
            }
        }
        
        internal static string arayan {
            get {
                return ResourceManager.GetString("arayan", resourceCulture);
            }
        }
        
        internal static string arayantel {
            get {
                return ResourceManager.GetString("arayantel", resourceCulture);
            }
        }
        
        internal static string arizakodu {
            get {
                return ResourceManager.GetString("arizakodu", resourceCulture);
            }
        }
        
        internal static string arizakodu2 {
            get {
                return ResourceManager.GetString("arizakodu2", resourceCulture);
            }
        }
        
        internal static string ayarlar {
            get {
                return ResourceManager.GetString("ayarlar", resourceCulture);
            }
        }
        
        internal static string bakimsozlesmeleri {
            get {
                return ResourceManager.GetString("bakimsozlesmeleri", resourceCulture);
            }
        }
        
        internal static string bakiye {
            get {
                return ResourceManager.GetString("bakiye", resourceCulture);
            }
        }
        
        internal static string bakiyelistesi {
            get {
                return ResourceManager.GetString("bakiyelistesi", resourceCulture);
            }
        }
        
        internal static string bakiyesizler {
            get {
                return ResourceManager.GetString("bakiyesizler", resourceCulture);
            }
        }
        
        internal static string banka {
            get {
                return ResourceManager.GetString("banka", resourceCulture);
            }
        }
        
        internal static string bankahareket {
            get {
                return ResourceManager.GetString("bankahareket", resourceCulture);
            }
        }
        
        internal static string bankakodu {
            get {
                return ResourceManager.GetString("bankakodu", resourceCulture);
            }
        }
        
        internal static string barkod {
            get {
                return ResourceManager.GetString("barkod", resourceCulture);
            }
        }
        
        internal static string basarili {
            get {
                return ResourceManager.GetString("basarili", resourceCulture);
            }
        }
        
        internal static string basarisiz {
            get {
                return ResourceManager.GetString("basarisiz", resourceCulture);
            }
        }
        
        internal static string baslat {
            get {
                return ResourceManager.GetString("baslat", resourceCulture);
            }
        }
        
        internal static string bassaat {
            get {
                return ResourceManager.GetString("bassaat", resourceCulture);
            }
        }
        
        internal static string bastarih {
            get {
                return ResourceManager.GetString("bastarih", resourceCulture);
            }
        }
        
        internal static string bayi {
            get {
                return ResourceManager.GetString("bayi", resourceCulture);
            }
        }
        
        internal static string beklemede {
            get {
                return ResourceManager.GetString("beklemede", resourceCulture);
            }
        }
        
        internal static string bildiren {
            get {
                return ResourceManager.GetString("bildiren", resourceCulture);
            }
        }
        
        internal static string bildirennot {
            get {
                return ResourceManager.GetString("bildirennot", resourceCulture);
            }
        }
        
        internal static string bilgi {
            get {
                return ResourceManager.GetString("bilgi", resourceCulture);
            }
        }
        
        internal static string bilgi1 {
            get {
                return ResourceManager.GetString("bilgi1", resourceCulture);
            }
        }
        
        internal static string bilgi2 {
            get {
                return ResourceManager.GetString("bilgi2", resourceCulture);
            }
        }
        
        internal static string bilgi3 {
            get {
                return ResourceManager.GetString("bilgi3", resourceCulture);
            }
        }
        
        internal static string bilgi4 {
            get {
                return ResourceManager.GetString("bilgi4", resourceCulture);
            }
        }
        
        internal static string bilgi5 {
            get {
                return ResourceManager.GetString("bilgi5", resourceCulture);
            }
        }
        
        internal static string birim {
            get {
                return ResourceManager.GetString("birim", resourceCulture);
            }
        }
        
        internal static string bitir {
            get {
                return ResourceManager.GetString("bitir", resourceCulture);
            }
        }
        
        internal static string bitsaat {
            get {
                return ResourceManager.GetString("bitsaat", resourceCulture);
            }
        }
        
        internal static string bittarih {
            get {
                return ResourceManager.GetString("bittarih", resourceCulture);
            }
        }
        
        internal static string bolgekodu {
            get {
                return ResourceManager.GetString("bolgekodu", resourceCulture);
            }
        }
        
        internal static string borc {
            get {
                return ResourceManager.GetString("borc", resourceCulture);
            }
        }
        
        internal static string bosgecilemez {
            get {
                return ResourceManager.GetString("bosgecilemez", resourceCulture);
            }
        }
        
        internal static string bosta {
            get {
                return ResourceManager.GetString("bosta", resourceCulture);
            }
        }
        
        internal static string boy {
            get {
                return ResourceManager.GetString("boy", resourceCulture);
            }
        }
        
        internal static string calismadurumu {
            get {
                return ResourceManager.GetString("calismadurumu", resourceCulture);
            }
        }
        
        internal static string cariekstre {
            get {
                return ResourceManager.GetString("cariekstre", resourceCulture);
            }
        }
        
        internal static string carihareket {
            get {
                return ResourceManager.GetString("carihareket", resourceCulture);
            }
        }
        
        internal static string carikodu {
            get {
                return ResourceManager.GetString("carikodu", resourceCulture);
            }
        }
        
        internal static string ceptelefonu {
            get {
                return ResourceManager.GetString("ceptelefonu", resourceCulture);
            }
        }
        
        internal static string cevaplayan {
            get {
                return ResourceManager.GetString("cevaplayan", resourceCulture);
            }
        }
        
        internal static string cihaz {
            get {
                return ResourceManager.GetString("cihaz", resourceCulture);
            }
        }
        
        internal static string cihazkonum {
            get {
                return ResourceManager.GetString("cihazkonum", resourceCulture);
            }
        }
        
        internal static string cihazlar {
            get {
                return ResourceManager.GetString("cihazlar", resourceCulture);
            }
        }
        
        internal static string cihazno {
            get {
                return ResourceManager.GetString("cihazno", resourceCulture);
            }
        }
        
        internal static string cihaznoara {
            get {
                return ResourceManager.GetString("cihaznoara", resourceCulture);
            }
        }
        
        internal static string cihaztakip {
            get {
                return ResourceManager.GetString("cihaztakip", resourceCulture);
            }
        }
        
        internal static string cihazyenikayit {
            get {
                return ResourceManager.GetString("cihazyenikayit", resourceCulture);
            }
        }
        
        internal static string cikis {
            get {
                return ResourceManager.GetString("cikis", resourceCulture);
            }
        }
        
        internal static string cikisdeposu {
            get {
                return ResourceManager.GetString("cikisdeposu", resourceCulture);
            }
        }
        
        internal static string cikistarihi {
            get {
                return ResourceManager.GetString("cikistarihi", resourceCulture);
            }
        }
        
        internal static string cikisuyari {
            get {
                return ResourceManager.GetString("cikisuyari", resourceCulture);
            }
        }
        
        internal static string cocuksayisi {
            get {
                return ResourceManager.GetString("cocuksayisi", resourceCulture);
            }
        }
        
        internal static string coklusecim {
            get {
                return ResourceManager.GetString("coklusecim", resourceCulture);
            }
        }
        
        internal static string degistirildi {
            get {
                return ResourceManager.GetString("degistirildi", resourceCulture);
            }
        }
        
        internal static string departman {
            get {
                return ResourceManager.GetString("departman", resourceCulture);
            }
        }
        
        internal static string depo {
            get {
                return ResourceManager.GetString("depo", resourceCulture);
            }
        }
        
        internal static string depobakiye {
            get {
                return ResourceManager.GetString("depobakiye", resourceCulture);
            }
        }
        
        internal static string depohareketleri {
            get {
                return ResourceManager.GetString("depohareketleri", resourceCulture);
            }
        }
        
        internal static string depokodu {
            get {
                return ResourceManager.GetString("depokodu", resourceCulture);
            }
        }
        
        internal static string depoonay {
            get {
                return ResourceManager.GetString("depoonay", resourceCulture);
            }
        }
        
        internal static string depored {
            get {
                return ResourceManager.GetString("depored", resourceCulture);
            }
        }
        
        internal static string deposayim {
            get {
                return ResourceManager.GetString("deposayim", resourceCulture);
            }
        }
        
        internal static string depotransferi {
            get {
                return ResourceManager.GetString("depotransferi", resourceCulture);
            }
        }
        
        internal static string depotransferlistesi {
            get {
                return ResourceManager.GetString("depotransferlistesi", resourceCulture);
            }
        }
        
        internal static string derinlik {
            get {
                return ResourceManager.GetString("derinlik", resourceCulture);
            }
        }
        
        internal static string destektalebi {
            get {
                return ResourceManager.GetString("destektalebi", resourceCulture);
            }
        }
        
        internal static string detay {
            get {
                return ResourceManager.GetString("detay", resourceCulture);
            }
        }
        
        internal static string devamediyor {
            get {
                return ResourceManager.GetString("devamediyor", resourceCulture);
            }
        }
        
        internal static string devreyealinmis {
            get {
                return ResourceManager.GetString("devreyealinmis", resourceCulture);
            }
        }
        
        internal static string diger {
            get {
                return ResourceManager.GetString("diger", resourceCulture);
            }
        }
        
        internal static string digeradresler {
            get {
                return ResourceManager.GetString("digeradresler", resourceCulture);
            }
        }
        
        internal static string digeralanlar {
            get {
                return ResourceManager.GetString("digeralanlar", resourceCulture);
            }
        }
        
        internal static string digersistemler {
            get {
                return ResourceManager.GetString("digersistemler", resourceCulture);
            }
        }
        
        internal static string dil {
            get {
                return ResourceManager.GetString("dil", resourceCulture);
            }
        }
        
        internal static string dogrulamakodu {
            get {
                return ResourceManager.GetString("dogrulamakodu", resourceCulture);
            }
        }
        
        internal static string dogumtarihi {
            get {
                return ResourceManager.GetString("dogumtarihi", resourceCulture);
            }
        }
        
        internal static string dokuman {
            get {
                return ResourceManager.GetString("dokuman", resourceCulture);
            }
        }
        
        internal static string dovizkodu {
            get {
                return ResourceManager.GetString("dovizkodu", resourceCulture);
            }
        }
        
        internal static string dovizkurlari {
            get {
                return ResourceManager.GetString("dovizkurlari", resourceCulture);
            }
        }
        
        internal static string durumkodu {
            get {
                return ResourceManager.GetString("durumkodu", resourceCulture);
            }
        }
        
        internal static string efaturauyari {
            get {
                return ResourceManager.GetString("efaturauyari", resourceCulture);
            }
        }
        
        internal static string ekharcama {
            get {
                return ResourceManager.GetString("ekharcama", resourceCulture);
            }
        }
        
        internal static string ekipara {
            get {
                return ResourceManager.GetString("ekipara", resourceCulture);
            }
        }
        
        internal static string ekiptakip {
            get {
                return ResourceManager.GetString("ekiptakip", resourceCulture);
            }
        }
        
        internal static string ekipyonlendir {
            get {
                return ResourceManager.GetString("ekipyonlendir", resourceCulture);
            }
        }
        
        internal static string ekle {
            get {
                return ResourceManager.GetString("ekle", resourceCulture);
            }
        }
        
        internal static string ekrandizayni {
            get {
                return ResourceManager.GetString("ekrandizayni", resourceCulture);
            }
        }
        
        internal static string ekstre {
            get {
                return ResourceManager.GetString("ekstre", resourceCulture);
            }
        }
        
        internal static string email {
            get {
                return ResourceManager.GetString("email", resourceCulture);
            }
        }
        
        internal static string email2 {
            get {
                return ResourceManager.GetString("email2", resourceCulture);
            }
        }
        
        internal static string eminmisiniz {
            get {
                return ResourceManager.GetString("eminmisiniz", resourceCulture);
            }
        }
        
        internal static string en {
            get {
                return ResourceManager.GetString("en", resourceCulture);
            }
        }
        
        internal static string eskisifre {
            get {
                return ResourceManager.GetString("eskisifre", resourceCulture);
            }
        }
        
        internal static string evet {
            get {
                return ResourceManager.GetString("evet", resourceCulture);
            }
        }
        
        internal static string evrakno {
            get {
                return ResourceManager.GetString("evrakno", resourceCulture);
            }
        }
        
        internal static string fatura {
            get {
                return ResourceManager.GetString("fatura", resourceCulture);
            }
        }
        
        internal static string faturano {
            get {
                return ResourceManager.GetString("faturano", resourceCulture);
            }
        }
        
        internal static string faturatarihi {
            get {
                return ResourceManager.GetString("faturatarihi", resourceCulture);
            }
        }
        
        internal static string faturatoplami {
            get {
                return ResourceManager.GetString("faturatoplami", resourceCulture);
            }
        }
        
        internal static string filtre {
            get {
                return ResourceManager.GetString("filtre", resourceCulture);
            }
        }
        
        internal static string finans {
            get {
                return ResourceManager.GetString("finans", resourceCulture);
            }
        }
        
        internal static string fire {
            get {
                return ResourceManager.GetString("fire", resourceCulture);
            }
        }
        
        internal static string firma {
            get {
                return ResourceManager.GetString("firma", resourceCulture);
            }
        }
        
        internal static string firmaara {
            get {
                return ResourceManager.GetString("firmaara", resourceCulture);
            }
        }
        
        internal static string firsat {
            get {
                return ResourceManager.GetString("firsat", resourceCulture);
            }
        }
        
        internal static string firsatadi {
            get {
                return ResourceManager.GetString("firsatadi", resourceCulture);
            }
        }
        
        internal static string firsatkonusu {
            get {
                return ResourceManager.GetString("firsatkonusu", resourceCulture);
            }
        }
        
        internal static string firsatlar {
            get {
                return ResourceManager.GetString("firsatlar", resourceCulture);
            }
        }
        
        internal static string firsattipi {
            get {
                return ResourceManager.GetString("firsattipi", resourceCulture);
            }
        }
        
        internal static string fisturu {
            get {
                return ResourceManager.GetString("fisturu", resourceCulture);
            }
        }
        
        internal static string fiyat {
            get {
                return ResourceManager.GetString("fiyat", resourceCulture);
            }
        }
        
        internal static string form {
            get {
                return ResourceManager.GetString("form", resourceCulture);
            }
        }
        
        internal static string formbulunamadi {
            get {
                return ResourceManager.GetString("formbulunamadi", resourceCulture);
            }
        }
        
        internal static string formseciniz {
            get {
                return ResourceManager.GetString("formseciniz", resourceCulture);
            }
        }
        
        internal static string fotograf {
            get {
                return ResourceManager.GetString("fotograf", resourceCulture);
            }
        }
        
        internal static string fotografcek {
            get {
                return ResourceManager.GetString("fotografcek", resourceCulture);
            }
        }
        
        internal static string fransizca {
            get {
                return ResourceManager.GetString("fransizca", resourceCulture);
            }
        }
        
        internal static string galeridencoklusecim {
            get {
                return ResourceManager.GetString("galeridencoklusecim", resourceCulture);
            }
        }
        
        internal static string galeridensec {
            get {
                return ResourceManager.GetString("galeridensec", resourceCulture);
            }
        }
        
        internal static string galeriizin {
            get {
                return ResourceManager.GetString("galeriizin", resourceCulture);
            }
        }
        
        internal static string garantitarihi {
            get {
                return ResourceManager.GetString("garantitarihi", resourceCulture);
            }
        }
        
        internal static string gecerliliktarihi {
            get {
                return ResourceManager.GetString("gecerliliktarihi", resourceCulture);
            }
        }
        
        internal static string gelirfaturasi {
            get {
                return ResourceManager.GetString("gelirfaturasi", resourceCulture);
            }
        }
        
        internal static string geneltoplam {
            get {
                return ResourceManager.GetString("geneltoplam", resourceCulture);
            }
        }
        
        internal static string geri {
            get {
                return ResourceManager.GetString("geri", resourceCulture);
            }
        }
        
        internal static string getiren {
            get {
                return ResourceManager.GetString("getiren", resourceCulture);
            }
        }
        
        internal static string getirentel {
            get {
                return ResourceManager.GetString("getirentel", resourceCulture);
            }
        }
        
        internal static string giderfaturasi {
            get {
                return ResourceManager.GetString("giderfaturasi", resourceCulture);
            }
        }
        
        internal static string giris {
            get {
                return ResourceManager.GetString("giris", resourceCulture);
            }
        }
        
        internal static string girisdeposu {
            get {
                return ResourceManager.GetString("girisdeposu", resourceCulture);
            }
        }
        
        internal static string girishata {
            get {
                return ResourceManager.GetString("girishata", resourceCulture);
            }
        }
        
        internal static string giristarihi {
            get {
                return ResourceManager.GetString("giristarihi", resourceCulture);
            }
        }
        
        internal static string gorev {
            get {
                return ResourceManager.GetString("gorev", resourceCulture);
            }
        }
        
        internal static string gorevi {
            get {
                return ResourceManager.GetString("gorevi", resourceCulture);
            }
        }
        
        internal static string gorevler {
            get {
                return ResourceManager.GetString("gorevler", resourceCulture);
            }
        }
        
        internal static string gorevlerim {
            get {
                return ResourceManager.GetString("gorevlerim", resourceCulture);
            }
        }
        
        internal static string gorusen {
            get {
                return ResourceManager.GetString("gorusen", resourceCulture);
            }
        }
        
        internal static string gorusmesekli {
            get {
                return ResourceManager.GetString("gorusmesekli", resourceCulture);
            }
        }
        
        internal static string gorusulen {
            get {
                return ResourceManager.GetString("gorusulen", resourceCulture);
            }
        }
        
        internal static string grupkodu {
            get {
                return ResourceManager.GetString("grupkodu", resourceCulture);
            }
        }
        
        internal static string guc {
            get {
                return ResourceManager.GetString("guc", resourceCulture);
            }
        }
        
        internal static string guncelle {
            get {
                return ResourceManager.GetString("guncelle", resourceCulture);
            }
        }
        
        internal static string guncelleme {
            get {
                return ResourceManager.GetString("guncelleme", resourceCulture);
            }
        }
        
        internal static string hacim {
            get {
                return ResourceManager.GetString("hacim", resourceCulture);
            }
        }
        
        internal static string hakkinda {
            get {
                return ResourceManager.GetString("hakkinda", resourceCulture);
            }
        }
        
        internal static string harita {
            get {
                return ResourceManager.GetString("harita", resourceCulture);
            }
        }
        
        internal static string haritamusteri {
            get {
                return ResourceManager.GetString("haritamusteri", resourceCulture);
            }
        }
        
        internal static string haritapersonel {
            get {
                return ResourceManager.GetString("haritapersonel", resourceCulture);
            }
        }
        
        internal static string hata {
            get {
                return ResourceManager.GetString("hata", resourceCulture);
            }
        }
        
        internal static string hatainternet {
            get {
                return ResourceManager.GetString("hatainternet", resourceCulture);
            }
        }
        
        internal static string hatanot {
            get {
                return ResourceManager.GetString("hatanot", resourceCulture);
            }
        }
        
        internal static string hatirlat {
            get {
                return ResourceManager.GetString("hatirlat", resourceCulture);
            }
        }
        
        internal static string hatirlatmasaati {
            get {
                return ResourceManager.GetString("hatirlatmasaati", resourceCulture);
            }
        }
        
        internal static string hatirlatmatarihi {
            get {
                return ResourceManager.GetString("hatirlatmatarihi", resourceCulture);
            }
        }
        
        internal static string hayir {
            get {
                return ResourceManager.GetString("hayir", resourceCulture);
            }
        }
        
        internal static string hizmetkartlari {
            get {
                return ResourceManager.GetString("hizmetkartlari", resourceCulture);
            }
        }
        
        internal static string iadealinan {
            get {
                return ResourceManager.GetString("iadealinan", resourceCulture);
            }
        }
        
        internal static string iadeverilen {
            get {
                return ResourceManager.GetString("iadeverilen", resourceCulture);
            }
        }
        
        internal static string ilce {
            get {
                return ResourceManager.GetString("ilce", resourceCulture);
            }
        }
        
        internal static string imza {
            get {
                return ResourceManager.GetString("imza", resourceCulture);
            }
        }
        
        internal static string imzalayan {
            get {
                return ResourceManager.GetString("imzalayan", resourceCulture);
            }
        }
        
        internal static string imzalayantel {
            get {
                return ResourceManager.GetString("imzalayantel", resourceCulture);
            }
        }
        
        internal static string imzanot {
            get {
                return ResourceManager.GetString("imzanot", resourceCulture);
            }
        }
        
        internal static string ingilizce {
            get {
                return ResourceManager.GetString("ingilizce", resourceCulture);
            }
        }
        
        internal static string iptal {
            get {
                return ResourceManager.GetString("iptal", resourceCulture);
            }
        }
        
        internal static string irsaliye {
            get {
                return ResourceManager.GetString("irsaliye", resourceCulture);
            }
        }
        
        internal static string irsaliyetoplami {
            get {
                return ResourceManager.GetString("irsaliyetoplami", resourceCulture);
            }
        }
        
        internal static string irtibatsekli {
            get {
                return ResourceManager.GetString("irtibatsekli", resourceCulture);
            }
        }
        
        internal static string isakisi {
            get {
                return ResourceManager.GetString("isakisi", resourceCulture);
            }
        }
        
        internal static string isbitirildi {
            get {
                return ResourceManager.GetString("isbitirildi", resourceCulture);
            }
        }
        
        internal static string isebasla {
            get {
                return ResourceManager.GetString("isebasla", resourceCulture);
            }
        }
        
        internal static string isibitir {
            get {
                return ResourceManager.GetString("isibitir", resourceCulture);
            }
        }
        
        internal static string isinsahibi {
            get {
                return ResourceManager.GetString("isinsahibi", resourceCulture);
            }
        }
        
        internal static string iskonto {
            get {
                return ResourceManager.GetString("iskonto", resourceCulture);
            }
        }
        
        internal static string islembasarili {
            get {
                return ResourceManager.GetString("islembasarili", resourceCulture);
            }
        }
        
        internal static string islembasarisiz {
            get {
                return ResourceManager.GetString("islembasarisiz", resourceCulture);
            }
        }
        
        internal static string islemler {
            get {
                return ResourceManager.GetString("islemler", resourceCulture);
            }
        }
        
        internal static string islemturu {
            get {
                return ResourceManager.GetString("islemturu", resourceCulture);
            }
        }
        
        internal static string italyanca {
            get {
                return ResourceManager.GetString("italyanca", resourceCulture);
            }
        }
        
        internal static string izin {
            get {
                return ResourceManager.GetString("izin", resourceCulture);
            }
        }
        
        internal static string izindurum {
            get {
                return ResourceManager.GetString("izindurum", resourceCulture);
            }
        }
        
        internal static string izinligun {
            get {
                return ResourceManager.GetString("izinligun", resourceCulture);
            }
        }
        
        internal static string izinonayuyari {
            get {
                return ResourceManager.GetString("izinonayuyari", resourceCulture);
            }
        }
        
        internal static string izinturu {
            get {
                return ResourceManager.GetString("izinturu", resourceCulture);
            }
        }
        
        internal static string kabuleden {
            get {
                return ResourceManager.GetString("kabuleden", resourceCulture);
            }
        }
        
        internal static string kabuledildi {
            get {
                return ResourceManager.GetString("kabuledildi", resourceCulture);
            }
        }
        
        internal static string kabultarihi {
            get {
                return ResourceManager.GetString("kabultarihi", resourceCulture);
            }
        }
        
        internal static string kameraizin {
            get {
                return ResourceManager.GetString("kameraizin", resourceCulture);
            }
        }
        
        internal static string kapali {
            get {
                return ResourceManager.GetString("kapali", resourceCulture);
            }
        }
        
        internal static string kapaliservisuyari {
            get {
                return ResourceManager.GetString("kapaliservisuyari", resourceCulture);
            }
        }
        
        internal static string kapasite {
            get {
                return ResourceManager.GetString("kapasite", resourceCulture);
            }
        }
        
        internal static string kartlar {
            get {
                return ResourceManager.GetString("kartlar", resourceCulture);
            }
        }
        
        internal static string kasa {
            get {
                return ResourceManager.GetString("kasa", resourceCulture);
            }
        }
        
        internal static string kasakodu {
            get {
                return ResourceManager.GetString("kasakodu", resourceCulture);
            }
        }
        
        internal static string kaydet {
            get {
                return ResourceManager.GetString("kaydet", resourceCulture);
            }
        }
        
        internal static string kayitbasarili {
            get {
                return ResourceManager.GetString("kayitbasarili", resourceCulture);
            }
        }
        
        internal static string kayitbasarisiz {
            get {
                return ResourceManager.GetString("kayitbasarisiz", resourceCulture);
            }
        }
        
        internal static string kayitbulunamadi {
            get {
                return ResourceManager.GetString("kayitbulunamadi", resourceCulture);
            }
        }
        
        internal static string kayitguncellendi {
            get {
                return ResourceManager.GetString("kayitguncellendi", resourceCulture);
            }
        }
        
        internal static string kayitizleme {
            get {
                return ResourceManager.GetString("kayitizleme", resourceCulture);
            }
        }
        
        internal static string kayitmevcut {
            get {
                return ResourceManager.GetString("kayitmevcut", resourceCulture);
            }
        }
        
        internal static string kayitsilindi {
            get {
                return ResourceManager.GetString("kayitsilindi", resourceCulture);
            }
        }
        
        internal static string kdv {
            get {
                return ResourceManager.GetString("kdv", resourceCulture);
            }
        }
        
        internal static string kdvtutar {
            get {
                return ResourceManager.GetString("kdvtutar", resourceCulture);
            }
        }
        
        internal static string kendineyonlendir {
            get {
                return ResourceManager.GetString("kendineyonlendir", resourceCulture);
            }
        }
        
        internal static string kirada {
            get {
                return ResourceManager.GetString("kirada", resourceCulture);
            }
        }
        
        internal static string kiralamasozlesmeleri {
            get {
                return ResourceManager.GetString("kiralamasozlesmeleri", resourceCulture);
            }
        }
        
        internal static string kiralamatipi {
            get {
                return ResourceManager.GetString("kiralamatipi", resourceCulture);
            }
        }
        
        internal static string kisi {
            get {
                return ResourceManager.GetString("kisi", resourceCulture);
            }
        }
        
        internal static string kisiara {
            get {
                return ResourceManager.GetString("kisiara", resourceCulture);
            }
        }
        
        internal static string kisiizin {
            get {
                return ResourceManager.GetString("kisiizin", resourceCulture);
            }
        }
        
        internal static string kisiler {
            get {
                return ResourceManager.GetString("kisiler", resourceCulture);
            }
        }
        
        internal static string kismi {
            get {
                return ResourceManager.GetString("kismi", resourceCulture);
            }
        }
        
        internal static string km {
            get {
                return ResourceManager.GetString("km", resourceCulture);
            }
        }
        
        internal static string kmmasrafekle {
            get {
                return ResourceManager.GetString("kmmasrafekle", resourceCulture);
            }
        }
        
        internal static string konaklamamasrafi {
            get {
                return ResourceManager.GetString("konaklamamasrafi", resourceCulture);
            }
        }
        
        internal static string konsinyecikis {
            get {
                return ResourceManager.GetString("konsinyecikis", resourceCulture);
            }
        }
        
        internal static string konsinyegiris {
            get {
                return ResourceManager.GetString("konsinyegiris", resourceCulture);
            }
        }
        
        internal static string kontrolformu {
            get {
                return ResourceManager.GetString("kontrolformu", resourceCulture);
            }
        }
        
        internal static string konum {
            get {
                return ResourceManager.GetString("konum", resourceCulture);
            }
        }
        
        internal static string konumaciklama {
            get {
                return ResourceManager.GetString("konumaciklama", resourceCulture);
            }
        }
        
        internal static string konumbilgisikaydedildi {
            get {
                return ResourceManager.GetString("konumbilgisikaydedildi", resourceCulture);
            }
        }
        
        internal static string konumyetki {
            get {
                return ResourceManager.GetString("konumyetki", resourceCulture);
            }
        }
        
        internal static string kopyaolustur {
            get {
                return ResourceManager.GetString("kopyaolustur", resourceCulture);
            }
        }
        
        internal static string kopyaolusturulacak {
            get {
                return ResourceManager.GetString("kopyaolusturulacak", resourceCulture);
            }
        }
        
        internal static string koyumod {
            get {
                return ResourceManager.GetString("koyumod", resourceCulture);
            }
        }
        
        internal static string kritikstok {
            get {
                return ResourceManager.GetString("kritikstok", resourceCulture);
            }
        }
        
        internal static string kullaniciadi {
            get {
                return ResourceManager.GetString("kullaniciadi", resourceCulture);
            }
        }
        
        internal static string kullanilanmalzemezorunlu {
            get {
                return ResourceManager.GetString("kullanilanmalzemezorunlu", resourceCulture);
            }
        }
        
        internal static string kur {
            get {
                return ResourceManager.GetString("kur", resourceCulture);
            }
        }
        
        internal static string liste {
            get {
                return ResourceManager.GetString("liste", resourceCulture);
            }
        }
        
        internal static string listedeara {
            get {
                return ResourceManager.GetString("listedeara", resourceCulture);
            }
        }
        
        internal static string lokasyon {
            get {
                return ResourceManager.GetString("lokasyon", resourceCulture);
            }
        }
        
        internal static string lot {
            get {
                return ResourceManager.GetString("lot", resourceCulture);
            }
        }
        
        internal static string maliyet {
            get {
                return ResourceManager.GetString("maliyet", resourceCulture);
            }
        }
        
        internal static string malzeme {
            get {
                return ResourceManager.GetString("malzeme", resourceCulture);
            }
        }
        
        internal static string malzemekartlari {
            get {
                return ResourceManager.GetString("malzemekartlari", resourceCulture);
            }
        }
        
        internal static string marka {
            get {
                return ResourceManager.GetString("marka", resourceCulture);
            }
        }
        
        internal static string masraf {
            get {
                return ResourceManager.GetString("masraf", resourceCulture);
            }
        }
        
        internal static string masraf1 {
            get {
                return ResourceManager.GetString("masraf1", resourceCulture);
            }
        }
        
        internal static string masraf2 {
            get {
                return ResourceManager.GetString("masraf2", resourceCulture);
            }
        }
        
        internal static string medenihali {
            get {
                return ResourceManager.GetString("medenihali", resourceCulture);
            }
        }
        
        internal static string merhaba {
            get {
                return ResourceManager.GetString("merhaba", resourceCulture);
            }
        }
        
        internal static string miktar {
            get {
                return ResourceManager.GetString("miktar", resourceCulture);
            }
        }
        
        internal static string model {
            get {
                return ResourceManager.GetString("model", resourceCulture);
            }
        }
        
        internal static string modelyili {
            get {
                return ResourceManager.GetString("modelyili", resourceCulture);
            }
        }
        
        internal static string montajtarihi {
            get {
                return ResourceManager.GetString("montajtarihi", resourceCulture);
            }
        }
        
        internal static string motorno {
            get {
                return ResourceManager.GetString("motorno", resourceCulture);
            }
        }
        
        internal static string motortipi {
            get {
                return ResourceManager.GetString("motortipi", resourceCulture);
            }
        }
        
        internal static string musteri {
            get {
                return ResourceManager.GetString("musteri", resourceCulture);
            }
        }
        
        internal static string musterikodu {
            get {
                return ResourceManager.GetString("musterikodu", resourceCulture);
            }
        }
        
        internal static string musterikonumkaydet {
            get {
                return ResourceManager.GetString("musterikonumkaydet", resourceCulture);
            }
        }
        
        internal static string musteriler {
            get {
                return ResourceManager.GetString("musteriler", resourceCulture);
            }
        }
        
        internal static string nakit {
            get {
                return ResourceManager.GetString("nakit", resourceCulture);
            }
        }
        
        internal static string netfiyat {
            get {
                return ResourceManager.GetString("netfiyat", resourceCulture);
            }
        }
        
        internal static string netfiyatdoviz {
            get {
                return ResourceManager.GetString("netfiyatdoviz", resourceCulture);
            }
        }
        
        internal static string nettutar {
            get {
                return ResourceManager.GetString("nettutar", resourceCulture);
            }
        }
        
        internal static string nettutardoviz {
            get {
                return ResourceManager.GetString("nettutardoviz", resourceCulture);
            }
        }
        
        internal static string notlar {
            get {
                return ResourceManager.GetString("notlar", resourceCulture);
            }
        }
        
        internal static string numarator {
            get {
                return ResourceManager.GetString("numarator", resourceCulture);
            }
        }
        
        internal static string numunecikis {
            get {
                return ResourceManager.GetString("numunecikis", resourceCulture);
            }
        }
        
        internal static string numunegiris {
            get {
                return ResourceManager.GetString("numunegiris", resourceCulture);
            }
        }
        
        internal static string odemesekli {
            get {
                return ResourceManager.GetString("odemesekli", resourceCulture);
            }
        }
        
        internal static string offline {
            get {
                return ResourceManager.GetString("offline", resourceCulture);
            }
        }
        
        internal static string offlineislem {
            get {
                return ResourceManager.GetString("offlineislem", resourceCulture);
            }
        }
        
        internal static string ogrenimdurumu {
            get {
                return ResourceManager.GetString("ogrenimdurumu", resourceCulture);
            }
        }
        
        internal static string onarimlar {
            get {
                return ResourceManager.GetString("onarimlar", resourceCulture);
            }
        }
        
        internal static string onayaciklama {
            get {
                return ResourceManager.GetString("onayaciklama", resourceCulture);
            }
        }
        
        internal static string onaybekleyenler {
            get {
                return ResourceManager.GetString("onaybekleyenler", resourceCulture);
            }
        }
        
        internal static string onaydurum {
            get {
                return ResourceManager.GetString("onaydurum", resourceCulture);
            }
        }
        
        internal static string onayla {
            get {
                return ResourceManager.GetString("onayla", resourceCulture);
            }
        }
        
        internal static string onaylananlar {
            get {
                return ResourceManager.GetString("onaylananlar", resourceCulture);
            }
        }
        
        internal static string onaylanantalepsilinmez {
            get {
                return ResourceManager.GetString("onaylanantalepsilinmez", resourceCulture);
            }
        }
        
        internal static string onaylandıyapilacak {
            get {
                return ResourceManager.GetString("onaylandıyapilacak", resourceCulture);
            }
        }
        
        internal static string onaylayan {
            get {
                return ResourceManager.GetString("onaylayan", resourceCulture);
            }
        }
        
        internal static string onaytarih {
            get {
                return ResourceManager.GetString("onaytarih", resourceCulture);
            }
        }
        
        internal static string oncekaydetmelisiniz {
            get {
                return ResourceManager.GetString("oncekaydetmelisiniz", resourceCulture);
            }
        }
        
        internal static string oncelik {
            get {
                return ResourceManager.GetString("oncelik", resourceCulture);
            }
        }
        
        internal static string onemli {
            get {
                return ResourceManager.GetString("onemli", resourceCulture);
            }
        }
        
        internal static string onerilen {
            get {
                return ResourceManager.GetString("onerilen", resourceCulture);
            }
        }
        
        internal static string onerilendenekle {
            get {
                return ResourceManager.GetString("onerilendenekle", resourceCulture);
            }
        }
        
        internal static string onerilenekle {
            get {
                return ResourceManager.GetString("onerilenekle", resourceCulture);
            }
        }
        
        internal static string onerilenurunler {
            get {
                return ResourceManager.GetString("onerilenurunler", resourceCulture);
            }
        }
        
        internal static string otomatikkod {
            get {
                return ResourceManager.GetString("otomatikkod", resourceCulture);
            }
        }
        
        internal static string ozelkod {
            get {
                return ResourceManager.GetString("ozelkod", resourceCulture);
            }
        }
        
        internal static string ozelkod1 {
            get {
                return ResourceManager.GetString("ozelkod1", resourceCulture);
            }
        }
        
        internal static string ozelkod10 {
            get {
                return ResourceManager.GetString("ozelkod10", resourceCulture);
            }
        }
        
        internal static string ozelkod2 {
            get {
                return ResourceManager.GetString("ozelkod2", resourceCulture);
            }
        }
        
        internal static string ozelkod3 {
            get {
                return ResourceManager.GetString("ozelkod3", resourceCulture);
            }
        }
        
        internal static string ozelkod4 {
            get {
                return ResourceManager.GetString("ozelkod4", resourceCulture);
            }
        }
        
        internal static string ozelkod5 {
            get {
                return ResourceManager.GetString("ozelkod5", resourceCulture);
            }
        }
        
        internal static string ozelkod6 {
            get {
                return ResourceManager.GetString("ozelkod6", resourceCulture);
            }
        }
        
        internal static string ozelkod7 {
            get {
                return ResourceManager.GetString("ozelkod7", resourceCulture);
            }
        }
        
        internal static string ozelkod8 {
            get {
                return ResourceManager.GetString("ozelkod8", resourceCulture);
            }
        }
        
        internal static string ozelkod9 {
            get {
                return ResourceManager.GetString("ozelkod9", resourceCulture);
            }
        }
        
        internal static string paketicerigieklenecek {
            get {
                return ResourceManager.GetString("paketicerigieklenecek", resourceCulture);
            }
        }
        
        internal static string paketkartlari {
            get {
                return ResourceManager.GetString("paketkartlari", resourceCulture);
            }
        }
        
        internal static string pazarlama {
            get {
                return ResourceManager.GetString("pazarlama", resourceCulture);
            }
        }
        
        internal static string pazarlamadurumu {
            get {
                return ResourceManager.GetString("pazarlamadurumu", resourceCulture);
            }
        }
        
        internal static string periyod {
            get {
                return ResourceManager.GetString("periyod", resourceCulture);
            }
        }
        
        internal static string personel {
            get {
                return ResourceManager.GetString("personel", resourceCulture);
            }
        }
        
        internal static string personelara {
            get {
                return ResourceManager.GetString("personelara", resourceCulture);
            }
        }
        
        internal static string personeldetay {
            get {
                return ResourceManager.GetString("personeldetay", resourceCulture);
            }
        }
        
        internal static string personelizin {
            get {
                return ResourceManager.GetString("personelizin", resourceCulture);
            }
        }
        
        internal static string personelkodu {
            get {
                return ResourceManager.GetString("personelkodu", resourceCulture);
            }
        }
        
        internal static string personellistesi {
            get {
                return ResourceManager.GetString("personellistesi", resourceCulture);
            }
        }
        
        internal static string plaka {
            get {
                return ResourceManager.GetString("plaka", resourceCulture);
            }
        }
        
        internal static string plakaara {
            get {
                return ResourceManager.GetString("plakaara", resourceCulture);
            }
        }
        
        internal static string proje {
            get {
                return ResourceManager.GetString("proje", resourceCulture);
            }
        }
        
        internal static string projekodu {
            get {
                return ResourceManager.GetString("projekodu", resourceCulture);
            }
        }
        
        internal static string projeler {
            get {
                return ResourceManager.GetString("projeler", resourceCulture);
            }
        }
        
        internal static string projelistesi {
            get {
                return ResourceManager.GetString("projelistesi", resourceCulture);
            }
        }
        
        internal static string rafkodu {
            get {
                return ResourceManager.GetString("rafkodu", resourceCulture);
            }
        }
        
        internal static string randevualan {
            get {
                return ResourceManager.GetString("randevualan", resourceCulture);
            }
        }
        
        internal static string randevutarihi {
            get {
                return ResourceManager.GetString("randevutarihi", resourceCulture);
            }
        }
        
        internal static string raporlar {
            get {
                return ResourceManager.GetString("raporlar", resourceCulture);
            }
        }
        
        internal static string raportarihi {
            get {
                return ResourceManager.GetString("raportarihi", resourceCulture);
            }
        }
        
        internal static string reddedildi {
            get {
                return ResourceManager.GetString("reddedildi", resourceCulture);
            }
        }
        
        internal static string reddedildiyapilamaz {
            get {
                return ResourceManager.GetString("reddedildiyapilamaz", resourceCulture);
            }
        }
        
        internal static string reddedilenler {
            get {
                return ResourceManager.GetString("reddedilenler", resourceCulture);
            }
        }
        
        internal static string reddet {
            get {
                return ResourceManager.GetString("reddet", resourceCulture);
            }
        }
        
        internal static string renk {
            get {
                return ResourceManager.GetString("renk", resourceCulture);
            }
        }
        
        internal static string revizyon {
            get {
                return ResourceManager.GetString("revizyon", resourceCulture);
            }
        }
        
        internal static string rusca {
            get {
                return ResourceManager.GetString("rusca", resourceCulture);
            }
        }
        
        internal static string saat {
            get {
                return ResourceManager.GetString("saat", resourceCulture);
            }
        }
        
        internal static string sabitiskonto1 {
            get {
                return ResourceManager.GetString("sabitiskonto1", resourceCulture);
            }
        }
        
        internal static string sabitiskonto2 {
            get {
                return ResourceManager.GetString("sabitiskonto2", resourceCulture);
            }
        }
        
        internal static string sabitiskonto3 {
            get {
                return ResourceManager.GetString("sabitiskonto3", resourceCulture);
            }
        }
        
        internal static string sanzno {
            get {
                return ResourceManager.GetString("sanzno", resourceCulture);
            }
        }
        
        internal static string sanztipi {
            get {
                return ResourceManager.GetString("sanztipi", resourceCulture);
            }
        }
        
        internal static string sasino {
            get {
                return ResourceManager.GetString("sasino", resourceCulture);
            }
        }
        
        internal static string satinalmateklifleri {
            get {
                return ResourceManager.GetString("satinalmateklifleri", resourceCulture);
            }
        }
        
        internal static string satisfaturasi {
            get {
                return ResourceManager.GetString("satisfaturasi", resourceCulture);
            }
        }
        
        internal static string satisfiyati {
            get {
                return ResourceManager.GetString("satisfiyati", resourceCulture);
            }
        }
        
        internal static string satisirsaliyesi {
            get {
                return ResourceManager.GetString("satisirsaliyesi", resourceCulture);
            }
        }
        
        internal static string satisteklifleri {
            get {
                return ResourceManager.GetString("satisteklifleri", resourceCulture);
            }
        }
        
        internal static string sayac {
            get {
                return ResourceManager.GetString("sayac", resourceCulture);
            }
        }
        
        internal static string seciniz {
            get {
                return ResourceManager.GetString("seciniz", resourceCulture);
            }
        }
        
        internal static string sehir {
            get {
                return ResourceManager.GetString("sehir", resourceCulture);
            }
        }
        
        internal static string sektortipi {
            get {
                return ResourceManager.GetString("sektortipi", resourceCulture);
            }
        }
        
        internal static string semt {
            get {
                return ResourceManager.GetString("semt", resourceCulture);
            }
        }
        
        internal static string senkronizasyon {
            get {
                return ResourceManager.GetString("senkronizasyon", resourceCulture);
            }
        }
        
        internal static string senkronizeedildi {
            get {
                return ResourceManager.GetString("senkronizeedildi", resourceCulture);
            }
        }
        
        internal static string serino {
            get {
                return ResourceManager.GetString("serino", resourceCulture);
            }
        }
        
        internal static string serino2 {
            get {
                return ResourceManager.GetString("serino2", resourceCulture);
            }
        }
        
        internal static string serinoara {
            get {
                return ResourceManager.GetString("serinoara", resourceCulture);
            }
        }
        
        internal static string servis {
            get {
                return ResourceManager.GetString("servis", resourceCulture);
            }
        }
        
        internal static string servisbaslatilacak {
            get {
                return ResourceManager.GetString("servisbaslatilacak", resourceCulture);
            }
        }
        
        internal static string servisbaslatildi {
            get {
                return ResourceManager.GetString("servisbaslatildi", resourceCulture);
            }
        }
        
        internal static string servisbaslatilmamis {
            get {
                return ResourceManager.GetString("servisbaslatilmamis", resourceCulture);
            }
        }
        
        internal static string servisbaslatilmis {
            get {
                return ResourceManager.GetString("servisbaslatilmis", resourceCulture);
            }
        }
        
        internal static string servisformu {
            get {
                return ResourceManager.GetString("servisformu", resourceCulture);
            }
        }
        
        internal static string servisgecmisi {
            get {
                return ResourceManager.GetString("servisgecmisi", resourceCulture);
            }
        }
        
        internal static string servisislemleri {
            get {
                return ResourceManager.GetString("servisislemleri", resourceCulture);
            }
        }
        
        internal static string servisler {
            get {
                return ResourceManager.GetString("servisler", resourceCulture);
            }
        }
        
        internal static string servislerim {
            get {
                return ResourceManager.GetString("servislerim", resourceCulture);
            }
        }
        
        internal static string servislistesi {
            get {
                return ResourceManager.GetString("servislistesi", resourceCulture);
            }
        }
        
        internal static string servisnedeni {
            get {
                return ResourceManager.GetString("servisnedeni", resourceCulture);
            }
        }
        
        internal static string servisofflinebaslatildi {
            get {
                return ResourceManager.GetString("servisofflinebaslatildi", resourceCulture);
            }
        }
        
        internal static string servisofflinesonuclandi {
            get {
                return ResourceManager.GetString("servisofflinesonuclandi", resourceCulture);
            }
        }
        
        internal static string servissonuclandi {
            get {
                return ResourceManager.GetString("servissonuclandi", resourceCulture);
            }
        }
        
        internal static string servissonuclandirilacak {
            get {
                return ResourceManager.GetString("servissonuclandirilacak", resourceCulture);
            }
        }
        
        internal static string servissonucu {
            get {
                return ResourceManager.GetString("servissonucu", resourceCulture);
            }
        }
        
        internal static string servistarihi {
            get {
                return ResourceManager.GetString("servistarihi", resourceCulture);
            }
        }
        
        internal static string serviste {
            get {
                return ResourceManager.GetString("serviste", resourceCulture);
            }
        }
        
        internal static string servisyonlendirildi {
            get {
                return ResourceManager.GetString("servisyonlendirildi", resourceCulture);
            }
        }
        
        internal static string sevktarihi {
            get {
                return ResourceManager.GetString("sevktarihi", resourceCulture);
            }
        }
        
        internal static string sevkyeri {
            get {
                return ResourceManager.GetString("sevkyeri", resourceCulture);
            }
        }
        
        internal static string sifirdanbuyukolmalidir {
            get {
                return ResourceManager.GetString("sifirdanbuyukolmalidir", resourceCulture);
            }
        }
        
        internal static string sifre {
            get {
                return ResourceManager.GetString("sifre", resourceCulture);
            }
        }
        
        internal static string sifreayniuyari {
            get {
                return ResourceManager.GetString("sifreayniuyari", resourceCulture);
            }
        }
        
        internal static string sifredegistir {
            get {
                return ResourceManager.GetString("sifredegistir", resourceCulture);
            }
        }
        
        internal static string sifrehatirla {
            get {
                return ResourceManager.GetString("sifrehatirla", resourceCulture);
            }
        }
        
        internal static string sifreuyari {
            get {
                return ResourceManager.GetString("sifreuyari", resourceCulture);
            }
        }
        
        internal static string sil {
            get {
                return ResourceManager.GetString("sil", resourceCulture);
            }
        }
        
        internal static string siparis {
            get {
                return ResourceManager.GetString("siparis", resourceCulture);
            }
        }
        
        internal static string sistem {
            get {
                return ResourceManager.GetString("sistem", resourceCulture);
            }
        }
        
        internal static string sistemmesajlari {
            get {
                return ResourceManager.GetString("sistemmesajlari", resourceCulture);
            }
        }
        
        internal static string sms {
            get {
                return ResourceManager.GetString("sms", resourceCulture);
            }
        }
        
        internal static string smsdogrula {
            get {
                return ResourceManager.GetString("smsdogrula", resourceCulture);
            }
        }
        
        internal static string smsdogrulamasi {
            get {
                return ResourceManager.GetString("smsdogrulamasi", resourceCulture);
            }
        }
        
        internal static string smsdogrulamasizorunlu {
            get {
                return ResourceManager.GetString("smsdogrulamasizorunlu", resourceCulture);
            }
        }
        
        internal static string smsgonder {
            get {
                return ResourceManager.GetString("smsgonder", resourceCulture);
            }
        }
        
        internal static string songidilentarih {
            get {
                return ResourceManager.GetString("songidilentarih", resourceCulture);
            }
        }
        
        internal static string sonuc {
            get {
                return ResourceManager.GetString("sonuc", resourceCulture);
            }
        }
        
        internal static string sonuckodu {
            get {
                return ResourceManager.GetString("sonuckodu", resourceCulture);
            }
        }
        
        internal static string sonuclandi {
            get {
                return ResourceManager.GetString("sonuclandi", resourceCulture);
            }
        }
        
        internal static string sonuclandiran {
            get {
                return ResourceManager.GetString("sonuclandiran", resourceCulture);
            }
        }
        
        internal static string sorgu {
            get {
                return ResourceManager.GetString("sorgu", resourceCulture);
            }
        }
        
        internal static string sozlesme {
            get {
                return ResourceManager.GetString("sozlesme", resourceCulture);
            }
        }
        
        internal static string sozlesmebastarih {
            get {
                return ResourceManager.GetString("sozlesmebastarih", resourceCulture);
            }
        }
        
        internal static string sozlesmebittarih {
            get {
                return ResourceManager.GetString("sozlesmebittarih", resourceCulture);
            }
        }
        
        internal static string sozlesmedurumu {
            get {
                return ResourceManager.GetString("sozlesmedurumu", resourceCulture);
            }
        }
        
        internal static string statu {
            get {
                return ResourceManager.GetString("statu", resourceCulture);
            }
        }
        
        internal static string stok {
            get {
                return ResourceManager.GetString("stok", resourceCulture);
            }
        }
        
        internal static string stokadi {
            get {
                return ResourceManager.GetString("stokadi", resourceCulture);
            }
        }
        
        internal static string stokadi2 {
            get {
                return ResourceManager.GetString("stokadi2", resourceCulture);
            }
        }
        
        internal static string stokara {
            get {
                return ResourceManager.GetString("stokara", resourceCulture);
            }
        }
        
        internal static string stokekstre {
            get {
                return ResourceManager.GetString("stokekstre", resourceCulture);
            }
        }
        
        internal static string stokkod {
            get {
                return ResourceManager.GetString("stokkod", resourceCulture);
            }
        }
        
        internal static string stoklistesi {
            get {
                return ResourceManager.GetString("stoklistesi", resourceCulture);
            }
        }
        
        internal static string stoktipi {
            get {
                return ResourceManager.GetString("stoktipi", resourceCulture);
            }
        }
        
        internal static string tahminibastar {
            get {
                return ResourceManager.GetString("tahminibastar", resourceCulture);
            }
        }
        
        internal static string tahminibittar {
            get {
                return ResourceManager.GetString("tahminibittar", resourceCulture);
            }
        }
        
        internal static string tahsilat {
            get {
                return ResourceManager.GetString("tahsilat", resourceCulture);
            }
        }
        
        internal static string tahsilattipi {
            get {
                return ResourceManager.GetString("tahsilattipi", resourceCulture);
            }
        }
        
        internal static string takipkodu {
            get {
                return ResourceManager.GetString("takipkodu", resourceCulture);
            }
        }
        
        internal static string takvim {
            get {
                return ResourceManager.GetString("takvim", resourceCulture);
            }
        }
        
        internal static string talep {
            get {
                return ResourceManager.GetString("talep", resourceCulture);
            }
        }
        
        internal static string talepolusturan {
            get {
                return ResourceManager.GetString("talepolusturan", resourceCulture);
            }
        }
        
        internal static string talepturu {
            get {
                return ResourceManager.GetString("talepturu", resourceCulture);
            }
        }
        
        internal static string talepyonetimi {
            get {
                return ResourceManager.GetString("talepyonetimi", resourceCulture);
            }
        }
        
        internal static string tamam {
            get {
                return ResourceManager.GetString("tamam", resourceCulture);
            }
        }
        
        internal static string tamamlandi {
            get {
                return ResourceManager.GetString("tamamlandi", resourceCulture);
            }
        }
        
        internal static string tamamlanmayuzdesi {
            get {
                return ResourceManager.GetString("tamamlanmayuzdesi", resourceCulture);
            }
        }
        
        internal static string tara {
            get {
                return ResourceManager.GetString("tara", resourceCulture);
            }
        }
        
        internal static string tarih {
            get {
                return ResourceManager.GetString("tarih", resourceCulture);
            }
        }
        
        internal static string taslakfaturasi {
            get {
                return ResourceManager.GetString("taslakfaturasi", resourceCulture);
            }
        }
        
        internal static string teklif {
            get {
                return ResourceManager.GetString("teklif", resourceCulture);
            }
        }
        
        internal static string teklifistegi {
            get {
                return ResourceManager.GetString("teklifistegi", resourceCulture);
            }
        }
        
        internal static string teklifkonusu {
            get {
                return ResourceManager.GetString("teklifkonusu", resourceCulture);
            }
        }
        
        internal static string teklifler {
            get {
                return ResourceManager.GetString("teklifler", resourceCulture);
            }
        }
        
        internal static string teknisyen {
            get {
                return ResourceManager.GetString("teknisyen", resourceCulture);
            }
        }
        
        internal static string teknisyenimza {
            get {
                return ResourceManager.GetString("teknisyenimza", resourceCulture);
            }
        }
        
        internal static string tekrardene {
            get {
                return ResourceManager.GetString("tekrardene", resourceCulture);
            }
        }
        
        internal static string telefon {
            get {
                return ResourceManager.GetString("telefon", resourceCulture);
            }
        }
        
        internal static string telefon2 {
            get {
                return ResourceManager.GetString("telefon2", resourceCulture);
            }
        }
        
        internal static string telefonnotlari {
            get {
                return ResourceManager.GetString("telefonnotlari", resourceCulture);
            }
        }
        
        internal static string tema {
            get {
                return ResourceManager.GetString("tema", resourceCulture);
            }
        }
        
        internal static string temasec {
            get {
                return ResourceManager.GetString("temasec", resourceCulture);
            }
        }
        
        internal static string temizle {
            get {
                return ResourceManager.GetString("temizle", resourceCulture);
            }
        }
        
        internal static string temsilci {
            get {
                return ResourceManager.GetString("temsilci", resourceCulture);
            }
        }
        
        internal static string termintarihi {
            get {
                return ResourceManager.GetString("termintarihi", resourceCulture);
            }
        }
        
        internal static string tesisatno {
            get {
                return ResourceManager.GetString("tesisatno", resourceCulture);
            }
        }
        
        internal static string tesisattip {
            get {
                return ResourceManager.GetString("tesisattip", resourceCulture);
            }
        }
        
        internal static string teslimalan {
            get {
                return ResourceManager.GetString("teslimalan", resourceCulture);
            }
        }
        
        internal static string teslimeden {
            get {
                return ResourceManager.GetString("teslimeden", resourceCulture);
            }
        }
        
        internal static string teslimedildi {
            get {
                return ResourceManager.GetString("teslimedildi", resourceCulture);
            }
        }
        
        internal static string tespit {
            get {
                return ResourceManager.GetString("tespit", resourceCulture);
            }
        }
        
        internal static string toplam {
            get {
                return ResourceManager.GetString("toplam", resourceCulture);
            }
        }
        
        internal static string toplamtutar {
            get {
                return ResourceManager.GetString("toplamtutar", resourceCulture);
            }
        }
        
        internal static string tumkayitlarsilinecek {
            get {
                return ResourceManager.GetString("tumkayitlarsilinecek", resourceCulture);
            }
        }
        
        internal static string tumu {
            get {
                return ResourceManager.GetString("tumu", resourceCulture);
            }
        }
        
        internal static string turkce {
            get {
                return ResourceManager.GetString("turkce", resourceCulture);
            }
        }
        
        internal static string tutar {
            get {
                return ResourceManager.GetString("tutar", resourceCulture);
            }
        }
        
        internal static string tutartl {
            get {
                return ResourceManager.GetString("tutartl", resourceCulture);
            }
        }
        
        internal static string ulke {
            get {
                return ResourceManager.GetString("ulke", resourceCulture);
            }
        }
        
        internal static string unvan {
            get {
                return ResourceManager.GetString("unvan", resourceCulture);
            }
        }
        
        internal static string uretimtarihi {
            get {
                return ResourceManager.GetString("uretimtarihi", resourceCulture);
            }
        }
        
        internal static string urun {
            get {
                return ResourceManager.GetString("urun", resourceCulture);
            }
        }
        
        internal static string uruneklenmelidir {
            get {
                return ResourceManager.GetString("uruneklenmelidir", resourceCulture);
            }
        }
        
        internal static string urunler {
            get {
                return ResourceManager.GetString("urunler", resourceCulture);
            }
        }
        
        internal static string urunsecimi {
            get {
                return ResourceManager.GetString("urunsecimi", resourceCulture);
            }
        }
        
        internal static string urunsilinecek {
            get {
                return ResourceManager.GetString("urunsilinecek", resourceCulture);
            }
        }
        
        internal static string ustsistemno {
            get {
                return ResourceManager.GetString("ustsistemno", resourceCulture);
            }
        }
        
        internal static string uyarı {
            get {
                return ResourceManager.GetString("uyarı", resourceCulture);
            }
        }
        
        internal static string vergidairesi {
            get {
                return ResourceManager.GetString("vergidairesi", resourceCulture);
            }
        }
        
        internal static string vergino {
            get {
                return ResourceManager.GetString("vergino", resourceCulture);
            }
        }
        
        internal static string verilensiparisler {
            get {
                return ResourceManager.GetString("verilensiparisler", resourceCulture);
            }
        }
        
        internal static string versiyon {
            get {
                return ResourceManager.GetString("versiyon", resourceCulture);
            }
        }
        
        internal static string web {
            get {
                return ResourceManager.GetString("web", resourceCulture);
            }
        }
        
        internal static string yakittipi {
            get {
                return ResourceManager.GetString("yakittipi", resourceCulture);
            }
        }
        
        internal static string yemekmasrafi {
            get {
                return ResourceManager.GetString("yemekmasrafi", resourceCulture);
            }
        }
        
        internal static string yeni {
            get {
                return ResourceManager.GetString("yeni", resourceCulture);
            }
        }
        
        internal static string yeniaktivite {
            get {
                return ResourceManager.GetString("yeniaktivite", resourceCulture);
            }
        }
        
        internal static string yeniirsaliye {
            get {
                return ResourceManager.GetString("yeniirsaliye", resourceCulture);
            }
        }
        
        internal static string yenikayit {
            get {
                return ResourceManager.GetString("yenikayit", resourceCulture);
            }
        }
        
        internal static string yeniservis {
            get {
                return ResourceManager.GetString("yeniservis", resourceCulture);
            }
        }
        
        internal static string yenisifre {
            get {
                return ResourceManager.GetString("yenisifre", resourceCulture);
            }
        }
        
        internal static string yenisifretekrar {
            get {
                return ResourceManager.GetString("yenisifretekrar", resourceCulture);
            }
        }
        
        internal static string yenisiparis {
            get {
                return ResourceManager.GetString("yenisiparis", resourceCulture);
            }
        }
        
        internal static string yeniteklif {
            get {
                return ResourceManager.GetString("yeniteklif", resourceCulture);
            }
        }
        
        internal static string yetkili {
            get {
                return ResourceManager.GetString("yetkili", resourceCulture);
            }
        }
        
        internal static string yetkiuyari {
            get {
                return ResourceManager.GetString("yetkiuyari", resourceCulture);
            }
        }
        
        internal static string yillikizindurum {
            get {
                return ResourceManager.GetString("yillikizindurum", resourceCulture);
            }
        }
        
        internal static string yolmasrafi {
            get {
                return ResourceManager.GetString("yolmasrafi", resourceCulture);
            }
        }
        
        internal static string yonetici {
            get {
                return ResourceManager.GetString("yonetici", resourceCulture);
            }
        }
        
        internal static string yonlendiren {
            get {
                return ResourceManager.GetString("yonlendiren", resourceCulture);
            }
        }
        
        internal static string yonlendirenehatirlat {
            get {
                return ResourceManager.GetString("yonlendirenehatirlat", resourceCulture);
            }
        }
        
        internal static string yonlendirilengorevler {
            get {
                return ResourceManager.GetString("yonlendirilengorevler", resourceCulture);
            }
        }
        
        internal static string yuklenenresimler {
            get {
                return ResourceManager.GetString("yuklenenresimler", resourceCulture);
            }
        }
        
        internal static string yukleniyor {
            get {
                return ResourceManager.GetString("yukleniyor", resourceCulture);
            }
        }
        
        internal static string yuzdeiskonto1 {
            get {
                return ResourceManager.GetString("yuzdeiskonto1", resourceCulture);
            }
        }
        
        internal static string yuzdeiskonto2 {
            get {
                return ResourceManager.GetString("yuzdeiskonto2", resourceCulture);
            }
        }
        
        internal static string yuzdeiskonto3 {
            get {
                return ResourceManager.GetString("yuzdeiskonto3", resourceCulture);
            }
        }
        
        internal static string zorunlualan {
            get {
                return ResourceManager.GetString("zorunlualan", resourceCulture);
            }
        }
        
        internal static string konumizin {
            get {
                return ResourceManager.GetString("konumizin", resourceCulture);
            }
        }
        
        internal static string garantili {
            get {
                return ResourceManager.GetString("garantili", resourceCulture);
            }
        }
        
        internal static string bakimsozlesmeli {
            get {
                return ResourceManager.GetString("bakimsozlesmeli", resourceCulture);
            }
        }
        
        internal static string bakimdahilindeucretsiz {
            get {
                return ResourceManager.GetString("bakimdahilindeucretsiz", resourceCulture);
            }
        }
        
        internal static string ucretli {
            get {
                return ResourceManager.GetString("ucretli", resourceCulture);
            }
        }
        
        internal static string gorevkapatilmis {
            get {
                return ResourceManager.GetString("gorevkapatilmis", resourceCulture);
            }
        }
        
        internal static string kapaligorevlerim {
            get {
                return ResourceManager.GetString("kapaligorevlerim", resourceCulture);
            }
        }
        
        internal static string durumkodudegisecek {
            get {
                return ResourceManager.GetString("durumkodudegisecek", resourceCulture);
            }
        }
        
        internal static string sistemsaati {
            get {
                return ResourceManager.GetString("sistemsaati", resourceCulture);
            }
        }
        
        internal static string kamera {
            get {
                return ResourceManager.GetString("kamera", resourceCulture);
            }
        }
        
        internal static string gorusenekle {
            get {
                return ResourceManager.GetString("gorusenekle", resourceCulture);
            }
        }
        
        internal static string gorusulenekle {
            get {
                return ResourceManager.GetString("gorusulenekle", resourceCulture);
            }
        }
        
        internal static string sorumlukisiler {
            get {
                return ResourceManager.GetString("sorumlukisiler", resourceCulture);
            }
        }
        
        internal static string yenikayituyari {
            get {
                return ResourceManager.GetString("yenikayituyari", resourceCulture);
            }
        }
        
        internal static string kisiekle {
            get {
                return ResourceManager.GetString("kisiekle", resourceCulture);
            }
        }
        
        internal static string rehber {
            get {
                return ResourceManager.GetString("rehber", resourceCulture);
            }
        }
        
        internal static string ocrkamera {
            get {
                return ResourceManager.GetString("ocrkamera", resourceCulture);
            }
        }
        
        internal static string ocrgaleri {
            get {
                return ResourceManager.GetString("ocrgaleri", resourceCulture);
            }
        }
    }
}
