using DotNetEnv;
using Landanor.ApiClient;
using Landanor.ApiClient.Request;
using Microsoft.Extensions.Options;
using RalneTo.SapSiparis.Web.Api.Services;
using SharedLibrary.Configuration;
using SharedLibrary.Helper.ServicesHelper;

// AuthorizationRequiredAttribute reads AuthorizationKey from .env.
Env.Load();

var builder = WebApplication.CreateBuilder(args);
builder.Services.Configure<SapOptions>(builder.Configuration.GetSection(nameof(SapOptions)));
builder.Services.Configure<AuthOptions>(builder.Configuration.GetSection(nameof(AuthOptions)));
builder.Services.AddSingleton(sp =>
{
    var auth = sp.GetRequiredService<IOptions<AuthOptions>>().Value;
    return new ApiClient(auth.ApiAddress, new LoginRequest { Email = auth.ApiUserEmail, Password = auth.ApiUserPassword, ApiToken = auth.ApiToken });
});
builder.Services.AddSingleton<RecordServicesHelper>();
builder.Services.AddScoped<SapSiparisService>();
builder.Services.AddControllers();

var app = builder.Build();
app.MapControllers();
app.Run();

