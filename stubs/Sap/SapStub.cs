// Stand-in for the ERP (SAP), which can't be had here. It serves, over HTTPS with the certificate
// that make-cert.sh makes and trusts, the SOAP 1.2 operations ZCRM_F_SIPARIS_YARAT and
// ZQM_F_KONT_PARTISI_SONUCLARI and the customer balance feed, from the seed JSON file given at start, behind a basic-auth check.
// Start: dotnet run --project stubs/Sap -- https://localhost:5443 "$PWD/stubs/Sap/seed.json" "$PWD/stubs/Sap/certs"
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace Stubs.Sap;

public static class SapStub
{
    private static readonly XNamespace Soap = "http://www.w3.org/2003/05/soap-envelope";
    private static readonly XNamespace Addressing = "http://www.w3.org/2005/08/addressing";

    public static void Main(string[] args) => Build(args[0], args[1], args[2]).Run();

    public static WebApplication Build(string url, string seedPath, string certDir)
    {
        var erp = new SapStore(JsonNode.Parse(File.ReadAllText(seedPath))!.AsObject());
        var builder = WebApplication.CreateBuilder();
        builder.WebHost.UseUrls(url);
        builder.WebHost.ConfigureKestrel(k => k.ConfigureHttpsDefaults(h => h.ServerCertificate =
            X509Certificate2.CreateFromPemFile(Path.Combine(certDir, "cert.pem"), Path.Combine(certDir, "key.pem"))));
        var app = builder.Build();

        app.Use(async (http, next) =>
        {
            if (!erp.IsAuthorized(http.Request.Headers.Authorization))
            {
                http.Response.StatusCode = StatusCodes.Status401Unauthorized;
                http.Response.Headers.WWWAuthenticate = "Basic realm=\"SAP\"";
                return;
            }
            await next();
        });

        // The feed key is the quoted customer code at the end of the address: ...'CODE'.
        app.MapGet("/{**path}", (HttpRequest request) =>
        {
            var address = Uri.UnescapeDataString(request.Path + request.QueryString);
            var code = Regex.Match(address, "'([^']*)'[^']*$").Groups[1].Value;
            return Results.Text(erp.BalanceFeed(code).ToString(), "application/atom+xml", Encoding.UTF8);
        });

        app.MapPost("/{**path}", async (HttpRequest request) =>
        {
            var envelope = await XDocument.LoadAsync(request.Body, LoadOptions.None, default);
            var call = envelope.Root!.Element(Soap + "Body")!.Elements().First();
            var answer = erp.Answer(call);
            var reply = new XElement(Soap + "Envelope",
                new XAttribute(XNamespace.Xmlns + "s", Soap), new XAttribute(XNamespace.Xmlns + "a", Addressing),
                new XElement(Soap + "Header",
                    new XElement(Addressing + "Action", answer.Name.NamespaceName + ":" + answer.Name.LocalName),
                    new XElement(Addressing + "RelatesTo", (string)envelope.Root.Element(Soap + "Header")?.Element(Addressing + "MessageID"))),
                new XElement(Soap + "Body", answer));
            return Results.Text(reply.ToString(SaveOptions.DisableFormatting), "application/soap+xml; charset=utf-8", Encoding.UTF8);
        });
        return app;
    }
}

/// <summary>
/// The seed's basic-auth user, customers, materials, next order number, customer balances and
/// inspection lots.
/// </summary>
public class SapStore(JsonObject seed)
{
    private static readonly XNamespace Rfc = "urn:sap-com:document:sap:rfc:functions";
    private static readonly XNamespace McStyle = "urn:sap-com:document:sap:soap:functions:mc-style";
    private static readonly XNamespace Atom = "http://www.w3.org/2005/Atom";
    private static readonly XNamespace Metadata = "http://schemas.microsoft.com/ado/2007/08/dataservices/metadata";
    private static readonly XNamespace Data = "http://schemas.microsoft.com/ado/2007/08/dataservices";
    private readonly object gate = new();

    public bool IsAuthorized(string header)
    {
        var user = seed["basicAuth"]!;
        var expected = Convert.ToBase64String(Encoding.UTF8.GetBytes($"{user["userName"]}:{user["password"]}"));
        return header == "Basic " + expected;
    }

