using System;

namespace CALBEREL.Atlas.Journal
{
    /// <summary>
    /// Additional ids of a journal contact in its source: the addressee id, the sync id and the
    /// data source. Stored serialized in EfJournalContact.ExtraData.
    /// </summary>
    [Serializable]
    public class JournalContactExtraData
    {
        /// <summary>Id of the addressee in the source</summary>
        public string AdressatenId { get; set; }

        /// <summary>Id of the contact for synchronisation</summary>
        public string SyncId { get; set; }

        /// <summary>The data source of the contact</summary>
        public string DataSource { get; set; }

        /// <summary>
        /// True when a_other holds the same three ids (ordinal comparison); false for null.
        /// </summary>
        public bool IsEqual(JournalContactExtraData a_other)
        {
            if (a_other == null)
            {
                return false;
            }
            return AdressatenId == a_other.AdressatenId &&
                SyncId == a_other.SyncId &&
                DataSource == a_other.DataSource;
        }
    }
}
