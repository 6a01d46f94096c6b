/*
 * Finds series records through the record API, asks SAP for each one's inspection results, and
 * writes those results back as records. UnitOfWorkSeriGuncelle loads the list once and hands each
 * series to SeriGuncelleAsync, which calls SAP. For each returned result row, it makes sure a
 * product parameter record (and its unit) exists before saving the result. After all results are
 * saved, it finds or creates the plant record and updates the series header; if SAP returns no
 * data, only SAP's message is stored. Errors go through CreateLog to both a sap-log record and the
 * logger.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using Landanor.ApiClient;
using Landanor.ApiClient.Dto;
using Landanor.ApiClient.Model;
using Landanor.ApiClient.Request;
using SharedLibrary.Configuration;
using SharedLibrary.Helpers;
using CalvaRia.WorkerService.Client;
using static CalvaRia.WorkerService.KontrolPartiSapService;

namespace CalvaRia.WorkerService.Services
{
    public class PartiSonucSapService
    {
        /// <summary>
        /// Read through .Value on every series, so each SAP client and request property is built
        /// from the options as they stand at that moment.
        /// </summary>
        private readonly IOptions<SapProjectOptions> sapProjectOptions;
        private readonly ApiRecordHelper apiRecordHelper;
        private readonly ApiClient apiClient;
        private readonly ILogger<PartiSonucSapService> logger;

        public PartiSonucSapService(IOptions<SapProjectOptions> sapProjectOptions,
            ApiRecordHelper apiRecordHelper, ApiClient apiClient, ILogger<PartiSonucSapService> logger)
        {
            this.sapProjectOptions = sapProjectOptions;
            this.apiRecordHelper = apiRecordHelper;
            this.apiClient = apiClient;
            this.logger = logger;
        }

        /// <summary>
        /// Returns string.Empty whenever it completes; failures are recorded through CreateLog
        /// instead of being rethrown to the caller.
        /// </summary>
        public async Task<string> UnitOfWorkSeriGuncelle(CancellationToken stoppingToken)
        {
            try
            {
                var sonucsuzSeriListesi = await GetSonucsuzSeriListesiAsync();

                foreach (var seriRecord in sonucsuzSeriListesi)
                {
                    // Cancellation is checked only between series, because SeriGuncelleAsync takes
                    // no token; a series already in progress runs to its end.
                    if (stoppingToken.IsCancellationRequested)
                    {
                        await CreateLog("Servis durduruldu.", "UnitOfWorkSeriGuncelle");
                        break;
                    }

                    // This inner try isolates each series: a failure is logged with that series'
                    // SeriNo, and the loop goes on to the next one.
                    try
                    {
                        await SeriGuncelleAsync(seriRecord);
                    }
                    catch (Exception ex)
                    {
                        await CreateLog($"Seri güncelleme hatası: {seriRecord.SeriNo} - {ex.Message}", "SeriGuncelleAsync");
                    }
                }
            }
            catch (Exception ex)
            {
                // Catches a failed list fetch, so that run processes no series, and also anything
                // thrown outside the inner try, such as from CreateLog.
                await CreateLog($"Genel Hata: {ex.Message}", "UnitOfWorkSeriGuncelle");
            }

            return string.Empty;
        }

        /// <summary>
        /// Maps each record from the "seri" view SERI_05FA61 into a SeriRecord; an empty list
        /// leaves the caller's loop with nothing to do. Missing URUN or SAP_ASAMA_URUN links become
        /// null ids through the null-conditional access.
        /// </summary>
        private async Task<List<SeriRecord>> GetSonucsuzSeriListesiAsync()
        {
            var seriListResponse = await apiRecordHelper.GetRecordsAsync("seri", "SERI_05FA61");
            if (!seriListResponse.IsOk || seriListResponse.Data == null)
                throw new Exception("Sonuçsuz seri listesi alınamadı.");

            return seriListResponse.Data.Select(record => new SeriRecord
            {
                SeriRecordId = record.PUBLICID,
                SeriNo = record.SERI_NO,
                UrunKodu = record.FS_URUN_KODU,
                UrunRecordId = record.URUN?.PublicId,
                ProsesAsamaRecordId = record.SAP_ASAMA_URUN?.PublicId,
            }).ToList();
        }

        private async Task SeriGuncelleAsync(SeriRecord seriRecord)
        {
            // A new client and request property are built for each batch from the current options;
            // the client is closed when the batch ends, whether or not its call throws.
            await using var sapClient = SapClient.GetClient(sapProjectOptions.Value);

            var sapRequest = SapRequest.GetRequestProperty(sapProjectOptions.Value);

            using (var scope = new OperationContextScope(sapClient.InnerChannel))
            {
                // Within the scope, the property attached here applies to the outgoing call made
                // on this channel, so the SAP call below carries the HTTP settings built from the
                // options.
                OperationContext.Current.OutgoingMessageProperties[HttpRequestMessageProperty.Name] = sapRequest;

                // Sends the single series number as a one-element ItCharg list, together with the
                // product code as IMatnr.
                var itBatch = new ZqmFKontPartisiSonuclari
                {
                    ItCharg = [seriRecord.SeriNo],
                    IMatnr = seriRecord.UrunKodu!
                };
                var response = await sapClient.ZqmFKontPartisiSonuclariAsync(itBatch);

                // The SAP message is taken before data is checked, so it can be written to the
                // header in both branches.
                var returnResponse = response?.ZqmFKontPartisiSonuclariResponse?.EsReturn.Message;
                // Only the first EtData entry is used; any further entries in the response are not
                // read.
                var etData = response?.ZqmFKontPartisiSonuclariResponse?.EtData?.FirstOrDefault();

                // With no data, only ACIKLAMA is written; the status, lot and plant fields set by
                // SeriBaslikGuncelleAsync stay untouched.
                if (etData == null)
                {
                    await UnsuccessSeriBaslikGuncelleAsync(seriRecord, returnResponse);
                    return;
                }

                // Alınan her MASTER değeri için ayrı bir kayıt oluştur
                foreach (var dataO in etData.DataO)
                {
                    // Each DataR item becomes one result record across all DataO groups; for
                    // example, two groups holding 3 and 1 items give 4 result records and 4
                    // parameter lookups.
                    foreach (var dataItem in dataO.DataR)
                    {
                        // Deney sonucu kaydı oluştur
                        await KaydetSeriSonuclariAsync(dataItem, seriRecord);
                    }
                }

                // Tesis kaydı oluştur
                var tesisId = await GetOrCreateTesisRecordAsync(etData.Werks);

                // Seri başlık bilgilerini güncelle
                await SeriBaslikGuncelleAsync(seriRecord, etData.Dosno, etData.Insplot, etData.Art, returnResponse, tesisId);
            }
        }

        /// <summary>
        /// The parameter is resolved again for every item, so repeated MstrChar values in one batch
        /// each trigger a lookup. The saved result links series, stage, parameter and MeanValue.
        /// </summary>
        private async Task KaydetSeriSonuclariAsync(ZqmSKontPartisiSonuclariR dataItem, SeriRecord seriRecord)
        {
            // Parametre kaydı oluştur/bul
            var parametreId = await GetOrCreateParametreRecordAsync(dataItem, seriRecord.UrunRecordId, seriRecord.ProsesAsamaRecordId);

            // Seri analiz sonuç kaydı oluştur
            var analizSonucPostRecord = await apiRecordHelper.CreateRecordAsync("seri-analiz-sonuc", new List<KeyValue>
            {
                new("SERI", seriRecord.SeriRecordId),
                new("ASAMA", seriRecord.ProsesAsamaRecordId),
                new("PARAMETRE", parametreId),
                new("SONUC", dataItem.MeanValue),
            });
            // A result that is not saved stops the batch before its header is marked complete, so
            // the batch is taken up again on the next run.
            if (!analizSonucPostRecord.IsOk)
                throw new Exception($"Seri analiz sonucu kaydedilemedi: {analizSonucPostRecord.ErrorMessage}");
        }

        /// <summary>
        /// Writes SAP's file number, inspection lot, inspection type, message and plant id onto the
        /// series, and sets SERI_DURUMU to a fixed value. The batch reaches this point only after
        /// every result was saved.
        /// </summary>
        private async Task SeriBaslikGuncelleAsync(SeriRecord seriRecord, string dosyaNumarasi, string kontrolNumarasi, string kontrolTuru, string sapMessage, string tesisId)
        {
            await apiRecordHelper.UpdateRecordAsync("seri", seriRecord.SeriRecordId, new List<KeyValue>
            {
                new("DOSYA_NUMARASI", dosyaNumarasi),
                new("SERI_DURUMU", "5D86EFB1765B496E8C120BBF437CB6E6"),
                new("KONTROL_NUMARASI", kontrolNumarasi),
                new("KONTROL_TURU", kontrolTuru),
                new("ACIKLAMA", sapMessage),  // SAP'den dönen mesajı kaydet
                new("TESIS", tesisId)  // Tesis kaydını ilişkilendir
            });
        }

        /// <summary>
        /// Only ACIKLAMA is changed here, so the series keeps its earlier status and header values.
        /// </summary>
        private async Task UnsuccessSeriBaslikGuncelleAsync(SeriRecord seriRecord, string sapMessage)
        {
            await apiRecordHelper.UpdateRecordAsync("seri", seriRecord.SeriRecordId, new List<KeyValue>
            {
                new("ACIKLAMA", sapMessage),  // SAP'den dönen mesajı kaydet
            });
        }

        /// <summary>
        /// The sap-log record carries a fixed project id and service name along with the calling
        /// method's name. The logger line is written only after that record call returns, so if
        /// creating the record throws, nothing is logged.
        /// </summary>
        private async Task CreateLog(string message, string methodName)
        {
            await apiRecordHelper.CreateRecordAsync("sap-log", [
                new("PROJE", "28D50E0D38F74DDDAC21977AC0C012E9"),
                new("SERVIS_ADI", "SAP Kontrol Partisi Sonuç Servisi"),
                new("METOT_ADI", methodName),
                new("LOG_ACIKLAMA", message),
            ]);
            logger.LogError($"{methodName}: {message}");
        }

        #region Get Id Operations
        /// <summary>
        /// Ürün parametre kaydını bulur veya oluşturur
        /// </summary>
        private async Task<string> GetOrCreateParametreRecordAsync(ZqmSKontPartisiSonuclariR dataItem, string urunRecordId, string prosesAsamaRecordId)
        {
            // Önce parametre kaydını bul
            var parametreRecordId = await GetId(dataItem.MstrChar, urunRecordId);

            // The lookup matches on parameter code and product only. An existing record is
            // therefore reused whatever its ASAMA; on create, the new id comes from
            // RecordPublicId, and the stage, limits and unit are taken from this row.
            if (string.IsNullOrEmpty(parametreRecordId))
            {
                // Birimi bul veya oluştur
                var birimId = await GetOrCreateBirimRecordAsync(dataItem.MeasUnit);

                // Parametre kaydı oluştur
                var parametrePostRecord = await apiRecordHelper.CreateRecordAsync("urun-proses", new List<KeyValue>
                {
                    new("URUN", urunRecordId),
                    new("ASAMA", prosesAsamaRecordId),
                    new("PARAMETRE_KODU", dataItem.MstrChar),
                    new("PARAMETRE", dataItem.CharDescr),
                    new("UST_SPESIFIKASYON_LIMITI", dataItem.UpToLimit),
                    new("ALT_SPESIFIKASYON_LIMITI", dataItem.LwToLimit),
                    new("BIRIM", birimId)
                });
                parametreRecordId = parametrePostRecord.Data?.RecordPublicId.ToString();
            }

            return parametreRecordId!;
        }

        /// <summary>
        /// Runs an ad hoc query over urun-proses and returns the first match's PUBLICID, or "" when
        /// nothing matches, which callers treat as "not found".
        /// </summary>
        public async Task<string> GetId(string parametreKodu, string urunRecordId)
        {
            var id = "";
            var criterias = new List<Criteria>();

            // Numbers 1 and 2 are what the {1} and {2} placeholders in CriteriaExpression refer
            // to, so both the code and the product must match.
            var criteria = new Criteria { Number = 1, FieldFormulaName = "PARAMETRE_KODU", OperatorName = "equals", Value = parametreKodu };
            criterias.Add(criteria);

            criteria = new Criteria { Number = 2, FieldFormulaName = "URUN", OperatorName = "equals", Value = urunRecordId };
            criterias.Add(criteria);

            var request = new GetRecordsRequest
            {
                CustomObjectKey = "urun-proses",
                ViewFilterFormulaName = "URUN_PROSES_866F81",
                Criterias = criterias,
                CriteriaExpression = "{1} AND {2}",
                IsAdhoc = true
            };

            var response = await apiClient.GetRecords(request);
            if (response.Data != null && response.Data.Count > 0)
            {
                id = response.Data.Select(x => x.PUBLICID).FirstOrDefault().ToString();
            }

            return id;
        }

        /// <summary>
        /// Birim kaydını bulur veya oluşturur
        /// Yoksa BIRIM_KODU ve BIRIM_ISMI alanları kodun adıyla doldurularak oluşturulur
        /// </summary>
        private async Task<string> GetOrCreateBirimRecordAsync(string birimKodu)
        {
            // BIRIM_KODU alanı üzerinden Birim kayıt id'sini çekme
            var birimId = await apiRecordHelper.GetRecordIdAsync("birim", "BIRI_D92DB6", "BIRIM_KODU", birimKodu, birimKodu);
            // A null or empty id from the BIRIM_KODU search in view BIRI_D92DB6 triggers creation.
            // For example, an unseen unit "MG" gets a new record with code and name both "MG".
            if (string.IsNullOrEmpty(birimId))
            {
                // Birim kaydı yoksa oluştur ve BIRIM_KODU ve BIRIM_ISMI alanlarını kod ismiyle doldur
                var birimPostRecord = await apiRecordHelper.CreateRecordAsync("birim", [
                            new ("BIRIM_KODU", birimKodu),
                            new ("BIRIM_ISMI", birimKodu)
                    ]);
                birimId = birimPostRecord.Data?.RecordPublicId.ToString();
            }
            return birimId!;
        }

        /// <summary>
        /// Tesis kaydını bulur veya oluşturur
        /// </summary>
        private async Task<string> GetOrCreateTesisRecordAsync(string tesisKodu)
        {
            // TESIS_KODU alanındaki üzerinden Tesis kayıt id'sini çekme
            var tesisId = await apiRecordHelper.GetRecordIdAsync("tesis", "TESIS_B71A81", "TESIS_KODU", tesisKodu, tesisKodu);
            // Follows the same find-or-create pattern for the plant, keyed on the Werks value SAP
            // returned, so the header can always be linked to a plant id.
            if (string.IsNullOrEmpty(tesisId))
            {
                // Tesis kaydı yoksa oluştur ve TESIS_KODU ve TESIS_ADI alanlarını kod ismiyle doldur
                var tesisPostRecord = await apiRecordHelper.CreateRecordAsync("tesis", [
                            new ("TESIS_KODU", tesisKodu),
                            new ("TESIS_ADI", tesisKodu)
                    ]);
                tesisId = tesisPostRecord.Data?.RecordPublicId.ToString();
            }
            return tesisId!;
        }

        #endregion
    }
}
