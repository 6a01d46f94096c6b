/*
 * Wraps an ApiClient to create, look up, list and update records of a custom object named by its
 * key. The lookups build ad hoc equality criteria, run GetRecords against a named view filter and
 * return the first match's public id as text. Create and update hand back the raw response, so
 * callers must check IsOk themselves. Only create writes failures to the class's NLog logger.
 */
using Landanor.ApiClient.Dto;
using Landanor.ApiClient.Helpers;
using Landanor.ApiClient.Model;
using Landanor.ApiClient.Request;
using Landanor.ApiClient;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using NLog;

namespace SharedLibrary.Helpers
{
    public class ApiRecordHelper
    {
        private readonly ApiClient _apiClient;
        private static readonly Logger _logger = LogManager.GetCurrentClassLogger();

        public ApiRecordHelper(ApiClient apiClient)
        {
            _apiClient = apiClient;
        }

        public async Task<ResponseDto<PostRecordDto>> CreateRecordAsync(string objectKey, List<KeyValue> fields)
        {
            string recordId = "";
            var createResult = await _apiClient.CreateRecord(new PostRecordRequestParameters()
            {
                CustomObjectKey = objectKey,
                FieldsValues = fields
            });

            if (createResult.IsOk)//Kayıt eklenmediyse IsOk false gelir.
                recordId = createResult.Data.RecordPublicId.ToString();
            else
            {
                // Failure is only logged, with the object key and the API message. Nothing is
                // thrown, and the failed response is still returned below.
                _logger.Error("CreateRecordAsync Error for " + objectKey + ": " + createResult.ErrorMessage);
            }

            return createResult;
        }
       
        /// <summary>
        /// Finds one record whose fieldName equals value. Both value and text travel on the single
        /// criterion.
        /// </summary>
        public async Task<string> GetRecordIdAsync(string objectKey, string viewFilterFormulaName, string fieldName, string value , string text)
        {
            List<Criteria> criterias = new List<Criteria>()
            {
                new Criteria()
                {
                    // The CriteriaExpression "{1}" below refers to the criterion by this number.
                    Number = 1,
                    FieldFormulaName = fieldName,
                    OperatorName = "equals",
                    Value = value ,
                    Text=text
                }
            };

            var response = await _apiClient.GetRecords(new GetRecordsRequest()
            {
                CustomObjectKey = objectKey,
                ViewFilterFormulaName = viewFilterFormulaName,
                Criterias = criterias,
                CriteriaExpression = "{1}",
                IsAdhoc = true
            });
            // Null Data, an empty list or a null first item all give an empty string, never null.
            // When several records match, only the first is used.
            return response.Data?.FirstOrDefault()?.PUBLICID.ToString() ?? "";
        }

        /// <summary>
        /// Lists whatever the named view filter yields, with no ad hoc criteria. The response is
        /// returned unchecked.
        /// </summary>
        public async Task<ResponseDto<List<dynamic>>> GetRecordsAsync(string objectKey, string viewFilterFormulaName)
        {
            return await _apiClient.GetRecords(new GetRecordsRequest()
            {
                CustomObjectKey = objectKey,
                ViewFilterFormulaName = viewFilterFormulaName
            });
        }

        public async Task<string> GetRecordIdTwoCriteria(string objectKey, string viewFilterFormulaName, string fieldName, string value,string kodFieldName,string kodValue)
        {


            List<Criteria> criterias = new List<Criteria>();
            // Numbers 1 and 2 are the ones listed in the expression "{1},{2}". Both criteria pass
            // null as text.
            CriteriaHelper.AddCriteria(criterias, 1, fieldName, "equals", value, null);
            CriteriaHelper.AddCriteria(criterias, 2, kodFieldName, "equals", kodValue, null);

            var response = await _apiClient.GetRecords(new GetRecordsRequest()
            {
                CustomObjectKey = objectKey,
                ViewFilterFormulaName = viewFilterFormulaName,
                Criterias = criterias,
                CriteriaExpression = "{1},{2}",
                IsAdhoc = true
            });
            // Uses the same empty-string fallback as GetRecordIdAsync.
            return response.Data?.FirstOrDefault()?.PUBLICID.ToString() ?? "";
        }

        /// <summary>
        /// new Guid throws if recordId is null or not a valid GUID. Unlike create, failures
        /// are not logged here.
        /// </summary>
        public async Task<ResponseDto<PostRecordDto>> UpdateRecordAsync(string objectKey, string recordId, List<KeyValue> fields)
        {
            // The Guid is parsed while the request object is built, so a bad id throws before any
            // call reaches the API.
            return await _apiClient.UpdateRecord(new PostRecordRequestParameters()
            {
                CustomObjectKey = objectKey,
                RecordPublicId = new Guid(recordId),
                FieldsValues = fields
            });
        }
      

    }
}
