/*
 * Common response fields: an IsOk outcome flag, a message and a trace id.
 */
namespace Landanor.ApiClient.Response;

public class BaseResponse
{
    public string Message { get; set; }
    public bool IsOk { get; set; }
    public string TraceId { get; set; }
}
