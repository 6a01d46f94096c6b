/*
 * Defines string constants for custom object keys. Several names share one value: özeltanim and
 * ozel_tanim are both "ozel-tanim", urunkarti and urun_karti are both "urun-karti", and fiyat and
 * urun_fiyat are both "urun-fiyat".
 */
using System;

namespace SharedLibrary.Constants
{
    public class CustomObjectKeys
    {
        /// <summary>
        /// The identifier contains a non-ASCII letter, while its value uses plain ASCII.
        /// </summary>
        public const string özeltanim = "ozel-tanim";
        public const string koleksiyon = "koleksiyon";
        public const string model = "model";
        public const string urunkarti = "urun-karti";

        public const string marka = "marka";
        public const string katalog = "katalog";
        public const string fiyat = "urun-fiyat";

        public const string il = "il";
        public const string firma = "firma";
        public const string lokasyon = "lokasyon";

        public const string saplog = "sap-log";


        #region Crm Custom Object
        /// <summary>
        /// These constants repeat values defined above, so changing a value in one place does not
        /// change its twin.
        /// </summary>
        public const string urun_fiyat = "urun-fiyat";
        public const string urun_karti = "urun-karti";
        public const string ozel_tanim = "ozel-tanim";
        public const string siparis = "siparis";
        public const string siparis_kalem = "siparis-kalem";
        public const string user = "user";
        public const string satis_sonrasi_hizmet = "satis-sonrasi-hizmet";

        public const string iade_talepleri = "iade-talepleri";


        #endregion
    }
}
