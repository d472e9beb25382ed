/*
 * Holds one opening-time row for a queue: a day-of-week number with an optional start and end
 * time. OnModelCreating ties each row to a required queue and deletes it together with that queue.
 * The queue's OperationTimes list is filled from this relationship.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Text;

namespace CALBEREL.Atlas.EfDataModel
{
    public class EfCallCenterOperationTimes
    {
        public Guid OperationTimesId { get; set; }

        public Guid QueueId { get; set; }
        public EfCallCenterQueue Queue { get; set; }

        public int DayOfWeek { get; set; }
        
        public DateTime? StartTime { get; set; }
        public DateTime? EndTime { get; set; }

        public String Extensions { get; set; }

        public String ToLogString()
        {
            StringBuilder tmpSB = new StringBuilder();

            // The first line is the bare Id, with no label.
            tmpSB.AppendLine(OperationTimesId.ToString());
            String tmpS = String.Format("QueueId({0})", QueueId.ToString());
            tmpSB.AppendLine(tmpS);
            tmpS = String.Format("DayOfWeek({0})",DayOfWeek);
            tmpSB.AppendLine(tmpS);
            // A null StartTime or EndTime prints as empty parentheses, because ToString on an
            // empty nullable returns an empty string. A null Extensions also prints as empty, not
            // as "null".
            tmpS=String.Format("StartTime({0})",StartTime.ToString());
            tmpSB.AppendLine(tmpS);
            tmpS=String.Format("EndTime({0})",EndTime.ToString());
            tmpSB.AppendLine(tmpS);
            tmpS=String.Format("Extensions({0})",Extensions == null ? "" : Extensions);
            tmpSB.AppendLine(tmpS);
            
            return tmpSB.ToString();
        }

        public static void OnModelCreating(DbModelBuilder modelBuilder)
        {
            modelBuilder.Entity<EfCallCenterOperationTimes>().ToTable("EfCallCenterOperationTimes");

            modelBuilder.Entity<EfCallCenterOperationTimes>().HasKey(ot => ot.OperationTimesId);

            modelBuilder.Entity<EfCallCenterOperationTimes>().HasRequired(ot => ot.Queue)
                .WithMany(q => q.OperationTimes)
                .HasForeignKey(ot => ot.QueueId)
                .WillCascadeOnDelete(true);
        }
    }
}
