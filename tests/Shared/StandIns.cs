using System.Net;
using System.Net.Sockets;
using System.Text.Json.Nodes;
using Landanor.ApiClient;
using Microsoft.AspNetCore.Builder;
using SharedLibrary.Configuration;

namespace Tests.Shared;

/// <summary>
/// Starts the stand-ins on free loopback ports with their sample seeds, and builds ApiClients
/// against the CRM stand-in.
/// </summary>
public static class StandIns
{
    public static string RepoFile(string path)
    {
        // Climbs parent folders from the build output until one holds a stubs folder, and treats
        // that folder as the repository root.
        var dir = new DirectoryInfo(AppContext.BaseDirectory);
        while (!Directory.Exists(Path.Combine(dir.FullName, "stubs"))) dir = dir.Parent;
        return Path.Combine(dir.FullName, path);
    }

    public static ApiClient Client(string crmUrl, string password = "Api.Pass123") =>
        new AuthOptions { ApiAddress = crmUrl, ApiUserEmail = "api@example.com", ApiUserPassword = password, ApiToken = "stub-api-token" }
            .CreateApiClient();

    public static Task<(WebApplication App, string Url)> StartCrm(string seed = null) =>
        Start(Stubs.Crm.CrmStub.Build("http://127.0.0.1:0", seed ?? RepoFile("stubs/Crm/seed.json")));

    /// <summary>
    /// The CRM stand-in with the sample seed as change leaves it.
    /// </summary>
    public static async Task<(WebApplication App, string Url)> StartCrm(Action<JsonNode> change)
    {
        var seed = JsonNode.Parse(File.ReadAllText(RepoFile("stubs/Crm/seed.json")))!;
        change(seed);
        var seedPath = Path.GetTempFileName();
        File.WriteAllText(seedPath, seed.ToJsonString());
        try
        {
            return await StartCrm(seedPath);
        }
        finally
        {
            File.Delete(seedPath);
        }
    }

    /// <summary>
    /// A loopback port that nothing listens on.
    /// </summary>
    public static int ClosedPort()
    {
        // Port 0 lets the OS pick a free port, which is read back before the listener is stopped.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        var port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }

    public static Task<(WebApplication App, string Url)> StartSap() =>
        Start(Stubs.Sap.SapStub.Build("https://127.0.0.1:0", RepoFile("stubs/Sap/seed.json"), RepoFile("stubs/Sap/certs")));

    private static async Task<(WebApplication, string)> Start(WebApplication app)
    {
        await app.StartAsync();
        // After StartAsync the address list holds the bound port in place of 0.
        return (app, app.Urls.First());
    }
}
