using System;
using System.ServiceModel;
using LordaRel;
using SharedLibrary.Configuration;

namespace RalneTo.SapSiparis.WebApi.Client
{
    public class SapClient
    {
        public static LordaRel.ZCRM_Siparis_YaratClient GetClient(SapOptions _sapProjectOptions)
        {
            // Transport security means the endpoint must be HTTPS.
            WSHttpBinding _serviceBinding = new WSHttpBinding(SecurityMode.Transport);
            _serviceBinding.MessageEncoding = WSMessageEncoding.Text;
            // 2147483647 is int.MaxValue, so response size is effectively unlimited.
            _serviceBinding.MaxReceivedMessageSize = 2147483647;
            // All four timeouts are ten minutes, which allows slow ERP order creation to finish.
            _serviceBinding.OpenTimeout = new TimeSpan(0, 10, 0);
            _serviceBinding.CloseTimeout = new TimeSpan(0, 10, 0);
            _serviceBinding.SendTimeout = new TimeSpan(0, 10, 0);
            _serviceBinding.ReceiveTimeout = new TimeSpan(0, 10, 0);

            EndpointAddress _serviceEndpointAddress =
                new EndpointAddress(_sapProjectOptions.SapServicesEndPoint);

            // A new client is created on every call; the caller must close or dispose it.
            var sapClient = new ZCRM_Siparis_YaratClient(_serviceBinding,_serviceEndpointAddress);

            return sapClient; 
        }
    }
}
