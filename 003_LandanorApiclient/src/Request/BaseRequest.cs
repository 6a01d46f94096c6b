/*
 * Adds culture, location, token and request-source details to the company and user context from
 * ZalbenoRequest. The constructor marks each request as coming from Web and gives it a new
 * RecordLog.
 */
using Landanor.ApiClient.Entities;
using Landanor.ApiClient.Enumerations;
using System.Globalization;

namespace Landanor.ApiClient.Request;

public class BaseRequest : ZalbenoRequest
{
    public CultureInfo CurrentCulture { get; set; }

    public string CurrentCultureInfo { get; set; }

    public string CurrentLocation { get; set; }

    /// <summary>
    /// The getter returns an empty string when no culture is set. The setter builds a new
    /// CultureInfo from the name, which throws for an unknown culture name.
    /// </summary>
    internal string CurrentCultureName
    {
        get { return CurrentCulture == null ? string.Empty : CurrentCulture.Name; }
        set { CurrentCulture = new CultureInfo(value); }
    }

    public bool IsApiRequest { get; set; }

    public string Token { get; set; }
    public RequestFrom RequestFrom { get; set; }

    public string RequestFromDesc { get; set; }

    public RecordLog RecordLog { get; set; }
    public string RequestDescription { get; set; }
    public bool IsPerformanceLogEnabled { get; set; }

    public BaseRequest()
    {
        RequestFrom = RequestFrom.Web;
        RecordLog = new RecordLog();
    }
}
