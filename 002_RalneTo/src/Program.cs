/*
 * Web API host that wires SAP and CRM options, the CRM record client and helpers, and a
 * per-request order service for its controllers.
 */
using DotNetEnv;
using Microsoft.Extensions.Options;
using RalneTo.SapSiparis.Web.Api.Services;
using SharedLibrary.Configuration;
using SharedLibrary.Helper.ServicesHelper;

// AuthorizationRequiredAttribute reads AuthorizationKey from .env.
Env.Load();

var builder = WebApplication.CreateBuilder(args);
builder.Services.Configure<SapOptions>(builder.Configuration.GetSection(nameof(SapOptions)));
builder.Services.Configure<AuthOptions>(builder.Configuration.GetSection(nameof(AuthOptions)));
// A single ApiClient is shared by all requests, so the sign-in token it keeps is reused until it
// expires.
builder.Services.AddSingleton(sp => sp.GetRequiredService<IOptions<AuthOptions>>().Value.CreateApiClient());
builder.Services.AddSingleton<RecordServicesHelper>();
builder.Services.AddScoped<SapSiparisService>();
builder.Services.AddControllers();

var app = builder.Build();
app.MapControllers();
app.Run();

