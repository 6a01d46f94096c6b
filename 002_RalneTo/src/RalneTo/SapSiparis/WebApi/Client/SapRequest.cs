/*
 * Builds the HTTP request property that carries a Basic Authorization header made from the SAP
 * user name and password in SapOptions.
 */
using System.ServiceModel.Channels;
using SharedLibrary.Configuration;
using SharedLibrary.Helper.ServicesHelper;

namespace RalneTo.SapSiparis.WebApi.Client
{
    public class SapRequest
    {
        public static HttpRequestMessageProperty GetRequestProperty(SapOptions sapOptions)
        {
            var requestMessageProperty = new HttpRequestMessageProperty();

            var authorization =
                SapServicesHelper.GetAuthorization(sapOptions.SapServicesUserName,
                    sapOptions.SapServicesPassword);

            // The header only reaches the service once this property is added to an outgoing
            // message's properties.
            requestMessageProperty.Headers["Authorization"] = "Basic " + authorization;

            return requestMessageProperty;
        }
    }
}
