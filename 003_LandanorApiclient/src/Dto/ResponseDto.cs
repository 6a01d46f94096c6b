namespace Landanor.ApiClient.Dto;

/// <summary>
/// Envelope of every ApiClient answer: Data on success, ErrorMessage when IsOk is false. A bare
/// value converts to a successful envelope.
/// </summary>
public class ResponseDto<T>
{
    public T Data { get; set; }
    public bool IsOk { get; set; }
    public string ErrorMessage { get; set; }

    public static implicit operator ResponseDto<T>(T data) => new() { Data = data, IsOk = true };
}
