/*
 * Holds key-value pairs for one record, with an order number and lookup relation and object
 * references. The constructor creates Values empty, so it is not null on a new instance.
 */
using System;
using System.Collections.Generic;

namespace Landanor.ApiClient.Model;
public class TableValue
{
    public Guid RecordPublicId { get; set; }
    public int OrderNumber { get; set; }
    public string LookupRelationPublicId { get; set; }
    public string CustomObjectKey { get; set; }
    public string LookupObjectFormulaName { get; set; }
    public List<KeyValue> Values { get; set; }
    public TableValue()
    {
        Values = new List<KeyValue>();
    }
}
