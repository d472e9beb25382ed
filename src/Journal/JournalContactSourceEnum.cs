namespace CALBEREL.Atlas.Journal
{
    /// <summary>
    /// Where the contact of a journal entry came from (local directory, xOn, CRM, ...).
    /// </summary>
    public enum JournalContactSourceEnum
    {
        /// <summary>
        /// Source not known: the contact fields of the entry are not taken over.
        /// </summary>
        UNKNOWN = 0
    }
}
