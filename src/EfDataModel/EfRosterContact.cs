using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Data.Entity;
using System.Data.Entity.ModelConfiguration;
using System.ComponentModel.DataAnnotations.Schema;

namespace CALBEREL.Atlas.EfDataModel
{
  /// <summary>
  /// Base class for contact data
  /// </summary>
  public class EfCommonContactData
  {
    /// <summary>
    /// The display name.
    /// </summary>
    [MaxLength(256)]
    public string DisplayName
    {
      get;
      set;
    }

    /// <summary>
    /// The first name.
    /// </summary>
    [MaxLength(256)]
    public string FirstName
    {
      get;
      set;
    }

    /// <summary>
    /// The name.
    /// </summary>
    [MaxLength(256)]
    public string Name
    {
      get;
      set;
    }

    /// <summary>
    /// The academic title.
    /// </summary>
    [MaxLength(256)]
    public string Title
    {
      get;
      set;
    }

    /// <summary>
    /// The activity in the company.
    /// </summary>
    [MaxLength(256)]
    public string Position
    {
      get;
      set;
    }

    /// <summary>
    /// The salutation.
    /// </summary>
    [MaxLength(256)]
    public string Salutation
    {
      get;
      set;
    }

    /// <summary>
    /// The date of birth.
    /// </summary>
    public DateTime? Birthday
    {
      get;
      set;
    }

    /// <summary>
    /// The company name.
    /// </summary>
    [MaxLength(256)]
    public string Company
    {
      get;
      set;
    }

    /// <summary>
    /// The department name.
    /// </summary>
    [MaxLength(256)]
    public string Department
    {
      get;
      set;
    }

    /// <summary>
    /// The street name.
    /// </summary>
    [MaxLength(256)]
    public string Street
    {
      get;
      set;
    }

    /// <summary>
    /// The postal code.
    /// </summary>
    [MaxLength(256)]
    public string PostalCode
    {
      get;
      set;
    }

    /// <summary>
    /// The city.
    /// </summary>
    [MaxLength(256)]
    public string City
    {
      get;
      set;
    }

    /// <summary>
    /// The country.
    /// </summary>
    [MaxLength(256)]
    public string Country
    {
      get;
      set;
    }

    /// <summary>
    /// A telephone number from the company telephone directory.
    /// </summary>
    [MaxLength(256)]
    public string CnoCompany
    {
      get;
      set;
    }

    /// <summary>
    /// A mobile phone number.
    /// </summary>
    [MaxLength(256)]
    public string CnoMobile
    {
      get;
      set;
    }

    /// <summary>
    /// A private telephone number.
    /// </summary>
    [MaxLength(256)]
    public string CnoPrivate
    {
      get;
      set;
    }

    /// <summary>
    /// An additional telephone number.
    /// </summary>
    [MaxLength(256)]
    public string CnoOther
    {
      get;
      set;
    }

    /// <summary>
    /// An additional telephone number.
    /// </summary>
    [MaxLength(256)]
    public string CnoOther2
    {
      get;
      set;
    }

    /// <summary>
    /// A telefax number.
    /// </summary>
    [MaxLength(256)]
    public string CnoFax
    {
      get;
      set;
    }

    /// <summary>
    /// A telefax number.
    /// </summary>
    [MaxLength(256)]
    public string CnoFax2
    {
      get;
      set;
    }

    /// <summary>
    /// The first EMail.
    /// </summary>
    [MaxLength(256)]
    public string EMail1
    {
      get;
      set;
    }

    /// <summary>
    /// The EMail with key EMail2.
    /// </summary>
    [MaxLength(256)]
    public string EMail2
    {
      get;
      set;
    }

    /// <summary>
    /// The EMail with key EMail3.
    /// </summary>
    [MaxLength(256)]
    public string EMail3
    {
      get;
      set;
    }

    /// <summary>
    /// A web URL.
    /// </summary>
    [MaxLength(256)]
    public string Web
    {
      get;
      set;
    }

    /// <summary>
    /// An XMPP address.
    /// </summary>
    [MaxLength(256)]
    public string XmppAddress
    {
      get;
      set;
    }

    /// <summary>
    /// A note.
    /// </summary>
    public string Note
    {
      get;
      set;
    }
    /// <summary>
    /// Every string field starts empty rather than null, so new contacts save empty columns;
    /// Birthday alone stays null, meaning no date known.
    /// </summary>
    protected EfCommonContactData()
    {
      DisplayName = string.Empty;
      FirstName = string.Empty;
      Name = string.Empty;
      Title = string.Empty;
      Position = string.Empty;
      Salutation = string.Empty;
      Birthday = null;
      Company = string.Empty;
      Department = string.Empty;
      Street = string.Empty;
      PostalCode = string.Empty;
      City = string.Empty;
      Country = string.Empty;
      CnoCompany = string.Empty;
      CnoMobile = string.Empty;
      CnoPrivate = string.Empty;
      CnoOther = string.Empty;
      CnoOther2 = string.Empty;
      CnoFax = string.Empty;
      CnoFax2 = string.Empty;
      EMail1 = string.Empty;
      EMail2 = string.Empty;
      EMail3 = string.Empty;
      Web = string.Empty;
      XmppAddress = string.Empty;
      Note = string.Empty;
    }
  }

