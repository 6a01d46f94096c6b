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
    /// Builds a new connection each call, after stopping the one before; a start failure is
    /// reported in Message with IsOk left false, not thrown, and the connection is dropped so
    /// that a later check connects again.
    /// </summary>
    public async Task<BaseResponse> ConnectHubAsync(CancellationToken cancellationToken = default) {
        var response = new BaseResponse();
        await StopConnectionAsync(cancellationToken);
        connection = new HubConnectionBuilder()
           .WithUrl($"{ServerUrl}/generalhub")
       .Build();
        try {
            await connection.StartAsync(cancellationToken);
            response.IsOk = true;
        } catch (Exception ex) {
            response.Message = ex.Message;
            await StopConnectionAsync(cancellationToken);
        }
        return response;
    }
    /// <summary>
    /// A failed connect is returned.
    /// </summary>
    public async Task<BaseResponse> CheckMaintenanceModeAsync(CancellationToken cancellationToken = default) {
        if (connection is null) {
            var connected = await ConnectHubAsync(cancellationToken);
            if (!connected.IsOk)
                return connected;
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
        return new BaseResponse { IsOk = true };
    }
    public async Task StopConnectionAsync(CancellationToken cancellationToken = default) {
        if (connection != null) {
            await connection.StopAsync(cancellationToken);
            // Dropped after disposal, so a later check connects again.
            await connection.DisposeAsync();
            connection = null;
        }
    }
}
