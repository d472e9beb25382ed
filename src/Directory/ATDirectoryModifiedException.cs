/*
 * Exception carrying a DN and a modification time. Each constructor, including deserialization,
 * normalizes the time to UTC: Unspecified is relabeled without shifting, and Local is converted by
 * its offset.
 */
using System;
using CALBEREL.Atlas.Resource;
using System.Runtime.Serialization;

namespace CALBEREL.Atlas.Directory
{
	/// <summary>
	/// Becomes thrown if 
	/// * an attempt is made to insert an object with a GUID that already exists on device.
	/// * an attempt is made to read an object with a GUID not existing on device.
	/// * during Modify the object has been modified in the meantime (optimistic locking).
	/// </summary>
	[Serializable]
    public class ATDirectoryModifiedException : ATDirectoryException
    {
        /// <summary>
        /// Reads back the first message parameter, where GetMessage placed the DN.
        /// </summary>
        public string DN => ((object[])m_rs.Params)[0].ToString();
        public DateTime ModificationDateTime => m_modificationDateTime;

        public ATDirectoryModifiedException(DateTime a_modificationDateTime, string a_dn) 
        : base(GetMessage(a_dn))
        {
            m_modificationDateTime = a_modificationDateTime;
            // Example: an Unspecified 08:00 becomes 08:00 UTC, while a Local 08:00 is shifted by
            // the local offset.
            if (m_modificationDateTime.Kind == DateTimeKind.Unspecified)
                m_modificationDateTime = DateTime.SpecifyKind(m_modificationDateTime, DateTimeKind.Utc);
            else if (m_modificationDateTime.Kind != DateTimeKind.Utc)
                m_modificationDateTime = m_modificationDateTime.ToUniversalTime();
        }

        public ATDirectoryModifiedException(DateTime a_modificationDateTime, string a_dn, Exception a_innerException) 
        : base(GetMessage(a_dn), a_innerException)
        {
            m_modificationDateTime = a_modificationDateTime;
            if (m_modificationDateTime.Kind == DateTimeKind.Unspecified)
                m_modificationDateTime = DateTime.SpecifyKind(m_modificationDateTime, DateTimeKind.Utc);
            else if (m_modificationDateTime.Kind != DateTimeKind.Utc)
                m_modificationDateTime = m_modificationDateTime.ToUniversalTime();
        }

        protected ATDirectoryModifiedException(SerializationInfo a_info, StreamingContext a_context) : base(a_info, a_context)
        {
            // Reads the key written by GetObjectData; the two names must stay identical.
            m_modificationDateTime = a_info.GetDateTime("m_modificationDateTime");
            if (m_modificationDateTime.Kind == DateTimeKind.Unspecified)
                m_modificationDateTime = DateTime.SpecifyKind(m_modificationDateTime, DateTimeKind.Utc);
            else if (m_modificationDateTime.Kind != DateTimeKind.Utc)
                m_modificationDateTime = m_modificationDateTime.ToUniversalTime();
        }

        public override void GetObjectData(SerializationInfo a_info, StreamingContext a_context)
        {
            base.GetObjectData(a_info, a_context);
            // The base data is added first, then the time under the key the serialization
            // constructor expects.
            a_info.AddValue("m_modificationDateTime", m_modificationDateTime);
        }

        #region Protected methods

        protected static ATResourceString GetMessage(string a_dn)
        => ResX.Ids_Ex_ATDirectoryModifiedExceptionObj(a_dn);

        #endregion

        /// <summary>
        /// Every constructor overwrites this initial value.
        /// </summary>
        protected DateTime m_modificationDateTime = DateTime.UtcNow;
    }
}
