/*
 * Exposes text from the "AtlasClt" resource set as static members, each bound to one fixed key
 * literal. Members come in pairs per key. The string member resolves the text at once through
 * ATResourceServices: GetString for keys that take no values, and Format for keys that take one or
 * two. The Obj member instead constructs an ATResourceString from the same set name, key and
 * argument array. No member keeps state, so each access repeats the lookup or construction, and
 * members can be called in any order.
 */
namespace CALBEREL.Atlas {


    internal sealed partial class ResX {

        /// <summary>
        /// Dashes in the key cannot appear in a C# identifier, so the member name swaps them for
        /// underscores. Lookup uses the string literal, not the member name. Renaming the method
        /// leaves the text it returns unchanged, while editing the literal changes which resource
        /// entry is read.
        /// </summary>
        public static string LICENSE_24_UC_B_CHANNELV1_FORMAT(object arg0) {
            // The single argument goes into a fresh one-element object array on every call, and a
            // value-type argument such as an int is boxed first. How arg0 appears in the returned
            // text depends entirely on what ATResourceServices.Format does with that array.
            return global::CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasClt", "LICENSE-24-UC-B-CHANNELV1-FORMAT", new object[] {
                        arg0});
        }

        /// <summary>
        /// Takes the same set name, key and argument as the string method above but resolves
        /// nothing itself. It hands the three values to the ATResourceString constructor and
        /// returns whatever that constructor builds, so any later formatting is up to that type.
        /// </summary>
        public static global::CALBEREL.Atlas.Resource.ATResourceString LICENSE_24_UC_B_CHANNELV1_FORMATObj(object arg0) {
            // A new argument array is built for every call, so the array given to one
            // ATResourceString is never shared with another call's result.
            return new global::CALBEREL.Atlas.Resource.ATResourceString("AtlasClt", "LICENSE-24-UC-B-CHANNELV1-FORMAT", new object[] {
                        arg0});
        }

        /// <summary>
        /// Same one-argument pattern as the LICENSE-24 pair. The number inside the key is just part
        /// of the literal and must match the resource entry character for character, including the
        /// dashes and upper case.
        /// </summary>
        public static string LICENSE_26_UC_FAX_FORMAT(object arg0) {
            return global::CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasClt", "LICENSE-26-UC-FAX-FORMAT", new object[] {
                        arg0});
        }

        /// <summary>
        /// Must keep the same key literal as LICENSE_26_UC_FAX_FORMAT above. If only one of the
        /// pair is edited, the string form and the object form read different entries.
        /// </summary>
        public static global::CALBEREL.Atlas.Resource.ATResourceString LICENSE_26_UC_FAX_FORMATObj(object arg0) {
            return new global::CALBEREL.Atlas.Resource.ATResourceString("AtlasClt", "LICENSE-26-UC-FAX-FORMAT", new object[] {
                        arg0});
        }

        /// <summary>
        /// One value goes into the text via Format. Passing null is allowed by the object parameter
        /// type, but what Format does with a null element is not handled here.
        /// </summary>
        public static string LICENSE_27_UC_VOICEMAIL_FORMAT(object arg0) {
            return global::CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasClt", "LICENSE-27-UC-VOICEMAIL-FORMAT", new object[] {
                        arg0});
        }

        /// <summary>
        /// Each call constructs a separate ATResourceString, so callers that keep the result hold
        /// their own value rather than a shared one.
        /// </summary>
        public static global::CALBEREL.Atlas.Resource.ATResourceString LICENSE_27_UC_VOICEMAIL_FORMATObj(object arg0) {
            return new global::CALBEREL.Atlas.Resource.ATResourceString("AtlasClt", "LICENSE-27-UC-VOICEMAIL-FORMAT", new object[] {
                        arg0});
        }

        /// <summary>
        /// One-argument format key for the LICENSE-36 entry. As with the other FORMAT members, the
        /// caller decides what arg0 is, and no conversion or validation happens in this method.
        /// </summary>
        public static string LICENSE_36_UC_AUTOATTENDANT_FORMAT(object arg0) {
            return global::CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasClt", "LICENSE-36-UC-AUTOATTENDANT-FORMAT", new object[] {
                        arg0});
        }

        /// <summary>
        /// Object form of the LICENSE-36 key, built from the identical literal and a new
        /// one-element array.
        /// </summary>
        public static global::CALBEREL.Atlas.Resource.ATResourceString LICENSE_36_UC_AUTOATTENDANT_FORMATObj(object arg0) {
            return new global::CALBEREL.Atlas.Resource.ATResourceString("AtlasClt", "LICENSE-36-UC-AUTOATTENDANT-FORMAT", new object[] {
                        arg0});
        }

        /// <summary>
        /// The longest license key here; the identifier mirrors it segment by segment with
        /// underscores in place of dashes. A typo in the literal would not be caught by the
        /// compiler, since the key is only a string.
        /// </summary>
        public static string LICENSE_37_VDIR_ADVANCED_ADDITIONAL_DB_FORMAT(object arg0) {
            return global::CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasClt", "LICENSE-37-VDIR-ADVANCED-ADDITIONAL-DB-FORMAT", new object[] {
                        arg0});
        }

        /// <summary>
        /// Pairs with LICENSE_37_VDIR_ADVANCED_ADDITIONAL_DB_FORMAT; both literals must stay
        /// identical for the two forms to agree.
        /// </summary>
        public static global::CALBEREL.Atlas.Resource.ATResourceString LICENSE_37_VDIR_ADVANCED_ADDITIONAL_DB_FORMATObj(object arg0) {
            return new global::CALBEREL.Atlas.Resource.ATResourceString("AtlasClt", "LICENSE-37-VDIR-ADVANCED-ADDITIONAL-DB-FORMAT", new object[] {
                        arg0});
        }

        /// <summary>
        /// Format call for the LICENSE-42 key with one value, following the same pattern as the
        /// other license members.
        /// </summary>
        public static string LICENSE_42_ANALYTICS_FORMAT(object arg0) {
            return global::CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasClt", "LICENSE-42-ANALYTICS-FORMAT", new object[] {
                        arg0});
        }

        /// <summary>
        /// Object counterpart for LICENSE-42, same key and a new argument array.
        /// </summary>
        public static global::CALBEREL.Atlas.Resource.ATResourceString LICENSE_42_ANALYTICS_FORMATObj(object arg0) {
            return new global::CALBEREL.Atlas.Resource.ATResourceString("AtlasClt", "LICENSE-42-ANALYTICS-FORMAT", new object[] {
                        arg0});
        }

        /// <summary>
        /// One-argument format lookup; the key text, including its FORMAT suffix, is the only thing
        /// that ties this member to its entry.
        /// </summary>
        public static string LICENSE_44_FOUNDATION_FEATURE_PACK_FORMAT(object arg0) {
            return global::CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasClt", "LICENSE-44-FOUNDATION-FEATURE-PACK-FORMAT", new object[] {
                        arg0});
        }

        /// <summary>
        /// Object counterpart built from the LICENSE-44 literal.
        /// </summary>
        public static global::CALBEREL.Atlas.Resource.ATResourceString LICENSE_44_FOUNDATION_FEATURE_PACK_FORMATObj(object arg0) {
            return new global::CALBEREL.Atlas.Resource.ATResourceString("AtlasClt", "LICENSE-44-FOUNDATION-FEATURE-PACK-FORMAT", new object[] {
                        arg0});
        }

        /// <summary>
        /// LICENSE-45 key; unlike LICENSE-47 further down, this key has only the FORMAT variant
        /// here and no plain property.
        /// </summary>
        public static string LICENSE_45_APPLINK_FORMAT(object arg0) {
            return global::CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasClt", "LICENSE-45-APPLINK-FORMAT", new object[] {
                        arg0});
        }

        /// <summary>
        /// Same literal as the method above, wrapped into an ATResourceString together with arg0.
        /// </summary>
        public static global::CALBEREL.Atlas.Resource.ATResourceString LICENSE_45_APPLINK_FORMATObj(object arg0) {
            return new global::CALBEREL.Atlas.Resource.ATResourceString("AtlasClt", "LICENSE-45-APPLINK-FORMAT", new object[] {
                        arg0});
        }

        /// <summary>
        /// Resolves the LICENSE-46 format entry with one value passed through unchanged as an
        /// object.
        /// </summary>
        public static string LICENSE_46_IP_CHANNEL_FORMAT(object arg0) {
            return global::CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasClt", "LICENSE-46-IP-CHANNEL-FORMAT", new object[] {
                        arg0});
        }

        /// <summary>
        /// Object form of LICENSE-46; constructs a new ATResourceString on each call.
        /// </summary>
        public static global::CALBEREL.Atlas.Resource.ATResourceString LICENSE_46_IP_CHANNEL_FORMATObj(object arg0) {
            return new global::CALBEREL.Atlas.Resource.ATResourceString("AtlasClt", "LICENSE-46-IP-CHANNEL-FORMAT", new object[] {
                        arg0});
        }

        /// <summary>
        /// A property rather than a method because this key takes no values, so GetString is called
        /// and no array is built. Its sibling LICENSE_47_APPLINK_PLUS_PACK_FORMAT reads a different
        /// key with the -FORMAT suffix, so editing one resource entry does not change the other.
        /// </summary>
        public static string LICENSE_47_APPLINK_PLUS_PACK {
            get {
                return global::CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasClt", "LICENSE-47-APPLINK-PLUS-PACK");
            }
        }

        /// <summary>
        /// Each read of this property runs the constructor again; nothing is cached in a field, so
        /// two reads produce two separately constructed values.
        /// </summary>
        public static global::CALBEREL.Atlas.Resource.ATResourceString LICENSE_47_APPLINK_PLUS_PACKObj {
            get {
                return new global::CALBEREL.Atlas.Resource.ATResourceString("AtlasClt", "LICENSE-47-APPLINK-PLUS-PACK");
            }
        }

        /// <summary>
        /// Separate key from the plain LICENSE-47 property above. This one receives a value through
        /// Format, while the plain one is fetched with GetString and no arguments.
        /// </summary>
        public static string LICENSE_47_APPLINK_PLUS_PACK_FORMAT(object arg0) {
            return global::CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasClt", "LICENSE-47-APPLINK-PLUS-PACK-FORMAT", new object[] {
                        arg0});
        }

        /// <summary>
        /// Object form of the LICENSE-47 format key; the argument is captured in a new array at
        /// call time.
        /// </summary>
        public static global::CALBEREL.Atlas.Resource.ATResourceString LICENSE_47_APPLINK_PLUS_PACK_FORMATObj(object arg0) {
            return new global::CALBEREL.Atlas.Resource.ATResourceString("AtlasClt", "LICENSE-47-APPLINK-PLUS-PACK-FORMAT", new object[] {
                        arg0});
        }

        /// <summary>
        /// LICENSE-9 comes after LICENSE-47 in this file. Member order has no effect on lookup,
        /// since each member names its key directly.
        /// </summary>
        public static string LICENSE_9_SERVER_FORMAT(object arg0) {
            return global::CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasClt", "LICENSE-9-SERVER-FORMAT", new object[] {
                        arg0});
        }

        /// <summary>
        /// Object counterpart for LICENSE-9, same literal and a single argument.
        /// </summary>
        public static global::CALBEREL.Atlas.Resource.ATResourceString LICENSE_9_SERVER_FORMATObj(object arg0) {
            return new global::CALBEREL.Atlas.Resource.ATResourceString("AtlasClt", "LICENSE-9-SERVER-FORMAT", new object[] {
                        arg0});
        }

        /// <summary>
        /// Key literals from here on start with lowercase "ids_" while member names start with
        /// "Ids_". The literal keeps its own casing, and only the literal is passed to the lookup.
        /// </summary>
        public static string Ids_Connection_NoPing {
            get {
                return global::CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasClt", "ids_Connection_NoPing");
            }
        }

        /// <summary>
        /// Object form of ids_Connection_NoPing; a property because the key takes no values, so the
        /// two-argument ATResourceString constructor is used.
        /// </summary>
        public static global::CALBEREL.Atlas.Resource.ATResourceString Ids_Connection_NoPingObj {
            get {
                return new global::CALBEREL.Atlas.Resource.ATResourceString("AtlasClt", "ids_Connection_NoPing");
            }
        }

        /// <summary>
        /// Takes two values: arg0 lands at index 0 and arg1 at index 1 of the array given to
        /// Format. Swapping them at a call site swaps their positions in the array and so in the
        /// text produced from it.
        /// </summary>
        public static string Ids_Connection_TimeDifference(object arg0, object arg1) {
            return global::CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasClt", "ids_Connection_TimeDifference", new object[] {
                        arg0,
                        arg1});
        }

        /// <summary>
        /// Array order matches the string method above, so both forms hand identical positions to
        /// the same key.
        /// </summary>
        public static global::CALBEREL.Atlas.Resource.ATResourceString Ids_Connection_TimeDifferenceObj(object arg0, object arg1) {
            return new global::CALBEREL.Atlas.Resource.ATResourceString("AtlasClt", "ids_Connection_TimeDifference", new object[] {
                        arg0,
                        arg1});
        }

        /// <summary>
        /// Plain lookup with no values; any text the entry holds is returned as stored by
        /// ATResourceServices.
        /// </summary>
        public static string Ids_Connection_TooBusy {
            get {
                return global::CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasClt", "ids_Connection_TooBusy");
            }
        }

        public static global::CALBEREL.Atlas.Resource.ATResourceString Ids_Connection_TooBusyObj {
            get {
                return new global::CALBEREL.Atlas.Resource.ATResourceString("AtlasClt", "ids_Connection_TooBusy");
            }
        }

        /// <summary>
        /// Plain property for ids_Connectivity_AllGetRequestsFailed. The related AllTestsFailed key
        /// below is a method because its entry receives two values. The parameter count of each
        /// member shows how many values that key is given.
        /// </summary>
        public static string Ids_Connectivity_AllGetRequestsFailed {
            get {
                return global::CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasClt", "ids_Connectivity_AllGetRequestsFailed");
            }
        }

        public static global::CALBEREL.Atlas.Resource.ATResourceString Ids_Connectivity_AllGetRequestsFailedObj {
            get {
                return new global::CALBEREL.Atlas.Resource.ATResourceString("AtlasClt", "ids_Connectivity_AllGetRequestsFailed");
            }
        }

        /// <summary>
        /// Two values, in the order arg0 then arg1. AllTestsPassed below takes only one, so the two
        /// keys are not interchangeable at a call site.
        /// </summary>
        public static string Ids_Connectivity_AllTestsFailed(object arg0, object arg1) {
            return global::CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasClt", "ids_Connectivity_AllTestsFailed", new object[] {
                        arg0,
                        arg1});
        }

        public static global::CALBEREL.Atlas.Resource.ATResourceString Ids_Connectivity_AllTestsFailedObj(object arg0, object arg1) {
            return new global::CALBEREL.Atlas.Resource.ATResourceString("AtlasClt", "ids_Connectivity_AllTestsFailed", new object[] {
                        arg0,
                        arg1});
        }

        /// <summary>
        /// One value, while the Failed counterpart takes two. Each array is built from exactly the
        /// declared parameters, so the count cannot vary per call.
        /// </summary>
        public static string Ids_Connectivity_AllTestsPassed(object arg0) {
            return global::CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasClt", "ids_Connectivity_AllTestsPassed", new object[] {
                        arg0});
        }

        public static global::CALBEREL.Atlas.Resource.ATResourceString Ids_Connectivity_AllTestsPassedObj(object arg0) {
            return new global::CALBEREL.Atlas.Resource.ATResourceString("AtlasClt", "ids_Connectivity_AllTestsPassed", new object[] {
                        arg0});
        }

        /// <summary>
        /// Parameterless key; GetString is called on every access with no caching.
        /// </summary>
        public static string Ids_Connectivity_CertificateFailure {
            get {
                return global::CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasClt", "ids_Connectivity_CertificateFailure");
            }
        }

        public static global::CALBEREL.Atlas.Resource.ATResourceString Ids_Connectivity_CertificateFailureObj {
            get {
                return new global::CALBEREL.Atlas.Resource.ATResourceString("AtlasClt", "ids_Connectivity_CertificateFailure");
            }
        }

        /// <summary>
        /// Header text key read with GetString; the matching Obj property below uses the identical
        /// literal.
        /// </summary>
        public static string Ids_Connectivity_ConnectivityFailureHeader {
            get {
                return global::CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasClt", "ids_Connectivity_ConnectivityFailureHeader");
            }
        }

        public static global::CALBEREL.Atlas.Resource.ATResourceString Ids_Connectivity_ConnectivityFailureHeaderObj {
            get {
                return new global::CALBEREL.Atlas.Resource.ATResourceString("AtlasClt", "ids_Connectivity_ConnectivityFailureHeader");
            }
        }

        /// <summary>
        /// The literal keeps the upper-case "GET" segment exactly as the member name shows it. The
        /// single argument is passed to Format in a new array.
        /// </summary>
        public static string Ids_Connectivity_GET_RequestFailed(object arg0) {
            return global::CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasClt", "ids_Connectivity_GET_RequestFailed", new object[] {
                        arg0});
        }

        public static global::CALBEREL.Atlas.Resource.ATResourceString Ids_Connectivity_GET_RequestFailedObj(object arg0) {
            return new global::CALBEREL.Atlas.Resource.ATResourceString("AtlasClt", "ids_Connectivity_GET_RequestFailed", new object[] {
                        arg0});
        }

        /// <summary>
        /// One value goes into the ids_Connectivity_InvalidIp entry. The method performs no IP
        /// check itself; it only formats whatever object it is given.
        /// </summary>
        public static string Ids_Connectivity_InvalidIp(object arg0) {
            return global::CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasClt", "ids_Connectivity_InvalidIp", new object[] {
                        arg0});
        }

        public static global::CALBEREL.Atlas.Resource.ATResourceString Ids_Connectivity_InvalidIpObj(object arg0) {
            return new global::CALBEREL.Atlas.Resource.ATResourceString("AtlasClt", "ids_Connectivity_InvalidIp", new object[] {
                        arg0});
        }

        /// <summary>
        /// Two values: index 0 from arg0 and index 1 from arg1, both passed as objects to Format.
        /// </summary>
        public static string Ids_Connectivity_PingFailed(object arg0, object arg1) {
            return global::CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasClt", "ids_Connectivity_PingFailed", new object[] {
                        arg0,
                        arg1});
        }

        public static global::CALBEREL.Atlas.Resource.ATResourceString Ids_Connectivity_PingFailedObj(object arg0, object arg1) {
            return new global::CALBEREL.Atlas.Resource.ATResourceString("AtlasClt", "ids_Connectivity_PingFailed", new object[] {
                        arg0,
                        arg1});
        }

        /// <summary>
        /// One value; the success key is distinct from ids_Connectivity_PingFailed, which takes
        /// two.
        /// </summary>
        public static string Ids_Connectivity_PingSuccessful(object arg0) {
            return global::CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasClt", "ids_Connectivity_PingSuccessful", new object[] {
                        arg0});
        }

        public static global::CALBEREL.Atlas.Resource.ATResourceString Ids_Connectivity_PingSuccessfulObj(object arg0) {
            return new global::CALBEREL.Atlas.Resource.ATResourceString("AtlasClt", "ids_Connectivity_PingSuccessful", new object[] {
                        arg0});
        }

        /// <summary>
        /// Parameterless lookup of the proxy configuration key.
        /// </summary>
        public static string Ids_Connectivity_ProxyConfigFailure {
            get {
                return global::CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasClt", "ids_Connectivity_ProxyConfigFailure");
            }
        }

        public static global::CALBEREL.Atlas.Resource.ATResourceString Ids_Connectivity_ProxyConfigFailureObj {
            get {
                return new global::CALBEREL.Atlas.Resource.ATResourceString("AtlasClt", "ids_Connectivity_ProxyConfigFailure");
            }
        }

        /// <summary>
        /// Parameterless key; the Obj form below wraps the same literal without resolving it.
        /// </summary>
        public static string Ids_Connectivity_ProxyRequired {
            get {
                return global::CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasClt", "ids_Connectivity_ProxyRequired");
            }
        }

        public static global::CALBEREL.Atlas.Resource.ATResourceString Ids_Connectivity_ProxyRequiredObj {
            get {
                return new global::CALBEREL.Atlas.Resource.ATResourceString("AtlasClt", "ids_Connectivity_ProxyRequired");
            }
        }

        /// <summary>
        /// One-argument format key. It sits after the proxy members, but order in the file does not
        /// matter for lookup.
        /// </summary>
        public static string Ids_Connectivity_GET_RequestSuccessful(object arg0) {
            return global::CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasClt", "ids_Connectivity_GET_RequestSuccessful", new object[] {
                        arg0});
        }

        public static global::CALBEREL.Atlas.Resource.ATResourceString Ids_Connectivity_GET_RequestSuccessfulObj(object arg0) {
            return new global::CALBEREL.Atlas.Resource.ATResourceString("AtlasClt", "ids_Connectivity_GET_RequestSuccessful", new object[] {
                        arg0});
        }

        /// <summary>
        /// Format lookup with one value for ids_Connectivity_TestPassed. Its companion Obj method
        /// below builds the same one-element array.
        /// </summary>
        public static string Ids_Connectivity_TestPassed(object arg0) {
            return global::CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasClt", "ids_Connectivity_TestPassed", new object[] {
                        arg0});
        }

        public static global::CALBEREL.Atlas.Resource.ATResourceString Ids_Connectivity_TestPassedObj(object arg0) {
            return new global::CALBEREL.Atlas.Resource.ATResourceString("AtlasClt", "ids_Connectivity_TestPassed", new object[] {
                        arg0});
        }

        /// <summary>
        /// This key has no underscore between "Connectivity" and "PositiveSummary", unlike the
        /// other ids_Connectivity keys. The literal must stay as written to match its entry.
        /// </summary>
        public static string Ids_ConnectivityPositiveSummary {
            get {
                return global::CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasClt", "ids_ConnectivityPositiveSummary");
            }
        }

        public static global::CALBEREL.Atlas.Resource.ATResourceString Ids_ConnectivityPositiveSummaryObj {
            get {
                return new global::CALBEREL.Atlas.Resource.ATResourceString("AtlasClt", "ids_ConnectivityPositiveSummary");
            }
        }

        /// <summary>
        /// License key read without values. Its FORMAT sibling below is a different entry, so both
        /// must exist in the resource set for both members to return text.
        /// </summary>
        public static string LICENSE_49_PBX_LINK {
            get {
                return global::CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasClt", "LICENSE-49-PBX-LINK");
            }
        }

        public static global::CALBEREL.Atlas.Resource.ATResourceString LICENSE_49_PBX_LINKObj {
            get {
                return new global::CALBEREL.Atlas.Resource.ATResourceString("AtlasClt", "LICENSE-49-PBX-LINK");
            }
        }

        /// <summary>
        /// One value goes into the LICENSE-49 format entry, separate from the plain LICENSE-49 key
        /// above.
        /// </summary>
        public static string LICENSE_49_PBX_LINK_FORMAT(object arg0) {
            return global::CALBEREL.Atlas.Resource.ATResourceServices.Format("AtlasClt", "LICENSE-49-PBX-LINK-FORMAT", new object[] {
                        arg0});
        }

        public static global::CALBEREL.Atlas.Resource.ATResourceString LICENSE_49_PBX_LINK_FORMATObj(object arg0) {
            return new global::CALBEREL.Atlas.Resource.ATResourceString("AtlasClt", "LICENSE-49-PBX-LINK-FORMAT", new object[] {
                        arg0});
        }

        /// <summary>
        /// The literal starts "ids_scheduled" in lower case, whereas ids_ScheduledConverterClosed
        /// and ids_ScheduledConverterUntil below use an upper-case S. Whether lookup ignores case
        /// is up to ATResourceServices, so the literal has to be kept exactly as written.
        /// </summary>
        public static string Ids_ScheduledConverterYearly {
            get {
                return global::CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasClt", "ids_scheduledConverterYearly");
            }
        }

        /// <summary>
        /// Uses the same lower-case literal as the property above, so both forms read one entry.
        /// </summary>
        public static global::CALBEREL.Atlas.Resource.ATResourceString Ids_ScheduledConverterYearlyObj {
            get {
                return new global::CALBEREL.Atlas.Resource.ATResourceString("AtlasClt", "ids_scheduledConverterYearly");
            }
        }

        /// <summary>
        /// Begins a run of ids_Strategy keys, each a label with no values. For every key the string
        /// and Obj members pass the identical literal, and both must be changed together if a key
        /// is renamed.
        /// </summary>
        public static string Ids_StrategyLongestIdleAgent {
            get {
                return global::CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasClt", "ids_StrategyLongestIdleAgent");
            }
        }

        public static global::CALBEREL.Atlas.Resource.ATResourceString Ids_StrategyLongestIdleAgentObj {
            get {
                return new global::CALBEREL.Atlas.Resource.ATResourceString("AtlasClt", "ids_StrategyLongestIdleAgent");
            }
        }

        /// <summary>
        /// Plain label lookup with no arguments; repeated on every read.
        /// </summary>
        public static string Ids_StrategyRingAll {
            get {
                return global::CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasClt", "ids_StrategyRingAll");
            }
        }

        public static global::CALBEREL.Atlas.Resource.ATResourceString Ids_StrategyRingAllObj {
            get {
                return new global::CALBEREL.Atlas.Resource.ATResourceString("AtlasClt", "ids_StrategyRingAll");
            }
        }

        /// <summary>
        /// Another ids_Strategy label; nothing in this code ties it to any selection logic, it only
        /// returns text.
        /// </summary>
        public static string Ids_StrategyAgentWithFewestCalls {
            get {
                return global::CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasClt", "ids_StrategyAgentWithFewestCalls");
            }
        }

        public static global::CALBEREL.Atlas.Resource.ATResourceString Ids_StrategyAgentWithFewestCallsObj {
            get {
                return new global::CALBEREL.Atlas.Resource.ATResourceString("AtlasClt", "ids_StrategyAgentWithFewestCalls");
            }
        }

        /// <summary>
        /// Label key read with GetString; the paired Obj property constructs an ATResourceString
        /// from the same literal.
        /// </summary>
        public static string Ids_StrategyAgentWithLeastTalkTime {
            get {
                return global::CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasClt", "ids_StrategyAgentWithLeastTalkTime");
            }
        }

        public static global::CALBEREL.Atlas.Resource.ATResourceString Ids_StrategyAgentWithLeastTalkTimeObj {
            get {
                return new global::CALBEREL.Atlas.Resource.ATResourceString("AtlasClt", "ids_StrategyAgentWithLeastTalkTime");
            }
        }

        /// <summary>
        /// Plain ids_StrategyRandom label; no randomness is involved in this member itself.
        /// </summary>
        public static string Ids_StrategyRandom {
            get {
                return global::CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasClt", "ids_StrategyRandom");
            }
        }

        public static global::CALBEREL.Atlas.Resource.ATResourceString Ids_StrategyRandomObj {
            get {
                return new global::CALBEREL.Atlas.Resource.ATResourceString("AtlasClt", "ids_StrategyRandom");
            }
        }

        /// <summary>
        /// ids_Strategy label fetched fresh on each access.
        /// </summary>
        public static string Ids_StrategyRingProgressively {
            get {
                return global::CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasClt", "ids_StrategyRingProgressively");
            }
        }

        public static global::CALBEREL.Atlas.Resource.ATResourceString Ids_StrategyRingProgressivelyObj {
            get {
                return new global::CALBEREL.Atlas.Resource.ATResourceString("AtlasClt", "ids_StrategyRingProgressively");
            }
        }

        /// <summary>
        /// Plain label lookup; the matching Obj property follows.
        /// </summary>
        public static string Ids_StrategyRoundRobin {
            get {
                return global::CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasClt", "ids_StrategyRoundRobin");
            }
        }

        public static global::CALBEREL.Atlas.Resource.ATResourceString Ids_StrategyRoundRobinObj {
            get {
                return new global::CALBEREL.Atlas.Resource.ATResourceString("AtlasClt", "ids_StrategyRoundRobin");
            }
        }

        /// <summary>
        /// Label lookup with no values; the literal matches the member name apart from the leading
        /// case of "ids".
        /// </summary>
        public static string Ids_StrategySequentiallyByAgentOrder {
            get {
                return global::CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasClt", "ids_StrategySequentiallyByAgentOrder");
            }
        }

        public static global::CALBEREL.Atlas.Resource.ATResourceString Ids_StrategySequentiallyByAgentOrderObj {
            get {
                return new global::CALBEREL.Atlas.Resource.ATResourceString("AtlasClt", "ids_StrategySequentiallyByAgentOrder");
            }
        }

        /// <summary>
        /// Last key of the strategy run, following the same two-member pattern.
        /// </summary>
        public static string Ids_StrategyTopDown {
            get {
                return global::CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasClt", "ids_StrategyTopDown");
            }
        }

        public static global::CALBEREL.Atlas.Resource.ATResourceString Ids_StrategyTopDownObj {
            get {
                return new global::CALBEREL.Atlas.Resource.ATResourceString("AtlasClt", "ids_StrategyTopDown");
            }
        }

        /// <summary>
        /// Starts the ids_PostProcessingTime labels. The number in each key, such as Minutes30,
        /// Seconds60 or Hours1, is only part of the key text. No duration is computed here, and the
        /// members are not in numeric order.
        /// </summary>
        public static string Ids_PostProcessingTime_Minutes30 {
            get {
                return global::CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasClt", "ids_PostProcessingTime_Minutes30");
            }
        }

        public static global::CALBEREL.Atlas.Resource.ATResourceString Ids_PostProcessingTime_Minutes30Obj {
            get {
                return new global::CALBEREL.Atlas.Resource.ATResourceString("AtlasClt", "ids_PostProcessingTime_Minutes30");
            }
        }

        /// <summary>
        /// Label lookup only; the value 5 is part of the literal, not a parameter.
        /// </summary>
        public static string Ids_PostProcessingTime_Minutes5 {
            get {
                return global::CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasClt", "ids_PostProcessingTime_Minutes5");
            }
        }

        public static global::CALBEREL.Atlas.Resource.ATResourceString Ids_PostProcessingTime_Minutes5Obj {
            get {
                return new global::CALBEREL.Atlas.Resource.ATResourceString("AtlasClt", "ids_PostProcessingTime_Minutes5");
            }
        }

        /// <summary>
        /// Another duration label read as plain text with GetString.
        /// </summary>
        public static string Ids_PostProcessingTime_Hours1 {
            get {
                return global::CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasClt", "ids_PostProcessingTime_Hours1");
            }
        }

        public static global::CALBEREL.Atlas.Resource.ATResourceString Ids_PostProcessingTime_Hours1Obj {
            get {
                return new global::CALBEREL.Atlas.Resource.ATResourceString("AtlasClt", "ids_PostProcessingTime_Hours1");
            }
        }

        /// <summary>
        /// Plain label; Seconds60 and Hours1 are separate keys, each with its own entry.
        /// </summary>
        public static string Ids_PostProcessingTime_Seconds60 {
            get {
                return global::CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasClt", "ids_PostProcessingTime_Seconds60");
            }
        }

        public static global::CALBEREL.Atlas.Resource.ATResourceString Ids_PostProcessingTime_Seconds60Obj {
            get {
                return new global::CALBEREL.Atlas.Resource.ATResourceString("AtlasClt", "ids_PostProcessingTime_Seconds60");
            }
        }

        /// <summary>
        /// Label lookup for the Minutes10 key.
        /// </summary>
        public static string Ids_PostProcessingTime_Minutes10 {
            get {
                return global::CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasClt", "ids_PostProcessingTime_Minutes10");
            }
        }

        public static global::CALBEREL.Atlas.Resource.ATResourceString Ids_PostProcessingTime_Minutes10Obj {
            get {
                return new global::CALBEREL.Atlas.Resource.ATResourceString("AtlasClt", "ids_PostProcessingTime_Minutes10");
            }
        }

        /// <summary>
        /// Label lookup for the Minutes15 key, with its Obj counterpart below.
        /// </summary>
        public static string Ids_PostProcessingTime_Minutes15 {
            get {
                return global::CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasClt", "ids_PostProcessingTime_Minutes15");
            }
        }

        public static global::CALBEREL.Atlas.Resource.ATResourceString Ids_PostProcessingTime_Minutes15Obj {
            get {
                return new global::CALBEREL.Atlas.Resource.ATResourceString("AtlasClt", "ids_PostProcessingTime_Minutes15");
            }
        }

        /// <summary>
        /// Label lookup for the Seconds30 key.
        /// </summary>
        public static string Ids_PostProcessingTime_Seconds30 {
            get {
                return global::CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasClt", "ids_PostProcessingTime_Seconds30");
            }
        }

        public static global::CALBEREL.Atlas.Resource.ATResourceString Ids_PostProcessingTime_Seconds30Obj {
            get {
                return new global::CALBEREL.Atlas.Resource.ATResourceString("AtlasClt", "ids_PostProcessingTime_Seconds30");
            }
        }

        /// <summary>
        /// The None and Manual keys below carry no number and are fetched the same way as the timed
        /// ones.
        /// </summary>
        public static string Ids_PostProcessingTime_None {
            get {
                return global::CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasClt", "ids_PostProcessingTime_None");
            }
        }

        public static global::CALBEREL.Atlas.Resource.ATResourceString Ids_PostProcessingTime_NoneObj {
            get {
                return new global::CALBEREL.Atlas.Resource.ATResourceString("AtlasClt", "ids_PostProcessingTime_None");
            }
        }

        /// <summary>
        /// Plain label for the Manual key, read on every access.
        /// </summary>
        public static string Ids_PostProcessingTime_Manual {
            get {
                return global::CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasClt", "ids_PostProcessingTime_Manual");
            }
        }

        public static global::CALBEREL.Atlas.Resource.ATResourceString Ids_PostProcessingTime_ManualObj {
            get {
                return new global::CALBEREL.Atlas.Resource.ATResourceString("AtlasClt", "ids_PostProcessingTime_Manual");
            }
        }

        /// <summary>
        /// Starts the ids_Sound labels, each a parameterless key with a string member and an Obj
        /// member.
        /// </summary>
        public static string Ids_SoundGreeting {
            get {
                return global::CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasClt", "ids_SoundGreeting");
            }
        }

        public static global::CALBEREL.Atlas.Resource.ATResourceString Ids_SoundGreetingObj {
            get {
                return new global::CALBEREL.Atlas.Resource.ATResourceString("AtlasClt", "ids_SoundGreeting");
            }
        }

        /// <summary>
        /// Plain sound label, looked up on each read.
        /// </summary>
        public static string Ids_SoundWaiting {
            get {
                return global::CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasClt", "ids_SoundWaiting");
            }
        }

        public static global::CALBEREL.Atlas.Resource.ATResourceString Ids_SoundWaitingObj {
            get {
                return new global::CALBEREL.Atlas.Resource.ATResourceString("AtlasClt", "ids_SoundWaiting");
            }
        }

        /// <summary>
        /// Parameterless key; no sound data is involved, only the text stored under the key.
        /// </summary>
        public static string Ids_SoundJingle {
            get {
                return global::CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasClt", "ids_SoundJingle");
            }
        }

        public static global::CALBEREL.Atlas.Resource.ATResourceString Ids_SoundJingleObj {
            get {
                return new global::CALBEREL.Atlas.Resource.ATResourceString("AtlasClt", "ids_SoundJingle");
            }
        }

        /// <summary>
        /// Plain label lookup for ids_SoundFallback.
        /// </summary>
        public static string Ids_SoundFallback {
            get {
                return global::CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasClt", "ids_SoundFallback");
            }
        }

        public static global::CALBEREL.Atlas.Resource.ATResourceString Ids_SoundFallbackObj {
            get {
                return new global::CALBEREL.Atlas.Resource.ATResourceString("AtlasClt", "ids_SoundFallback");
            }
        }

        /// <summary>
        /// Plain label lookup for ids_SoundExit.
        /// </summary>
        public static string Ids_SoundExit {
            get {
                return global::CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasClt", "ids_SoundExit");
            }
        }

        public static global::CALBEREL.Atlas.Resource.ATResourceString Ids_SoundExitObj {
            get {
                return new global::CALBEREL.Atlas.Resource.ATResourceString("AtlasClt", "ids_SoundExit");
            }
        }

        /// <summary>
        /// Plain label lookup for ids_SoundExclusions.
        /// </summary>
        public static string Ids_SoundExclusions {
            get {
                return global::CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasClt", "ids_SoundExclusions");
            }
        }

        public static global::CALBEREL.Atlas.Resource.ATResourceString Ids_SoundExclusionsObj {
            get {
                return new global::CALBEREL.Atlas.Resource.ATResourceString("AtlasClt", "ids_SoundExclusions");
            }
        }

        /// <summary>
        /// ids_SoundDefault and ids_SoundNone below are separate keys, each resolved independently.
        /// </summary>
        public static string Ids_SoundDefault {
            get {
                return global::CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasClt", "ids_SoundDefault");
            }
        }

        public static global::CALBEREL.Atlas.Resource.ATResourceString Ids_SoundDefaultObj {
            get {
                return new global::CALBEREL.Atlas.Resource.ATResourceString("AtlasClt", "ids_SoundDefault");
            }
        }

        /// <summary>
        /// Plain label lookup for ids_SoundNone.
        /// </summary>
        public static string Ids_SoundNone {
            get {
                return global::CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasClt", "ids_SoundNone");
            }
        }

        public static global::CALBEREL.Atlas.Resource.ATResourceString Ids_SoundNoneObj {
            get {
                return new global::CALBEREL.Atlas.Resource.ATResourceString("AtlasClt", "ids_SoundNone");
            }
        }
        /// <summary>
        /// Last sound label; same GetString pattern with the literal ids_SoundRingback.
        /// </summary>
        public static string Ids_SoundRingback {
            get {
                return global::CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasClt", "ids_SoundRingback");
            }
        }

        public static global::CALBEREL.Atlas.Resource.ATResourceString Ids_SoundRingbackObj {
            get {
                return new global::CALBEREL.Atlas.Resource.ATResourceString("AtlasClt", "ids_SoundRingback");
            }
        }

        /// <summary>
        /// Starts seven day-name keys from Monday to Sunday, each a separate lookup. This code
        /// provides no mapping from a day value to a member.
        /// </summary>
        public static string Ids_DayMonday {
            get {
                return global::CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasClt", "ids_DayMonday");
            }
        }

        public static global::CALBEREL.Atlas.Resource.ATResourceString Ids_DayMondayObj {
            get {
                return new global::CALBEREL.Atlas.Resource.ATResourceString("AtlasClt", "ids_DayMonday");
            }
        }

        /// <summary>
        /// Plain day-name lookup for Tuesday.
        /// </summary>
        public static string Ids_DayTuesday {
            get {
                return global::CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasClt", "ids_DayTuesday");
            }
        }

        public static global::CALBEREL.Atlas.Resource.ATResourceString Ids_DayTuesdayObj {
            get {
                return new global::CALBEREL.Atlas.Resource.ATResourceString("AtlasClt", "ids_DayTuesday");
            }
        }

        /// <summary>
        /// Plain day-name lookup for Wednesday.
        /// </summary>
        public static string Ids_DayWednesday {
            get {
                return global::CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasClt", "ids_DayWednesday");
            }
        }

        public static global::CALBEREL.Atlas.Resource.ATResourceString Ids_DayWednesdayObj {
            get {
                return new global::CALBEREL.Atlas.Resource.ATResourceString("AtlasClt", "ids_DayWednesday");
            }
        }

        /// <summary>
        /// Plain day-name lookup for Thursday.
        /// </summary>
        public static string Ids_DayThursday {
            get {
                return global::CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasClt", "ids_DayThursday");
            }
        }

        public static global::CALBEREL.Atlas.Resource.ATResourceString Ids_DayThursdayObj {
            get {
                return new global::CALBEREL.Atlas.Resource.ATResourceString("AtlasClt", "ids_DayThursday");
            }
        }

        /// <summary>
        /// Plain day-name lookup for Friday.
        /// </summary>
        public static string Ids_DayFriday {
            get {
                return global::CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasClt", "ids_DayFriday");
            }
        }

        public static global::CALBEREL.Atlas.Resource.ATResourceString Ids_DayFridayObj {
            get {
                return new global::CALBEREL.Atlas.Resource.ATResourceString("AtlasClt", "ids_DayFriday");
            }
        }

        /// <summary>
        /// Plain day-name lookup for Saturday.
        /// </summary>
        public static string Ids_DaySaturday {
            get {
                return global::CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasClt", "ids_DaySaturday");
            }
        }

        public static global::CALBEREL.Atlas.Resource.ATResourceString Ids_DaySaturdayObj {
            get {
                return new global::CALBEREL.Atlas.Resource.ATResourceString("AtlasClt", "ids_DaySaturday");
            }
        }

        /// <summary>
        /// Plain day-name lookup for Sunday, the last of the seven.
        /// </summary>
        public static string Ids_DaySunday {
            get {
                return global::CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasClt", "ids_DaySunday");
            }
        }

        public static global::CALBEREL.Atlas.Resource.ATResourceString Ids_DaySundayObj {
            get {
                return new global::CALBEREL.Atlas.Resource.ATResourceString("AtlasClt", "ids_DaySunday");
            }
        }

        /// <summary>
        /// Uses an upper-case S after "ids_", unlike the Yearly key above; each literal is looked
        /// up exactly as written.
        /// </summary>
        public static string Ids_ScheduledConverterClosed {
            get {
                return global::CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasClt", "ids_ScheduledConverterClosed");
            }
        }

        public static global::CALBEREL.Atlas.Resource.ATResourceString Ids_ScheduledConverterClosedObj {
            get {
                return new global::CALBEREL.Atlas.Resource.ATResourceString("AtlasClt", "ids_ScheduledConverterClosed");
            }
        }

        /// <summary>
        /// Parameterless key, even though the text may read as part of a phrase. Any joining with
        /// times or dates would happen outside this member.
        /// </summary>
        public static string Ids_ScheduledConverterUntil {
            get {
                return global::CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasClt", "ids_ScheduledConverterUntil");
            }
        }

        public static global::CALBEREL.Atlas.Resource.ATResourceString Ids_ScheduledConverterUntilObj {
            get {
                return new global::CALBEREL.Atlas.Resource.ATResourceString("AtlasClt", "ids_ScheduledConverterUntil");
            }
        }

        /// <summary>
        /// Plain lookup with no values, ending the set of keys shown here.
        /// </summary>
        public static string Ids_JournalNoMissedCalls {
            get {
                return global::CALBEREL.Atlas.Resource.ATResourceServices.GetString("AtlasClt", "ids_JournalNoMissedCalls");
            }
        }

        public static global::CALBEREL.Atlas.Resource.ATResourceString Ids_JournalNoMissedCallsObj {
            get {
                return new global::CALBEREL.Atlas.Resource.ATResourceString("AtlasClt", "ids_JournalNoMissedCalls");
            }
        }
    }
}
