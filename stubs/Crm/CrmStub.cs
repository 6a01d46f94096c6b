// Stand-in for the CRM API, which can't be had here. It serves the calls that ApiClient makes, on
// loopback, over records held in memory from a seed JSON file: sign-in with a JWT, Bearer check,
// view and ad hoc criteria, lookups as {"PublicId", "Text"}, relation records, create and update;
// its /generalhub sends the seed's maintenance entry to every client every two seconds.
// Start: dotnet run --project stubs/Crm -- http://127.0.0.1:5080 stubs/Crm/seed.json
using System.IdentityModel.Tokens.Jwt;
using System.Security.Claims;
using System.Text.Json;
using System.Text.Json.Nodes;
using Landanor.ApiClient.Dto;
using Landanor.ApiClient.Model;
using Landanor.ApiClient.Request;
using Landanor.ApiClient.Response;
using Microsoft.AspNetCore.Authentication.JwtBearer;
using Microsoft.AspNetCore.SignalR;
using Microsoft.IdentityModel.Tokens;

namespace Stubs.Crm;

public static class CrmStub
{
    public static void Main(string[] args) => Build(args[0], args[1]).Run();

    public static WebApplication Build(string url, string seedPath)
    {
        var store = new CrmStore(JsonNode.Parse(File.ReadAllText(seedPath))!.AsObject());
        var key = new SymmetricSecurityKey(Guid.NewGuid().ToByteArray().Concat(Guid.NewGuid().ToByteArray()).ToArray());
        const string issuer = "crm-stub", audience = "crm-api";

        var builder = WebApplication.CreateBuilder();
        builder.WebHost.UseUrls(url);
        builder.Services.AddSingleton(store);
        builder.Services.AddSignalR();
        builder.Services.AddHostedService<MaintenanceBroadcast>();
        builder.Services.AddAuthorization();
        builder.Services.AddAuthentication(JwtBearerDefaults.AuthenticationScheme).AddJwtBearer(o =>
            o.TokenValidationParameters = new TokenValidationParameters
            {
                IssuerSigningKey = key, ValidIssuer = issuer, ValidAudience = audience
            });
        var app = builder.Build();
        app.UseAuthentication();
        app.UseAuthorization();

        app.MapPost("/api/Auth/Login", (LoginRequest login, HttpContext http) =>
        {
            var user = store.FindUser(login);
            if (user == null)
                return new AuthenticateResponse { Message = "E-mail, password or API token is wrong." };
            var expiration = DateTime.UtcNow.AddHours(8);
            var claims = new[] { "id", "publicId", "companyId", "projectDbName", "instancePublicId", "culture" }
                .Select(c => new Claim(c, user[c]?.ToString() ?? ""))
                .Append(new Claim("currentUserName", user["name"]!.ToString()))
                .Append(new Claim("ip", http.Connection.RemoteIpAddress?.ToString() ?? ""));
            var token = new JwtSecurityToken(issuer, audience, claims, DateTime.UtcNow, expiration,
                new SigningCredentials(key, SecurityAlgorithms.HmacSha256));
            return new AuthenticateResponse
            {
                IsOk = true,
                Token = new JwtSecurityTokenHandler().WriteToken(token),
                Expiration = expiration,
                UserId = (long)user["id"]!,
                PublicId = user["publicId"]!.ToString(),
                Name = user["name"]!.ToString(),
                Email = login.Email
            };
        });

        app.MapHub<GeneralHub>("/generalhub");

        var record = app.MapGroup("/api/Record").RequireAuthorization();
        record.MapPost("/GetRecords", (GetRecordsRequest r) => store.Run(() => store.GetRecords(r)));
        record.MapPost("/GetRecord", (GetRecordRequest r) => store.Run(() => store.GetRecord(r)));
        record.MapPost("/GetRelationRecords", (GetRelationRecordsRequest r) => store.Run(() => store.GetRelationRecords(r)));
        record.MapPost("/CreateRecord", (PostRecordRequestParameters r) => store.Run(() => store.Save(r, true)));
        record.MapPost("/UpdateRecord", (PostRecordRequestParameters r) => store.Run(() => store.Save(r, false)));
        return app;
    }
}

public class GeneralHub : Hub;

/// <summary>
/// Sends MaintenanceModeChannel to every client every two seconds, so that a client that
/// registers its handler after connecting still gets it.
/// </summary>
public class MaintenanceBroadcast(IHubContext<GeneralHub> hub, CrmStore store) : BackgroundService
{
    protected override async Task ExecuteAsync(CancellationToken stoppingToken)
    {
        while (!stoppingToken.IsCancellationRequested)
        {
            await hub.Clients.All.SendAsync("MaintenanceModeChannel", store.Maintenance, stoppingToken);
            await Task.Delay(TimeSpan.FromSeconds(2), stoppingToken);
        }
    }
}

/// <summary>
/// The seed's users, objects (name field and lookup fields), view filters, lookup relations and
/// records. Field values are strings; a lookup field holds the target record's public id.
/// </summary>
public class CrmStore(JsonObject seed)
{
    private readonly object gate = new();
    private JsonObject Objects => seed["objects"]!.AsObject();

    public MaintenanceModeResponse Maintenance => seed["maintenance"].Deserialize<MaintenanceModeResponse>();

    public JsonNode FindUser(LoginRequest login) =>
        seed["users"]!.AsArray().FirstOrDefault(u =>
            string.Equals((string)u!["email"], login.Email, StringComparison.OrdinalIgnoreCase) &&
            (string)u["password"] == login.Password && (string)u["apiToken"] == login.ApiToken);

