/*
 * Groups SAP service credentials, endpoints and URL strings as plain settable properties with no
 * defaults or validation, so any value not bound from configuration stays null.
 */
namespace SharedLibrary.Configuration
{
    public class SapOptions
    {
        public string SapServicesUserName { get; set; }
        public string SapServicesPassword { get; set; }
        public string SapServicesEndPoint { get; set; }
        public string SapServicesIadeEndPoint { get; set; }
        public string SapServicesTarihBas { get; set; }
        public string SapServicesTarihBit { get; set; }
        /// <summary>
        /// Each URL below is an independent string, and this class never combines it with SapUrl or
        /// any other property.
        /// </summary>
        public string SapUrl { get; set; }
        public string SiparisDurumUrl { get; set; }
        public string AnaUrunUrl { get; set; }
        public string VaryantUrl { get; set; }
        public string VaryantUrlUruneGore { get; set; }
        public string KatalogUrl { get; set; }
        public string KatalogLineUrl { get; set; }
        public string FiyatUrl { get; set; }
        public string StokUrl { get; set; }
        public string CariUrl { get; set; }
        public string CariSevkUrl { get; set; }
        public string CariEkstreUrl { get; set; }
        public string CariVadeUrl { get; set; }

    }
}
