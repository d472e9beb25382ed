#region Using Directives

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

#endregion

namespace CALBEREL.Atlas.StunTurn {

    /// <summary>
    /// STUN/TURN Settings
    /// </summary>
    [Serializable]
    [SuppressMessage("ReSharper", "MemberCanBePrivate.Global")]
    [SuppressMessage("ReSharper", "UnusedAutoPropertyAccessor.Global")]
    [SuppressMessage("ReSharper", "UnusedMember.Global")]
    public sealed class ATStunTurnSettingSerial : IEquatable<ATStunTurnSettingSerial>, ICloneable {

        /// <summary>
        /// These key names are the exact strings stored in Settings; renaming one makes existing
        /// stored entries fail ValidateSettingsKeys.
        /// </summary>
        public static class SettingsKeysDefines {

            public static class Bit6 {
                public const string Id = "id";
                public const string Secret = "secret";
            }

            public static class Stun {
                /// <summary>
                /// Stun and Turn share the key "uri"; the Uri property depends on this.
                /// </summary>
                public const string Uri = "uri";
            }

            public static class Turn {
                public const string Uri = "uri";
                public const string Username = "username";
                public const string Password = "password";
            }

            public static class Xirsys {
                public const string Ident = "ident";
                public const string Secret = "secret";
                public const string Channel = "channel";
            }
        }

        /// <summary>
        /// Valid setting keys for any type
        /// </summary>
        public static readonly IReadOnlyDictionary<ATStunTurnType, IReadOnlyList<string>> SettingsKeys = new ReadOnlyDictionary<ATStunTurnType, IReadOnlyList<string>>(new Dictionary<ATStunTurnType, IReadOnlyList<string>> {
            { ATStunTurnType.Stun,      new List<string> { SettingsKeysDefines.Stun.Uri } },
            { ATStunTurnType.Turn,      new List<string> { SettingsKeysDefines.Turn.Username, SettingsKeysDefines.Turn.Password, SettingsKeysDefines.Turn.Uri } },
            { ATStunTurnType.Xirsys,    new List<string> { SettingsKeysDefines.Xirsys.Ident, SettingsKeysDefines.Xirsys.Secret, SettingsKeysDefines.Xirsys.Channel } },
            { ATStunTurnType.Bit6,      new List<string> { SettingsKeysDefines.Bit6.Id, SettingsKeysDefines.Bit6.Secret } }
        });

        /// <summary>
        /// Predefined cloud provider urls
        /// </summary>
        public static readonly IReadOnlyDictionary<ATStunTurnType, (string WebSiteUrl, string TurnUri)> ProviderApis = new ReadOnlyDictionary<ATStunTurnType, (string WebSiteUrl, string TurnUri)>(new Dictionary<ATStunTurnType, (string WebSiteUrl, string TurnUri)> {
            { ATStunTurnType.Xirsys, ("https://xirsys.com", "https://global.xirsys.net") }
        });

        /// <summary>
        /// A shared read-only empty map, used so comparisons and key checks can treat null Settings
        /// as empty.
        /// </summary>
        private static readonly IDictionary<string, string> EmptySettings = new ReadOnlyDictionary<string, string>(new Dictionary<string, string>());

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="a_type">Stun/turn type</param>
        /// <param name="a_guid">Guid</param>
        public ATStunTurnSettingSerial(ATStunTurnType a_type, ATGuid? a_guid = null) {
            Type = a_type;
            // A missing guid becomes ATGuid.Empty, as it does for a setting not yet created.
            Guid = a_guid ?? ATGuid.Empty;
        }

        /// <summary>
        /// Guid of setting
        /// </summary>
        public ATGuid Guid { get; private set; }

        /// <summary>
        /// Stun/turn type of setting
        /// </summary>
        public ATStunTurnType Type { get; private set; }

        /// <summary>
        /// Display name, has to be unique
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Optional description or console.xirsys.com login User/Password
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// True if enabled
        /// </summary>
        public bool Enabled { get; set; }

        /// <summary>
        /// Type specific settings
        /// </summary>
        public SortedDictionary<string,string> Settings { get; set; }

        /// <summary>
        /// Gets setting, if setting not found, it will return default value
        /// </summary>
        public string GetSetting(string a_key, string a_default = null) {
            if (string.IsNullOrWhiteSpace(a_key))
                throw new ArgumentNullException(nameof(a_key));
            var settings = Settings;
            if (settings == null)
                return a_default;
            // A key that is present with a null value returns null, not a_default.
            return settings.TryGetValue(a_key, out var value) ? value : a_default;
        }

