using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;
using System.Linq;
using CALBEREL.Atlas.Log;
using CALBEREL.Atlas.ContactList;


namespace CALBEREL.Atlas.EfDataModel
{
	/// <summary>
	/// EntityFramework Model for "Temporary" Groups in the ContactList.
	/// I.e. only the Group itself is 'real', its contacts are derived from
	/// CL-AsSchemas. The purpose is to organize a list of contacts
	/// for specific groups ("working groups", eg.) that are stored in
	/// different Provider. The client should not care whether the used
	/// contacts are locally, remote or ADAM based.
	/// </summary>
	public class EfRosterGroup : IEntityWithGuidKey
	{
		/// <summary>Unique Object Id in CL-Provider (see ClCommon.cs for provider ids and base GUIDs of VirtualObjectIds).</summary>
		public Guid ObjectGuid { get; set; }

		/// <summary>Creation Time ('DateTimeKind.Utc', internal use only).</summary>
		public DateTime DtCreated { get; set; }

		/// <summary>DB-Schema test value. Only for testing the DB schema (behind the programm). Always 'r'!</summary>
		public string SchemaTest { get; set; }

		/// <summary>Row version of DB entry, to detect concurrent update attempts.</summary>
		public byte[] RowVersion { get; set; }

		///<summary>Group name (optional for DEFAULT group, required for all other groups).</summary>
		[MaxLength(256)]
		public string Name { get; set; }

		/// <summary>Nice to have for customers. Only some values make sense for this feature</summary>
		public int GroupClientVisibility { get; set; }

		/// <summary>How the member contacts of the group should be displayed</summary>
		public int TeamContactDisplayName { get; set; }

		/// <summary>What type of information should be displayed in the second line</summary>
		public int TeamContactInfoTextType { get; set; }

		/// <summary>Sort the member contacts by display name OR job position and department</summary>
		public int TeamContactSortOrder { get; set; }

		/// <summary>Display mising telephone numbers and/or missing XMPP accounts</summary>
		public int TeamDisplayOptions { get; set; }

		/// <summary>Additional flags</summary>
		public EfRosterGroupFlagEnum Flags { get; set; }

		/// <summary>FK UserProxy.GUID</summary>
		public Guid FkUserProxyGuid { get; set; }

		/// <summary>Navigation Properties: 1 : Many Beziehung</summary>
		public EfUserProxy UserProxy { get; set; }

		/// <summary>Navigation Properties: 1 : Many Beziehung</summary>
		public List<EfUserContact> Users { get; set; }

		/// <summary>Navigation Properties: 1 : Many Beziehung</summary>
		public List<EfRosterContact> RosterContacts { get; set; }

		/// <summary>Permission GUID for group</summary>
		public Guid ViewReference { get; set; }

		/// <summary>Array of fixed ordered contacts. If -empty- or null the order is defined by other sort settings</summary>
		public byte[] ContactOrderInfo { get; set; }


		/// <summary />
		public EfRosterGroup(Guid aObjectGuid, string aName)
		{
			// The key is supplied by the caller, because the mapping turns off database generation
			// for ObjectGuid.
			this.ObjectGuid = aObjectGuid;
			this.DtCreated = EfDbContext.UtcNowDb;
			this.Name = aName;
			this.Flags = EfRosterGroupFlagEnum.None;
			this.Users = new List<EfUserContact>();
			this.RosterContacts = new List<EfRosterContact>();
			this.ViewReference = Guid.Empty;
		}

		/// <summary>
		/// Parameterless constructor for EF materialization. It leaves Users and RosterContacts
		/// null until EF fills them, which is why the Add methods create the lists when needed.
		/// </summary>
		internal EfRosterGroup()
		{
		}

		/// <summary />
		public EfRosterGroup(CLSGroup a_clsGroup)
		{
			// The CLS conversion constructor never sets the Users or RosterContacts lists or
			// GroupClientVisibility, so these keep their defaults: null, null and 0.
			if (a_clsGroup == null)
			{
				throw new ArgumentNullException("a_clsGroup");
			}

			this.ObjectGuid = a_clsGroup.Id;
			this.DtCreated = EfDbContext.UtcNowDb;

			this.Flags = (EfRosterGroupFlagEnum)a_clsGroup.Features;
			this.Name = a_clsGroup.Name;

			this.TeamContactDisplayName = (int)a_clsGroup.TeamContactDisplayName;
			this.TeamContactSortOrder = (int)a_clsGroup.TeamContactSortOrder;
			this.TeamDisplayOptions = (int)a_clsGroup.TeamDisplayOptions;
			this.TeamContactInfoTextType = (int)a_clsGroup.TeamContactInfoTextType;

			this.ViewReference = a_clsGroup.ViewReference;
			// The contact order is stored as bytes; CLSGroupContactInfo.FromBytes turns it back in
			// ToClsGroup.
			this.ContactOrderInfo = CLSGroupContactInfo.ToSerializedBytes(a_clsGroup.ContactInfo);
		}


