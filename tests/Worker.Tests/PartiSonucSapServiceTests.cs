using CalvaRia.WorkerService;
using CalvaRia.WorkerService.Services;
using Landanor.ApiClient;
using Landanor.ApiClient.Request;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Tests.Shared;

namespace Worker.Tests;

/// <summary>
/// The CRM and ERP stand-ins with their sample seeds, and the batch-results service built as
/// Program builds it.
/// </summary>
public sealed class WorkerFixture : IAsyncLifetime
{
    /// <summary>
    /// Kept so DisposeAsync can stop both apps and Service can aim the configuration at their URLs.
    /// </summary>
    private WebApplication crm, sap;
    private string crmUrl, sapUrl;
    public ApiClient Crm { get; private set; }

    public PartiSonucSapService Service(string sapPassword = "Sap.Pass123", string crm = null)
    {
        var builder = Host.CreateApplicationBuilder();
        builder.Configuration.AddInMemoryCollection(new Dictionary<string, string>
        {
            ["AuthOptions:ApiAddress"] = crm ?? crmUrl,
            ["AuthOptions:ApiUserEmail"] = "api@example.com",
            ["AuthOptions:ApiUserPassword"] = "Api.Pass123",
            ["AuthOptions:ApiToken"] = "stub-api-token",
            ["SapProjectOptions:SapServicesEndPoint"] = sapUrl + "/sap/bc/srt/rfc/sap/zqm_kont_partisi_sonuclari",
            ["SapProjectOptions:SapServicesUserName"] = "CRM_RFC",
            ["SapProjectOptions:SapServicesPassword"] = sapPassword,
        });
        builder.AddPartiSonucWorker();
        // The host is built but never started, so only the resolved service runs, and only when a
        // test calls it.
        return builder.Build().Services.GetRequiredService<PartiSonucSapService>();
    }

    /// <summary>
    /// Passing crm lets a test read from a CRM other than the fixture's, as the refusal test does.
    /// </summary>
    public async Task<List<dynamic>> Records(string objectKey, ApiClient crm = null) =>
        (await (crm ?? Crm).GetRecords(new GetRecordsRequest { CustomObjectKey = objectKey, IsAdhoc = true })).Data;

    /// <summary>
    /// The client needs crmUrl, so it is created only after the CRM has started.
    /// </summary>
    public async Task InitializeAsync()
    {
        (crm, crmUrl) = await StandIns.StartCrm();
        (sap, sapUrl) = await StandIns.StartSap();
        Crm = StandIns.Client(crmUrl);
    }

    public async Task DisposeAsync()
    {
        await crm.DisposeAsync();
        await sap.DisposeAsync();
    }
}

public class PartiSonucSapServiceTests(WorkerFixture worker) : IClassFixture<WorkerFixture>
{
    private const string ResultStatus = "5D86EFB1765B496E8C120BBF437CB6E6";

    /// <summary>
    /// Single throws if no record, or more than one, carries that batch number.
    /// </summary>
    private async Task<dynamic> Seri(string seriNo) =>
        (await worker.Records("seri")).Single(s => (string)s.SERI_NO == seriNo);

