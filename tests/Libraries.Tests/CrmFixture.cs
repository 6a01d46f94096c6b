using Landanor.ApiClient;
using Microsoft.AspNetCore.Builder;
using Tests.Shared;

namespace Libraries.Tests;

/// <summary>
/// The CRM stand-in with the sample seed, for one test class.
/// </summary>
public sealed class CrmFixture : IAsyncLifetime
{
    private WebApplication crm;
    public string Url { get; private set; }

    public ApiClient Client(string password = "Api.Pass123") => StandIns.Client(Url, password);

    public async Task InitializeAsync() => (crm, Url) = await StandIns.StartCrm();

    public async Task DisposeAsync() => await crm.DisposeAsync();
}
