/*
 * Entity Framework 6 join entity linking a call center queue to an operation exclusion, with a
 * sound ID and a free-form extensions string. All mapping comes from attributes: the table name, a
 * composite key of QueueID then OperationExclusionID, and foreign keys bound to the two navigation
 * properties by name.
 */
namespace CALBEREL.Atlas.EfDataModel
{
    [System.ComponentModel.DataAnnotations.Schema.Table("EfCallCenterOperationExclusions")]
    public class EfCallCenterOperationExclusions
    {
        /// <summary>
        /// Sets Extensions to an empty string, so rows created this way never store null there.
        /// </summary>
        public EfCallCenterOperationExclusions(System.Guid a_queueID, System.Guid a_operationExclusionID, System.Guid a_soundID)
        {
            QueueID = a_queueID;
            OperationExclusionID = a_operationExclusionID;
            SoundID = a_soundID;
            Extensions = "";
        }

        /// <summary>
        /// EF needs this parameterless constructor to materialize rows; it leaves Extensions null.
        /// </summary>
        public EfCallCenterOperationExclusions()
        {
        }

        /// <summary>
        /// Column Order makes this the first key column. ForeignKey names the EfCallCenterQueue
        /// navigation property, so renaming that property breaks the mapping.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Key,
        System.ComponentModel.DataAnnotations.Schema.Column(Order = 1),
        System.ComponentModel.DataAnnotations.Schema.ForeignKey("EfCallCenterQueue")]
        public System.Guid QueueID { get; set; }

        [System.ComponentModel.DataAnnotations.Key,
        System.ComponentModel.DataAnnotations.Schema.Column(Order = 2),
        System.ComponentModel.DataAnnotations.Schema.ForeignKey("EfOperationExclusions")]
        public System.Guid OperationExclusionID { get; set; }

        public System.Guid SoundID { get; set; }

        public string Extensions { get; set; }

        public virtual EfCallCenterQueue EfCallCenterQueue { get; set; }
        public virtual EfOperationExclusions EfOperationExclusions { get; set; }

        /// <summary>
        /// Empty because the attributes carry all of the configuration.
        /// </summary>
        public static void OnModelCreating(System.Data.Entity.DbModelBuilder modelBuilder)
        {
        }
    }
}
