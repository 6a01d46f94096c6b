/*
 * Holds the socket server URL as a plain settable string.
 */
namespace SharedLibrary.Configuration
{
    public class GeneralOptions
    {
        public string SocketServerUrl { get; set; }



    }
}
