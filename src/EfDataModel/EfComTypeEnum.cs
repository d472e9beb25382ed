namespace CALBEREL.Atlas.EfDataModel
{
    /// <summary>
    /// "Enum" für den Comtype (Kommunikationstyp) einer Warteschlange
    /// </summary>
    public enum EfComTypeEnum
    {
        /// <summary>
        /// Leerer Kommunikationstyp
        /// </summary>
        Unknown = 0,
        /// <summary>
        /// Telefongespräch
        /// </summary>
        Telephone,
        /// <summary>
        /// Telefax
        /// </summary>
        Fax,
        /// <summary>
        /// Sprachnachricht
        /// </summary>
        VoiceMail,
        /// <summary>
        /// Kurzmitteilung (Short Message Service)
        /// </summary>
        Sms,
        /// <summary>
        /// Konferenz (Telefon/Chat)
        /// </summary>
        Conference,
        /// <summary>
        /// Sofortmitteilung
        /// </summary>
        Chat
    }
}
