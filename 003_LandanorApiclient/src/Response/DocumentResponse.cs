/*
 * Response wrapping one document, whose Item starts as an empty DocumentDto rather than null.
 */
using Landanor.ApiClient.Dto;

namespace Landanor.ApiClient.Response;

public class DocumentResponse : BaseResponse
{
    public DocumentDto Item { get; set; }

    public DocumentResponse()
    {
        Item = new DocumentDto();
    }
}
