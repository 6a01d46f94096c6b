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
            // Transport security means the endpoint must be HTTPS.
            WSHttpBinding _serviceBinding = new WSHttpBinding(SecurityMode.Transport);
            _serviceBinding.MessageEncoding = WSMessageEncoding.Text;
            _serviceBinding.MaxReceivedMessageSize = int.MaxValue;
            // All four timeouts are ten minutes, which allows slow ERP order creation to finish.
            _serviceBinding.OpenTimeout = new TimeSpan(0, 10, 0);
            _serviceBinding.CloseTimeout = new TimeSpan(0, 10, 0);
            _serviceBinding.SendTimeout = new TimeSpan(0, 10, 0);
            _serviceBinding.ReceiveTimeout = new TimeSpan(0, 10, 0);

            EndpointAddress _serviceEndpointAddress =
                new EndpointAddress(sapOptions.SapServicesEndPoint);

            // A new client is created on every call; the caller must close or dispose it.
            return new ZCRM_Siparis_YaratClient(_serviceBinding,_serviceEndpointAddress);
        }
    }
}
