/*
 * Defines two request shapes: a document upload that carries its permission action and validates
 * itself into an error message, and the parameters for saving a record with field and table values
 * plus flags and options for the save.
 */
using Microsoft.AspNetCore.Http;
using Landanor.ApiClient.Dto;
using Landanor.ApiClient.Enumerations;
using Landanor.ApiClient.Helpers;
using Landanor.ApiClient.Security;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Landanor.ApiClient.Request
{
    public class PostDocumentRequest : BaseRequest, ISecureCustomAction
    {
        public IFormFile File { get; set; }
        public string CustomObjectKey { get;set;}
        public string FieldFormulaName { get; set; }
        public string Name { get; set; }
        public string FileName { get; set; }

        public PermissionTypeAction ActionName { get; private set; }
        /// <summary>
        /// Fixes the permission action to DocumentCreate at construction; the private setter keeps
        /// callers from changing it afterwards.
        /// </summary>
        public PostDocumentRequest()
        {
            ActionName = PermissionTypeAction.DocumentCreate;
        }
        /// <summary>
        /// Checks Name, FileName, CustomObjectKey, FieldFormulaName, then the file, in that order,
        /// returning the first failure's message, or null when all pass; a zero-length upload
        /// counts as missing.
        /// </summary>
        public string Validate()
        {
            if (StringHelper.IsEmpty(Name)) return "Name does not empty";
            else if (StringHelper.IsEmpty(FileName)) return "FileName does not empty";
            else if (StringHelper.IsEmpty(CustomObjectKey)) return "CustomObjectKey does not empty";
            else if (StringHelper.IsEmpty(FieldFormulaName)) return "FieldFormulaName does not empty";
            else if (File == null || File.Length < 1) return "Form does not empty";
            else return null;
        }
    }

    public class PostRecordRequestParameters
    {
        public Guid RecordPublicId { get; set; }
        public string CustomObjectKey { get; set; }
        public List<KeyValue> FieldsValues { get; set; }
        public List<Model.TableValue> TableValues { get; set; }
        public string PageLayoutFormulaName { get; set; }
        public bool IsForcingSave { get; set; }
        public string RequestDescription { get; set; }
        public bool DoNotTriggerBusinessRule { get; set; }
        public bool DoNotCalculateRollupFields { get; set; }
        public bool DoNotCalculateFormulaFields { get; set; }
        public int ThreadSleepInMs { get; set; }
        public bool IsPerformanceLogEnabled { get; set; }

        /// <summary>
        /// Starts both lists empty so IsNotValid can call Any on FieldsValues.
        /// </summary>
        public PostRecordRequestParameters()
        {
            FieldsValues = [];
            TableValues = [];
        }
        /// <summary>
        /// Invalid when CustomObjectKey is blank or no field values are given; table values alone
        /// do not make the request valid.
        /// </summary>
        public bool IsNotValid()
        {
            return string.IsNullOrWhiteSpace(CustomObjectKey) || !FieldsValues.Any();
        }
    }
}
