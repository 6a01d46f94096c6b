using CalvaRia.WorkerService.Services;
using Microsoft.Extensions.Options;
using SharedLibrary.Configuration;
using SharedLibrary.Helpers;

namespace CalvaRia.WorkerService;

/// <summary>
/// Runs the batch-results round at start and again after each pause, until the host stops.
/// </summary>
public class PartiSonucWorker(PartiSonucSapService partiSonucSapService) : BackgroundService
{
    private static readonly TimeSpan Pause = TimeSpan.FromMinutes(5);

    protected override async Task ExecuteAsync(CancellationToken stoppingToken)
    {
        while (!stoppingToken.IsCancellationRequested)
        {
            await partiSonucSapService.UnitOfWorkSeriGuncelle(stoppingToken);
            await Task.Delay(Pause, stoppingToken);
        }
    }
}

public static class PartiSonucWorkerSetup
{
    /// <summary>
    /// Binds SapProjectOptions and AuthOptions from configuration and registers the CRM client,
    /// the record helper, the batch-results service and the worker that runs it.
    /// </summary>
    public static void AddPartiSonucWorker(this HostApplicationBuilder builder)
    {
        builder.Services.Configure<SapProjectOptions>(builder.Configuration.GetSection(nameof(SapProjectOptions)));
        builder.Services.Configure<AuthOptions>(builder.Configuration.GetSection(nameof(AuthOptions)));
        builder.Services.AddSingleton(sp => sp.GetRequiredService<IOptions<AuthOptions>>().Value.CreateApiClient());
        builder.Services.AddSingleton<ApiRecordHelper>();
        builder.Services.AddSingleton<PartiSonucSapService>();
        builder.Services.AddHostedService<PartiSonucWorker>();
    }
}
