using System.ServiceModel.Channels;
using SharedLibrary.Configuration;
using SharedLibrary.Helper.ServicesHelper;

namespace CalvaRia.WorkerService.Client
{
    public class SapRequest
    {
        /// <summary>
        /// The basic-auth header that the ERP asks for, to attach to the outgoing message.
        /// </summary>
        public static HttpRequestMessageProperty GetRequestProperty(SapProjectOptions sapProjectOptions)
        {
            var requestMessageProperty = new HttpRequestMessageProperty();
            requestMessageProperty.Headers["Authorization"] = "Basic " +
                SapServicesHelper.GetAuthorization(sapProjectOptions.SapServicesUserName, sapProjectOptions.SapServicesPassword);
            return requestMessageProperty;
        }
    }
}
