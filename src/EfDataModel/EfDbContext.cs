/*
 * Entity Framework 6 context for the application's SQL Server database. It exposes one DbSet per
 * entity table and lets entities be used only after a single process-wide initialization has
 * migrated the database to the newest version. Initialize is called once with an ATDataConnection:
 * it registers a migrate-to-latest initializer, runs it through a temporary context, and then sets
 * the shared flag. Only after that does Create hand out contexts. Each context opens a running
 * access on its connection and ends it in Dispose, and OnModelCreating lets each entity class map
 * its own table.
 */
using System;
using System.Linq;
using CALBEREL.Atlas.Config;
using System.Data.Entity;
using CALBEREL.Atlas.Data;
using System.Data.Entity.ModelConfiguration.Conventions;
using System.Data.Entity.SqlServer;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;
using System.Data.Entity.Core;
using System.Data.Entity.Core.Objects;
using CALBEREL.Atlas.Migrations;
using CALBEREL.Atlas.EfDataModel;

namespace CALBEREL.Atlas.EfDataModel
{
    /// <summary>
    /// A context built by Create always wraps an ATDataConnection's SqlConnection. The static flag
    /// and lock below are shared by every instance in the process.
    /// </summary>
    public class EfDbContext : DbContext
    {
        // - Initialize DB Model (call one time, when db connection created)
        static private volatile bool m_Initialized = false;
        /// <summary>
        /// The lock taken by Initialize, IsInitialized and Create whenever the flag still reads
        /// false, so readers wait until a running initialization has finished.
        /// </summary>
        static private readonly object m_GlobalSync = new object();
        /// <summary>
        /// The handle returned by StartDataAccess in the connection-based constructor and disposed
        /// in Dispose. It stays null for the parameterless constructor.
        /// </summary>
        private ATDataConnection.ATDataRunningAccess m_runningAccess = null;

        // - Constants
        public static class Constants
        {
            public static class Index
            {
                public const string EfCallCenterContainer_UniqueIndex_Name = "CallCenterContainerNameIndex";
            }
            public static class MaxLength
            {
                public const Int32 Default = 256;                       // for whatever
                public const Int32 VdirRef = 4000;      // for Virtual Directory Reference
                /// <summary>
                /// SQL Server limits an index key to 900 bytes, and an nvarchar character takes 2
                /// bytes, so 450 characters is the longest string column that still fits whole in
                /// an index key.
                /// </summary>
                public const Int32 StringIndexField = 450; // can be safely used in string-indexes and as p-key
            }
            public static class Table
            {
                /// <summary>
                /// Table-name constants. A changed value points the mapping at a different table
                /// than the one the migrations created.
                /// </summary>
                public const String EfUserProxy = "EfUserProxy";
                public const String EfUserContact = "EfUserContact";
                public const String EfUserContactPhoto = "EfUserContactPhoto";
                public const String EfRosterContact = "EfRosterContact";
                public const String EfRosterContactPhoto = "EfRosterContactPhoto";
                public const String EfRosterGroup = "EfRosterGroup";
                public const String EfJournalEntry = "EfJournalEntry";
                public const String EfJournalContact = "EfJournalContact";
                public const String EfAdminLogEntry = "EfAdminLogEntry";
                public const String EfGlobalEntry = "EfGlobalEntry";
                public const String EfUserPushNotificationDevices = "EfUserPushNotificationDevices";
                public const String EfTeamContainer = "EfTeamContainer";
                public const String EfFederationSettings = "EfFederationSettings";
                public const String EfEndPoints = "EfEndPoints";
                public const String EfGraphApp = "EfGraphApp";
                public const String EfGraphSettings = "EfGraphSettings";
                public const String EfOperationExclusions = "EfOperationExclusions";
                public const String EfCallCenterQueue = "EfCallCenterQueue";
                public const String EfCallCenterContainer = "EfCallCenterContainer";
                public const String EfCallCenterContainerUsers = "EfCallCenterContainerUsers";
                public const String EfCallCenterQueueAgents = "EfCallCenterQueueAgents";

                public const String EfCallCenterOperationTimes = "EfCallCenterOperationTimes";

