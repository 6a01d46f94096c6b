namespace CalvaRia.WorkerService;

/// <summary>
/// A CRM batch without results, as the batch-results round reads it.
/// </summary>
public class SeriRecord
{
    public string SeriRecordId { get; set; }
    public string SeriNo { get; set; }
    public string UrunKodu { get; set; }
    public string UrunRecordId { get; set; }
    public string ProsesAsamaRecordId { get; set; }
}
