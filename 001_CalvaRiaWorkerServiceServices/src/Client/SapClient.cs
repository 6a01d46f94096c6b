/*
 * Builds the WCF client for the ERP's batch inspection-results service from SapProjectOptions. The
 * binding itself carries no credentials; SapRequest builds the basic-auth header separately.
 */
using System.ServiceModel;
using SharedLibrary.Configuration;
using static CalvaRia.WorkerService.KontrolPartiSapService;

namespace CalvaRia.WorkerService.Client
{
    public class SapClient
    {
        /// <summary>
        /// A new client on every call, over HTTPS (transport security) with ten-minute timeouts.
        /// </summary>
        public static ZQM_KONT_PARTISI_SONUCLARIClient GetClient(SapProjectOptions sapProjectOptions)
        {
            var timeout = TimeSpan.FromMinutes(10);
            // MaxReceivedMessageSize at int.MaxValue lifts WCF's 64 KB default, so large answers
            // with many nested DataO/DataR items are not rejected.
            var binding = new WSHttpBinding(SecurityMode.Transport)
            {
                MessageEncoding = WSMessageEncoding.Text,
                MaxReceivedMessageSize = int.MaxValue,
                OpenTimeout = timeout, CloseTimeout = timeout, SendTimeout = timeout, ReceiveTimeout = timeout
            };
            // With Transport security, the configured endpoint must be an https address.
            return new ZQM_KONT_PARTISI_SONUCLARIClient(binding, new EndpointAddress(sapProjectOptions.SapServicesEndPoint));
        }
    }
}