                public const String EfCallCenterOperationExclusions = "EfCallCenterOperationExclusions";
                public const String EfCallCenterSounds = "EfCallCenterSounds";
                public const String EfCallCenterQueueSounds = "EfCallCenterQueueSounds";
                public const String EfCallCenterQueueForwardings = "EfCallCenterQueueForwardings";
                public const String EfCallCenterGlobalSettings = "EfCallCenterGlobalSettings";
                public const String EfReminder = "EfReminder";
                public const String EfAppointment = "EfAppointment";
                public const String EfSatelliteManagementSettings = "EfSatelliteManagementSettings";
                public const String EfEnforcedClientLoggingSettings = "EfEnforcedClientLoggingSettings";
                public const String EfEnforcedClientLoggingUsers = "EfEnforcedClientLoggingUsers";
                public const String EfOneToOnePartnerDataItem = "EfOneToOnePartnerDataItem";
                public const String EfATCMeetingAccess = "EfATCMeetingAccess";
                public const String EfATCMeetingAppointment = "EfATCMeetingAppointment";
                public const String EfATCMeetingContainer = "EfATCMeetingContainer";
                public const String EfATCMeetingMember = "EfATCMeetingMember";
                public const String EfATCMeetingMemberEmailAddress = "EfATCMeetingMemberEmailAddress";
                public const String EfATCMeetingMemberTelephoneNumber = "EfATCMeetingMemberTelephoneNumber";
                public const String EfATCMeetingRoom = "EfATCMeetingRoom";
                public const String EfATCMeetingRoomMember = "EfATCMeetingRoomMember";
                public const String EfATCMeetingSettingsTemplate = "EfATCMeetingSettingsTemplate";
                public const String EfMeetingGlobalStatistics = "EfMeetingGlobalStatistics";
                public const String EfMeetingGuest = "EfMeetingGuest";
                public const String EfUserPushNotificationSchedule = "EfUserPushNotificationSchedule";
                public const String EfUserPushNotificationDoNotDisturbUntil = "EfUserPushNotificationDoNotDisturbUntil";
                public const String EfPushNotificationDeliveryLog = "EfPushNotificationDeliveryLog";
                public const String EfRegisteredApiClients = "EfRegisteredApiClients";
            }
        }

        #region DbSets
        /// <summary>
        /// EF finds the mapped entity types through these DbSet properties. Each of them also needs
        /// its own OnModelCreating call below to get its table configuration.
        /// </summary>
        public DbSet<EfUserProxy> DsUserProxies { get; set; }
        public DbSet<EfUserContact> DsUserContacts { get; set; }
        public DbSet<EfRosterContact> DsRosterContacts { get; set; }
        public DbSet<EfRosterContactPhoto> DsRosterContactPhotos { get; set; }
        public DbSet<EfUserContactPhoto> DsUserContactPhotos { get; set; }
        public DbSet<EfRosterGroup> DsRosterGroups { get; set; }
        public DbSet<EfJournalEntry> DsJournalEntries { get; set; }
        public DbSet<EfJournalContact> DsJournalContacts { get; set; }
        public DbSet<EfAdminLogEntry> DsAdminLogEntries { get; set; }
        public DbSet<EfGlobalEntry> DsGlobalEntries { get; set; }

        public DbSet<EfUserPushNotificationDevices> DsUserPushNotificationDevices { get; set; }
        public DbSet<EfUserPushNotificationSchedule> DsUserPushNotificationSchedules { get; set; }
        public DbSet<EfUserPushNotificationDoNotDisturbUntil> DsUserPushNotificationDoNotDisturbUntil { get; set; }
        public DbSet<EfPushNotificationDeliveryLog> DsPushNotificationDeliveryLog { get; set; }

        public DbSet<EfRegisteredApiClients> DsRegisteredApiClients { get; set; }

        public DbSet<EfTeamContainer> DsTeamContainers { get; set; }

        public DbSet<EfFederationSettings> FederationSettings { get; set; }
        public DbSet<EfEndPoints> EndPoints { get; set; }

        public DbSet<EfGraphApp> DsGraphApp { get; set; }

        public DbSet<EfOperationExclusions> DsOperationExclusions { get; set; }

        public DbSet<EfCallCenterOperationTimes> DsCallCenterOperationTimes { get; set; }

        public DbSet<EfCallCenterOperationExclusions> DsCallCenterOperationExclusions { get; set; }

        public DbSet<EfCallCenterQueue> DsCallCenterQueues { get; set; }
        public DbSet<EfCallCenterContainer> DsCallCenterContainers { get; set; }
        public DbSet<EfCallCenterContainerUsers> DsCallCenterContainerUsers { get; set; }

        public DbSet<EfCallCenterQueueAgents> DsCallCenterQueueAgents { get; set; }

        public DbSet<EfCallCenterSounds> DsCallCenterSounds { get; set; }

        public DbSet<EfCallCenterQueueSounds> DsCallCenterQueueSounds { get; set; }

        public DbSet<EfCallCenterGlobalSettings> DsCallCenterGlobalSettings { get; set; }