  /// <summary>
  /// A roster contact with a client-assigned guid key, optimistic concurrency through RowVersion
  /// and an optional photo in a separate table.
  /// </summary>
  public class EfRosterContact : EfCommonContactData, IEntityWithGuidKey
  {
    public Guid ObjectGuid
    {
      get;
      set;
    }

    public DateTime DtCreated
    {
      get; set;
    }

    public DateTime DtModified
    {
      get;
      set;
    }


    [MaxLength(4000)]
    public string RefId { get; set; }

    [MaxLength(256)]
    public string SipAddress { get; set; }

    /// <summary>
    /// Kept at 450 characters so the column can carry the IDX_RefIdIndex index, unlike RefId, which
    /// allows 4000 and is not indexed.
    /// </summary>
    [MaxLength(450)]
    [Index("IDX_RefIdIndex", IsUnique = false)]
    public string RefIdIndex { get; set; }

    public Guid RefAdapterId { get; set; }
    /// <summary>
    /// Mapped as a row version in OnModelCreating: the database changes it on every update, and
    /// saving a stale copy fails with a concurrency exception.
    /// </summary>
    public byte[] RowVersion { get; set; }

    /// <summary>
    /// Collection of roster groups the contact is assigned.
    /// </summary>
    public List<EfRosterGroup> RosterGroups
    {
      get;
      set;
    }

    /// <summary>
    /// The contact's user proxy, if the contact is at the same time an internal contact being a user of the system.
    /// </summary>
    public Guid FkUserProxyGuid { get; set; }

    public EfUserProxy UserProxy
    {
      get;
      set;
    }

    public EfRosterContactPhoto Photo { get; set; }

    /// <summary>
    /// Flag kept apart from Photo so code can tell a photo exists without loading the photo row;
    /// the constructors set it false.
    /// </summary>
    public bool HasPhoto
    {
      get;
      set;
    }

    /// <summary>
    /// Parameterless constructor for Entity Framework materialization; it sets no timestamps or
    /// defaults.
    /// </summary>
    internal EfRosterContact() { }

    public EfRosterContact(Guid aObjectGuid)
    {
      this.ObjectGuid = aObjectGuid;
      // Both timestamps take the same database-time value, so a new contact starts with DtModified
      // equal to DtCreated.
      this.DtCreated = EfDbContext.UtcNowDb;
      this.DtModified = this.DtCreated;
      this.HasPhoto = false;
      this.Photo = null;
    }

    /// <summary>
    /// Runs the guid constructor first, then links the contact to a user proxy.
    /// </summary>
    public EfRosterContact(Guid a_ObjectGuid, Guid a_FkUserProxyGuid)
      : this(a_ObjectGuid)
    {
      this.FkUserProxyGuid = a_FkUserProxyGuid;
    }

    public static void OnModelCreating(DbModelBuilder modelBuilder)
    {
      modelBuilder.Entity<EfRosterContact>().ToTable("EfRosterContact");
      modelBuilder.Entity<EfRosterContact>().HasKey(ent => ent.ObjectGuid);
      // The key is never generated, so each contact must get its guid from the caller before
      // insert.
      modelBuilder.Entity<EfRosterContact>().Property(ent => ent.ObjectGuid).HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
      modelBuilder.Entity<EfRosterContact>().Property(ent => ent.RowVersion).IsRowVersion();

      modelBuilder.Entity<EfRosterContactPhoto>().ToTable("EfRosterContactPhoto");
      modelBuilder.Entity<EfRosterContactPhoto>().HasKey(e => e.ContactGuid);
      modelBuilder.Entity<EfRosterContactPhoto>().Property(e => e.ContactGuid).HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
      // One-to-zero-or-one: a photo row needs its contact and shares its key; deleting the contact
      // also deletes its photo.
      modelBuilder.Entity<EfRosterContactPhoto>().HasRequired(e => e.RosterContact)
                                .WithOptional(p => p.Photo)
                                .WillCascadeOnDelete(true);
    }
  }

  /// <summary>
  /// Compares contacts by ObjectGuid alone, e.g. for Distinct or set operations over contacts
  /// loaded in different contexts.
  /// </summary>
  public class EfComparerRosterContacts : IEqualityComparer<EfRosterContact>
  {
    // Equal, if GUIDs are equal
    public bool Equals(EfRosterContact x, EfRosterContact y)
    {
      // Check whether the compared objects reference the same data.
      if (object.ReferenceEquals(x, y))
      {
        return true;
      }

      // Check whether any of the compared objects is null.
      if (x == null || y == null)
      {
        return false;
      }
      //Check whether the GUIDs are equal.
      return x.ObjectGuid == y.ObjectGuid;
    }

    public int GetHashCode(EfRosterContact x)
    {
      if (x == null)
      {
        // Null hashes to 0, consistent with Equals treating two nulls as equal.
        return 0;
      }
      // Uses the same field as Equals, so equal contacts always share a hash code.
      return x.ObjectGuid.GetHashCode();
    }

  }
}
