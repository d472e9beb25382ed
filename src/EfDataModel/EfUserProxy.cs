/*
 * Defines the Entity Framework entity that holds one user's stored data, keyed by ObjectGuid, with
 * child collections for roster groups, contacts, journal data, reminders, partner data items and
 * appointments. Group orders and hidden group sets are persisted as comma-separated GUID strings:
 * the *List properties parse them into fresh lists, and BuildRosterGroupOrder writes them back.
 * CheckAndRepairGroupOrder and CheckAndRepairTeamGroupOrder reconcile an order list with the local
 * roster groups and the server groups, placing new entries near their server neighbours, and then
 * store the result. OnModelCreating configures the table, key, row version and relationships on
 * the given DbModelBuilder.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Entity;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration.Conventions;

namespace CALBEREL.Atlas.EfDataModel
{
    /// <summary>
    /// The key is configured as not database-generated, so ObjectGuid must be set before saving, as
    /// the public constructor does.
    /// </summary>
    public class EfUserProxy : IEntityWithGuidKey
    {
        #region Properties
        
        public Guid ObjectGuid { get; set; }
        public DateTime DtCreated { get; set; }
        public DateTime DtModified { get; set; }
        /// <summary>
        /// Marked as a row version in OnModelCreating, so the database maintains it and Entity
        /// Framework uses it as a concurrency token.
        /// </summary>
        public byte[] RowVersion { get; set; }
        public List<EfRosterGroup> RosterGroups { get; set; }
        /// <summary>
        /// Comma-separated roster group GUIDs in display order, for example "g1,g2"; read through
        /// RosterGroupOrderList and written with BuildRosterGroupOrder.
        /// </summary>
        public string RosterGroupOrder { get; set; }
        /// <summary>
        /// Same format as RosterGroupOrder but a separate order, read through TeamGroupOrderList.
        /// </summary>
        public string TeamGroupOrder { get; set; }
        /// <summary>
        /// Comma-separated GUIDs, read through HiddenServerGroupsInContactList;
        /// HiddenServerGroupsInTeamPanel below uses the same format.
        /// </summary>
        public string HiddenServerGroupsInContact { get; set; }
        public string HiddenServerGroupsInTeamPanel { get; set; }
        public string KnownServerGroups { get; set; }
        public string RosterTimestamp { get; set; }
        public string ReminderTimestamp { get; set; }
        public string AppointmentTimestamp { get; set; }
        public EfUserContact UserContact { get; set; }
        public List<EfRosterContact> RosterContacts { get; set; }
        
        public List<EfJournalEntry> JournalEntries { get; set; }
        public List<EfJournalContact> JournalContacts { get; set; }
        public List<EfReminder> Reminders { get; set; }
        public List<EfOneToOnePartnerDataItem> OneToOnePartnerDataItems { get; set; }
        public List<EfAppointment> Appointments { get; set; }

        #endregion

        #region Properies not stored but set by AfterCreateEntity

        /// <summary>
        /// Both stay Guid.Empty until InitDefaultRosterGroups assigns them.
        /// </summary>
        public Guid GuidRosterGroupDefault { get; set; }
        public Guid GuidRosterGroupFavourites { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Appends the Default and Favourites groups to RosterGroups, creating the list if it is
        /// null, so any groups already present stay in front of them.
        /// </summary>
        public void InitDefaultRosterGroups(Guid aGuidRosterGroupDefault, Guid aGuidRosterGroupFavourites)
        {
            if (RosterGroups == null) 
            {
                RosterGroups = new List<EfRosterGroup>();
            }

            GuidRosterGroupDefault = aGuidRosterGroupDefault;
            var rosterGroup = new EfRosterGroup(GuidRosterGroupDefault, "Default");
            RosterGroups.Add(rosterGroup);

            GuidRosterGroupFavourites = aGuidRosterGroupFavourites;
            rosterGroup = new EfRosterGroup(GuidRosterGroupFavourites, "Favourites");
            RosterGroups.Add(rosterGroup);

            // Both orders start identical and list every group in RosterGroups, for example "d,f"
            // for the Default and Favourites GUIDs.
            RosterGroupOrder = BuildRosterGroupOrder(RosterGroups);
            TeamGroupOrder = BuildRosterGroupOrder(RosterGroups);

            KnownServerGroups = string.Empty;
            HiddenServerGroupsInTeamPanel = string.Empty;
            HiddenServerGroupsInContact = string.Empty;
        }

        /// <summary>
        /// Throws ArgumentNullException for a null name and ArgumentException when RosterGroups is
        /// null. The new group gets a fresh GUID but is not added to RosterGroupOrder; the order
        /// repair later appends groups missing from the order.
        /// </summary>
        public EfRosterGroup AddRosterGroup(string aName)
        {
            if (aName == null)
            {
                throw new ArgumentNullException("aName");
            }

            if (RosterGroups == null)
            {
                throw new ArgumentException();
            }

            var guidRosterGroup = Guid.NewGuid();
            var rosterGroup = new EfRosterGroup(guidRosterGroup, aName);
            RosterGroups.Add(rosterGroup);
            return rosterGroup;
        }

        /// <summary>
        /// Matches by ObjectGuid. A match keeps the existing instance and copies the sync data into
        /// it, while an unknown GUID adds aGroup itself. RosterGroups and aGroup must not be null.
        /// </summary>
        public void AddOrUpdateGroup(EfRosterGroup aGroup)
        {
            var existingGroup = RosterGroups.FirstOrDefault(e => e.ObjectGuid == aGroup.ObjectGuid);
            if (existingGroup != null)
            {
                // copy members
                existingGroup.CopySyncDataFrom(aGroup);
            }
            else
            {
                // insert completly new
                RosterGroups.Add(aGroup);
            }
        }

        /// <summary>
        /// Leaves every collection and string null, because InitEmptyObject is not called here.
        /// </summary>
        internal EfUserProxy() { }

        /// <summary>
        /// Resets everything except ObjectGuid and RowVersion. DtModified takes the same value as
        /// DtCreated, so a new object reads as never modified.
        /// </summary>
        public void InitEmptyObject()
        {
            DtCreated = EfDbContext.UtcNowDb;
            DtModified = DtCreated;
            UserContact = null;
            RosterContacts = new List<EfRosterContact>();
            JournalEntries = new List<EfJournalEntry>();
            JournalContacts = new List<EfJournalContact>();
            Reminders = new List<EfReminder>();
            OneToOnePartnerDataItems = new List<EfOneToOnePartnerDataItem>();
            Appointments = new List<EfAppointment>();
            RosterGroups = new List<EfRosterGroup>();
            RosterGroupOrder = string.Empty;
            TeamGroupOrder = string.Empty;
            KnownServerGroups = string.Empty;
            HiddenServerGroupsInContact = string.Empty;
            HiddenServerGroupsInTeamPanel = string.Empty;
            GuidRosterGroupDefault = Guid.Empty;
            GuidRosterGroupFavourites = Guid.Empty;
        }

        public EfUserProxy(Guid aObjectGuid)
        {
            ObjectGuid = aObjectGuid;
            InitEmptyObject();
        }

        #region RosterOrder handling

        /// <summary>
        /// Each call parses anew and returns a new list, so editing the result changes nothing
        /// until it is written back. Null or empty gives an empty list, and any unparsable entry
        /// empties the whole result. For example, "g1,,g2" fails on the empty piece and yields no
        /// GUIDs at all.
        /// </summary>
        public List<Guid> RosterGroupOrderList
        {
            get
            {
                if (string.IsNullOrEmpty(RosterGroupOrder))
                {
                    return new List<Guid>();
                }
                try
                {
                    var split = RosterGroupOrder.Split(',');
                    var result = split.Select(s => Guid.Parse(s)).ToList();
                    return result;
                }
                catch
                {
                    return new List<Guid>();
                }
            }
        }

        /// <summary>
        /// Same parsing rules as RosterGroupOrderList, applied to TeamGroupOrder.
        /// </summary>
        public List<Guid> TeamGroupOrderList
        {
            get
            {
                if (string.IsNullOrEmpty(TeamGroupOrder))
                {
                    return new List<Guid>();
                }
                try
                {
                    var split = TeamGroupOrder.Split(',');
                    var result = split.Select(s => Guid.Parse(s)).ToList();
                    return result;
                }
                catch
                {
                    return new List<Guid>();
                }
            }
        }
        /// <summary>
        /// Same parsing rules, applied to HiddenServerGroupsInContact.
        /// </summary>
        public List<Guid> HiddenServerGroupsInContactList
        {
            get
            {
                if (string.IsNullOrEmpty(HiddenServerGroupsInContact))
                {
                    return new List<Guid>();
                }
                try
                {
                    var split = HiddenServerGroupsInContact.Split(',');
                    var result = split.Select(s => Guid.Parse(s)).ToList();
                    return result;
                }
                catch
                {
                    return new List<Guid>();
                }
            }
        }

        /// <summary>
        /// Same parsing rules, applied to HiddenServerGroupsInTeamPanel.
        /// </summary>
        public List<Guid> HiddenServerGroupsInTeamPanelList
        {
            get
            {
                if (string.IsNullOrEmpty(HiddenServerGroupsInTeamPanel))
                {
                    return new List<Guid>();
                }
                try
                {
                    var split = HiddenServerGroupsInTeamPanel.Split(',');
                    var result = split.Select(s => Guid.Parse(s)).ToList();
                    return result;
                }
                catch
                {
                    return new List<Guid>();
                }
            }
        }

        /// <summary>
        /// Joins the groups' ObjectGuids in list order; null or empty input gives an empty string.
        /// The default Guid text form is accepted by Guid.Parse, so the list properties read it
        /// back unchanged.
        /// </summary>
        private static string BuildRosterGroupOrder(List<EfRosterGroup> aRosterGroups)
        {
            var result = string.Empty;
            if (aRosterGroups != null && aRosterGroups.Any())
            {
                result = string.Join(",", aRosterGroups.Select(e => e.ObjectGuid));
            }
            return result;
        }

        /// <summary>
        /// Public GUID-list overload with the same rules; the CheckAndRepair methods use it to
        /// store a repaired order.
        /// </summary>
        public static string BuildRosterGroupOrder(List<Guid> a_rosterGroupGuids)
        {
            var result = string.Empty;
            if (a_rosterGroupGuids != null && a_rosterGroupGuids.Any())
            {
                result = string.Join(",", a_rosterGroupGuids);
            }
            return result;
        }

        /// <summary>
        /// A null order throws; a null server set counts as empty. The list is passed by ref
        /// because the repair may replace it with a deduplicated copy. When anything changed,
        /// RosterGroupOrder is rewritten and the caller's variable receives a newly parsed list.
        /// </summary>
        public void CheckAndRepairGroupOrder(ref List<Guid> a_groupOrder, HashSet<Guid> a_serverGroups, List<Guid> a_serverOrder = null)
        {
            if (a_groupOrder == null)
            {
                throw new ArgumentNullException("a_groupOrder");
            }
            if (a_serverGroups == null)
            {
                a_serverGroups = new HashSet<Guid>();
            }
            var changes = DoCheckAndRepairGroupOrder(ref a_groupOrder, a_serverGroups, a_serverOrder);
            if (changes)
            {
                // The string must be stored first, since the list that follows is parsed from it.
                RosterGroupOrder = BuildRosterGroupOrder(a_groupOrder);
                // make sure to update list
                a_groupOrder = RosterGroupOrderList;
            }
        }

        /// <summary>
        /// Same steps as CheckAndRepairGroupOrder, but stores the result in TeamGroupOrder.
        /// </summary>
        public void CheckAndRepairTeamGroupOrder(ref List<Guid> a_teamGroupOrder, HashSet<Guid> a_serverGroups, List<Guid> a_serverOrder = null)
        {
            if (a_teamGroupOrder == null)
            {
                throw new ArgumentNullException("a_teamGroupOrder");
            }
            if (a_serverGroups == null)
            {
                a_serverGroups = new HashSet<Guid>();
            }
            var changes = DoCheckAndRepairGroupOrder(ref a_teamGroupOrder, a_serverGroups, a_serverOrder);
            if (changes)
            {
                TeamGroupOrder = BuildRosterGroupOrder(a_teamGroupOrder);
                // make sure to update list
                a_teamGroupOrder = TeamGroupOrderList;
            }
        }

        /// <summary>
        /// Returns true if the list changed. With RosterGroups null, only duplicates are removed.
        /// Otherwise, order entries that are neither server groups nor local groups are dropped,
        /// and then local groups and server groups missing from the original order are added.
        /// Example: order [A,X], local {A,B}, server {C}: X goes, B and C are added, giving
        /// [A,B,C].
        /// </summary>
        private bool DoCheckAndRepairGroupOrder(ref List<Guid> a_groupOrder, HashSet<Guid> a_serverGroups, List<Guid> a_serverOrder)
        {
            if (a_groupOrder == null)
            {
                throw new ArgumentNullException("a_groupOrder");
            }

            bool changes = false;

            if (RosterGroups != null)
            {
                // first remove all locally deleted groups 
                HashSet<Guid> groupOrderSet = new HashSet<Guid>(a_groupOrder);
                // Iterates the snapshot set rather than the list, so removing from a_groupOrder
                // does not disturb the enumeration.
                foreach (var group in groupOrderSet)
                {
                    if (!a_serverGroups.Contains(group) && RosterGroups.All(a_rosterGroup => a_rosterGroup.ObjectGuid != group))
                    {
                        a_groupOrder.Remove(group);
                        changes = true;
                    }
                }
                // now add all roster groups not in order list
                var rosterGroups = RosterGroups.Where(a_group => !groupOrderSet.Contains(a_group.ObjectGuid)).Select(a_group => a_group.ObjectGuid);
                // The query is deferred and compares against the snapshot taken before removals,
                // so it evaluates the same way here and again inside DoAddGroupsWithOrder.
                if (rosterGroups.Any())
                {
                    changes = true;
                    DoAddGroupsWithOrder(a_groupOrder, rosterGroups, a_serverOrder);
                }
                // now add all previously unknown server groups
                var serverGroups = a_serverGroups.Where(a_group => !groupOrderSet.Contains(a_group));
                // A group that is both local and on the server, and missing from the order, is
                // added here a second time; the duplicate removal below keeps the first copy.
                if (serverGroups.Any())
                {
                    changes = true;
                    DoAddGroupsWithOrder(a_groupOrder, serverGroups, a_serverOrder);
                }
            }

            // now make sure that we have no duplicates in list (should never happen)
            var groupOrderWithoutDuplicates = a_groupOrder.Distinct().ToList();
            // Distinct keeps the first occurrence of each GUID, so earlier positions win.
            if (a_groupOrder.Count != groupOrderWithoutDuplicates.Count)
            {
                changes = true;
                // This replaces the caller's list reference, which is why the parameter is ref.
                a_groupOrder = groupOrderWithoutDuplicates;
            }


            return changes;
        }

        /// <summary>
        /// Does nothing if the order or the groups to add are null, and simply appends when there
        /// is no server order. Otherwise, a group first on the server goes to the front. A group in
        /// the middle goes right after its nearest server predecessor that is already in the order.
        /// Any other group is appended. Example: server [A,B,C,D] with order [A,C]: adding B gives
        /// [A,B,C], and adding D appends it.
        /// </summary>
        private void DoAddGroupsWithOrder(List<Guid> aGroupOrder, IEnumerable<Guid> aAddGroups, List<Guid> aServerOrder)
        {
            if (aGroupOrder == null || aAddGroups == null)
            {
                return;
            }

            if (aServerOrder == null)
            {
                aGroupOrder.AddRange(aAddGroups);
                return;
            }
            foreach (var group in aAddGroups)
            {
                var serverIndex = aServerOrder.IndexOf(group);
                if (serverIndex == 0)
                {
                    // insert at server at first position
                    aGroupOrder.Insert(0, group);
                }
                else if (0 < serverIndex && serverIndex < aServerOrder.Count-1)
                {
                    // iterate until first server group before current server group is in order list and insert afterwards
                    var inserted = false;
                    // Pre-decrement starts at the direct predecessor and stops once the index goes
                    // below zero; groups inserted earlier in this loop also count as predecessors.
                    while (!inserted && --serverIndex >= 0)
                    {
                        var beforeGroup = aServerOrder[serverIndex];
                        var groupIndex = aGroupOrder.IndexOf(beforeGroup);
                        if (groupIndex >= 0)
                        {
                            aGroupOrder.Insert(groupIndex + 1, group);
                            inserted = true;
                        }
                    }
                    if (!inserted)
                    {
                        aGroupOrder.Add(group);
                    }
                }
                else
                {
                    // simply add at end of order for unknown groups or groups on the last server position at end
                    aGroupOrder.Add(group);
                }
            }
        }

        /// <summary>
        /// Removes from a_hiddenGroups, in place, every GUID not in a_allGroups. The ToList
        /// snapshot lets the set shrink during the loop. The hidden-group strings are not rewritten
        /// here, and neither argument may be null.
        /// </summary>
        public void RepairHiddenGroups(HashSet<Guid> a_hiddenGroups, HashSet<Guid> a_allGroups)
        {
            foreach (var group in a_hiddenGroups.ToList())
            {
                if (!a_allGroups.Contains(group))
                {
                    a_hiddenGroups.Remove(group);
                }
            }
        }
        
        #endregion  // RosterOrder

        /// <summary>
        /// The inherited properties are mapped into table EfUserProxy, with ObjectGuid as a key
        /// that the caller supplies.
        /// </summary>
        public static void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Constraints
            modelBuilder.Entity<EfUserProxy>().Map(m => m.MapInheritedProperties()).ToTable("EfUserProxy");
            modelBuilder.Entity<EfUserProxy>().HasKey(ent => ent.ObjectGuid);
            modelBuilder.Entity<EfUserProxy>().Property(ent => ent.ObjectGuid).HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            modelBuilder.Entity<EfUserProxy>().Property(ent => ent.RowVersion).IsRowVersion();
            // Roster groups require a user proxy but do not cascade on delete, so the database
            // keeps a proxy's groups when the proxy is deleted, unlike the cascading relations
            // that follow.
            modelBuilder.Entity<EfRosterGroup>().HasRequired(grp => grp.UserProxy).WithMany(up => up.RosterGroups).HasForeignKey(grp => grp.FkUserProxyGuid).WillCascadeOnDelete(false);
            modelBuilder.Entity<EfRosterContact>().HasRequired(contact => contact.UserProxy).WithMany(user => user.RosterContacts).HasForeignKey(contact => contact.FkUserProxyGuid).WillCascadeOnDelete(true);
            // Many-to-many between roster groups and user contacts through join table
            // EfRosterGroupsAndUserContacts; the left key refers to the roster group.
            modelBuilder.Entity<EfRosterGroup>()
                .HasMany(group => group.Users)
                .WithMany(contact => contact.RosterGroups)
                .Map(c =>
                {
                    c.MapLeftKey("FKRosterGroupGuid");
                    c.MapRightKey("FKUserContactGuid");
                    c.ToTable("EfRosterGroupsAndUserContacts");
                });

            // A second many-to-many, linking roster groups to roster contacts through join table
            // EfRosterGroupsAndRosterContacts.
            modelBuilder.Entity<EfRosterGroup>()
                .HasMany(group => group.RosterContacts)
                .WithMany(contact => contact.RosterGroups)
                .Map(c =>
                {
                    c.MapLeftKey("FKRosterGroupGuid");
                    c.MapRightKey("FKContactGuid");
                    c.ToTable("EfRosterGroupsAndRosterContacts");
                });
            // Journal constraints
            modelBuilder.Entity<EfJournalContact>().HasRequired(contact => contact.UserProxy).WithMany(user => user.JournalContacts).HasForeignKey(contact => contact.FkUserProxyGuid).WillCascadeOnDelete(true);
            modelBuilder.Entity<EfJournalEntry>().HasRequired(contact => contact.UserProxy).WithMany(user => user.JournalEntries).HasForeignKey(contact => contact.FkUserProxyGuid).WillCascadeOnDelete(true);
            // A journal entry may optionally point to a partner journal contact and, separately,
            // to a partner user contact, each through its own foreign key.
            modelBuilder.Entity<EfJournalEntry>().HasOptional(jentry => jentry.PartnerJournalContact).WithMany(jcontact => jcontact.JournalEntries).HasForeignKey(jentry => jentry.FkPartnerJournalContact);
            modelBuilder.Entity<EfJournalEntry>().HasOptional(jentry => jentry.PartnerUserContact).WithMany(jcontact => jcontact.JournalEntries).HasForeignKey(jentry => jentry.FkPartnerUserContact);
            // Reminder constraints
            modelBuilder.Entity<EfReminder>().HasRequired(a_ar => a_ar.UserProxy).WithMany(a_u => a_u.Reminders).HasForeignKey(a_ar => a_ar.FkUserProxyGuid).WillCascadeOnDelete(true); ;
            // OneToOnePartnerDataItem   constraints
            modelBuilder.Entity<EfOneToOnePartnerDataItem>().HasRequired(a_ar => a_ar.UserProxy).WithMany(a_u => a_u.OneToOnePartnerDataItems).HasForeignKey(a_ar => a_ar.FkUserProxyGuid).WillCascadeOnDelete(true); ;
            // Appointment constraints
            modelBuilder.Entity<EfAppointment>().HasRequired(a_ar => a_ar.UserProxy).WithMany(a_u => a_u.Appointments).HasForeignKey(a_ar => a_ar.FkUserProxyGuid).WillCascadeOnDelete(true); ;
        }
        #endregion Methods
    }
}
