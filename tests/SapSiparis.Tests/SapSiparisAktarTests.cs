using System.Net;
using System.Net.Http.Json;
using Landanor.ApiClient;
using Landanor.ApiClient.Dto;
using Landanor.ApiClient.Request;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;
using Tests.Shared;

namespace SapSiparis.Tests;

/// <summary>
/// The Web API as Program builds it, pointed at the CRM and ERP stand-ins.
/// </summary>
public sealed class ApiFixture : IAsyncLifetime
{
    public const string Key = "test-authorization-key";
    private WebApplication crm, sap;
    private WebApplicationFactory<Program> factory;
    public ApiClient Crm { get; private set; }
    public HttpClient Http { get; private set; }
    public WebApplicationFactory<Program> Factory => factory;

    public async Task InitializeAsync()
    {
        // Set before CreateClient builds the API host, so its authorization check sees this key.
        Environment.SetEnvironmentVariable("AuthorizationKey", Key);
        (crm, var crmUrl) = await StandIns.StartCrm();
        (sap, var sapUrl) = await StandIns.StartSap();
        Crm = StandIns.Client(crmUrl);
        factory = new WebApplicationFactory<Program>().WithWebHostBuilder(b => b
            .UseSetting("AuthOptions:ApiAddress", crmUrl)
            .UseSetting("SapOptions:SapServicesEndPoint", sapUrl + "/sap/bc/srt/rfc/sap/zcrm_siparis_yarat")
            .UseSetting("SapOptions:CariUrl", sapUrl + "/sap/opu/odata/sap/ZSD_CARI_SRV/CariBakiyeSet?$filter=Carikodu eq "));
        Http = factory.CreateClient();
    }

    public async Task DisposeAsync()
    {
        await factory.DisposeAsync();
        await crm.DisposeAsync();
        await sap.DisposeAsync();
    }
}

public class SapSiparisAktarTests(ApiFixture api) : IClassFixture<ApiFixture>
{
    /// <summary>
    /// Sends the order and checks that the status code tells the outcome: 200 when OK, else 400.
    /// </summary>
    private async Task<ResponseDto<string>> Aktar(string recordId, HttpClient http = null)
    {
        using var request = new HttpRequestMessage(HttpMethod.Get, $"api/Data/SapSiparisAktar?recordId={recordId}");
        request.Headers.TryAddWithoutValidation("Authorization", ApiFixture.Key);
        using var response = await (http ?? api.Http).SendAsync(request);
        var body = await response.Content.ReadFromJsonAsync<ResponseDto<string>>();
        // Status code and IsOk are checked together on every call. The body is read as JSON first,
        // which is why the unauthorized test does not use this method.
        Assert.Equal(body.IsOk ? HttpStatusCode.OK : HttpStatusCode.BadRequest, response.StatusCode);
        return body;
    }

    /// <summary>
    /// The ERP answer is written back before the response returns.
    /// </summary>
    private async Task<dynamic> OrderAfterWriteBack(string recordId) =>
        (await api.Crm.GetRecord(new GetRecordRequest { CustomObjectKey = "siparis", PublicId = recordId })).Data;

    /// <summary>
    /// A new order of customer 100001, with no district or city, and one line of MAT-100.
    /// </summary>
    private async Task<string> NewOrder()
    {
        var order = await api.Crm.CreateRecord(new PostRecordRequestParameters
        {
            CustomObjectKey = "siparis",
            FieldsValues = [new("SAP_CARIKOD", "100001"), new("SEVK_CARI_SAP_KODU", "100001"), new("SAP_SIPARIS_REFERANS", "5010"), new("GENEL_TOPLAM", "10,00")]
        });
        // The 32-hex id is what the line's SIPARIS lookup holds and what the endpoint is called
        // with.
        var id = order.Data.RecordPublicId.ToString("N");
        await api.Crm.CreateRecord(new PostRecordRequestParameters
        {
            CustomObjectKey = "siparis-kalem",
            FieldsValues = [new("SIPARIS", id), new("SAP_SATIR_NO", "10"), new("XURUN_KODU", "MAT-100"), new("MIKTAR", "1"), new("TOPLAM_KDV_DAHIL_FIYAT", "10,00")]
        });
        return id;
    }

    [Fact]
    public async Task OrderKnownToTheErpIsCreatedAndWrittenBack()
    {
        var response = await Aktar("0D000000000000000000000000000001");

        Assert.True(response.IsOk);
        Assert.Equal("Aktarım Başarılı", response.Data);
        var order = await OrderAfterWriteBack("0D000000000000000000000000000001");
        Assert.Equal("1", (string)order.SAP_AKTARIM_DURUMU);
        string sapId = order.SIPARIS_NO_SAP;
        Assert.Matches("^[0-9]{10}$", sapId);
        Assert.Contains(sapId, (string)order.SAP_SONUC);
        Assert.Equal("Yönetici Onayında", (string)order.SIPARIS_DURUMU.Text);
    }

