namespace CALBEREL.Atlas.EfDataModel
{
    /// <summary>
    /// Herkunft des Kommunikationspartners eines Journaleintrags
    /// </summary>
    public enum EfComOriginEnum
    {
        /// <summary>
        /// Unbekannte Herkunft
        /// </summary>
        Unknown = 0,
        /// <summary>
        /// Lokaler Partner (gleiche csi)
        /// </summary>
        Local,
        /// <summary>
        /// Partner über SIP
        /// </summary>
        Sip
    }
}
