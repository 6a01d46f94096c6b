using Landanor.ApiClient;
using Landanor.ApiClient.Model;
using Landanor.ApiClient.Request;
using SharedLibrary.Configuration;
using SharedLibrary.Helper.ServicesHelper;
using SharedLibrary.Helpers;

namespace Libraries.Tests;

public class RecordAccessTests(CrmFixture crm) : IClassFixture<CrmFixture>
{
    private const string Order = "0D000000000000000000000000000001";

    [Fact]
    public async Task CreateFindUpdateGetAndRelationRecordsGoThroughTheHelpers()
    {
        var client = crm.Client();
        var records = new ApiRecordHelper(client);
        var services = new RecordServicesHelper(client);

        var created = await records.CreateRecordAsync("siparis-kalem",
            [new("SIPARIS", Order), new("SAP_SATIR_NO", "30"), new("XURUN_KODU", "MAT-300"), new("MIKTAR", "7")]);
        Assert.True(created.IsOk, created.ErrorMessage);

        var foundId = await records.GetRecordIdAsync("siparis-kalem", "SIPARIS_KALEM_TUMU", "XURUN_KODU", "MAT-300", "MAT-300");
        Assert.Equal(created.Data.RecordPublicId, Guid.Parse(foundId));

        var updated = await records.UpdateRecordAsync("siparis-kalem", foundId, [new("MIKTAR", "9"), new("XURUN_KODU", "")]);
        Assert.True(updated.IsOk, updated.ErrorMessage);

        var read = await services.GetRecordAsync("siparis-kalem", created.Data.RecordPublicId.ToString());
        Assert.Equal("9", (string)read.Data.MIKTAR);
        Assert.Null(read.Data["XURUN_KODU"]);
        // SIPARIS is a lookup, so it is read back as PublicId and Text, Text being the linked
        // order's name field.
        Assert.Equal("5001", (string)read.Data.SIPARIS.Text);

        var lines = await services.GetRelationRecordsAsync("SIPARIS_SIPARIS_KALEMLERI", Order);
        Assert.True(lines.IsOk, lines.ErrorMessage);
        Assert.Equal(["10", "20", "30"], lines.Data.Select(l => (string)l.SAP_SATIR_NO).Order());
    }

    [Fact]
    public async Task TwoCriteriaLookupReturnsTheMatchingIdOrEmpty()
    {
        var client = crm.Client();
        var services = new RecordServicesHelper(client);

        // The order id goes dashed in the first call and 32-hex in the second; the product code
        // decides the result, and no match is expected as an empty string.
        var both = await services.GetRecordIdTwoCriteria("siparis-kalem", "SIPARIS_KALEM_TUMU", "=", "=",
            "SIPARIS", Guid.Parse(Order).ToString(), client, "XURUN_KODU", "MAT-200");
        var none = await services.GetRecordIdTwoCriteria("siparis-kalem", "SIPARIS_KALEM_TUMU", "=", "=",
            "SIPARIS", Order, client, "XURUN_KODU", "MAT-999");

        Assert.Equal("0E000000000000000000000000000002", both.Data);
        Assert.Equal("", none.Data);
    }

    [Fact]
    public async Task UnknownRecordOrMissingRecordAreReported()
    {
        var client = crm.Client();

        var update = await new ApiRecordHelper(client).UpdateRecordAsync("siparis", Guid.NewGuid().ToString(), [new("SAP_SONUC", "x")]);
        var get = await new RecordServicesHelper(client).GetRecordAsync("siparis", Guid.NewGuid().ToString("N"));

        Assert.False(update.IsOk);
        Assert.Contains("not found", update.ErrorMessage);
        Assert.Null(get);
    }

    [Fact]
    public async Task TokenOptionsReadsTheSignInToken()
    {
        var login = await crm.Client().Login();
        Assert.True(login.IsOk, login.Message);

        var token = new TokenOptions(login.Token);

        Assert.Equal("Api Kullanıcısı", token.CurrentUserName);
        Assert.Equal("3", token.CompanyId);
        Assert.Equal("0E7C5B1A2F3D4E5F8A9B0C1D2E3F4A5B", token.PublicId);
        Assert.Equal("tr-TR", token.Culture);
        Assert.True(long.Parse(token.Exp) > long.Parse(token.Nbf));
    }

    [Fact]
    public async Task WrongPasswordIsRefusedAndNoRecordIsRead()
    {
        var client = crm.Client("wrong");

        var login = await client.Login();
        var records = await client.GetRecords(new GetRecordsRequest { CustomObjectKey = "siparis", ViewFilterFormulaName = "SIPARIS_KALEM_TUMU" });

        Assert.False(login.IsOk);
        Assert.False(records.IsOk);
        Assert.Equal(login.Message, records.ErrorMessage);
    }
}
