using Landanor.ApiClient;
using Landanor.ApiClient.Request;
using Microsoft.AspNetCore.Builder;
using Stubs.Crm;

namespace Libraries.Tests;

/// <summary>
/// Starts the CRM stand-in on a free loopback port with the sample seed, and builds ApiClients
/// against it.
/// </summary>
public sealed class CrmFixture : IAsyncLifetime
{
    private WebApplication crm;
    public string Url { get; private set; }

    public static string RepoFile(string path)
    {
        var dir = new DirectoryInfo(AppContext.BaseDirectory);
        while (!Directory.Exists(Path.Combine(dir.FullName, "stubs"))) dir = dir.Parent;
        return Path.Combine(dir.FullName, path);
    }

    public ApiClient Client(string password = "Api.Pass123") =>
        new(Url, new LoginRequest { Email = "api@example.com", Password = password, ApiToken = "stub-api-token" });

    public async Task InitializeAsync()
    {
        crm = CrmStub.Build("http://127.0.0.1:0", RepoFile("stubs/Crm/seed.json"));
        await crm.StartAsync();
        Url = crm.Urls.First();
    }

    public async Task DisposeAsync() => await crm.DisposeAsync();
}