    [Fact]
    public async Task OrderTheErpRejectsAnswersItsReasonAndIsMarkedNine()
    {
        var response = await Aktar("0D000000000000000000000000000002");

        // A rejection still answers IsOk with status 200, and the ERP's reason is the response
        // data.
        Assert.True(response.IsOk);
        Assert.Contains("100099", response.Data);
        var order = await OrderAfterWriteBack("0D000000000000000000000000000002");
        Assert.Equal("9", (string)order.SAP_AKTARIM_DURUMU);
        Assert.Equal(response.Data, (string)order.SAP_SONUC);
        Assert.Null(order["SIPARIS_NO_SAP"]);
    }

    [Fact]
    public async Task OrderWithoutLinesIsNotSent()
    {
        var response = await Aktar("0D000000000000000000000000000003");

        Assert.False(response.IsOk);
        Assert.Equal("Ürünler Bulunamadı", response.Data);
    }

    [Fact]
    public async Task CustomerWithoutBalanceOrUnknownOrderIsNotSent()
    {
        // No order lines are created. Customer 999999 is expected to have no balance in the ERP
        // seed, so the feed comes back with no entry.
        var created = await api.Crm.CreateRecord(new PostRecordRequestParameters
        {
            CustomObjectKey = "siparis",
            FieldsValues = [new("SAP_CARIKOD", "999999"), new("SAP_SIPARIS_REFERANS", "5009")]
        });

        var noBalance = await Aktar(created.Data.RecordPublicId.ToString("N"));
        var unknown = await Aktar(Guid.NewGuid().ToString("N"));

        Assert.False(noBalance.IsOk);
        Assert.Equal("Cari Bakiye Bilgisi Alınamadı.", noBalance.Data);
        Assert.False(unknown.IsOk);
        // An unknown order id is expected to give no data, only IsOk false.
        Assert.Null(unknown.Data);
    }

    [Fact]
    public async Task OrderWithoutDistrictAndCityIsSent()
    {
        // NewOrder leaves district and city unset, which must not block the transfer.
        var recordId = await NewOrder();

        var response = await Aktar(recordId);

        Assert.Equal("Aktarım Başarılı", response.Data);
        Assert.Equal("1", (string)(await OrderAfterWriteBack(recordId)).SAP_AKTARIM_DURUMU);
    }

    [Fact]
    public async Task ErpThatCannotBeReachedAnswersTheReasonAndMarksTheOrderNine()
    {
        var recordId = await NewOrder();
        var port = StandIns.ClosedPort();
        using var erpDown = api.Factory.WithWebHostBuilder(b => b
            .UseSetting("SapOptions:SapServicesEndPoint", $"https://localhost:{port}/sap/bc/srt/rfc/sap/zcrm_siparis_yarat"));
        using var feedDown = erpDown.WithWebHostBuilder(b => b
            .UseSetting("SapOptions:CariUrl", $"https://localhost:{port}/sap/opu/odata/sap/ZSD_CARI_SRV/CariBakiyeSet?$filter=Carikodu eq "));

        var noFeed = await Aktar(recordId, feedDown.CreateClient());
        // The first call fails at the balance feed; the second gets past it and fails at order
        // creation, which is written back as 9.
        var response = await Aktar(recordId, erpDown.CreateClient());

        Assert.False(noFeed.IsOk);
        Assert.Equal("Cari Bakiye Bilgisi Alınamadı.", noFeed.Data);
        Assert.False(response.IsOk);
        Assert.StartsWith("Sipariş Oluşturulamadı. ", response.Data);
        var order = await OrderAfterWriteBack(recordId);
        Assert.Equal("9", (string)order.SAP_AKTARIM_DURUMU);
        Assert.Contains((string)order.SAP_SONUC, response.Data);
    }

    [Theory]
    [InlineData(null)]
    [InlineData("wrong-key")]
    public async Task MissingOrWrongKeyIsUnauthorized(string key)
    {
        using var request = new HttpRequestMessage(HttpMethod.Get, "api/Data/SapSiparisAktar?recordId=0D000000000000000000000000000001");
        // The null case sends no Authorization header at all.
        if (key != null) request.Headers.TryAddWithoutValidation("Authorization", key);

        using var response = await api.Http.SendAsync(request);

        Assert.Equal(HttpStatusCode.Unauthorized, response.StatusCode);
    }
}
