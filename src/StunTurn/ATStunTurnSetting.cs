/*
 * Maps one directory object of STUN/TURN settings to and from the detached ATStunTurnSettingSerial
 * record, and keeps a runtime connection state alongside it. Read and Create load or write the
 * stored fields and then refresh Current, a snapshot pairing the serialized setting with its
 * usable uri. Modify validates a clone and writes it with retries on concurrent changes. It then
 * diffs the clone against Current to report what changed, and calls SetState when Enabled flips.
 * SetState tracks State and LastStateResult under a lock, apart from the stored fields, so Modify
 * expects Current to have been filled by Read or Create first.
 */
#region Using Directives

using CALBEREL.Atlas.Directory;

using System;
using System.Collections;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

#endregion

namespace CALBEREL.Atlas.StunTurn {
    /// <summary>
    /// LDAP object container class for STUN and TURN settings
    /// </summary>
    [ATDirectoryClass("calberelAtlasStunTurn")]
    [SuppressMessage("ReSharper", "UnusedMember.Local")]
    [SuppressMessage("ReSharper", "UnusedAutoPropertyAccessor.Local")]
    internal class ATStunTurnSetting : ATDirectoryClass {
        /// <summary>
        /// Gets the serialized stun/turn setting
        /// </summary>
        internal (ATStunTurnSettingSerial Serial, ATUri Uri) Current { get; private set; }

        #region Settings LDAP MEMBERS

        /// <summary>
        /// Stored as a raw int; Serialize casts it directly, while StunTurnType clamps it to 0..4.
        /// </summary>
        [ATDirectoryClassMember("calberelAtlasStunTurn_Type")]
        private int m_type;

        [ATDirectoryClassMember("description")]
        private string m_description = "";

        /// <summary>
        /// SetState reads this flag, so while it is false only the Disabled state is accepted.
        /// </summary>
        [ATDirectoryClassMember("calberelAtlasStunTurn_Enabled")]
        private bool m_enabled = true;

        // Dictionary stored as string, format is '<key1>;<value1>;<key2>;<value2>...'
        [ATDirectoryClassMember("calberelAtlasStunTurn_Settings")]
        private ATStringDictionary m_settings;

        #endregion
        #region Default and guid constructors

        /// <summary>
        /// Default constructor
        /// </summary>
        public ATStunTurnSetting() {
        }

        /// <summary>
        /// Guid constructor
        /// </summary>
        /// <param name="a_guid">ATGuid</param>
        public ATStunTurnSetting(ATGuid a_guid) :
            base(a_guid) {
        }
        #endregion
        #region Read
        /// <summary>
        /// Read LDAP object
        /// </summary>
        /// <param name="a_guid">GUID</param>
        public override void Read(ATGuid a_guid) {
            base.Read(a_guid);
            // Must follow base.Read, since Serialize builds the snapshot from the fields it just
            // loaded.
            var serial = Serialize();
            Current = (serial, serial.ToStunTurnUri());
        }
        #endregion
        #region Validate, Serialize, UpdateData
        /// <summary>
        /// Validates all properties
        /// </summary>
        public static void Validate(ATStunTurnSettingSerial a_data) {
            // Checks run in order: null, name, settings keys, then uri; the first failure throws
            // and later checks are skipped.
            if (a_data == null)
                throw new ArgumentNullException(nameof(a_data));

            if (string.IsNullOrWhiteSpace(a_data.Name))
                throw new ArgumentOutOfRangeException(nameof(ATStunTurnSettingSerial.Name), "Missing or invalid name");
            if (!ATStunTurnSettingSerial.ValidateSettingsKeys(a_data))
                throw new ArgumentOutOfRangeException(nameof(ATStunTurnSettingSerial.Settings), "Missing or invalid keys");
            if (!ATStunTurnSettingSerial.ValidateUri(a_data))
                throw new ArgumentOutOfRangeException(nameof(a_data.Uri), $"Missing or invalid uri '{a_data.Uri}'");
        }

        public ATStunTurnSettingSerial Serialize() {
            // Name comes from the object's RDN and Guid from ObjectGuid, not from stored fields.
            var result = new ATStunTurnSettingSerial((ATStunTurnType)m_type, ObjectGuid) {
                Name = ObjectName, // Keep dn same
                Description = m_description,
                Enabled = m_enabled
            };
            // A null dictionary stays null on the result; Equals treats null and empty settings
            // alike.
            var settings = m_settings;
            if (settings != null) {
                result.Settings = new();
                foreach (DictionaryEntry entry in settings)
                    result.Settings.Add((string)entry.Key, (string)entry.Value);
            }
            return result;
        }

