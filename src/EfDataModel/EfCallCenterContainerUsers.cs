/*
 * Maps a user's membership in a container, together with that user's roles there. The composite
 * key of ContainerId and UserId lets one user belong to many containers, but to each only once.
 * OnModelCreating makes every row depend on a required container and deletes the rows when the
 * container is deleted. Queue agent rows point back to these rows through the Agents list.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Text;

namespace CALBEREL.Atlas.EfDataModel
{
    public class EfCallCenterContainerUsers
    {
        private DateTime m_CreatedUTC;

        public Guid UserId { get; set; }
        public Guid ContainerId { get; set; }
        public EfCallCenterContainer Container { get; set; }

        public List<EfCallCenterQueueAgents> Agents { get; set; }
        
        public Boolean HasSupervisorRole { get; set; }
        public Boolean HasAnalystRole { get; set; }
        // Legacy property for s/4 ucm, currently not in use
        public Boolean CanBeAssignedAgentRole { get; set; }
        public String Extensions { get; set; }

        public DateTime DtCreated
        {
            // As with the container timestamps, fractional seconds are dropped and the value is
            // tagged UTC without conversion. No mapping marks DtCreated as computed, so the
            // assigned value is what EF writes.
            set { m_CreatedUTC = new DateTime(value.Year, value.Month, value.Day, value.Hour, value.Minute, value.Second, DateTimeKind.Utc); }
            get { return m_CreatedUTC; }
        }

        // For diagnostic purpses
        public String ToLogString()
        {
            StringBuilder tmpSB = new StringBuilder();

            String tmpString = String.Format("ContainerId: {0}", ContainerId.ToString());
            tmpSB.AppendLine(tmpString);
            tmpString = String.Format("UserId: {0}", UserId.ToString());
            tmpSB.AppendLine(tmpString);
            tmpString = String.Format("HasSupervisorRole: {0}", HasSupervisorRole);
            tmpSB.AppendLine(tmpString);
            tmpString = String.Format("HasAnalystRole: {0}", HasAnalystRole);
            tmpSB.AppendLine(tmpString);
            tmpString = String.Format("CanBeAssignedAgentRole: {0}", CanBeAssignedAgentRole);
            tmpSB.AppendLine(tmpString);
            // Because the setter drops milliseconds, the fff part always prints 000; a time of
            // 10:15:30 prints as ...-10-15-30-000.
            tmpString = String.Format("DtCreated: {0}", DtCreated.ToString("yyyy-MM-dd-HH-mm-ss-fff"));
            tmpSB.AppendLine(tmpString);
            tmpString = String.Format("Extensions: {0}", Extensions == null ? "null" : Extensions);
            tmpSB.AppendLine(tmpString);

            return tmpSB.ToString();
        }

        public static void OnModelCreating(DbModelBuilder modelBuilder)
        {
            modelBuilder.Entity<EfCallCenterContainerUsers>().ToTable("EfCallCenterContainerUsers");

            // The key order ContainerId, then UserId, must match the order of the composite
            // foreign key declared in the queue agent mapping.
            modelBuilder.Entity<EfCallCenterContainerUsers>().HasKey(cu => new {cu.ContainerId,cu.UserId});

            modelBuilder.Entity<EfCallCenterContainerUsers>().HasRequired(usr => usr.Container)
                .WithMany(c => c.Users)
                .HasForeignKey(usr => usr.ContainerId)
                .WillCascadeOnDelete(true);
        }
    }
}
