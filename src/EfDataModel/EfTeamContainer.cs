/*
 * Entity for a team container, stored in the EfTeamContainer table and keyed by ObjectGuid,
 * holding name, description, team type, view flags, a provider reference and a list of view group
 * guids.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Data.Entity;
using System.Data.Entity.ModelConfiguration;

namespace CALBEREL.Atlas.EfDataModel
{
  public class EfTeamContainer : IEntityWithGuidKey
  {
    public Guid ObjectGuid
    {
      get;
      set;
    }

    public string Name { get; set; }

    public string Description { get; set; }

    public int TeamType { get; set; }

    public int ViewFlags { get; set; }

    public DateTime Created { get; set; }

    [Required]
    public DateTime Changed { get; set; }

    public EfTeamContainer()
    {
      // OnModelCreating marks Created as database-computed, so Entity Framework never writes this
      // stamp; it only holds until SaveChanges reads back the database value, while Changed starts
      // equal to it and is written as set.
      Created = EfDbContext.UtcNowDb;
      Changed = Created;
    }

    // Provider for a global object.

    // The provider string
    public string Provider
    {
      get;
      set;
    }

    // The objectguid of the object in the provider's system
    public Guid ProviderObjectGuid
    {
      get;
      set;
    }

    /// <summary>
    ///  Liste der verfügbaren ViewGroups als Referenz auf die EfUserContainer.Guid
    /// </summary>
    public List<Guid> ViewGroups { get; set; }

    public static void OnModelCreating(DbModelBuilder a_modelBuilder)
    {
      a_modelBuilder.Entity<EfTeamContainer>().ToTable("EfTeamContainer");
      // The anonymous type has a single member, so this is a plain single-column key on
      // ObjectGuid.
      a_modelBuilder.Entity<EfTeamContainer>().HasKey(a_e => new { a_e.ObjectGuid });
      a_modelBuilder.Entity<EfTeamContainer>().Property(a_e => a_e.Created).HasDatabaseGeneratedOption(DatabaseGeneratedOption.Computed);
    }
  }
}