        /// <summary>
        /// Name is not written here; Create sets it through Insert and Modify through
        /// RenameRdnValue.
        /// </summary>
        private void UpdateData(ATStunTurnSettingSerial a_data) {
            m_type = (int)a_data.Type;
            m_description = a_data.Description;
            m_enabled = a_data.Enabled;

            var settings = a_data.Settings;
            if (settings != null) {
                m_settings = new ATStringDictionary();
                foreach (var entry in settings)
                    m_settings.Add(entry.Key,
                        entry.Value);
            } else {
                m_settings = null;
            }
        }
        #endregion
        #region External API (Create, Modify, State)

        /// <summary>
        /// Creates a new object
        /// </summary>
        /// <param name="a_data">ATData</param>
        /// <param name="a_container">Cn</param>
        public void Create(ATStunTurnSettingSerial a_data, ATStunTurnSettingsContainer a_container) {
            if (a_container == null)
                throw new ArgumentNullException(nameof(a_container));

            var clone = a_data.Clone() ?? throw new ArgumentNullException(nameof(a_data));
            Validate(clone);
            UpdateData(clone);
            // The clone's name becomes the cn under the container, so the name has to be a valid
            // RDN value.
            Insert("cn", clone.Name, a_container.ObjectGuid);
            // Re-serialized from the stored fields so that Current carries ObjectGuid and
            // ObjectName rather than the caller's values.
            clone = Serialize();
            Current = (clone, clone.ToStunTurnUri());
        }


        /// <summary>
        /// Modify object and return serialized results (changed, uri, changedUri and changedState)
        /// </summary>
        public (bool Changed, ATUri Uri, bool ChangedUri, bool ChangedState) Modify(ATStunTurnSettingSerial a_data, int a_retries = 3) {

            var clone = a_data.Clone() ?? throw new ArgumentNullException(nameof(a_data));
            if (a_data.Guid != ObjectGuid)
                throw new ArgumentException($"Updating {ObjectGuid} with {a_data.Guid} not possible", nameof(a_data));

            Validate(clone);
            // The rename happens before the field update so both land in the same Modify attempt.
            if (clone.Name != ObjectName)
                RenameRdnValue(clone.Name);
            UpdateData(clone);

            // With the default of 3 retries there are three attempts: failures take the count to
            // 2, then 1, and the third failure reaches 0 and rethrows.
            for (; ;) {
                try {
                    Modify(a_retries != 1);
                    break;
                } catch (ATDirectoryModifiedException) {
                    if (--a_retries == 0)
                        throw;
                    // Retry but reload fist, just loop again and call modify
                    clone = Serialize();
                    base.Read(clone.Guid);
                    UpdateData(clone);
                }
            }
            var oldUri = Current.Uri;
            var newUri = clone.ToStunTurnUri();
            var changedState = false;
            // Compares against the previous snapshot; after a retry, clone holds the re-serialized
            // fields rather than the caller's copy.
            var changed = !clone.Equals(Current.Serial);

            // m_enabled already holds the new value here, so disabling goes through SetState's
            // disabled branch, and re-enabling resets the state to Unknown.
            if (clone.Enabled != Current.Serial.Enabled) {
                // Enabled changed
                if (clone.Enabled) {
                    // Is Enabled again
                    changedState = SetState(ATStunTurnState.Unknown);
                } else {
                    // Was enabled and is now disabled
                    changedState = SetState(ATStunTurnState.Disabled);
                }
            }
            Current = (clone, newUri);
            // Changed also counts a state transition; ChangedUri compares the old and new uris
            // with Equals.
            return (changed || changedState, newUri, !Equals(oldUri, newUri), changedState);
        }
        #endregion
        #region State

        public ATStunTurnState State { get; private set; }
        /// <summary>
        /// True for Offline, Online and Unknown.
        /// </summary>
        internal bool IsStateActive =>
            State == ATStunTurnState.Offline || State == ATStunTurnState.Online || State == ATStunTurnState.Unknown;