        public DbSet<EfReminder> DsReminders { get; set; }

        public DbSet<EfOneToOnePartnerDataItem> DsOneToOnePartnerDataItem { get; set; }

        public DbSet<EfAppointment> DsAppointments { get; set; }

        public DbSet<EfSatelliteManagementSettings> DsSatelliteManagementSettings { get; set; }

        public DbSet<EfEnforcedClientLoggingSettings> DsEnforcedClientLoggingSettings { get; set; }
        public DbSet<EfEnforcedClientLoggingUsers> DsEfEnforcedClientLoggingUsers { get; set; }

        public DbSet<EfATCMeetingAccess> DsEfATCMeetingAccess { get; set; }
        public DbSet<EfATCMeetingAppointment> DsEfATCMeetingAppointment { get; set; }
        public DbSet<EfATCMeetingContainer> DsEfATCMeetingContainer { get; set; }
        public DbSet<EfATCMeetingMember> DsEfATCMeetingMember { get; set; }
        public DbSet<EfATCMeetingRoom> DsEfATCMeetingRoom { get; set; }
        public DbSet<EfATCMeetingRoomMember> DsEfATCMeetingRoomMember { get; set; }
        public DbSet<EfATCMeetingSettingsTemplate> DsEfATCMeetingSettingsTemplate { get; set; }
        public DbSet<EfMeetingGlobalStatistics> DsMeetingGlobalStatistics { get; set; }

        public DbSet<EfMeetingGuest> DsMeetingGuests { get; set; }
        #endregion DbSets

        #region Konstruktoren

        /// <summary>
        /// Lazy loading is off in both constructors, so related entities load only through explicit
        /// Include or explicit loading, never on property access.
        /// </summary>
        private EfDbContext()
            : base()
        {
            Configuration.LazyLoadingEnabled = false;
        }

        /// <summary>
        /// initializes this to be used for an connection allready open again,
        /// maybe from an transaction... etc.  -if aContextOwnsDbConnection is true-,
        /// it is responsable to close the db connection and dispose the connection object.
        /// </summary>
        /// <param name="aDbConnection"></param>
        /// <param name="aContextOwnsDbConnection"></param>
        private EfDbContext(ATDataConnection aDbConnection, bool aContextOwnsDbConnection)
            : base(aDbConnection.SqlConnection, aContextOwnsDbConnection)
        {
            // Lazy loading is off here as well, for the same reason as in the parameterless
            // constructor.
            Configuration.LazyLoadingEnabled = false;
            // The access started here stays open for the context's lifetime and is released in
            // Dispose, not at the end of the constructor.
            m_runningAccess = aDbConnection.StartDataAccess(true);
        }

        /// <summary>
        /// The unused local exists only so the typeof expression binds this assembly to the
        /// EntityFramework.SqlServer provider type before any context is built.
        /// </summary>
        static EfDbContext()
        {
            // ensure DB-Provider class initialized
            Type SqlDbProviderType = typeof(SqlProviderServices);
        }

        /// <summary>
        /// The fast path reads the volatile flag without locking. Only while it is false is it read
        /// again under the lock, so a caller blocks behind a running Initialize and then sees its
        /// outcome.
        /// </summary>
        public static bool IsInitialized
        {
            get
            {
                if (!m_Initialized)
                {
                    lock (m_GlobalSync)
                    {
                        return m_Initialized;
                    }
                }
                else
                {
                    return true;
                }
            }
        }

