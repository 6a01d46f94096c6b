/*
 * Wraps a CRM ApiClient to look up, create and update records, and separately fetches XML over
 * HTTP and converts it to JSON. Lookup methods build Criteria lists through CriteriaHelper,
 * numbering each criterion so that the CriteriaExpression string can refer to it as {1} or {2},
 * and send them as ad hoc GetRecords requests. The constructor's client serves every CRM call
 * except GetRecordIdTwoCriteria, which queries the client passed to it. XmlToJson creates its own
 * HttpClient and shares no state with the other methods.
 */
using Newtonsoft.Json;
using Landanor.ApiClient.Helpers;
using Landanor.ApiClient.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using System.Xml.Linq;
using Landanor.ApiClient.Dto;
using Landanor.ApiClient.Request;
using SharedLibrary.Constants;
using Landanor.ApiClient;

namespace SharedLibrary.Helper.ServicesHelper
{
    public class RecordServicesHelper
    {
        /// <summary>
        /// Set once in the constructor and used by every CRM call except GetRecordIdTwoCriteria.
        /// </summary>
        private readonly ApiClient _apiClient;

        public RecordServicesHelper(ApiClient apiClient)
        {
            _apiClient = apiClient;
        }

        public async Task<string> XmlToJson(string url, string username, string password)
        {
            // Any failure in fetching or parsing is returned as a string beginning with "HATA => "
            // rather than thrown, so callers must check for that prefix before treating the result
            // as JSON.
            try
            {
                using (var httpClient = new HttpClient())
                {
                    // Allows a single slow response up to ten minutes before the request is
                    // cancelled and the error string is returned.
                    httpClient.Timeout = TimeSpan.FromMinutes(10);
                    // Basic authentication encodes "username:password" as base64. ASCII encoding
                    // turns any non-ASCII character into '?', so such credentials are sent
                    // altered.
                    var byteArray = System.Text.Encoding.ASCII.GetBytes($"{username}:{password}");
                    var credentials = Convert.ToBase64String(byteArray);
                    httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic", credentials);
                    var document = XDocument.Parse(await httpClient.GetStringAsync(url));
                    // Newtonsoft keeps the root element as the top-level property name and
                    // prefixes XML attributes with "@".
                    return JsonConvert.SerializeXNode(document,Newtonsoft.Json.Formatting.Indented);
                }

            }
            catch (Exception ex)
            {
                return "HATA => " + ex.Message;
            }
        }
        public async Task<ResponseDto<List<dynamic>>> GetRelationRecordsAsync(string lookupRelationFormulaName, string parentRecordPublicId)
        {
            return await _apiClient.GetRelationRecords(new GetRelationRecordsRequest
            {
                LookupRelationFormulaName = lookupRelationFormulaName,
                ParentRecordPublicId = parentRecordPublicId,
            });
        }
        public async Task<ResponseDto<List<dynamic>>> GetRecordsAsync(string objectKey, string viewFilterFormulaName, string fieldName, string value,string text)
        {
            var criterias = new List<Criteria>();
            // A single criterion with the "equals" operator is numbered 1, which matches the "{1}"
            // expression below.
            CriteriaHelper.AddCriteria(criterias, 1, fieldName, "equals", value);
            return await _apiClient.GetRecords(new GetRecordsRequest
            {
                CustomObjectKey = objectKey,
                ViewFilterFormulaName = viewFilterFormulaName,
                Criterias= criterias,
                CriteriaExpression = "{1}",
                IsAdhoc=true
            });
        }
        public async Task<ResponseDto<dynamic>> GetRecordAsync(string objectKey, string recordId)
        {
            return await _apiClient.GetRecord(new GetRecordRequest
            {
                CustomObjectKey = objectKey,
                PublicId = recordId,
            });
        }
        /// <summary>
        /// The apiClient parameter is the client queried, not the one this helper holds.
        /// Returns the first match's PUBLICID, or an empty string when nothing matches.
        /// </summary>
        public async Task<ResponseDto<string>> GetRecordIdTwoCriteria(string objectKey, string viewFilterFormulaName,string operatorName,string kodOperatorName, string fieldName, string value, ApiClient apiClient ,string kodFieldName, string kodValue)
        {
            // The criteria are numbered 1 and 2 so that the expression "{1},{2}" can refer to
            // both. Each criterion carries its own operator name.
            var criterias = new List<Criteria>();
            CriteriaHelper.AddCriteria(criterias, 1, fieldName, operatorName, value);
            CriteriaHelper.AddCriteria(criterias, 2, kodFieldName, kodOperatorName, kodValue);
            var results = await apiClient.GetRecords(new GetRecordsRequest
            {
                CustomObjectKey = objectKey,
                ViewFilterFormulaName = viewFilterFormulaName,
                Criterias = criterias,
                CriteriaExpression = "{1},{2}",
                IsAdhoc = true
            });


            // Unlike GetRecordIdAsync, this method does not check IsOk, so a failed call whose
            // Data is null also ends in the empty string.
            return results.Data?.FirstOrDefault()?.PUBLICID.ToString() ?? "";
        }
        public async Task<string> GetRecordIdAsync(string objectKey, string viewFilterFormulaName, string fieldName, string value)
        {
            var criterias = new List<Criteria>();
            CriteriaHelper.AddCriteria(criterias, 1, fieldName, "equals", value);
            var results = await _apiClient.GetRecords(new GetRecordsRequest
            {
                CustomObjectKey = objectKey,
                ViewFilterFormulaName = viewFilterFormulaName,
                Criterias = criterias,
                CriteriaExpression = "{1}",
                IsAdhoc = true
            });
            // An empty string stands alike for a failed call, null Data or no matching record.
            // When several records match, only the first one's PUBLICID is returned.
            if (results.IsOk && results.Data != null)
                return results.Data?.FirstOrDefault()?.PUBLICID.ToString() ?? "";
            return "";
        }
        public async Task<ResponseDto<PostRecordDto>> CreateRecordAsync(string objectKey, List<KeyValue> fields)
        {
            
            var result = await _apiClient.CreateRecord(new PostRecordRequestParameters
            {
                CustomObjectKey = objectKey,
                FieldsValues = fields
            });
            if (result.IsOk)
            {
                var recordId = result.Data.RecordPublicId.ToString();
            }
            // The response is passed back unchanged whether or not IsOk is true.
            return result;
        }
        /// <summary>
        /// new Guid throws FormatException when recordId is not a valid GUID, before any API
        /// call is made.
        /// </summary>
        public async Task<ResponseDto<PostRecordDto>> UpdateRecordAsync(string objectKey, string recordId, List<KeyValue> fields)
        {
            // Uses the same request type as CreateRecordAsync, with RecordPublicId set to select
            // the record to update.
            return await _apiClient.UpdateRecord(new PostRecordRequestParameters
            {
                CustomObjectKey = objectKey,
                RecordPublicId = new Guid(recordId),
                FieldsValues = fields
            });
        }
    }
}
