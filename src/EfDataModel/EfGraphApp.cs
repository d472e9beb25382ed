using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;
using System.Linq;

namespace CALBEREL.Atlas.EfDataModel
{
  /// <summary>
  /// A registered MS Graph application configuration.
  /// </summary>
  /// <remarks>
  /// Contains all information needed to access data in a specific
  /// MS365 tenant using MS Graph.
  /// </remarks>
  public class EfGraphApp
  {
    /// <summary>
    /// Leaves every field at its default; Required fields such as AppId, Displayname and Tenant
    /// must be set before saving or validation fails.
    /// </summary>
    public EfGraphApp()
    {
    }

    /// <summary>
    /// Primary key configured in OnModelCreating without a generated option, so callers assign the
    /// guid.
    /// </summary>
    public Guid Id { get; set; }

    /// <summary>
    /// The application id.
    /// </summary>
    [Required(AllowEmptyStrings = false)]
    [MaxLength(256)]
    public string AppId { get; set; }

    /// <summary>
    /// The redirect URI for user authorization.
    /// </summary>
    [MaxLength(1024)]
    public string AuthorizationRedirectUri { get; set; }

    /// <summary>
    /// The OAuth client secret.
    /// </summary>
    /// <remarks>
    /// An empty or no client secret refers to native application (delegated permissions).
    /// </remarks>
    [MaxLength(256)]
    public string ClientSecret { get; set; }

    /// <summary>
    /// A description of the application in the Azure Portal.
    /// </summary>
    [MaxLength(4000)]
    public string Description { get; set; }

    /// <summary>
    /// The displayname of the application in the Azure Portal.
    /// </summary>
    [Required(AllowEmptyStrings = false)]
    [MaxLength(256)]
    public string Displayname { get; set; }

    /// <summary>
    /// A reference domain used for constructing user principal names.
    /// </summary>
    /// <remarks>
    /// This field is optional. For some tenants, UserPrincipalNames of users in the Graph data may not
    /// correspond with EMail addresses. In these cases, the syntax of EMail addresses must be constructed
    /// from the last part or name of the tenant and this domain.
    /// </remarks>
    [MaxLength(256)]
    public string Domain { get; set; }

    /// <summary>
    /// The permission type. One of the permission type constants.
    /// </summary>
    [Required]
    public EfGraphAppPermissionType PermissionType { get; set; }

    /// <summary>
    /// Whether this app has notifications activated.
    /// </summary>
    public bool NotificationsActivated { get; set; }

    /// <summary>
    /// Local listener to connect with Graph server (Apache) to receive notifications
    /// </summary>
    [MaxLength(126)]
    public string NotificationsListenerHost { get; set; }

    /// <summary>
    /// Local listener port to connect with Graph server (Apache) to receive notifications
    /// </summary>
    public int? NotificationsListenerPort { get; set; }

    /// <summary>
    /// URL for Graph API to receive notifications of data changes
    /// </summary>
    [MaxLength(1024)]
    public string NotificationsUrl { get; set; }

    /// <summary>
    /// The applications purpose. One of the application purpose constants.
    /// </summary>    
    [Required]
    public EfGraphAppPurpose Purpose { get; set; }

    /// <summary>
    /// The tenant id, either the guid or the tenant name without suffix.
    /// </summary>
    /// <remarks>
    /// This id will be used to acccess the graph data (https://graph.microsoft.com/v1.0/“tenant“/).
    /// </remarks>
    [Required(AllowEmptyStrings = false)]
    [MaxLength(256)]
    public string Tenant { get; set; }

    /// <summary>
    /// Written by the database: OnModelCreating marks it Computed, so any value set in code is
    /// ignored on insert and replaced after save.
    /// </summary>
    public DateTime Created { get; set; }

    [Required]
    public DateTime Changed { get; set; }

    /// <summary>
    /// Maps the key, table name and the computed Created column for Graph app rows.
    /// </summary>
    public static void OnModelCreating(DbModelBuilder modelBuilder)
    {
      // A single-column key written as an anonymous type; the same shape is used for composite
      // keys elsewhere.
      modelBuilder.Entity<EfGraphApp>().HasKey(e => new { e.Id });
      modelBuilder.Entity<EfGraphApp>().ToTable("EfGraphApp");
      modelBuilder.Entity<EfGraphApp>().Property(e => e.Created).HasDatabaseGeneratedOption(DatabaseGeneratedOption.Computed);
    }
  }
}
