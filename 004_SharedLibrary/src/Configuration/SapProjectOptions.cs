/*
 * Holds SAP service settings as mutable string properties with no defaults or validation. Every
 * value, including the password, stays null until something sets it.
 */
namespace SharedLibrary.Configuration
{
    public class SapProjectOptions
    {
        public string SapServicesUserName { get; set; }

        public string SapServicesPassword { get; set; }

        public string SapServicesEndPoint { get; set; }

        public string SapServicesEndPointMalzemeGrup { get; set; }

        public string SapServicesEndPointMalzeme { get; set; }

        public string SapServicesTarihBas { get; set; }

        public string SapServicesTarihBit { get; set; }

        public string SapServicesSaatBas { get; set; }

        /// <summary>
        /// This property is spelled SaathBit, unlike SaatBas above, and any code reading or setting
        /// it must use that exact name.
        /// </summary>
        public string SapServicesSaathBit { get; set; }
        public string SapServicesIFULL { get; set; }

    }
}
