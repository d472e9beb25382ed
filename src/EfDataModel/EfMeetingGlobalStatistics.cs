/*
 * An Entity Framework row of meeting statistics: a Day and a Created time, then plain int counters
 * for meetings and members, peak concurrency values and average durations. OnModelCreating maps
 * the class to the table "EfMeetingGlobalStatistics" with ID as its key. No code here computes,
 * checks or links the values, so a new instance starts with every counter at zero.
 */
using System;
using System.Data.Entity;

namespace CALBEREL.Atlas.EfDataModel
{

    public class EfMeetingGlobalStatistics
    {
        #region Table and Field Mapping
        /// <summary>
        /// ToTable pins the table name to the class name, so EF's default pluralizing table
        /// convention does not apply. HasKey names ID explicitly.
        /// </summary>
        public static void OnModelCreating(DbModelBuilder modelBuilder)
        {
            modelBuilder.Entity<EfMeetingGlobalStatistics>().ToTable("EfMeetingGlobalStatistics");
            modelBuilder.Entity<EfMeetingGlobalStatistics>().HasKey(ent => ent.ID);
        }
        #endregion

        #region Public properties
        /// <summary>
        /// A single int key with no generation option set here is treated by EF6's conventions as a
        /// database identity column, so callers leave it at zero when inserting.
        /// </summary>
        public int ID { get; set; }

        public DateTime Created { get; set; }
        /// <summary>
        /// Day and Created are separate values; nothing in this class ties them together or stops
        /// two rows from having the same Day.
        /// </summary>
        public DateTime Day { get; set; }

        #region Meeting counts
        public int MeetingCountTotal { get; set; }
        public int MeetingMaxConcurrent { get; set; }
        public int MeetingCountAdHoc { get; set; }
        public int MeetingCountPlannedSingle { get; set; }
        public int MeetingCountPlannedRecurring { get; set; }
        public int MeetingCountUnmoderated { get; set; }
        public int MeetingCountModerated { get; set; }
        public int MeetingCountCustom { get; set; }

        /// <summary>
        /// These size buckets are independent counters; nothing here requires their sum to equal
        /// MeetingCountTotal.
        /// </summary>
        public int MeetingCountWith1Member { get; set; }
        public int MeetingCountWith2Members { get; set; }
        public int MeetingCountWithMax5Members { get; set; }
        public int MeetingCountWithMax10Members { get; set; }
        public int MeetingCountWithMax20Members { get; set; }
        public int MeetingCountWithMax50Members { get; set; }
        public int MeetingCountWithMoreThan50Members { get; set; }

        public int MeetingCountWithScreensharing { get; set; }

        public int MeetingCountWithGuest { get; set; }
        #endregion

        #region Member counts
        public int MemberCountTotal { get; set; }
        public int MemberCountWithUi { get; set; }

        public int MemberCountWithComputerAudio { get; set; }
        public int MemberCountWithXphoneDevice { get; set; }

        public int MemberCountWithScreensharing { get; set; }


        public int MemberMaxConcurrent { get; set; }
        public int MemberMaxConcurrentScreensharing { get; set; }
        #endregion

        #region Duration
        public int MeetingAverageDuration { get; set; }

        public int MeetingAverageDurationAdHoc { get; set; }
        public int MeetingAverageDurationPlannedSingle { get; set; }
        public int MeetingAverageDurationPlannedRecurring { get; set; }
        #endregion

        #endregion
    }
}