        /// <summary>
        /// Sets setting, if value is null, setting will be deleted if previously existing
        /// </summary>
        public void SetSetting(string a_key, string a_value = null) {
            if (string.IsNullOrWhiteSpace(a_key))
                throw new ArgumentNullException(nameof(a_key));
            var settings = Settings;
            if (settings == null)
                Settings = settings = new SortedDictionary<string, string>();
            if (a_value == null)
                settings.Remove(a_key);
            else
                settings[a_key] = a_value;
        }

        #region Convenience properties

        /// <summary>
        /// Gets or sets the "uri" setting if type is Stun or Turn,
        /// otherwise null is returned and a set value is ignored.
        /// </summary>
        public string Uri {
            // This relies on enum order: Stun and Turn are the only types at or below Turn.
            get => Type <= ATStunTurnType.Turn ? GetSetting(SettingsKeysDefines.Stun.Uri) : null;
            set {
                if (Type <= ATStunTurnType.Turn)
                    SetSetting(SettingsKeysDefines.Stun.Uri, value);
            }
        }

        /// <summary>
        /// Gets or sets the first type specific setting if type is Turn or above,
        /// otherwise null is returned and a set value is ignored.
        /// </summary>
        public string UserName {
            // For Turn, the first key is "username"; for Xirsys, "ident"; for Bit6, "id". The
            // order of the SettingsKeys lists sets this.
            get => Type >= ATStunTurnType.Turn && SettingsKeys.TryGetValue(Type, out var setting) ? GetSetting(setting[0]) : null;
            set {
                if (Type >= ATStunTurnType.Turn && SettingsKeys.TryGetValue(Type, out var setting))
                    SetSetting(setting[0], value);
            }
        }

        /// <summary>
        /// Gets or sets the second type specific setting if type is Turn or above,
        /// otherwise null is returned and a set value is ignored.
        /// </summary>
        public string Password {
            // The second key is used: "password", "secret" and "secret" for those types.
            get => Type >= ATStunTurnType.Turn && SettingsKeys.TryGetValue(Type, out var setting) ? GetSetting(setting[1]) : null;
            set {
                if (Type >= ATStunTurnType.Turn && SettingsKeys.TryGetValue(Type, out var setting))
                    SetSetting(setting[1], value);
            }
        }
        #endregion

        /// <summary>
        /// Validates SettingsKeys, must contain exactly the keys defined for the type
        /// </summary>
        public static bool ValidateSettingsKeys(ATStunTurnSettingSerial a_setting) {
            if (a_setting == null)
                return false;
            // Types without a key list must have no settings; null and empty both pass.
            if (!SettingsKeys.TryGetValue(a_setting.Type, out var setting) || setting.Count == 0)
                return (a_setting.Settings?.Count ?? 0) == 0;

            // The counts must match and there must be no unknown key. Since dictionary keys are
            // unique, this means exactly the defined keys. Null Settings fail for types that have
            // keys.
            return a_setting.Settings?.Count == setting.Count &&
                   !(a_setting.Settings ?? EmptySettings).Keys.Except(setting).Any();
        }

        /// <summary>
        /// Validates Uri for Type Turn and Stun
        /// </summary>
        public static bool ValidateUri(ATStunTurnSettingSerial a_setting) {
            if (a_setting == null)
                return false;
            switch (a_setting.Type) {
                case ATStunTurnType.Stun:
                    return ATUri.TryParse(a_setting.Uri, out var uri) && ATUri.IsUriValidAndNotEmpty(uri, true, ATUri.UriKind.Stun, ATUri.UriKind.Stuns);
                case ATStunTurnType.Turn:
                    return ATUri.TryParse(a_setting.Uri, out var uri2) && ATUri.IsUriValidAndNotEmpty(uri2, true, ATUri.UriKind.Turn, ATUri.UriKind.Turns);
                default:
                    return true;
            }
        }

        // Clone returns a deep copy

        object ICloneable.Clone() {
            return Clone();
        }

        /// <summary>
        /// Gets a deep copy
        /// </summary>
        public ATStunTurnSettingSerial Clone() {
            // Uri is copied through the settings and then replaced when Settings is copied, so the
            // settings copy is the one that counts.
            var copy = new ATStunTurnSettingSerial(Type, Guid) {
                Uri = Uri,
                Name = Name,
                Description = Description,
                Enabled = Enabled
            };
            var settings = Settings;
            if (settings != null)
                copy.Settings = new(settings);
            return copy;
        }

