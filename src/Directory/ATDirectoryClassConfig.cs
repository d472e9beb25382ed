using System;
using CALBEREL.Atlas.Security;


namespace CALBEREL.Atlas.Directory
{
    /// <summary>
    /// Basisklasse für alle Objekte, die im Atlas-Directory abgelegt werden und benutzt werden bzw. der Config-Icons haben.
    /// Alle abgeleiteten Klassen müssen serializierbar sein. IATDirectoryConfigObject ist für Objekte gedacht, die dem Konfigurationsmanager
    /// bekannt gemacht werden müssen. Die Klasse ist abstrakt. Das Objekt liegt als reine Datenbank-Repräsentation vor. Die AusführungInstanz
    /// eines Astserver-Moduls wird auf die zuvor aus der Datenbank geholte Definition angewendet.
    /// </summary>
    [Serializable]
    public abstract class ATDirectoryClassConfig : ATDirectoryClassSecured, IATDirectoryConfigObject
    {
        #region constants

        /// <summary>
        /// Der Name des Property für die Beschreibung
        /// </summary>
        public const string PropertyNameDescription = "description";

        #endregion

        #region private fields

        /// <summary>
        /// Mapped to the directory property "description"; it starts out empty, so the description
        /// is never null on write.
        /// </summary>
        [ATDirectoryClassMemberAttribute("description")]
        protected string m_description = "";

        #endregion

        #region ctor

        public ATDirectoryClassConfig()
        {
        }

        public ATDirectoryClassConfig(string a_description)
        {
            // A null description is refused at once; the property setter follows the same rule.
            if (a_description == null)
                throw new System.ArgumentNullException();
            m_description = a_description;
        }

        protected ATDirectoryClassConfig(ATGuid a_objectGuid)
            : base(a_objectGuid)
        {
        }

        protected ATDirectoryClassConfig(ATGuid a_owner, ATACMap a_acm)
            : base(a_owner, a_acm)
        {
        }

        #endregion

        #region public properties

        public virtual string Description
        {
            get { return m_description; }
            set
            {
                // Same rule as the constructor: null is rejected, but an empty string is accepted.
                if (value == null)
                    throw new System.ArgumentNullException();
                m_description = value;
            }
        }

        #endregion
    }
}
