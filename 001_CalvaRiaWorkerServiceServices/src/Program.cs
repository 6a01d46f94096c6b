/*
 * Hosts the batch-results worker and runs until the host stops.
 */
using CalvaRia.WorkerService;

var builder = Host.CreateApplicationBuilder(args);
builder.AddPartiSonucWorker();
builder.Build().Run();
