using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;
using System.Data.Entity.ModelConfiguration;

namespace CALBEREL.Atlas.EfDataModel
{
  /// <summary>
  /// One audit record for an administrator action; rows are indexed by Created and Admin for time
  /// and per-admin queries.
  /// </summary>
  public class EfAdminLogEntry
  {
    // -------------------------------------------------------------------
    /// <summary>
    /// The log entry's id.
    /// </summary>
    public Guid Id { get; set; }

    /// <summary>
    /// The log entry's creation date and time.
    /// </summary>
    [Index("IDX_Created", IsUnique = false)]
    public DateTime Created { get; set; }

    /// <summary>
    /// The admin who made the change.
    /// </summary>
    [MaxLength(256), Index("IDX_Admin", IsUnique = false)]
    public string Admin { get; set; }

    /// <summary>
    /// The action.
    /// </summary>
    public string ActionID { get; set; }

    /// <summary>
    /// The changed object container.
    /// </summary>
    public string ChangedObjectContainer { get; set; }

    /// <summary>
    /// The changed object.
    /// </summary>
    public string ChangedObject { get; set; }

    /// <summary>
    /// A description.
    /// </summary>
    public string Description { get; set; }

    /// <summary>
    /// The admin's role.
    /// </summary>
    public bool RoleSuperadmin { get; set; }

    /// <summary>
    /// Leaves Id and Created unset because the database generates both.
    /// </summary>
    public EfAdminLogEntry()
    {
    }

    public static void OnModelCreating(DbModelBuilder modelBuilder)
    {
      modelBuilder.Entity<EfAdminLogEntry>().ToTable("EfAdminLogEntry");
      modelBuilder.Entity<EfAdminLogEntry>().HasKey(ent => ent.Id);
      // A guid key marked Identity makes the database supply the value instead of the client.
      modelBuilder.Entity<EfAdminLogEntry>().Property(ent => ent.Id).HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);

      // Created is Computed, so the audit timestamp always comes from the database clock, not the
      // caller.
      modelBuilder.Entity<EfAdminLogEntry>().Property(ent => ent.Created).HasDatabaseGeneratedOption(DatabaseGeneratedOption.Computed);
    }
  }
}
