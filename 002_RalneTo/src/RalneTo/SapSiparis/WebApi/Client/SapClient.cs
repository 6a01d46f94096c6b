/*
 * Builds the WCF client for the ZCRM_Siparis_Yarat service from SapOptions, over HTTPS with
 * transport security, text encoding, an unlimited message size and ten-minute timeouts.
 */
using System;
using System.ServiceModel;
using LordaRel;
using SharedLibrary.Configuration;

namespace RalneTo.SapSiparis.WebApi.Client
{
    public class SapClient
    {
        public static LordaRel.ZCRM_Siparis_YaratClient GetClient(SapOptions sapOptions)
        {
            // Transport security requires an https address in SapServicesEndPoint.
            WSHttpBinding binding = new WSHttpBinding(SecurityMode.Transport);
            binding.MessageEncoding = WSMessageEncoding.Text;
            // int.MaxValue lifts the default receive limit, so large replies are not rejected.
            binding.MaxReceivedMessageSize = int.MaxValue;
            // TimeSpan(0, 10, 0) is ten minutes, applied to open, close, send and receive.
            binding.OpenTimeout = new TimeSpan(0, 10, 0);
            binding.CloseTimeout = new TimeSpan(0, 10, 0);
            binding.SendTimeout = new TimeSpan(0, 10, 0);
            binding.ReceiveTimeout = new TimeSpan(0, 10, 0);

            EndpointAddress endpointAddress =
                new EndpointAddress(sapOptions.SapServicesEndPoint);

            return new ZCRM_Siparis_YaratClient(binding,endpointAddress);
        }
    }
}
