using Microsoft.AspNetCore.SignalR.Client;
using Landanor.ApiClient.Response;

namespace Landanor.ApiClient.Helpers;
public class MaintenanceMode {
    HubConnection? connection;
    public bool Status { get; private set; }
    public string? Reason { get; private set; }
    public DateTime PlannedStartedAt { get; set; }
    public DateTime PlannedEndDate { get; set; }
    public string ServerUrl { get; init; }
    /// <summary>
    /// When isConnectNow is set, the check starts in the background and is not awaited, so its
    /// errors are not seen here.
    /// </summary>
    public MaintenanceMode(string serverUrl, bool isConnectNow = false) {
        ServerUrl = serverUrl;
        if (isConnectNow)
            Task.Run(async () => await CheckMaintenanceModeAsync());
    }
    /// <summary>
    /// Builds a new connection each call; a start failure is reported in Message with IsOk left
    /// false, not thrown.
    /// </summary>
    public async Task<BaseResponse> ConnectHubAsync(CancellationToken cancellationToken = default) {
        var response = new BaseResponse();
        connection = new HubConnectionBuilder()
           .WithUrl($"{ServerUrl}/generalhub")
       .Build();
        try {
            await connection.StartAsync(cancellationToken);
            response.IsOk = true;
        } catch (Exception ex) {
            response.Message = ex.Message;
        }
        return response;
    }
    public async Task CheckMaintenanceModeAsync(CancellationToken cancellationToken = default) {
        // A failed connect is not checked, so the handler below may be attached to a connection
        // that never started.
        if (connection is null) {
            await ConnectHubAsync(cancellationToken);
        }
        // Registers a handler each call; repeated calls add duplicate handlers.
        connection.On<MaintenanceModeResponse>("MaintenanceModeChannel", async (result) => {
            // Status is true only once the planned start time has passed by local clock.
            Status = result.Status && result.PlannedStartedAt <= DateTime.Now;
            Reason = result.Reason;
            PlannedStartedAt = result.PlannedStartedAt;
            PlannedEndDate = result.PlannedEndDate;
            await Task.CompletedTask;
        });
    }
    public async Task StopConnectionAsync(CancellationToken cancellationToken = default) {
        if (connection != null) {
            await connection.StopAsync(cancellationToken);
            // Connection stays assigned after disposal, so a later check will not reconnect.
            await connection.DisposeAsync();
        }
    }
}