    /// <summary>
    /// Runs one call under the store's lock; a rule the request breaks comes back as IsOk false.
    /// </summary>
    public ResponseDto<object> Run(Func<object> call)
    {
        lock (gate)
        {
            try
            {
                return new ResponseDto<object> { IsOk = true, Data = call() };
            }
            catch (InvalidOperationException ex)
            {
                return new ResponseDto<object> { ErrorMessage = ex.Message };
            }
        }
    }

    public object GetRecords(GetRecordsRequest request)
    {
        var records = Records(request.CustomObjectKey);
        var (criterias, expression) = (request.Criterias ?? [], request.CriteriaExpression);
        if (!request.IsAdhoc)
        {
            var view = seed["viewFilters"]?[request.ViewFilterFormulaName ?? ""]
                       ?? throw new InvalidOperationException($"View filter {request.ViewFilterFormulaName} not found.");
            criterias = view["criterias"]?.Deserialize<List<Criteria>>() ?? [];
            expression = (string)view["criteriaExpression"];
        }
        return records.Where(r => Matches(r, criterias, expression)).Select(r => Output(request.CustomObjectKey, r)).ToList();
    }

    public object GetRecord(GetRecordRequest request)
    {
        var found = Find(Records(request.CustomObjectKey), request.PublicId);
        return found == null ? null : Output(request.CustomObjectKey, found);
    }

    public object GetRelationRecords(GetRelationRecordsRequest request)
    {
        var relation = seed["lookupRelations"]?[request.LookupRelationFormulaName ?? ""]
                       ?? throw new InvalidOperationException($"Lookup relation {request.LookupRelationFormulaName} not found.");
        var (objectKey, field) = ((string)relation["object"], (string)relation["field"]);
        return Records(objectKey).Where(r => SameId(Value(r, field), request.ParentRecordPublicId))
            .Select(r => Output(objectKey, r)).ToList();
    }

    public object Save(PostRecordRequestParameters request, bool isNew)
    {
        if (request.IsNotValid())
            throw new InvalidOperationException("CustomObjectKey and at least one field value are required.");
        var records = Records(request.CustomObjectKey);
        JsonObject target;
        if (isNew)
        {
            target = new JsonObject { ["PUBLICID"] = Guid.NewGuid().ToString("N").ToUpperInvariant() };
            records.Add(target);
        }
        else
        {
            target = Find(records, request.RecordPublicId.ToString())
                     ?? throw new InvalidOperationException($"Record {request.RecordPublicId} not found in {request.CustomObjectKey}.");
        }
        foreach (var field in request.FieldsValues)
        {
            if (string.IsNullOrEmpty(field.Value)) target.Remove(field.Key);
            else target[field.Key] = field.Value;
        }
        return new PostRecordDto { RecordPublicId = Guid.Parse((string)target["PUBLICID"]!) };
    }

    private JsonArray Records(string objectKey)
    {
        if (objectKey == null || !Objects.ContainsKey(objectKey))
            throw new InvalidOperationException($"Object {objectKey} not found.");
        var records = seed["records"]!.AsObject();
        return (records[objectKey] ??= new JsonArray()).AsArray();
    }

    private static JsonObject Find(JsonArray records, string publicId) =>
        records.Select(r => r!.AsObject()).FirstOrDefault(r => SameId(Value(r, "PUBLICID"), publicId));

    private static string Value(JsonNode record, string field) => (string)record[field] ?? "";

    /// <summary>
    /// Public ids compare as GUIDs, so the 32-hex and the dashed forms are one id.
    /// </summary>
    private static bool SameId(string a, string b) =>
        Guid.TryParse(a, out var x) && Guid.TryParse(b, out var y) ? x == y : string.Equals(a, b, StringComparison.OrdinalIgnoreCase);

    /// <summary>
    /// Each {n} of the expression is replaced by criterion n's result; "," reads as AND, and
    /// System.Data evaluates the AND/OR expression. No expression means all criteria must hold.
    /// </summary>
    private static bool Matches(JsonNode record, List<Criteria> criterias, string expression)
    {
        if (criterias.Count == 0) return true;
        if (string.IsNullOrWhiteSpace(expression))
            expression = string.Join(" AND ", criterias.Select(c => $"{{{c.Number}}}"));
        foreach (var c in criterias)
            expression = expression.Replace($"{{{c.Number}}}", Test(Value(record, c.FieldFormulaName), c) ? " true " : " false ");
        return (bool)new System.Data.DataTable().Compute(expression.Replace(",", " AND "), "");
    }

    private static bool Test(string value, Criteria criteria) => criteria.OperatorName switch
    {
        "equals" => SameId(value, criteria.Value ?? ""),
        "not_equal_to" => !SameId(value, criteria.Value ?? ""),
        "contains" => value.Contains(criteria.Value ?? "", StringComparison.OrdinalIgnoreCase),
        _ => throw new InvalidOperationException($"Operator {criteria.OperatorName} is not supported.")
    };

    /// <summary>
    /// A copy of the record in which each declared lookup field reads {"PublicId", "Text"}, Text
    /// being the target record's name field.
    /// </summary>
    private JsonObject Output(string objectKey, JsonNode record)
    {
        var output = record.DeepClone().AsObject();
        foreach (var (field, target) in Objects[objectKey]?["lookups"]?.AsObject() ?? [])
        {
            if (!output.ContainsKey(field)) continue;
            var targetKey = (string)target!;
            var linked = Find(Records(targetKey), Value(record, field));
            output[field] = new JsonObject
            {
                ["PublicId"] = Value(record, field),
                ["Text"] = linked == null ? null : (string)linked[(string)Objects[targetKey]!["nameField"]!]
            };
        }
        return output;
    }
}
