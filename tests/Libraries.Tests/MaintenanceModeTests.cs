using Landanor.ApiClient.Helpers;
using Tests.Shared;

namespace Libraries.Tests;

public class MaintenanceModeTests(CrmFixture crm) : IClassFixture<CrmFixture>
{
    private static async Task Answered(MaintenanceMode maintenance)
    {
        // Waits for the first pushed message by polling Reason up to 100 times at 100 ms, about
        // ten seconds at most; it never fails itself, so the asserts after it do.
        for (var i = 0; i < 100 && maintenance.Reason == null; i++)
            await Task.Delay(100);
    }

    [Fact]
    public async Task ReportsTheSeededStatusAndReason()
    {
        var maintenance = new MaintenanceMode(crm.Url, true);
        await Answered(maintenance);
        await maintenance.StopConnectionAsync();

        Assert.True(maintenance.Status);
        Assert.Equal("Planlı bakım", maintenance.Reason);
        Assert.Equal(new DateTime(2099, 1, 1), maintenance.PlannedEndDate);
    }

    [Fact]
    public async Task HubThatCannotBeReachedIsReportedAndCheckedAgainLater()
    {
        var maintenance = new MaintenanceMode($"http://127.0.0.1:{StandIns.ClosedPort()}");

        var check = await maintenance.CheckMaintenanceModeAsync();
        // The second check on the same instance must fail again rather than reuse the first
        // result.
        var again = await maintenance.CheckMaintenanceModeAsync();

        Assert.False(check.IsOk);
        Assert.NotEmpty(check.Message);
        Assert.False(again.IsOk);
    }

    [Fact]
    public async Task StatusStaysFalseUntilThePlannedStart()
    {
        var (app, url) = await StandIns.StartCrm(seed => seed["maintenance"]!["PlannedStartedAt"] = DateTime.Now.AddDays(1).ToString("s"));

        var maintenance = new MaintenanceMode(url);
        await maintenance.CheckMaintenanceModeAsync();
        await Answered(maintenance);
        await maintenance.StopConnectionAsync();
        await app.DisposeAsync();

        Assert.False(maintenance.Status);
        Assert.Equal("Planlı bakım", maintenance.Reason);
    }
}
