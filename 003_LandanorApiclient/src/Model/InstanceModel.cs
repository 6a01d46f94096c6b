/*
 * Holds an instance's settings: name, IP text, a database type id and name, separate read and
 * write connection strings, a schema name, paging numbers and audit values. Map copies an
 * InstanceDto into a new model, and IsNotValid checks the text values it requires.
 */
using System;
using Landanor.ApiClient.Dto;

namespace Landanor.ApiClient.Model;

internal class InstanceModel : BaseModel
{
    public string Name { get; set; }
    public string InstanceIp { get; set; }

    public int DbTypeId { get; set; }
    public string DbTypeName { get; set; }
    public string CnnStringWrite { get; set; }
    public string CnnStringRead { get; set; }
    public string SchemaName { get; set; }
    public int PageNumber { get; set; }
    public int PageSize { get; set; }
    public bool IsActive { get; set; }
    public long CreatedBy { get; set; }
    public long UpdatedBy { get; set; }
    public string CreatedByName { get; set; }
    public string UpdatedByName { get; set; }
    public DateTime CreatedAt { get; set; }
    public DateTime UpdatedAt { get; set; }
    /// <summary>
    /// Returns true when Name, InstanceIp, CnnStringRead or CnnStringWrite is null, empty or
    /// whitespace-only. An instance with only a read connection string therefore counts as invalid.
    /// </summary>
    public bool IsNotValid()
    {
        return string.IsNullOrWhiteSpace(Name) ||
            string.IsNullOrWhiteSpace(InstanceIp) ||
            string.IsNullOrWhiteSpace(CnnStringRead) ||
            string.IsNullOrWhiteSpace(CnnStringWrite) ||
            string.IsNullOrWhiteSpace(DbTypeId.ToString());
    }

    #region Mapping

    /// <summary>
    /// Builds a new model from dto without reading or changing the receiver; dto must be non-null.
    /// PageNumber and PageSize are not assigned and stay 0 in the result.
    /// </summary>
    public InstanceModel Map(InstanceDto dto)
    {
        InstanceModel model = new InstanceModel()
        {
            PublicId = dto.PublicId,
            Name = dto.Name,
            CnnStringRead = dto.CnnStringRead,
            CnnStringWrite = dto.CnnStringWrite,
            IsActive = dto.IsActive,
            InstanceIp = dto.InstanceIp,
            CreatedByName = dto.CreatedByName,
            UpdatedByName = dto.UpdatedByName,
            CreatedBy = dto.CreatedBy,
            UpdatedBy = dto.UpdatedBy,
            CreatedAt = dto.CreatedAt,
            UpdatedAt = dto.UpdatedAt,
            DbTypeId = dto.DbTypeId,
            DbTypeName = dto.DbTypeName,
            SchemaName = dto.SchemaName
        };
        return model;
    }

    #endregion
}
