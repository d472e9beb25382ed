/*
 * Entities that carry settable Created and Modified timestamps.
 */
using System;

namespace CALBEREL.Atlas.EfDataModel
{
    public interface IEntityWithLastModifiedDateTime
    {
        DateTime Created { get; set; }
        DateTime Modified { get; set; }
    }
}