        /// <summary>
        /// initializes the db-model once and update db 
        /// to currect version - 'owning' aDbConnection.
        /// 
        /// after succefull initialization the db
        /// is ready to use.
        /// 
        /// WARNING
        /// - call once, when db connection is created and used the first time.
        /// - after initialization the db connection should only be used
        /// with EF.db-model.
        /// Do not use loose sql-connection modifications later, since
        /// the base-model beetween query/update must not change.
        /// 
        /// everytime, when db-model-version is 'manually' 
        ///  changed, this function must be called for 
        /// affecting db connections.
        /// 
        /// The initialized flag-state is thread-global and set
        /// to true after successfull initialization.
        /// 
        /// If this method fails, the error is logged and the exception is rethrown.
        /// 
        /// </summary>
        public static void Initialize(ATDataConnection aDbConnection)
        {
            // Checked before any locking, so a null connection fails at once even when the model
            // is already initialized.
            if (aDbConnection == null)
            {
                throw new ArgumentNullException("aDbConnection");
            }

            try
            {
                // check if allready initialized -not synced again-.
                if (!m_Initialized)
                {
                    // wait till otherwise initializins
                    // thread is reaching this point...
                    lock (m_GlobalSync)
                    {
                        // ensure initialized after synced again...
                        if (m_Initialized)
                        {
                            return;
                        }

                        // - use standalone initializer for EF context initialization
                        Database.SetInitializer<EfDbContext>(new MigrateDatabaseToLatestVersion<EfDbContext, EfDbMigration>(true));

                        // The configured migration timeout is logged up front because a long
                        // migration can make this call seem to hang.
                        EfLogServices.LOG_INFO("EfDbContext.Initialize", "ids_EmptyResource", String.Format("Initializing EF DB-Model. This may take some time.\nDatabaseMigrationSQLTimeOut: {0} seconds", ATConfigFile.DatabaseMigrationSQLTimeOut));

                        // The context is created with ownership false, so disposing it leaves
                        // aDbConnection open for the caller. Disposing it also ends the running
                        // access it started.
                        using (EfDbContext efDbCtx = new EfDbContext(aDbConnection, false))
                        {
                            // initialize db-context -runs migration to latest version anyway like the commandline migration tool-
                            efDbCtx.Database.Initialize(false);
                        }

                        // This point is reached only if Database.Initialize returned without
                        // throwing.
                        EfLogServices.LOG_INFO("EfDbContext.Initialize", "ids_EmptyResource", "Initializing EF DB-Model. Initialized.");

                        // everytime, when this method successfully reach
                        // this point this process
                        // is allready initialized for all afterwards created db conections.
                        m_Initialized = true;
                    }
                }
            }
            catch (AutomaticMigrationsDisabledException e)
            {
                // This exception type is caught on its own so it is logged as an internal error,
                // separate from the timeout advice below. The bare throw keeps the original stack
                // trace.
                String excStr = ATDataServices.GetExceptionMessage(e);

                EfLogServices.LOG_ERROR("EfDbContext.Initialize", "ids_EmptyResource", "Internal Error. Cannot initialize EF DB-Model. " + excStr);
                throw;
            }
            catch (Exception e)
            {
                // Any other failure, for example a migration command timing out, ends up here.
                String excStr = ATDataServices.GetExceptionMessage(e);

                // The message suggests double the current timeout as a ready-to-paste config
                // element. With DatabaseMigrationSQLTimeOut at 300 it shows
                // databaseMigrationSQLTimeOut="600". The exception is rethrown after logging.
                EfLogServices.LOG_ERROR("EfDbContext.Initialize", "ids_EmptyResource", "Cannot initialize EF DB-Model. Maybe there is a long running migration pending. Try to increase the timeout [seconds] in atlas.xml. \n" + "<Databases databaseMigrationSQLTimeOut=" + "\"" + (2 * ATConfigFile.DatabaseMigrationSQLTimeOut).ToString() + "\">\n\nException: " + excStr);
                throw;
            }
        }

        #endregion Konstruktoren


        #region Specific From OnModelCreating

        /// <summary>
        /// EF calls this when the model is first built for this context type, and the built model
        /// is cached after that. Each entity class applies its own table, key and index
        /// configuration, so a new DbSet also needs a matching call here.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder aModelBuilder)
        {
            EfUserProxy.OnModelCreating(aModelBuilder);
            EfUserContact.OnModelCreating(aModelBuilder);
            EfRosterContact.OnModelCreating(aModelBuilder);
            EfRosterGroup.OnModelCreating(aModelBuilder);
            EfJournalEntry.OnModelCreating(aModelBuilder);
            EfJournalContact.OnModelCreating(aModelBuilder);
            EfAdminLogEntry.OnModelCreating(aModelBuilder);
            EfGlobalEntry.OnModelCreating(aModelBuilder);

            EfUserPushNotificationDevices.OnModelCreating(aModelBuilder);
            EfUserPushNotificationSchedule.OnModelCreating(aModelBuilder);
            EfUserPushNotificationDoNotDisturbUntil.OnModelCreating(aModelBuilder);
            EfPushNotificationDeliveryLog.OnModelCreating(aModelBuilder);

            EfRegisteredApiClients.OnModelCreating(aModelBuilder);


            EfTeamContainer.OnModelCreating(aModelBuilder);

            EfGraphApp.OnModelCreating(aModelBuilder);

            EfOperationExclusions.OnModelCreating(aModelBuilder);

            EfCallCenterContainer.OnModelCreating(aModelBuilder);
            EfCallCenterContainerUsers.OnModelCreating(aModelBuilder);
            EfCallCenterQueue.OnModelCreating(aModelBuilder);

            EfCallCenterQueueAgents.OnModelCreating(aModelBuilder);

            EfCallCenterOperationTimes.OnModelCreating(aModelBuilder);

            EfCallCenterOperationExclusions.OnModelCreating(aModelBuilder);
            EfCallCenterSounds.OnModelCreating(aModelBuilder);
            EfCallCenterQueueSounds.OnModelCreating(aModelBuilder);

            EfCallCenterGlobalSettings.OnModelCreating(aModelBuilder);

            EfReminder.OnModelCreating(aModelBuilder);

            EfOneToOnePartnerDataItem.OnModelCreating(aModelBuilder);

            EfAppointment.OnModelCreating(aModelBuilder);

            EfSatelliteManagementSettings.OnModelCreating(aModelBuilder);

            EfEnforcedClientLoggingSettings.OnModelCreating(aModelBuilder);
            EfEnforcedClientLoggingUsers.OnModelCreating(aModelBuilder);

            EfATCMeetingAccess.OnModelCreating(aModelBuilder);
            EfATCMeetingAppointment.OnModelCreating(aModelBuilder);
            EfATCMeetingContainer.OnModelCreating(aModelBuilder);
            EfATCMeetingMember.OnModelCreating(aModelBuilder);
            EfATCMeetingRoom.OnModelCreating(aModelBuilder);
            EfATCMeetingRoomMember.OnModelCreating(aModelBuilder);
            EfATCMeetingSettingsTemplate.OnModelCreating(aModelBuilder);
            EfMeetingGlobalStatistics.OnModelCreating(aModelBuilder);


            EfMeetingGuest.OnModelCreating(aModelBuilder);



            // The base call runs last, after all entity configurations have been registered on the
            // builder.
            base.OnModelCreating(aModelBuilder);
        }
        #endregion


