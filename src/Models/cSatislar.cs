/*
 * Observable model in which ObservableProperty turns each field into a generated property that
 * raises change notifications. It holds numeric references and type codes, several strings, two
 * short coefficients, a DateTime and a bool flag.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using System;

namespace DorvoZo.Models
{
    public partial class cSatislar : ObservableObject
    {
        /// <summary>
        /// Bindings see only the generated properties, such as Sarj_entegrasyon_ref; writing the
        /// public field directly notifies nobody.
        /// </summary>
        [ObservableProperty]
        public long sarj_entegrasyon_ref;
        [ObservableProperty]
        public int fatura_tipi;
        [ObservableProperty]
        public int odeme_tipi;
        [ObservableProperty]
        public long cari_id;
        [ObservableProperty]
        public int sarj_birimi;
        [ObservableProperty]
        public string ack;
        [ObservableProperty]
        public string bakiye_formulu;
        [ObservableProperty]
        public short bakiye_katsayisi;
        [ObservableProperty]
        public short cari_katsayisi;
        [ObservableProperty]
        public string cari_kod;
        [ObservableProperty]
        public string cari_tel;

        [ObservableProperty]
        public DateTime belge_tarih;

        [ObservableProperty]
        public bool local;
    }
}
