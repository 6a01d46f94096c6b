// Example of the two libraries against the CRM (or its stand-in with the sample seed): sign-in and
// token claims, an order of its own with a line created, found, updated and read back, that order's
// relation records, a formula name, and the maintenance-mode watch. The seeded records stay as they are.
// Settings come from appsettings.json or arguments such as
// --AuthOptions:ApiAddress=http://127.0.0.1:5080.
using Landanor.ApiClient.Helpers;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Hosting;
using SharedLibrary.Configuration;
using SharedLibrary.Helper.ServicesHelper;
using SharedLibrary.Helpers;

var configuration = Host.CreateApplicationBuilder(new HostApplicationBuilderSettings { Args = args, ContentRootPath = AppContext.BaseDirectory }).Configuration;
var auth = configuration.GetSection(nameof(AuthOptions)).Get<AuthOptions>();
var general = configuration.GetSection(nameof(GeneralOptions)).Get<GeneralOptions>();
var client = auth.CreateApiClient();

var login = await client.Login();
if (!login.IsOk)
{
    Console.WriteLine($"Sign-in refused: {login.Message}");
    return 1;
}
var token = new TokenOptions(login.Token);
Console.WriteLine($"Signed in as {token.CurrentUserName} (id {token.Id}, company {token.CompanyId}, culture {token.Culture}), token from {token.Iss} for {token.Aud}, expires at {token.Exp}");

var records = new ApiRecordHelper(client);
var services = new RecordServicesHelper(client);
var code = "EX-" + UidHelper.GetUid()[..6];
var order = (await records.CreateRecordAsync("siparis", [new("SAP_SIPARIS_REFERANS", code)])).Data?.RecordPublicId.ToString();
Console.WriteLine($"Created order {order}");
var created = await records.CreateRecordAsync("siparis-kalem",
    [new("SIPARIS", order), new("SAP_SATIR_NO", "90"), new("XURUN_KODU", code), new("MIKTAR", "1")]);
var id = await records.GetRecordIdAsync("siparis-kalem", "SIPARIS_KALEM_TUMU", "XURUN_KODU", code, code);
Console.WriteLine($"Created order line {created.Data?.RecordPublicId}, found by XURUN_KODU {code} as {id}");
await records.UpdateRecordAsync("siparis-kalem", id, [new("MIKTAR", "3")]);
var line = await services.GetRecordAsync("siparis-kalem", id);
Console.WriteLine($"Read back: MIKTAR {line.Data.MIKTAR}, order {line.Data.SIPARIS.Text}");
var lines = await services.GetRelationRecordsAsync("SIPARIS_SIPARIS_KALEMLERI", order);
foreach (var item in lines.Data)
    Console.WriteLine($"  line {item.SAP_SATIR_NO}: {item.XURUN_KODU} x {item.MIKTAR}");

Console.WriteLine($"Formula name of \"Sipariş Kalemleri\": {"Sipariş Kalemleri".ToFormulaName()}");

var maintenance = new MaintenanceMode(general.SocketServerUrl, true);
for (var i = 0; i < 100 && maintenance.Reason == null; i++)
    await Task.Delay(100);
Console.WriteLine($"Maintenance mode: Status {maintenance.Status}, Reason {maintenance.Reason ?? "(no answer)"}");
await maintenance.StopConnectionAsync();
return 0;