        #region Funcs
        // this is singleton...connection avail. only after initialize.
        // -use to create db connections anytime
        // aContextOwnsDbConnection - specifies that the DbContext is finally responsible for closing and disposing the aDbConnection. In versions prior than EF6, you had to dispose aDbConnection manually. In EF6 onward, it is recommended that all contexts should be created with aContextOwnsDbConnection=true so that the DbContext is responsible for closing and disposing the connection afterwards.
        public static EfDbContext Create(ATDataConnection aDbConnection, Boolean aContextOwnsDbConnection = true)
        {
            if (!m_Initialized)
            {
                lock (m_GlobalSync)
                {
                    if (m_Initialized)
                    {
                        return new EfDbContext(aDbConnection, aContextOwnsDbConnection);
                    }
                    else
                    {
                        // Raised whenever Initialize has not yet completed successfully in this
                        // process, including after a failed attempt.
                        throw new NotSupportedException("EF model is not initialized.");
                    }
                }
            }
            else
            {
                return new EfDbContext(aDbConnection, aContextOwnsDbConnection);
            }
        }

        /// <summary>
        /// The running access is ended only on an explicit dispose, not from a finalizer. This
        /// happens before base.Dispose, so the access closes while an owned connection is still
        /// open.
        /// </summary>
        protected override void Dispose(bool a_inDispose)
        {
            if (a_inDispose)
            {
                if (m_runningAccess != null)
                {
                    m_runningAccess.Dispose();
                }
            }

            base.Dispose(a_inDispose);
        }

        /// <summary>
        /// Returns the current UTC time cut down to whole hundredths of a second. A time of
        /// 10:20:30.987 gives 10:20:30.980, and ticks below the millisecond are dropped because the
        /// constructor takes only whole fields.
        /// </summary>
        public static DateTime UtcNowDb
        {
            get
            {
                DateTime now = DateTime.UtcNow;
                // The integer division truncates rather than rounds: 987 / 10 is 98, and 98 * 10
                // gives 980.
                DateTime utcNow = new DateTime(now.Year, now.Month, now.Day, now.Hour, now.Minute, now.Second, (now.Millisecond / 10) * 10, DateTimeKind.Utc);
                return utcNow;
            }
        }

        /// <summary>
        /// Builds a sortable string from the time and a counter. The "u" format gives "yyyy-MM-dd
        /// HH:mm:ssZ", then come three millisecond digits, then three counter digits, so
        /// 10:20:30.980 with count 7 ends in "10:20:30Z980007". The time is formatted as given and
        /// not converted to UTC. A count above 999 adds a digit, so the string no longer has a
        /// fixed width or sorts correctly.
        /// </summary>
        public static String GetTimestamp(DateTime a_utcNow, Int32 a_cnt)
        {
            return a_utcNow.ToString("u") + String.Format("{0:000}", a_utcNow.Millisecond) + String.Format("{0:000}", a_cnt);
        }
        #endregion Funcs
    }
}
