using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;

namespace CALBEREL.Atlas.EfDataModel
{
	/// <summary>
	/// This is a mapper class for the database entity "EfAppointment".
	/// This class is derived from <see cref="IEntityWithGuidKey"/> wich is the base class
	/// for Entities, and implements the persistent attributes for Appointment objects.
	/// Note that this class is tagged with several attributes for the Entity Framework.
	/// These attributes will be used to create and migrate the model database which the 
	/// Entity Framework creates automatically in the database in order to work with objects.
	/// The OnModelCreating method performs the mapping of this class against the tables in
	/// the database.
	/// </summary>
    public class EfAppointment : IEntityWithGuidKey
    {
        /// <summary>
        /// Gets or sets the object unique identifier.
        /// </summary>
        /// <value>
        /// The object identifier.
        /// </value>
        [Index("IDX_Appointment_UserProxy_StartTime_ObjectGuid", 2)]        
        public Guid ObjectGuid { get; set; }        
        
        /// <summary>
        /// Gets or sets the Guid of the user that owns this appointment.
        /// </summary>
        /// <value>
        /// The fk user guid.
        /// </value>
        [Index("IDX_Appointment_UserProxy_StartTime_ObjectGuid", 0)]
        public Guid FkUserProxyGuid { get; set; }

        /// <summary>
        /// Gets or sets the user in the atlas database that owns this appointment.
        /// </summary>
        /// <value>
        /// The user.
        /// </value>
        public EfUserProxy UserProxy { get; set; }

        /// <summary>
        /// Gets or sets the start time of the last change.
        /// </summary>
        /// <value>
        /// The dt created.
        /// </value>
        public DateTime DtCreated { get; set; }

        /// <summary>
        /// Gets or sets the start time.
        /// </summary>
        /// <value>
        /// The dt start.
        /// </value>
        [Index("IDX_Appointment_UserProxy_StartTime_ObjectGuid", 1)]
        public DateTime? StartTime { get; set; }

        /// <summary>
        /// Gets or sets the end time.
        /// </summary>
        /// <value>
        /// The dt end.
        /// </value>
        public DateTime? EndTime { get; set; }

        /// <summary>
        /// Gets or sets the modification time.
        /// This time is set by Outlook (or any other client synchronizing to this database)
        /// to mark the last change in this appointment
        /// </summary>
        /// <value>
        /// The dt end.
        /// </value>
        public DateTime? ModificationTime { get; set; }

        /// <summary>
        /// Gets or sets the appointment subject.
        /// </summary>
        /// <value>
        /// The val subject.
        /// </value>
        public string Subject { get; set; }

        /// <summary>
        /// Gets or sets the location of the appointment.
        /// </summary>
        /// <value>
        /// The val location.
        /// </value>
        public string Location { get; set; }

        /// <summary>
        /// Gets or sets the organizer name.
        /// </summary>
        [MaxLength(256)]
        public string Organizer { get; set; }

        /// <summary>
        /// Gets or sets if the appointment is private.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is private; otherwise, <c>false</c>.
        /// </value>
        public bool IsPrivate { get; set; }

        /// <summary>
        /// Gets or sets the type of the origin.
        /// </summary>
        /// <value>
        /// The type of the origin.
        /// </value>
        public Int32 OriginType { get; set; }

        /// <summary>
        /// Gets or sets the origin item id.
        /// </summary>
        /// <value>
        /// The origin item id.
        /// </value>
        public String OriginItemId { get; set; }

        /// <summary>
        /// Gets or sets the conference DB guid.
        /// </summary>
        /// <value>
        /// The conference DB guid.
        /// </value>
        public Guid? ConferenceDbGuid { get; set; }

        /// <summary>
        /// Gets or sets the conference owner guid.
        /// </summary>
        /// <value>
        /// The conference owner guid.
        /// </value>
        public Guid? ConferenceOwnerGuid { get; set; }

        /// <summary>
        /// Gets or sets the row version.
        /// </summary>
        /// <value>
        /// The row version.
        /// </value>
        public Byte[] RowVersion { get; set; }
        #region Public properties

        /// <summary>
        /// Called during model building. The table name, key and column options set here must stay
        /// in step with the database schema and migrations.
        /// </summary>
        public static void OnModelCreating(DbModelBuilder a_modelBuilder)
        {
            a_modelBuilder.Entity<EfAppointment>().ToTable("EfAppointment");
            a_modelBuilder.Entity<EfAppointment>().HasKey(a_ar => a_ar.ObjectGuid);
            // The key is never generated by the database, so every new appointment needs a
            // caller-assigned ObjectGuid.
            a_modelBuilder.Entity<EfAppointment>().Property(a_ar => a_ar.ObjectGuid).HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            // Concurrent edits, for example from a synchronizing client and the server, are
            // detected through this token rather than overwriting each other silently.
            a_modelBuilder.Entity<EfAppointment>().Property(a_ar => a_ar.RowVersion).IsRowVersion();
            // As a computed column, DtCreated is read back from the database after insert and
            // update. Values set in code are never written.
            a_modelBuilder.Entity<EfAppointment>().Property(a_ar => a_ar.DtCreated).HasDatabaseGeneratedOption(DatabaseGeneratedOption.Computed);
        }

        #endregion
    }
}
