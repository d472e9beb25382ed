/*
 * Entity Framework 6 entity for one forwarding rule owned by a call center queue. A rule points at
 * a target queue, gateway or number and carries an active flag, an order, and integer target type,
 * time type and duration. Attributes give the table name and a composite key of ID then
 * OwnerQueueID; OwnerQueueID is also the foreign key to the EfCallCenterQueue navigation.
 */
namespace CALBEREL.Atlas.EfDataModel
{
    [System.ComponentModel.DataAnnotations.Schema.Table("EfCallCenterQueueForwardings")]
    public class EfCallCenterQueueForwardings
    {
        /// <summary>
        /// Sets Extensions to an empty string. All other fields keep their defaults, so IsActive
        /// starts false and both nullable targets start null.
        /// </summary>
        public EfCallCenterQueueForwardings(System.Guid a_ID, System.Guid a_queueID)
        {
            ID = a_ID;
            OwnerQueueID = a_queueID;
            Extensions = "";
        }

        public EfCallCenterQueueForwardings()
        {
        }

        [System.ComponentModel.DataAnnotations.Key, System.ComponentModel.DataAnnotations.Schema.Column(Order = 0)]
        public System.Guid ID { get; set; }

        [System.ComponentModel.DataAnnotations.Key,
        System.ComponentModel.DataAnnotations.Schema.Column(Order = 1),
        System.ComponentModel.DataAnnotations.Schema.ForeignKey("EfCallCenterQueue")]
        public System.Guid OwnerQueueID { get; set; }

        public virtual EfCallCenterQueue EfCallCenterQueue { get; set; }

        /// <summary>
        /// Nullable, so any of the three targets may be absent; no constraint in this entity ties
        /// them to TargetType.
        /// </summary>
        public System.Nullable<System.Guid> TargetQueueID { get; set; }

        public System.Nullable<System.Guid> TargetGatewayID { get; set; }

        public string TargetNumber { get; set; }

        public bool IsActive { get; set; }

        public int Order { get; set; }

        public int TargetType { get; set; }
        public int TimeType { get; set; }
        public int Duration { get; set; }

        public string Extensions { get; set; }

        public static void OnModelCreating(System.Data.Entity.DbModelBuilder modelBuilder)
        {
        }
    }
}
