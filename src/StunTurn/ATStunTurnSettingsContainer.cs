using CALBEREL.Atlas.Directory;

using System;
using System.Diagnostics.CodeAnalysis;

namespace CALBEREL.Atlas.StunTurn {
    /// <summary>
    /// LDAP sub container for STUN/TURN settings
    /// </summary>
    [ATDirectoryClass("calberelAtlasStunTurnContainer", TableName = "t_container")]
    [SuppressMessage("ReSharper", "NotAccessedField.Local")]
    [SuppressMessage("ReSharper", "UnusedAutoPropertyAccessor.Local")]
    [SuppressMessage("ReSharper", "UnusedAutoPropertyAccessor.Global")]
    public class ATStunTurnSettingsContainer : ATDirectoryClass {
        /// <summary>
        /// Guid of sub container
        /// </summary>
        public ATGuid Guid => ObjectGuid;
        /// <summary>
        /// Name/Rdn of sub container
        /// </summary>
        public string Name => ObjectName;
        /// <summary>
        /// Default constructor
        /// </summary>
        public ATStunTurnSettingsContainer() :
            base(ATServices.StunTurn.GuidContainer) {
            // Called from the constructor, so every new container object reads or creates the
            // shared directory entry.
            Init();
        }

        private void Init() {
            // Try to read, if it fails create
            try {
                // Any failure to read, not only a missing entry, leads to creating the container
                // under the configuration root with a fixed cn.
                Read(ObjectGuid);
            } catch {
                const string rdn = "StunTurn";
                Insert("cn", rdn, ATDirectoryServices.ConfigurationRootGuid);
            }
        }
    }
}