        /// <summary>
        /// Returns an actual STUN/TURN uri that can be used
        /// </summary>
        /// <returns>null if invalid</returns>
        public ATUri ToStunTurnUri() {
            switch (Type) {
                case ATStunTurnType.Stun:
                    // Validation accepts stun and stuns; both give a usable uri here.
                    if (ATUri.TryParse(Uri, out var stunUri) && ATUri.IsUriValidAndNotEmpty(stunUri, true, ATUri.UriKind.Stun, ATUri.UriKind.Stuns))
                        return stunUri;
                    return null;
                case ATStunTurnType.Turn:
                    if (ATUri.TryParse(Uri, out var turnUri) && ATUri.IsUriValidAndNotEmpty(turnUri, true, ATUri.UriKind.Turn, ATUri.UriKind.Turns)) {
                        var userNamePasswordInsertion = UserName;
                        // The credentials are escaped so that ':' or '@' in them do not break the
                        // address. Example: user "a@b", password "x" gives "a%40b:x@".
                        if (!string.IsNullOrWhiteSpace(userNamePasswordInsertion))
                            userNamePasswordInsertion = System.Uri.EscapeDataString(userNamePasswordInsertion) + ":" + System.Uri.EscapeDataString(Password) + "@";
                        // The address is rebuilt from its parts so the credentials come before the
                        // host; the port is always written out.
                        return new ATUri($"{turnUri.Scheme}:{userNamePasswordInsertion}{turnUri.Host}:{turnUri.Port}{turnUri.Parameter}");
                    }
                    return null;
                default:
                    var defaultUserNamePasswordInsertion = UserName;
                    if (!string.IsNullOrWhiteSpace(defaultUserNamePasswordInsertion))
                        defaultUserNamePasswordInsertion = System.Uri.EscapeDataString(defaultUserNamePasswordInsertion) + ":" + System.Uri.EscapeDataString(Password) + "@";
                    string channelInSecondaryUri = null;
                    switch (Type) {
                        case ATStunTurnType.Xirsys:
                            channelInSecondaryUri = ";channel=" + GetSetting(SettingsKeysDefines.Xirsys.Channel);
                            break;
                    }
                    // The provider type name in lower case is used as the host. For example, a
                    // Xirsys setting with channel c gives turn:<ident>:<secret>@xirsys;channel=c.
                    return new ATUri($"{ATUri.UriSchemeTurn}:{defaultUserNamePasswordInsertion}{Type.ToString().ToLower()}" + channelInSecondaryUri);
            }
        }

        /// <summary>
        /// Compares Type, Enabled and Settings
        /// </summary>
        public bool StunTurnEquals(ATStunTurnSettingSerial a_other) {
            if (a_other == null)
                return false;
            if (a_other == this)
                return true;
            // Guid, Name and Description are not compared here, so two entries for the same server
            // match.
            return (Type == a_other.Type &&
                    Enabled == a_other.Enabled &&
                    (Settings ?? EmptySettings).SequenceEqual(a_other.Settings ?? EmptySettings));
        }

        /// <summary>
        /// Compares Guid, Type, Name, Description, Enabled and Settings
        /// </summary>
        public bool Equals(ATStunTurnSettingSerial a_other) {
            if (a_other == null)
                return false;
            if (a_other == this)
                return true;
            // Compare data
            return (Guid == a_other.Guid &&
                    Type == a_other.Type &&
                    Enabled == a_other.Enabled &&
                    string.Equals(Name ?? string.Empty, a_other.Name ?? string.Empty) &&
                    string.Equals(Description ?? string.Empty, a_other.Description ?? string.Empty) &&
                    (Settings ?? EmptySettings).SequenceEqual(a_other.Settings ?? EmptySettings));
        }

        /// <summary>
        /// Hash code of Guid
        /// </summary>
        public override int GetHashCode() {
            // Only the guid is hashed; this agrees with Equals because equal objects have equal
            // guids.
            return Guid.GetHashCode();
        }

        /// <summary>
        /// Compares Guid, Type, Name, Description, Enabled and Settings
        /// </summary>
        public override bool Equals(object a_other) {
            return Equals(a_other as ATStunTurnSettingSerial);
        }

    }

}
