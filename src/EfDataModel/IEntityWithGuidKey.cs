/*
 * Entities keyed by a settable System.Guid, not an ATGuid.
 */
using System;

namespace CALBEREL.Atlas.EfDataModel
{
    public interface IEntityWithGuidKey
    {
        Guid ObjectGuid { get; set; }
    }
}