    public XElement Answer(XElement call) => call.Name.LocalName switch
    {
        "ZCRM_F_SIPARIS_YARAT" => CreateOrder(call),
        "ZqmFKontPartisiSonuclari" => InspectionResults(call),
        _ => throw new InvalidOperationException($"Operation {call.Name.LocalName} is not served.")
    };

    /// <summary>
    /// Creates the order when the sold-to customer and every item's material are known and there
    /// is at least one item: EV_SAPID is the next order number. Else EV_SAPID is empty and
    /// EV_RETURN gives the reason.
    /// </summary>
    private XElement CreateOrder(XElement call)
    {
        var customer = (string)call.Element("IV_KUNNR") ?? "";
        var materials = call.Element("IT_HEADERITEM")?.Elements("item").Select(i => (string)i.Element("MATNR")).ToList() ?? [];
        var unknownMaterial = materials.FirstOrDefault(m => !Contains("materials", m));
        string sapId = "", message;
        if (!Contains("customers", customer)) message = $"Müşteri {customer} SAP'de bulunamadı.";
        else if (materials.Count == 0) message = "Siparişte kalem yok.";
        else if (unknownMaterial != null) message = $"Malzeme {unknownMaterial} SAP'de bulunamadı.";
        else
        {
            lock (gate)
            {
                var next = (long)seed["nextOrderNumber"]!;
                seed["nextOrderNumber"] = next + 1;
                sapId = next.ToString("D10");
            }
            message = $"{sapId} numaralı satış siparişi yaratıldı.";
        }
        return new XElement(Rfc + "ZCRM_F_SIPARIS_YARATResponse", new XElement("EV_RETURN", message), new XElement("EV_SAPID", sapId));
    }

    /// <summary>
    /// The inspection lot of each asked batch of the material, with its characteristics, and a
    /// message; no lot gives no EtData and a message saying so.
    /// </summary>
    private XElement InspectionResults(XElement call)
    {
        var material = (string)call.Element("IMatnr") ?? "";
        var batches = call.Element("ItCharg")?.Elements("item").Select(i => (string)i).ToList() ?? [];
        var lots = seed["inspectionLots"]!.AsArray()
            .Where(l => (string)l!["material"] == material && batches.Contains((string)l["batch"])).ToList();
        var message = lots.Count == 0
            ? $"Malzeme {material}, parti {string.Join(", ", batches)} için kontrol partisi bulunamadı."
            : $"{lots.Count} kontrol partisi sonucu okundu.";
        return new XElement(McStyle + "ZqmFKontPartisiSonuclariResponse",
            new XElement("EsReturn", new XElement("Message", message)),
            new XElement("EtData", lots.Select(Lot)));
    }

    private static XElement Lot(JsonNode lot) => new("item",
        new[] { "Werks", "Dosno", "Insplot", "Art" }.Select(f => new XElement(f, (string)lot[f])),
        new XElement("DataO", new XElement("item", new XElement("DataR",
            lot["characteristics"]!.AsArray().Select(c => new XElement("item", c!.AsObject().Select(p => new XElement(p.Key, (string)p.Value))))))));

    /// <summary>
    /// An Atom feed with one entry whose m:properties carry the customer's balance, or none for an
    /// unknown customer.
    /// </summary>
    public XElement BalanceFeed(string code)
    {
        var updated = DateTime.UtcNow.ToString("s");
        var balance = seed["balances"]!.AsArray().FirstOrDefault(b => (string)b!["Carikodu"] == code);
        return new XElement(Atom + "feed",
            new XAttribute(XNamespace.Xmlns + "m", Metadata), new XAttribute(XNamespace.Xmlns + "d", Data),
            new XElement(Atom + "id", "CariBakiyeSet"),
            new XElement(Atom + "title", new XAttribute("type", "text"), "CariBakiyeSet"),
            new XElement(Atom + "updated", updated),
            balance == null ? null : new XElement(Atom + "entry",
                new XElement(Atom + "id", $"CariBakiyeSet('{code}')"),
                new XElement(Atom + "title", new XAttribute("type", "text"), $"CariBakiyeSet('{code}')"),
                new XElement(Atom + "updated", updated),
                new XElement(Atom + "content", new XAttribute("type", "application/xml"),
                    new XElement(Metadata + "properties",
                        balance.AsObject().Select(p => new XElement(Data + p.Key, (string)p.Value))))));
    }

    private bool Contains(string list, string value) => seed[list]!.AsArray().Any(v => (string)v == value);
}
