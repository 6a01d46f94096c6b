/*
 * Transfers a CRM order record to the ERP as a sales order over SOAP and writes the outcome back
 * onto that record. SapSiparisAktarim reads the order through RecordServicesHelper and first
 * requires the customer's balance feed from the configured CariUrl. It then builds a header, an
 * options block, price-condition and item arrays sorted by line number, and two partner entries.
 * It sends them with ZCRM_Siparis_YaratClient inside an OperationContextScope that carries the
 * configured HTTP request property. An ERP answer, or the exception the call throws, is stored in
 * the record's SAP_SONUC and SAP_AKTARIM_DURUMU fields through UpdateRecordAsync, and ToJson
 * formats objects for the log.
 */
using Microsoft.Extensions.Options;
using Newtonsoft.Json;
using NLog;
using RalneTo.SapSiparis.Web.Api.Model;
using RalneTo.SapSiparis.WebApi.Client;
using LordaRel;
using Landanor.ApiClient;
using Landanor.ApiClient.Dto;
using SharedLibrary.Configuration;
using SharedLibrary.Helper.ServicesHelper;
using System.Globalization;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace RalneTo.SapSiparis.Web.Api.Services
{
    /// <summary>
    /// Holds the ERP options and the record helper that every read and write of CRM records in this
    /// class goes through.
    /// </summary>
    public class SapSiparisService
    {
        private readonly ApiClient _apiClient;
        private readonly  RecordServicesHelper _serviceHelper;
        private readonly SapOptions _sapOptions;
        private readonly static Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Turkish number format used to parse line prices, where '.' groups thousands and ','
        /// marks decimals.
        /// </summary>
        CultureInfo trCulture = new CultureInfo("tr-TR");

        /// <summary>
        /// The options' Value is read once here, so this instance keeps the settings it was built
        /// with.
        /// </summary>
        public SapSiparisService(IOptions<SapOptions> sapOptions,RecordServicesHelper serviceHelper, ApiClient  apiClient)
        {
            _apiClient = apiClient;
            _sapOptions = sapOptions.Value;
            _serviceHelper = serviceHelper;

        }

        /// <summary>
        /// Returns the outcome as text in Data, with IsOk telling success from failure. When the
        /// record is not found, the response is returned as constructed, with no Data set.
        /// </summary>
        public async Task<ResponseDto<string>> SapSiparisAktarim(string recordId)
        {
            logger.Info($"SapSiparisAktarim işlemi başladı.");
            ResponseDto<string> response = new();
            // The record comes back as dynamic, so each field access below is resolved at run
            // time, and a missing field fails only when its line runs.
            ResponseDto<dynamic> recordSiparis = await _serviceHelper.GetRecordAsync("siparis", recordId);
            if (recordSiparis == null)
            {   
                logger.Info($"SapSiparisAktarim Record Bulunamadı");
                return response;
            }

            // Writes the whole record to the log as indented JSON before any ERP work starts.
            logger.Info("RECORDSİPARİŞ=> " + ToJson(recordSiparis));

            // The customer code is wrapped in single quotes and appended to CariUrl: a CariUrl
            // ending in Kod= with the code 1000123 gives Kod='1000123'.
            var url = string.Format("{0}'{1}'", _sapOptions.CariUrl, recordSiparis.Data["SAP_CARIKOD"]);
            // Reads the balance feed with the ERP service credentials and returns it as JSON text,
            // or as text that starts with the error prefix checked below.
            string xmlResponse = await _serviceHelper.XmlToJson(url, _sapOptions.SapServicesUserName, _sapOptions.SapServicesPassword);
          
            // A feed that could not be read comes back as "HATA => ..." and gives no balance data.
            CariModel dataResponse = xmlResponse.StartsWith("HATA => ") ? null : JsonConvert.DeserializeObject<CariModel>(xmlResponse);
            // A missing feed or entry at any level ends the transfer with IsOk false before any
            // ERP order call and without touching the record.
            if (dataResponse?.feed?.entry == null)
            {
                response.Data = "Cari Bakiye Bilgisi Alınamadı.";
                response.IsOk = false;
                return response;
            }

            MProperties_Cari oBakiye = dataResponse.feed.entry.content.mproperties;
            string genelToplam = recordSiparis.Data.GENEL_TOPLAM;
            genelToplam = genelToplam.Replace(".", "").Replace(",",".");

            // The client is closed when the method returns, whether or not the order call throws.
            await using LordaRel.ZCRM_Siparis_YaratClient client = SapClient.GetClient(_sapOptions);
            // Built from the options and attached below as the HTTP request property, so it
            // travels with the outgoing SOAP message.
            var requestProperty = SapRequest.GetRequestProperty(_sapOptions);

            // OperationContext.Current points at this channel only inside the scope, so the
            // message property must be set here before the order call.
            using (new OperationContextScope(client.InnerChannel))
            {
                OperationContext.Current.OutgoingMessageProperties[HttpRequestMessageProperty.Name] = requestProperty;

                ZCRM_F_SIPARIS_YARAT siparisRequest = new ZCRM_F_SIPARIS_YARAT();

                ZSOAPISALESORDHDR _isheaderin = new ZSOAPISALESORDHDR();
                ZTB2BOAPIOPTS _isZTB2BOAPIOPTS = new ZTB2BOAPIOPTS();

                // Eight digits, year then month then day, taken from the server's local clock and
                // sent as KETDAT.
                var siparisTarihi = DateTime.Now.ToString("yyyyMMdd");
                // Kept as text and converted with Convert.ToInt32 for every item and condition. A
                // null reference converts to 0, and non-numeric text throws before the try below.
                string orderId = recordSiparis.Data.SAP_SIPARIS_REFERANS;

                // Fixed order type, organization, channel and division codes. The same values are
                // set again on the options block further down.
                _isheaderin.AUART = "TA"; //siparis tipi
                _isheaderin.VKORG = "1001"; //satis org.
                _isheaderin.VTWEG = "10";   //distribution channel
                _isheaderin.SPART = "10"; //division
                _isheaderin.VKBUR = recordSiparis.Data.BLGE_SAP_KODU; //siparis blge
                // Header fields the order does not fill are sent as empty strings, not left null.
                _isheaderin.VKGRP = "";
                _isheaderin.BSTKD = "";
                _isheaderin.ZTERM = "";
                _isheaderin.PLTYP = "";
                _isheaderin.ZZONAY = "";
                _isheaderin.ZZEXART = "";
                _isheaderin.EMPST = "";
                _isheaderin.AUTLF = "";
                _isheaderin.VSART = "";
                _isheaderin.INCLINST = "";
                _isheaderin.EXHIBITION = "";
                _isheaderin.KETDAT = siparisTarihi; //siparis tarihi
                _isheaderin.AUGRU = recordSiparis.Data.SIPRIS_NEDENI_SAP;
                _isheaderin.HDRTXT = recordSiparis.Data.SIPARIS_ACIKLAMASI;
                _isheaderin.EMPLOYEE_SAP = recordSiparis.Data.ILGILI_KISI_SAP_KOD;  //siparisi veren personelın sap kodu
                string employeeOapi = recordSiparis.Data.EMPLOYEE_OAPI;
                // EMPLOYEE_OAPI is set only when the record has a value; otherwise the header
                // keeps its default. Text that is not a number throws here, before any ERP call.
                if (!String.IsNullOrEmpty(employeeOapi) )
                {
                    _isheaderin.EMPLOYEE_OAPI = Convert.ToInt32(recordSiparis.Data.EMPLOYEE_OAPI) ?? 0;  //siparisi veren personelin e-posta dogrulanmis mi
                }
                _isheaderin.EMPLOYEE_EMAIL = recordSiparis.Data.ILGILI_KISI_EMAIL_SAP;  //siparisi veren personelin e-posta
                _isheaderin.NAME = recordSiparis.Data.MUSTERI_ADI_SOYADI;  //siparisi veren musteri adi
                // An empty MUSTERI_ILCE or MUSTERI_IL is sent as an empty string.
                _isheaderin.COUNTRY = recordSiparis.Data.MUSTERI_ILCE?.Text ?? string.Empty;  //müsteri ilce
                _isheaderin.CITY = recordSiparis.Data.MUSTERI_IL?.Text ?? string.Empty;  //müsteri il
                _isheaderin.TEL_NUMBER = recordSiparis.Data.TELEFON ?? string.Empty;  //müsteri telefon
                _isheaderin.MOB_NUMBER = recordSiparis.Data.MUSTERI_CEP_TELEFONU;  //musteri cep telefonu
                _isheaderin.EMAIL = recordSiparis.Data.E_POSTA ?? string.Empty;  //mail bilgisi
                _isheaderin.LONG_ADDR = recordSiparis.Data.MUSTERI_ACIK_ADRES ?? string.Empty;  //adres bilgisi

                // The options block mixes fixed codes with the customer, ship-to, region and
                // sender values taken from the record.
                _isZTB2BOAPIOPTS.MANDT = "040";
                _isZTB2BOAPIOPTS.KUNNR = recordSiparis.Data.SAP_CARIKOD; //müsteri no
                _isZTB2BOAPIOPTS.VKBUR = recordSiparis.Data.BLGE_SAP_KODU; //siparis blge
                _isZTB2BOAPIOPTS.SPART = "10"; //division
                _isZTB2BOAPIOPTS.VTWEG = "10"; //distr. channeö
                _isZTB2BOAPIOPTS.VKORG = "1001"; //siparis org.
                _isZTB2BOAPIOPTS.KUNWE = recordSiparis.Data.SEVK_CARI_SAP_KODU; //ship to party
                _isZTB2BOAPIOPTS.AUART = "TA"; //siparis tipi
                _isZTB2BOAPIOPTS.KSCHL = "PR00";
                _isZTB2BOAPIOPTS.CCCATEGORY = "P";
                _isZTB2BOAPIOPTS.ADDR_SALES_ROLE = "ZLCU01"; //müsteri customer role
                _isZTB2BOAPIOPTS.ADDR_NR_GROUP = "7000";
                _isZTB2BOAPIOPTS.RUSER_SALES_ROLE = "ZLCU01"; //erp kullanici customer role
                _isZTB2BOAPIOPTS.RUSER_NR_GROUP = "7100";
                _isZTB2BOAPIOPTS.WERKS = "1100";
                _isZTB2BOAPIOPTS.SENDER_SMTP = recordSiparis.Data.ILGILI_KISI_EMAIL_SAP; //siparisi veren siparis personeli  
                _isZTB2BOAPIOPTS.RECEIVER_LIST = "ZSIPTEYIT"; //fiyat teyit bildirimi gidecek mail  
                _isZTB2BOAPIOPTS.PRICE_KSCHL = "PR00";
                _isZTB2BOAPIOPTS.VKGRP = "";
                _isZTB2BOAPIOPTS.MTART = "";
                _isZTB2BOAPIOPTS.MBRSH = "";
                _isZTB2BOAPIOPTS.PSTYV = "";
                _isZTB2BOAPIOPTS.ZTERM = "";
                _isZTB2BOAPIOPTS.AUGRU = "";
                _isZTB2BOAPIOPTS.PLTYP = "";
                _isZTB2BOAPIOPTS.PERNR = "";
                _isZTB2BOAPIOPTS.KSIST = "";

                // Fetches the order's line records through the SIPARIS_SIPARIS_KALEMLERI relation.
                var result = await _serviceHelper.GetRelationRecordsAsync("SIPARIS_SIPARIS_KALEMLERI", recordId);

                // A failed lookup, a null list and an empty list all end with IsOk false, with no
                // ERP call and no update to the record.
                if (result.IsOk && result.Data != null && result.Data.Count > 0)
                {
                    // Lines go out in SAP_SATIR_NO order. If these values are text, they compare
                    // as text, so "10" comes before "2".
                    var siraliKalemler = result.Data.OrderBy(x => x.SAP_SATIR_NO).ToList();

                    // Both arrays match the line count and are filled at the same index. Because a
                    // bad price returns early, every slot is filled once the loop completes.
                    ZCRM_S_ORDERITEM[] orderItems = new ZCRM_S_ORDERITEM[result.Data.Count];
                    ZCRM_S_ORDERCOND[] orderCond = new ZCRM_S_ORDERCOND[result.Data.Count];
                    int count = 0;
                    foreach (var record in siraliKalemler)
                    {
                        // Each line's values are read as strings, so their parsing happens
                        // explicitly below.
                        string satirNo = record.SAP_SATIR_NO;
                        string fiyat = record.TOPLAM_KDV_DAHIL_FIYAT;
                        string urunKodu = record.XURUN_KODU;
                        string miktar = record.MIKTAR;

                        // A price that fails to parse under tr-TR stops the transfer, so no line
                        // goes out without its price. NumberStyles.Any together with tr-TR reads
                        // "1.234,56" as 1234.56.
                        if (decimal.TryParse(fiyat, NumberStyles.Any, trCulture, out decimal priceValue))
                        {
                            // One PR00 price condition per line, carrying the parsed price and the
                            // line's own number, with no currency given.
                            orderCond[count] = new ZCRM_S_ORDERCOND
                            {
                                ORDID = Convert.ToInt32(orderId),
                                ITM_NUMBER = satirNo,
                                KSCHL = "PR00",
                                KBETR = priceValue,
                                WAERS = ""
                            };
                        }
                        else
                        {
                            response.Data = $"{satirNo} Numaralı Kalemin Fiyatı Okunamadı";
                            response.IsOk = false;
                            logger.Info(response.Data);
                            return response;
                        }

                        // The quantity goes through Convert.ToInt32: "5" gives 5, null gives 0,
                        // and "2,5" throws FormatException. That exception leaves the method
                        // before the order call.
                        orderItems[count] = new ZCRM_S_ORDERITEM
                        {
                            ORDID = Convert.ToInt32(orderId),
                            ITM_NUMBER = satirNo,
                            MATNR = urunKodu,
                            KWMENG = Convert.ToInt32(miktar),
                            VRKME = "",
                            KOEIN = "",
                            WERKS = "",
                            LGORT = "",
                            VSTEL = "",
                            ETDAT = "",
                            CAMPAIGN_PRICE ="",
                            MEINS = ""
                        };
                        // count is the shared index that keeps item i and condition i on the same
                        // order line.
                        count++;
                    }

                    // The arrays are attached only after every line has parsed.
                    siparisRequest.IT_HEADERITEM = orderItems;
                    siparisRequest.IT_HEADERCOND = orderCond;
                }
                else
                {
                    // Reached when no lines could be read; nothing is sent to the ERP.
                    response.Data = "Ürünler Bulunamadı";
                    response.IsOk = false;
                    logger.Info($"Ürünler Bulunamadı");
                    return response;
                }

                // Two partner entries under the same order reference: AG takes the customer code
                // and WE the ship-to code, with a missing code sent as an empty string.
                var partners = new ZCRM_S_ORDERPARTNER[2];

                ZCRM_S_ORDERPARTNER orderPartner = new ZCRM_S_ORDERPARTNER();
                orderPartner.ORDID = Convert.ToInt32(recordSiparis.Data.SAP_SIPARIS_REFERANS);
                orderPartner.PARVW = "AG";
                orderPartner.PARTNER = recordSiparis.Data.SAP_CARIKOD ?? string.Empty;
                partners[0] = orderPartner;

                orderPartner = new ZCRM_S_ORDERPARTNER();
                orderPartner.ORDID = Convert.ToInt32(recordSiparis.Data.SAP_SIPARIS_REFERANS);
                orderPartner.PARVW = "WE";
                orderPartner.PARTNER = recordSiparis.Data.SEVK_CARI_SAP_KODU ?? string.Empty;
                partners[1] = orderPartner;


                // IV_SAPID is left empty and IV_ORDID zero, while the customer code is passed
                // again as IV_KUNNR.
                siparisRequest.IS_HEADERIN = _isheaderin;
                siparisRequest.IS_M_B2BOPTS = _isZTB2BOAPIOPTS;
                siparisRequest.IT_HEADERPARTNER = partners;
                siparisRequest.IV_KUNNR = recordSiparis.Data.SAP_CARIKOD;
                siparisRequest.IV_SAPID = "";
                siparisRequest.IV_ORDID = 0;

                try
                {
                    // Only this call and the handling of its answer are inside the try. Parsing
                    // failures above leave the method without reaching the catch below.
                    var sapResponse = await client.ZCRM_F_SIPARIS_YARATAsync(siparisRequest);

                    if (sapResponse != null)
                    {
                        List<KeyValue> dataUpdateSap;
                        // A non-empty EV_SAPID means the ERP returned an order number. The record
                        // then gets that number, the ERP text, the creation date as dd-MM-yyyy, a
                        // status value and transfer flag 1.
                        if (!string.IsNullOrEmpty(sapResponse.ZCRM_F_SIPARIS_YARATResponse.EV_SAPID))
                        {
                            dataUpdateSap = new List<KeyValue>
                            {
                                new KeyValue("SIPARIS_NO_SAP", sapResponse.ZCRM_F_SIPARIS_YARATResponse.EV_SAPID),
                                new KeyValue("SAP_SONUC", sapResponse.ZCRM_F_SIPARIS_YARATResponse.EV_RETURN),
                                new KeyValue("SIPARIS_OLUSTURMA_TARIHI", DateTime.Now.ToString("dd-MM-yyyy")),
                                new KeyValue("SIPARIS_DURUMU", string.IsNullOrEmpty(sapResponse.ZCRM_F_SIPARIS_YARATResponse.EV_SAPID) ? "" : "08613c25-1e35-420e-b043-08ce07fa22ec") //Yönetici onayında
                                ,
                                new KeyValue("SAP_AKTARIM_DURUMU", "1")
                            };
                        }
                        else
                        {
                            // Without an order number, only the ERP's text and transfer flag 9 are
                            // written.
                            dataUpdateSap = new List<KeyValue>
                            {
                                new KeyValue("SAP_SONUC", sapResponse.ZCRM_F_SIPARIS_YARATResponse.EV_RETURN),
                                new KeyValue("SAP_AKTARIM_DURUMU", "9")
                            };
                        }

                        // The same update call serves both branches, so a rejection is recorded
                        // just as a success is.
                        var writeBack = await _serviceHelper.UpdateRecordAsync("siparis", recordId, dataUpdateSap);

                        // An ERP answer that could not be written back to the record is a failure:
                        // the response names the ERP's text and the CRM's error.
                        if (!writeBack.IsOk)
                        {
                            response.Data = $"{sapResponse.ZCRM_F_SIPARIS_YARATResponse.EV_RETURN} CRM'e Yazılamadı: {writeBack.ErrorMessage}";
                            response.IsOk = false;
                            logger.Error(response.Data);
                            return response;
                        }

                        // IsOk is true whenever the ERP's answer was written back, including a
                        // rejection. In that case Data holds EV_RETURN instead of the success text.
                        response.Data = string.IsNullOrEmpty(sapResponse.ZCRM_F_SIPARIS_YARATResponse.EV_SAPID) ? sapResponse.ZCRM_F_SIPARIS_YARATResponse.EV_RETURN :"Aktarım Başarılı";
                        response.IsOk = true;
                        return response;
                    }
                    else
                    {
                        // A null answer writes nothing to the record and returns IsOk false.
                        response.Data = "Sipariş Oluşturulamadı. Response Null geldi";
                        response.IsOk = false;
                        logger.Info($"Sipariş Oluşturulamadı Response Null geldi");
                        return response;
                    }
                }
                catch (Exception ex)
                {
                    // A call that throws, such as a timeout or a fault, is logged, answered with
                    // its reason and stored on the record with transfer flag 9.
                    logger.Error(ex, "Sipariş Oluşturulamadı");
                    response.Data = $"Sipariş Oluşturulamadı. {ex.Message}";
                    response.IsOk = false;
                    // The result of this update is not checked, so the reply is the same whether
                    // or not the record was changed.
                    await _serviceHelper.UpdateRecordAsync("siparis", recordId, new List<KeyValue>
                    {
                        new KeyValue("SAP_SONUC", ex.Message),
                        new KeyValue("SAP_AKTARIM_DURUMU", "9")
                    });
                    return response;
                }




            }


            return response;
           
        }

        /// <summary>
        /// Produces indented JSON for logging. ReferenceLoopHandling.Ignore skips a reference back
        /// to an object already being written instead of throwing.
        /// </summary>
        public static string ToJson(object value)
        {
            JsonSerializerSettings settings = new JsonSerializerSettings
            {
                ReferenceLoopHandling = ReferenceLoopHandling.Ignore
            };

            return JsonConvert.SerializeObject(value, Newtonsoft.Json.Formatting.Indented, settings);

        }


    }
}
