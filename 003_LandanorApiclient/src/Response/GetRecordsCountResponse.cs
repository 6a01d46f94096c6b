/*
 * Number of records a count query found, alongside BaseResponse's status fields.
 */
namespace Landanor.ApiClient.Response;

public class GetRecordsCountResponse : BaseResponse
{
    public long Count { get; set; }
}