    [Fact]
    public async Task RoundCopiesTheErpResultsOnceAndLeavesBatchesWithoutALotOpen()
    {
        var service = worker.Service();

        // The first round should fill in the first batch and write its results, product parameters
        // and units.
        await service.UnitOfWorkSeriGuncelle(CancellationToken.None);

        var first = await Seri("0000123456");
        Assert.Equal(ResultStatus, (string)first.SERI_DURUMU.PublicId);
        Assert.Equal("KD-2026-0042", (string)first.DOSYA_NUMARASI);
        Assert.Equal("040000012345", (string)first.KONTROL_NUMARASI);
        Assert.Equal("04", (string)first.KONTROL_TURU);
        Assert.Equal("1100", (string)first.TESIS.Text);
        Assert.NotNull(first.ACIKLAMA);

        var results = await worker.Records("seri-analiz-sonuc");
        Assert.Equal(["Viskozite:950", "Yoğunluk:1.32"],
            results.Select(r => $"{r.PARAMETRE.Text}:{r.SONUC}").Order());
        Assert.All(results, r => Assert.Equal("0000123456", (string)r.SERI.Text));

        var viskozite = (await worker.Records("urun-proses")).Single(p => (string)p.PARAMETRE_KODU == "VISKOZITE");
        Assert.Equal("CP", (string)viskozite.BIRIM.Text);
        Assert.Equal("1100", (string)viskozite.UST_SPESIFIKASYON_LIMITI);
        Assert.Equal("Dış Cephe Boyası", (string)viskozite.URUN.Text);
        Assert.Contains(await worker.Records("birim"), b => (string)b.BIRIM_KODU == "CP");

        // The second batch gets no status from the round, only a note in ACIKLAMA.
        var second = await Seri("0000123457");
        Assert.Null(second["SERI_DURUMU"]);
        Assert.Contains("bulunamadı", (string)second.ACIKLAMA);

        // Record counts and the first batch's text are taken before a second round; unchanged
        // values afterwards show that the round adds nothing again.
        var counts = await Counts();
        var firstAfterOneRound = first.ToString();
        await service.UnitOfWorkSeriGuncelle(CancellationToken.None);

        Assert.Equal(counts, await Counts());
        Assert.Equal(firstAfterOneRound, (await Seri("0000123456")).ToString());
    }

    /// <summary>
    /// The five counts are joined into one string, so a single equality compares them all.
    /// </summary>
    private async Task<string> Counts()
    {
        var counts = new List<int>();
        foreach (var objectKey in new[] { "seri-analiz-sonuc", "urun-proses", "birim", "tesis", "sap-log" })
            counts.Add((await worker.Records(objectKey)).Count);
        return string.Join(",", counts);
    }
}

public class PartiSonucSapServiceFailureTests(WorkerFixture worker) : IClassFixture<WorkerFixture>
{
    [Fact]
    public async Task ErpRefusalAndStopAreLoggedAndNoBatchChanges()
    {
        // The batch records are joined into one string, so the end check catches a change to any
        // field.
        var seriBefore = string.Join("|", await worker.Records("seri"));

        // The wrong ERP password makes the ERP refuse, and the already-canceled token then makes
        // the round log a stop; the test expects the log entries in that order.
        await worker.Service(sapPassword: "wrong").UnitOfWorkSeriGuncelle(CancellationToken.None);
        await worker.Service().UnitOfWorkSeriGuncelle(new CancellationToken(canceled: true));

        var logs = await worker.Records("sap-log");
        Assert.Equal(["SeriGuncelleAsync", "SeriGuncelleAsync", "UnitOfWorkSeriGuncelle"], logs.Select(l => (string)l.METOT_ADI));
        Assert.StartsWith("Seri güncelleme hatası: 0000123456", (string)logs[0].LOG_ACIKLAMA);
        Assert.Equal("Servis durduruldu.", (string)logs[2].LOG_ACIKLAMA);
        Assert.Equal("SAP Entegrasyonu", (string)logs[2].PROJE.Text);
        Assert.Equal(seriBefore, string.Join("|", await worker.Records("seri")));
    }

    [Fact]
    public async Task ResultTheCrmRefusesLeavesTheBatchOpenAndIsLogged()
    {
        // Removing the results object means the CRM cannot store analysis results. A separate CRM
        // keeps the fixture's data untouched.
        var (app, url) = await StandIns.StartCrm(seed => seed["objects"]!.AsObject().Remove("seri-analiz-sonuc"));
        var crm = StandIns.Client(url);

        await worker.Service(crm: url).UnitOfWorkSeriGuncelle(CancellationToken.None);

        var seri = await worker.Records("seri", crm);
        var logs = await worker.Records("sap-log", crm);
        // The app is disposed before the asserts, so a failed assert does not leave it running.
        await app.DisposeAsync();

        Assert.Equal("Sonuç Bekliyor", (string)seri.Single(s => (string)s.SERI_NO == "0000123456").SERI_DURUMU.Text);
        Assert.Contains(logs, l => ((string)l.LOG_ACIKLAMA).StartsWith("Seri güncelleme hatası: 0000123456 - Seri analiz sonucu kaydedilemedi"));
    }
}