        /// <summary>
        /// Gets information from that last state-change to STUN/TURN
        /// - Last state result message
        /// - Last information from a STUN/TURN server (Guid, Uri, AtlasState)
        /// - Last fastest answering TURN response
        /// - Last time online
        /// </summary>
        internal Tuple<ATStunTurnMessage, (ATGuid Guid, ATUri Uri, ATStunTurnState AtlasState)?, TimeSpan, DateTime> LastStateResult {
            get;
            private set;
        }

        /// <summary>
        /// Guards State and LastStateResult together, so readers of either see one consistent
        /// update.
        /// </summary>
        private readonly object m_stateLock = new();

        /// <summary>
        /// Sets state of server and result information
        /// </summary>
        public bool SetState(ATStunTurnState a_state, (ATStunTurnMessage Result, ATUri Uri)? a_result = default) {
            lock (m_stateLock) {
                // While disabled, the message is cleared, the fastest response resets to MaxValue,
                // and the time resets to MinValue. The last uri is kept, marked Disabled, only if
                // it passes the uri check.
                if (!m_enabled) {
                    // Just disabled
                    if (a_state != ATStunTurnState.Disabled)
                        return false;
                    if (State == a_state) // Identical
                        return false;
                    State = a_state;
                    (ATGuid Guid, ATUri Uri, ATStunTurnState AtlasState)? lastUri = null;
                    if (ATUri.IsUriValidAndNotEmpty(LastStateResult?.Item2?.Uri, ATUri.UriKind.Stun, true))
                        lastUri = (ObjectGuid, LastStateResult.Item2.Value.Uri, ATStunTurnState.Disabled);
                    LastStateResult = Tuple.Create<ATStunTurnMessage, (ATGuid Guid, ATUri Uri, ATStunTurnState AtlasState)?, TimeSpan, DateTime>(null,
                        lastUri,
                        TimeSpan.MaxValue,
                        DateTime.MinValue);
                    return true;
                }
                // Earlier values carry forward; on the first call they start at MinValue and
                // MaxValue.
                var dateTimeOffline = LastStateResult?.Item4 ?? DateTime.MinValue;
                var fastestResponse = LastStateResult?.Item3 ?? TimeSpan.MaxValue;
                // Online stamps the current UTC time and keeps the smaller response time. For
                // example, a stored 80 ms drops to 50 ms for a 50 ms reply but stays 80 ms for a
                // 120 ms reply. A missing result compares as MaxValue and changes nothing.
                if (a_state == ATStunTurnState.Online) {
                    dateTimeOffline = DateTime.UtcNow;
                    if ((a_result?.Result?.ResponseTime ?? TimeSpan.MaxValue) < fastestResponse)
                        fastestResponse = a_result.Value.Result.ResponseTime;
                }
                // With a result, the message and uri info are replaced, and the uri info is null
                // if the check fails. Without one, the message is cleared but the previous uri
                // info is kept.
                if (a_result.HasValue) {
                    (ATGuid Guid, ATUri Uri, ATStunTurnState AtlasState)? lastUri = null;
                    if (ATUri.IsUriValidAndNotEmpty(a_result.Value.Uri, ATUri.UriKind.Stun, true))
                        lastUri = (ObjectGuid, a_result.Value.Uri, a_state);
                    LastStateResult = Tuple.Create<ATStunTurnMessage, (ATGuid Guid, ATUri Uri, ATStunTurnState AtlasState)?, TimeSpan, DateTime>(a_result.Value.Result,
                        lastUri,
                        fastestResponse,
                        dateTimeOffline);
                } else {
                    LastStateResult = Tuple.Create<ATStunTurnMessage, (ATGuid Guid, ATUri Uri, ATStunTurnState AtlasState)?, TimeSpan, DateTime>(null,
                        LastStateResult?.Item2,
                        fastestResponse,
                        dateTimeOffline);
                }
                // LastStateResult is updated even when the state is unchanged; the return value
                // only reports a real transition.
                if (State == a_state) // Identical
                    return false;
                State = a_state;
                return true;
            }
        }
        #endregion
        #region Stun/turn

        /// <summary>
        /// Gets STUN/TURN type, fool-safes it
        /// </summary>
        public ATStunTurnType StunTurnType {
            get {
                // Any stored value outside 0..4 maps to 0: 7 gives 0, -1 gives 0, and 3 stays 3.
                const int max = 4;
                var type = m_type;
                if (type < 0) // ReSharper disable once HeuristicUnreachableCode
                    type = 0;
                if (type > max)
                    type = 0;
                return (ATStunTurnType)type;
            }
        }
        #endregion
    }
}
