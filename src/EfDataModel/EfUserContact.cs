using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;
using System;
using System.Linq;
using CALBEREL.Atlas.Log;


namespace CALBEREL.Atlas.EfDataModel
{
	/// <summary>
	/// EntityFramework Model for a user contact in Atlas
	/// </summary>
	public class EfUserContact : EfCommonContactData, IEntityWithGuidKey


	{
		/// <summary>Unique Object Id in CL-Provider (see ClCommon.cs for provider ids and base GUIDs of VirtualObjectIds).</summary>
		public Guid ObjectGuid { get; set; }

		/// <summary>Creation Time ('DateTimeKind.Utc', internal use only).</summary>
		public DateTime DtCreated { get; set; }

		/// <summary>Modification Time ('DateTimeKind.Utc', internal use only).</summary>
		public DateTime DtModified { get; set; }

		/// <summary>Row version of DB entry, to detect concurrent update attempts.</summary>
		public byte[] RowVersion { get; set; }



		/// <summary>Navigation Property: 1 : 1 Beziehung</summary>
		public EfUserProxy UserProxy { get; set; }

		/// <summary>this property will be set by EfUserContactPhoto object automatically</summary>
		public EfUserContactPhoto Photo { get; set; }

		/// <summary>
		/// This property will be set by EfUserContactPhoto object automatically,
		/// used to decide whether this property can be loaded on first sync request
		/// or not. In case yes -- reduced size and pre-scaled version will be 
		/// used. The larger Photo property will be loaded on request.
		/// </summary>
		public bool HasPhoto { get; set; }

		/// <summary>Navigation Properties: 1 : Many Beziehung</summary>
		public List<EfRosterGroup> RosterGroups { get; set; }

		/// <summary>Navigation Properties: 1 : Many Beziehung</summary>
		public List<EfJournalEntry> JournalEntries { get; set; }

		/// <summary>Remember whether it has been removed from one of the user's contact lists (first session).</summary>
		public bool RemovedFromContactLists { get; set; }

		/// <summary />
		public string SortPrefix { get; set; }

		/// <summary />
		public string ProviderInfo { get; set; }

		/// <summary />
		[MaxLength(256)]
		public string XmppAccount { get; set; }

		/// <summary>
		/// Parameterless constructor for EF materialization; it leaves the creation and
		/// modification times at DateTime.MinValue.
		/// </summary>
		internal EfUserContact()
		{
		}

		/// <summary />
		public EfUserContact(Guid aObjectGuid)
		{
			// The key comes from the caller, because database generation is turned off for
			// ObjectGuid below.
			this.ObjectGuid = aObjectGuid;
			this.DtCreated = EfDbContext.UtcNowDb;
			// Creation and modification start with the same timestamp, so DtModified == DtCreated
			// holds until the first change.
			this.DtModified = this.DtCreated;

			this.RemovedFromContactLists = false;

			this.UserProxy = null;

			this.HasPhoto = false;
			this.Photo = null;
		}

		/// <summary />
		public static void OnModelCreating(DbModelBuilder modelBuilder)
		{
			// Besides EfUserContact, this also configures the EfUserProxy link and the
			// EfUserContactPhoto table, so it must run as part of model building.
			modelBuilder.Entity<EfUserContact>().ToTable("EfUserContact");
			// GUID is und bleibt unser Primary Key
			modelBuilder.Entity<EfUserContact>().HasKey(ent => ent.ObjectGuid);
			// schaltet Identity/AutoInc aus, wir vertrauen auf das Primary Key Value innerhalb der Domain
			modelBuilder.Entity<EfUserContact>().Property(ent => ent.ObjectGuid).HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
			// automatik für row version
			modelBuilder.Entity<EfUserContact>().Property(ent => ent.RowVersion).IsRowVersion();

			// EfUserProxy
			// 1 : 1 Navigation Beziehung, also kein Array in EfUserProxy, keine weitere zusätzliche unique Id
			modelBuilder.Entity<EfUserProxy>().HasRequired(e => e.UserContact).WithOptional(e => e.UserProxy).WillCascadeOnDelete(false);

			// Entity EfUserContactPhoto
			modelBuilder.Entity<EfUserContactPhoto>().ToTable("EfUserContactPhoto");
			// PK, ContactGuid ist auch direkt von ContactId PK abgeleitet 
			modelBuilder.Entity<EfUserContactPhoto>().HasKey(e => e.ContactGuid);
			// schaltet Identity/AutoInc aus, wir vertrauen auf das Primary Key Value innerhalb der Domain
			modelBuilder.Entity<EfUserContactPhoto>().Property(ent => ent.ContactGuid).HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
			// The photo shares its key with its contact and is deleted with it. HasPhoto is a
			// separate column that this mapping does not keep in step.
			modelBuilder.Entity<EfUserContactPhoto>().HasRequired(e => e.UserContact).WithOptional(p => p.Photo).WillCascadeOnDelete(true);
		}
	}

	/// <summary />
	public class EfComparerUserContacts : IEqualityComparer<EfUserContact>
	{
		#region Implementation of IEqualityComparer<in EfUserContact>

		/// <summary>
		/// 'equals' implementation checks for ObjectGuid
		/// </summary>
		public bool Equals(EfUserContact x, EfUserContact y)
		{
			// Equality is by ObjectGuid only, so a tracked entity and a detached copy of the same
			// contact compare as equal even when other fields differ.
			if (ReferenceEquals(x, y))
			{
				return true;
			}

			if (x == null || y == null)
			{
				return false;
			}

			return x.ObjectGuid == y.ObjectGuid;
		}

		/// <summary />
		public int GetHashCode(EfUserContact x)
		{
			if (null == x)
			{
				// A null contact hashes to 0, consistent with two nulls being equal.
				return 0;
			}

			return x.ObjectGuid.GetHashCode();
		}

		#endregion
	}
}