		/// <summary />
		public CLSGroup ToClsGroup(EfUserProxy a_usr, Tuple<string, Guid, string> a_providerInfo = null, string a_overwriteName = null)
		{
			if (a_usr == null)
			{
				throw new ArgumentNullException("a_usr");
			}

			// The fixed-group flags are computed on every conversion from the user's default and
			// favourites GUIDs instead of being read from the stored Flags. The default check
			// comes first, so if both GUIDs match, only FixedGroupDefault is added.
			CLSGroup.Feature flags = (CLSGroup.Feature)this.Flags;

			if (a_usr.GuidRosterGroupDefault == this.ObjectGuid)
			{
				flags |= CLSGroup.Feature.FixedGroupDefault;
			}
			else if (a_usr.GuidRosterGroupFavourites == this.ObjectGuid)
			{
				flags |= CLSGroup.Feature.FixedGroupFavourites;
			}

			// A non-null a_overwriteName replaces the stored name only in the returned CLSGroup;
			// the entity itself is not changed.
			CLSGroup clsGrp = new CLSGroup(this.ObjectGuid, a_overwriteName ?? this.Name, flags, a_providerInfo);

			clsGrp.TeamContactDisplayName = (CLSContactDisplayNameType)this.TeamContactDisplayName;
			clsGrp.TeamContactInfoTextType = (CLSContactInfoTextType)this.TeamContactInfoTextType;
			clsGrp.TeamContactSortOrder = (CLSContactSortOrder)this.TeamContactSortOrder;
			clsGrp.TeamDisplayOptions = (CLSDisplayOptions)this.TeamDisplayOptions;

			clsGrp.ViewReference = this.ViewReference;
			clsGrp.ContactInfo = CLSGroupContactInfo.FromBytes(this.ContactOrderInfo);
			return clsGrp;
		}

		/// <summary />
		public void CopySyncDataFrom(EfRosterGroup aCltGroup)
		{
			// Copies the sync-relevant fields only; the key, creation time, row version, owner and
			// both contact lists stay as they are. aCltGroup must not be null.
			this.Flags = aCltGroup.Flags;
			this.Name = aCltGroup.Name;
			this.GroupClientVisibility = aCltGroup.GroupClientVisibility;
			this.TeamContactDisplayName = aCltGroup.TeamContactDisplayName;
			this.TeamContactSortOrder = aCltGroup.TeamContactSortOrder;
			this.TeamDisplayOptions = aCltGroup.TeamDisplayOptions;
			this.TeamContactInfoTextType = aCltGroup.TeamContactInfoTextType;
			this.ViewReference = aCltGroup.ViewReference;
			// The byte array is cloned so the two entities do not share one mutable buffer. A null
			// source stays null.
			this.ContactOrderInfo = aCltGroup.ContactOrderInfo?.Clone() as byte[];
		}


		/// <summary />
		public void AddUserContact(EfUserContact aUserContact)
		{
			if (aUserContact == null)
			{
				throw new ArgumentNullException("aUserContact");
			}

			// Entities loaded through the internal constructor may hold a null list, so it is
			// created on first add.
			if (this.Users == null)
			{
				this.Users = new List<EfUserContact>();
			}

			this.Users.Add(aUserContact);
		}

		/// <summary />
		public void AddRosterContact(EfRosterContact aContact)
		{
			if (aContact == null)
			{
				throw new ArgumentNullException("aContact");
			}

			if (this.RosterContacts == null)
			{
				this.RosterContacts = new List<EfRosterContact>();
			}

			this.RosterContacts.Add(aContact);
		}


		/// <summary />
		public static void OnModelCreating(DbModelBuilder modelBuilder)
		{
			modelBuilder.Entity<EfRosterGroup>().ToTable("EfRosterGroup");
			// GUID is und bleibt unser Primary Key
			modelBuilder.Entity<EfRosterGroup>().HasKey(ent => ent.ObjectGuid);
			// schaltet Identity/AutoInc aus, wir vertrauen auf das Primary Key Value innerhalb der Domain
			modelBuilder.Entity<EfRosterGroup>().Property(ent => ent.ObjectGuid).HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
			// automatik für row version
			modelBuilder.Entity<EfRosterGroup>().Property(ent => ent.RowVersion).IsRowVersion();
		}
	}

	/// <summary />
	public class EfSyncComparerRosterGroups : IEqualityComparer<EfRosterGroup>
	{
		#region Implementation of IEqualityComparer<in EfRosterGroup>

		/// <summary>
		/// 'equals' implementation checks for ObjectGuid
		/// </summary>
		public bool Equals(EfRosterGroup x, EfRosterGroup y)
		{
			// Same instance, including both null, counts as equal before any null check.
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
		public int GetHashCode(EfRosterGroup x)
		{
			// A null group hashes to 0, in line with Equals treating two nulls as equal.
			if (null == x)
			{
				return 0;
			}

			// The hash uses ObjectGuid only, matching Equals, so two instances of the same row
			// land in the same bucket in hash-based set operations.
			return x.ObjectGuid.GetHashCode();
		}

		#endregion

	}
}
