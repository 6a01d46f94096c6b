using System.Net.Http.Headers;
using System.Net.Http.Json;
using System.Text;
using Newtonsoft.Json;
using Landanor.ApiClient.Dto;
using Landanor.ApiClient.Request;
using Landanor.ApiClient.Response;

namespace Landanor.ApiClient;

/// <summary>
/// Client of the CRM's record API. It signs in with the given credentials on the first call (and
/// again once the token has expired) and sends the token as Bearer. Records come back as JObjects,
/// so callers read them as dynamic.
/// </summary>
public class ApiClient
{
    private readonly HttpClient httpClient;
    private readonly LoginRequest loginRequest;
    private AuthenticateResponse authentication;

    public ApiClient(string apiAddress, LoginRequest loginRequest)
    {
        httpClient = new HttpClient { BaseAddress = new Uri(apiAddress.TrimEnd('/') + "/") };
        this.loginRequest = loginRequest;
    }

    /// <summary>
    /// Signs in and keeps the token for later calls; a refused sign-in comes back with IsOk false
    /// and the reason in Message.
    /// </summary>
    public async Task<AuthenticateResponse> Login()
    {
        if (loginRequest.IsNotValid())
            return new AuthenticateResponse { Message = "Email, Password and ApiToken are required." };
        using var answer = await httpClient.PostAsync("api/Auth/Login", ToContent(loginRequest));
        // System.Text.Json reads every property; Newtonsoft would read none, as AuthenticateResponse
        // is a DataContract without DataMembers.
        var response = await answer.Content.ReadFromJsonAsync<AuthenticateResponse>()
                       ?? new AuthenticateResponse { Message = answer.ReasonPhrase };
        authentication = response.IsOk ? response : null;
        return response;
    }

    public Task<ResponseDto<List<dynamic>>> GetRecords(GetRecordsRequest request) =>
        Send<List<dynamic>>("api/Record/GetRecords", request);

    /// <summary>
    /// Gives null when the CRM has no record with that public id.
    /// </summary>
    public async Task<ResponseDto<dynamic>> GetRecord(GetRecordRequest request)
    {
        var response = await Send<dynamic>("api/Record/GetRecord", request);
        return response.IsOk && (object)response.Data == null ? null : response;
    }

    public Task<ResponseDto<List<dynamic>>> GetRelationRecords(GetRelationRecordsRequest request) =>
        Send<List<dynamic>>("api/Record/GetRelationRecords", request);

    public Task<ResponseDto<PostRecordDto>> CreateRecord(PostRecordRequestParameters request) =>
        Send<PostRecordDto>("api/Record/CreateRecord", request);

    public Task<ResponseDto<PostRecordDto>> UpdateRecord(PostRecordRequestParameters request) =>
        Send<PostRecordDto>("api/Record/UpdateRecord", request);

    private async Task<ResponseDto<T>> Send<T>(string path, object request)
    {
        if (authentication == null || authentication.Expiration <= DateTime.UtcNow)
        {
            var login = await Login();
            if (!login.IsOk)
                return new ResponseDto<T> { ErrorMessage = login.Message };
        }

        using var message = new HttpRequestMessage(HttpMethod.Post, path) { Content = ToContent(request) };
        message.Headers.Authorization = new AuthenticationHeaderValue("Bearer", authentication.Token);
        using var answer = await httpClient.SendAsync(message);
        var body = await answer.Content.ReadAsStringAsync();
        if (!answer.IsSuccessStatusCode)
            return new ResponseDto<T> { ErrorMessage = $"{(int)answer.StatusCode} {answer.ReasonPhrase} {body}".Trim() };
        return JsonConvert.DeserializeObject<ResponseDto<T>>(body);
    }

    private static StringContent ToContent(object value) =>
        new(JsonConvert.SerializeObject(value), Encoding.UTF8, "application/json");
}
