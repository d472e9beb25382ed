/*
 * Exposes fixed entries of the "AtlasClt" string table as static members of ResX, so callers name
 * a message by member instead of repeating a table name and key literal. Each key appears as a
 * pair. The plain member calls ATResourceServices.GetString, or Format when it takes arguments,
 * and returns text. The Obj member builds a new ATResourceString from the same table name, key and
 * arguments. The class holds no state, and every call goes straight to the resource layer, so no
 * member depends on another or on call order. Object parameters are forwarded unchanged and in
 * their declared order.
 */
using CALBEREL.Atlas.Resource;

#pragma warning disable 1591

namespace CALBEREL.Atlas
{
	internal sealed partial class ResX 
	{
		/// <summary>
		/// Returns a new ATResourceString for the endpoint-not-available key rather than text.
		/// Whatever later reads it works from the key literal given here, so renaming the member
		/// leaves the lookup unaffected, while editing the literal changes which table entry is
		/// read.
		/// </summary>
		public static Resource.ATResourceString Ids_ConnectionServerEndpointNotAvailableObj { get { return new Resource.ATResourceString("AtlasClt", "ids_ConnectionServerEndpointNotAvailable"); }}
		/// <summary>
		/// Performs the lookup on every read, since this class keeps no cached copy. Each access of
		/// the property therefore goes through ATResourceServices.GetString again with table
		/// "AtlasClt" and this key.
		/// </summary>
		public static string Ids_ConnectionServerNotAvailable { get { return Resource.ATResourceServices.GetString("AtlasClt", "ids_ConnectionServerNotAvailable"); }}
		/// <summary>
		/// Carries the same table and key as the property above it. Keeping the two literals
		/// identical is the only thing that makes the string form and the Obj form refer to one
		/// entry, because nothing in this class links them otherwise.
		/// </summary>
		public static Resource.ATResourceString Ids_ConnectionServerNotAvailableObj { get { return new Resource.ATResourceString("AtlasClt", "ids_ConnectionServerNotAvailable"); }}
		
		/// <summary>
		/// Takes one argument and passes it with the key to Format. For example,
		/// Ids_ConnectionUnknownError(message) hands message over as the single argument. This
		/// method does no check of its own, so a null argument is passed on as it is, and Format
		/// decides what happens to it.
		/// </summary>
		public static string Ids_ConnectionUnknownError(object arg0) { return Resource.ATResourceServices.Format("AtlasClt", "ids_ConnectionUnknownError", arg0); }
		/// <summary>
		/// Stores the argument next to table and key in a new ATResourceString instead of
		/// formatting it at once. Each call allocates a fresh object, so two calls with equal
		/// arguments still give two distinct instances.
		/// </summary>
		public static Resource.ATResourceString Ids_ConnectionUnknownErrorObj(object arg0) { return new Resource.ATResourceString("AtlasClt", "ids_ConnectionUnknownError", arg0); }
		
		/// <summary>
		/// Parameterless keys such as this one are exposed as properties, and keys that take
		/// arguments are exposed as methods. Turning a property into a method, or the reverse,
		/// changes the syntax at every call site.
		/// </summary>
		public static string Ids_ConnectionUserCanceledConnection { get { return Resource.ATResourceServices.GetString("AtlasClt", "ids_ConnectionUserCanceledConnection"); }}
		public static Resource.ATResourceString Ids_ConnectionUserCanceledConnectionObj { get { return new Resource.ATResourceString("AtlasClt", "ids_ConnectionUserCanceledConnection"); }}
		
		/// <summary>
		/// Key literals are plain strings that the compiler does not check against the table. A
		/// mistyped key still builds and only shows up when the entry is requested at run time.
		/// </summary>
		public static string Ids_ConnectionUserChangedToOfflineMode { get { return Resource.ATResourceServices.GetString("AtlasClt", "ids_ConnectionUserChangedToOfflineMode"); }}
		public static Resource.ATResourceString Ids_ConnectionUserChangedToOfflineModeObj { get { return new Resource.ATResourceString("AtlasClt", "ids_ConnectionUserChangedToOfflineMode"); }}
		
		/// <summary>
		/// For many members here, the member name equals the key with its first letter capitalised.
		/// For example, Ids_ExternalProcess_CouldNotConnect reads the key
		/// ids_ExternalProcess_CouldNotConnect.
		/// </summary>
		public static string Ids_ExternalProcess_CouldNotConnect { get { return Resource.ATResourceServices.GetString("AtlasClt", "ids_ExternalProcess_CouldNotConnect"); }}
		public static Resource.ATResourceString Ids_ExternalProcess_CouldNotConnectObj { get { return new Resource.ATResourceString("AtlasClt", "ids_ExternalProcess_CouldNotConnect"); }}
		
		/// <summary>
		/// Forwards one argument to Format in the same way as the other single-argument members.
		/// The member name and the key differ only in the leading capital.
		/// </summary>
		public static string Ids_ConnectionUnknownTransmittedException(object arg0) { return Resource.ATResourceServices.Format("AtlasClt", "ids_ConnectionUnknownTransmittedException", arg0); }
		public static Resource.ATResourceString Ids_ConnectionUnknownTransmittedExceptionObj(object arg0) { return new Resource.ATResourceString("AtlasClt", "ids_ConnectionUnknownTransmittedException", arg0); }
		
		/// <summary>
		/// This key starts a run of connection data-transfer entries. Each of them follows the same
		/// pattern: a GetString property, plus an Obj property built from the identical literal.
		/// </summary>
		public static string Ids_ConnectionCouldNotOpenDataTransferChannel { get { return Resource.ATResourceServices.GetString("AtlasClt", "ids_ConnectionCouldNotOpenDataTransferChannel"); }}
		public static Resource.ATResourceString Ids_ConnectionCouldNotOpenDataTransferChannelObj { get { return new Resource.ATResourceString("AtlasClt", "ids_ConnectionCouldNotOpenDataTransferChannel"); }}
		
		/// <summary>
		/// The underscore-separated segments in this key are part of the literal itself and are
		/// kept as they are in the member name.
		/// </summary>
		public static string Ids_Connection_DataTransfer_InvalidTicket { get { return Resource.ATResourceServices.GetString("AtlasClt", "ids_Connection_DataTransfer_InvalidTicket"); }}
		public static Resource.ATResourceString Ids_Connection_DataTransfer_InvalidTicketObj { get { return new Resource.ATResourceString("AtlasClt", "ids_Connection_DataTransfer_InvalidTicket"); }}
		
		/// <summary>
		/// This is a plain entry with no arguments. Reading it twice performs two separate lookups.
		/// </summary>
		public static string Ids_Connection_DataTransfer_NoAccessRight { get { return Resource.ATResourceServices.GetString("AtlasClt", "ids_Connection_DataTransfer_NoAccessRight"); }}
		public static Resource.ATResourceString Ids_Connection_DataTransfer_NoAccessRightObj { get { return new Resource.ATResourceString("AtlasClt", "ids_Connection_DataTransfer_NoAccessRight"); }}
		
		/// <summary>
		/// The download-type entry and the upload-type entry below it differ only in one word of
		/// the key. Choosing the wrong member silently reads the other message.
		/// </summary>
		public static string Ids_Connection_DataTransfer_UnknownDownloadType { get { return Resource.ATResourceServices.GetString("AtlasClt", "ids_Connection_DataTransfer_UnknownDownloadType"); }}
		public static Resource.ATResourceString Ids_Connection_DataTransfer_UnknownDownloadTypeObj { get { return new Resource.ATResourceString("AtlasClt", "ids_Connection_DataTransfer_UnknownDownloadType"); }}
		
		/// <summary>
		/// The key mirrors the download-type entry above, with Upload in place of Download.
		/// </summary>
		public static string Ids_Connection_DataTransfer_UnknownUploadType { get { return Resource.ATResourceServices.GetString("AtlasClt", "ids_Connection_DataTransfer_UnknownUploadType"); }}
		public static Resource.ATResourceString Ids_Connection_DataTransfer_UnknownUploadTypeObj { get { return new Resource.ATResourceString("AtlasClt", "ids_Connection_DataTransfer_UnknownUploadType"); }}
		
		/// <summary>
		/// Unlike its neighbours in the data-transfer group, this key takes one argument, so it is
		/// a method rather than a property. Format receives exactly the arguments passed here, so
		/// changing the parameter list changes what reaches the stored text.
		/// </summary>
		public static string Ids_Connection_DataTransfer_Error(object arg0) { return Resource.ATResourceServices.Format("AtlasClt", "ids_Connection_DataTransfer_Error", arg0); }
		/// <summary>
		/// The argument is kept inside the new ATResourceString together with the key, in the same
		/// position Format would receive it.
		/// </summary>
		public static Resource.ATResourceString Ids_Connection_DataTransfer_ErrorObj(object arg0) { return new Resource.ATResourceString("AtlasClt", "ids_Connection_DataTransfer_Error", arg0); }
		
		/// <summary>
		/// This is a plain data-transfer entry with no arguments, resolved on each read.
		/// </summary>
		public static string Ids_Connection_DataTransfer_Canceled { get { return Resource.ATResourceServices.GetString("AtlasClt", "ids_Connection_DataTransfer_Canceled"); }}
		public static Resource.ATResourceString Ids_Connection_DataTransfer_CanceledObj { get { return new Resource.ATResourceString("AtlasClt", "ids_Connection_DataTransfer_Canceled"); }}
		
		/// <summary>
		/// The key spells ex in lower case (ids_ex_...), while the member uses Ex. The key
		/// therefore cannot be derived from the member name by lowering only the first letter, and
		/// the literal must be edited directly.
		/// </summary>
		public static string Ids_Ex_WrongGuidInFilterElement(object arg0) { return Resource.ATResourceServices.Format("AtlasClt", "ids_ex_WrongGuidInFilterElement", arg0); }
		public static Resource.ATResourceString Ids_Ex_WrongGuidInFilterElementObj(object arg0) { return new Resource.ATResourceString("AtlasClt", "ids_ex_WrongGuidInFilterElement", arg0); }
		
		/// <summary>
		/// This follows the same lower-case ex key pattern as the entry above. The one argument is
		/// passed on unchanged to Format.
		/// </summary>
		public static string Ids_Ex_WrongIntegerInFilterElement(object arg0) { return Resource.ATResourceServices.Format("AtlasClt", "ids_ex_WrongIntegerInFilterElement", arg0); }
		public static Resource.ATResourceString Ids_Ex_WrongIntegerInFilterElementObj(object arg0) { return new Resource.ATResourceString("AtlasClt", "ids_ex_WrongIntegerInFilterElement", arg0); }
		
		/// <summary>
		/// This is the first of three password-complexity description entries, for High, Low and
		/// Middle. Each of them is a plain lookup with no arguments.
		/// </summary>
		public static string Ids_PasswordComplexityLevelHighDescription { get { return Resource.ATResourceServices.GetString("AtlasClt", "ids_PasswordComplexityLevelHighDescription"); }}
		public static Resource.ATResourceString Ids_PasswordComplexityLevelHighDescriptionObj { get { return new Resource.ATResourceString("AtlasClt", "ids_PasswordComplexityLevelHighDescription"); }}
		
		/// <summary>
		/// The Low entry is read through the same GetString call shape as the High entry.
		/// </summary>
		public static string Ids_PasswordComplexityLevelLowDescription { get { return Resource.ATResourceServices.GetString("AtlasClt", "ids_PasswordComplexityLevelLowDescription"); }}
		public static Resource.ATResourceString Ids_PasswordComplexityLevelLowDescriptionObj { get { return new Resource.ATResourceString("AtlasClt", "ids_PasswordComplexityLevelLowDescription"); }}
		
		/// <summary>
		/// The Middle entry completes the three complexity descriptions. Each has its own key, and
		/// nothing in this class relates them to one another.
		/// </summary>
		public static string Ids_PasswordComplexityLevelMiddleDescription { get { return Resource.ATResourceServices.GetString("AtlasClt", "ids_PasswordComplexityLevelMiddleDescription"); }}
		public static Resource.ATResourceString Ids_PasswordComplexityLevelMiddleDescriptionObj { get { return new Resource.ATResourceString("AtlasClt", "ids_PasswordComplexityLevelMiddleDescription"); }}
		
		/// <summary>
		/// The key uses a lower-case exception segment (ids_exceptionWrongPasswordComplexity),
		/// while the member capitalises it. This differs from the usual rule of capitalising only
		/// the first letter.
		/// </summary>
		public static string Ids_ExceptionWrongPasswordComplexity(object arg0) { return Resource.ATResourceServices.Format("AtlasClt", "ids_exceptionWrongPasswordComplexity", arg0); }
		public static Resource.ATResourceString Ids_ExceptionWrongPasswordComplexityObj(object arg0) { return new Resource.ATResourceString("AtlasClt", "ids_exceptionWrongPasswordComplexity", arg0); }
		
		/// <summary>
		/// This is a plain login-failure entry with no arguments.
		/// </summary>
		public static string Ids_ConnectionLoginFailed { get { return Resource.ATResourceServices.GetString("AtlasClt", "ids_ConnectionLoginFailed"); }}
		public static Resource.ATResourceString Ids_ConnectionLoginFailedObj { get { return new Resource.ATResourceString("AtlasClt", "ids_ConnectionLoginFailed"); }}
		
		/// <summary>
		/// This is a plain user-locked entry. The separate permanent-lock entry further down has a
		/// different key.
		/// </summary>
		public static string Ids_ConnectionUserLocked { get { return Resource.ATResourceServices.GetString("AtlasClt", "ids_ConnectionUserLocked"); }}
		public static Resource.ATResourceString Ids_ConnectionUserLockedObj { get { return new Resource.ATResourceString("AtlasClt", "ids_ConnectionUserLocked"); }}

		/// <summary>
		/// Keys in this group contain hyphens, which are not legal in C# identifiers, so each
		/// member replaces every hyphen with an underscore. For example, PROD_ES_LONG reads the key
		/// "PROD-ES-LONG". The mapping is used only to form a legal member name, and the key
		/// literal keeps its hyphens.
		/// </summary>
		public static string PROD_ES_LONG { get { return Resource.ATResourceServices.GetString("AtlasClt", "PROD-ES-LONG"); }}
		public static Resource.ATResourceString PROD_ES_LONGObj { get { return new Resource.ATResourceString("AtlasClt", "PROD-ES-LONG"); }}
		
		/// <summary>
		/// SHORT sits beside LONG and VERSION for the same prefix, giving three entries for each of
		/// ES, UC and VD.
		/// </summary>
		public static string PROD_ES_SHORT { get { return Resource.ATResourceServices.GetString("AtlasClt", "PROD-ES-SHORT"); }}
		public static Resource.ATResourceString PROD_ES_SHORTObj { get { return new Resource.ATResourceString("AtlasClt", "PROD-ES-SHORT"); }}
		
		/// <summary>
		/// The VERSION key is looked up through GetString like any other key, so the value comes
		/// from the table and not from the assembly.
		/// </summary>
		public static string PROD_ES_VERSION { get { return Resource.ATResourceServices.GetString("AtlasClt", "PROD-ES-VERSION"); }}
		public static Resource.ATResourceString PROD_ES_VERSIONObj { get { return new Resource.ATResourceString("AtlasClt", "PROD-ES-VERSION"); }}
		
		/// <summary>
		/// The UC group repeats the LONG, SHORT and VERSION pattern with a different prefix in the
		/// key.
		/// </summary>
		public static string PROD_UC_LONG { get { return Resource.ATResourceServices.GetString("AtlasClt", "PROD-UC-LONG"); }}
		public static Resource.ATResourceString PROD_UC_LONGObj { get { return new Resource.ATResourceString("AtlasClt", "PROD-UC-LONG"); }}
		
		/// <summary>
		/// Only the middle segment of the key separates this entry from the ES and VD counterparts,
		/// so copy-edits must change that segment correctly.
		/// </summary>
		public static string PROD_UC_SHORT { get { return Resource.ATResourceServices.GetString("AtlasClt", "PROD-UC-SHORT"); }}
		public static Resource.ATResourceString PROD_UC_SHORTObj { get { return new Resource.ATResourceString("AtlasClt", "PROD-UC-SHORT"); }}
		
		/// <summary>
		/// This is the VERSION entry of the UC group, a plain lookup with no arguments.
		/// </summary>
		public static string PROD_UC_VERSION { get { return Resource.ATResourceServices.GetString("AtlasClt", "PROD-UC-VERSION"); }}
		public static Resource.ATResourceString PROD_UC_VERSIONObj { get { return new Resource.ATResourceString("AtlasClt", "PROD-UC-VERSION"); }}
		
		/// <summary>
		/// The VD group is the third set of LONG, SHORT and VERSION keys.
		/// </summary>
		public static string PROD_VD_LONG { get { return Resource.ATResourceServices.GetString("AtlasClt", "PROD-VD-LONG"); }}
		public static Resource.ATResourceString PROD_VD_LONGObj { get { return new Resource.ATResourceString("AtlasClt", "PROD-VD-LONG"); }}
		
		/// <summary>
		/// The hyphenated key "PROD-VD-SHORT" is mapped to the underscored member name.
		/// </summary>
		public static string PROD_VD_SHORT { get { return Resource.ATResourceServices.GetString("AtlasClt", "PROD-VD-SHORT"); }}
		public static Resource.ATResourceString PROD_VD_SHORTObj { get { return new Resource.ATResourceString("AtlasClt", "PROD-VD-SHORT"); }}
		
		/// <summary>
		/// This is the last of the nine PROD entries, which come from three prefixes times three
		/// suffixes.
		/// </summary>
		public static string PROD_VD_VERSION { get { return Resource.ATResourceServices.GetString("AtlasClt", "PROD-VD-VERSION"); }}
		public static Resource.ATResourceString PROD_VD_VERSIONObj { get { return new Resource.ATResourceString("AtlasClt", "PROD-VD-VERSION"); }}
		
		/// <summary>
		/// The log description and the log name below form a pair for the same common log. Each is
		/// looked up separately.
		/// </summary>
		public static string Ids_LogCommonDescription { get { return Resource.ATResourceServices.GetString("AtlasClt", "ids_LogCommonDescription"); }}
		public static Resource.ATResourceString Ids_LogCommonDescriptionObj { get { return new Resource.ATResourceString("AtlasClt", "ids_LogCommonDescription"); }}
		
		/// <summary>
		/// This is the name entry paired with the description above, with no arguments.
		/// </summary>
		public static string Ids_LogCommonName { get { return Resource.ATResourceServices.GetString("AtlasClt", "ids_LogCommonName"); }}
		public static Resource.ATResourceString Ids_LogCommonNameObj { get { return new Resource.ATResourceString("AtlasClt", "ids_LogCommonName"); }}
		
		/// <summary>
		/// The connection-state description takes one argument, while the Connecting and
		/// Disconnecting state entries further down take none.
		/// </summary>
		public static string Ids_ConnectionStateDescription(object arg0) { return Resource.ATResourceServices.Format("AtlasClt", "ids_ConnectionStateDescription", arg0); }
		public static Resource.ATResourceString Ids_ConnectionStateDescriptionObj(object arg0) { return new Resource.ATResourceString("AtlasClt", "ids_ConnectionStateDescription", arg0); }
		
		/// <summary>
		/// The Wcf log entries repeat the description and name pairing used for the common log.
		/// </summary>
		public static string Ids_LogWcfDescription { get { return Resource.ATResourceServices.GetString("AtlasClt", "ids_LogWcfDescription"); }}
		public static Resource.ATResourceString Ids_LogWcfDescriptionObj { get { return new Resource.ATResourceString("AtlasClt", "ids_LogWcfDescription"); }}
		
		/// <summary>
		/// This is a plain lookup for the Wcf log name.
		/// </summary>
		public static string Ids_LogWcfName { get { return Resource.ATResourceServices.GetString("AtlasClt", "ids_LogWcfName"); }}
		public static Resource.ATResourceString Ids_LogWcfNameObj { get { return new Resource.ATResourceString("AtlasClt", "ids_LogWcfName"); }}
		
		/// <summary>
		/// This is a plain auto-login entry with no arguments.
		/// </summary>
		public static string Ids_Connection_NoAutoLogin { get { return Resource.ATResourceServices.GetString("AtlasClt", "ids_Connection_NoAutoLogin"); }}
		public static Resource.ATResourceString Ids_Connection_NoAutoLoginObj { get { return new Resource.ATResourceString("AtlasClt", "ids_Connection_NoAutoLogin"); }}
		
		/// <summary>
		/// This entry is separate from the no-auto-login entry, and its key differs in more than
		/// one word.
		/// </summary>
		public static string Ids_Connection_NoServerWithAutoConnection { get { return Resource.ATResourceServices.GetString("AtlasClt", "ids_Connection_NoServerWithAutoConnection"); }}
		public static Resource.ATResourceString Ids_Connection_NoServerWithAutoConnectionObj { get { return new Resource.ATResourceString("AtlasClt", "ids_Connection_NoServerWithAutoConnection"); }}
		
		/// <summary>
		/// The argument entry for ATIPServices takes no parameters, while the three IPV4 entries
		/// after it each take one.
		/// </summary>
		public static string Ids_ATIPServices_Exception_Argument { get { return Resource.ATResourceServices.GetString("AtlasClt", "ids_ATIPServices_Exception_Argument"); }}
		public static Resource.ATResourceString Ids_ATIPServices_Exception_ArgumentObj { get { return new Resource.ATResourceString("AtlasClt", "ids_ATIPServices_Exception_Argument"); }}
		
		/// <summary>
		/// This passes one argument with the NoIPV4Address key. The key name contains IPV4 written
		/// in upper case, as shown.
		/// </summary>
		public static string Ids_ATIPServices_Exception_NoIPV4Address(object arg0) { return Resource.ATResourceServices.Format("AtlasClt", "ids_ATIPServices_Exception_NoIPV4Address", arg0); }
		public static Resource.ATResourceString Ids_ATIPServices_Exception_NoIPV4AddressObj(object arg0) { return new Resource.ATResourceString("AtlasClt", "ids_ATIPServices_Exception_NoIPV4Address", arg0); }
		
		/// <summary>
		/// NoLocalIPV4Address and NoLocalIPV4Addresses below differ only by a trailing s. They are
		/// distinct keys, and picking the wrong member reads the other message.
		/// </summary>
		public static string Ids_ATIPServices_Exception_NoLocalIPV4Address(object arg0) { return Resource.ATResourceServices.Format("AtlasClt", "ids_ATIPServices_Exception_NoLocalIPV4Address", arg0); }
		public static Resource.ATResourceString Ids_ATIPServices_Exception_NoLocalIPV4AddressObj(object arg0) { return new Resource.ATResourceString("AtlasClt", "ids_ATIPServices_Exception_NoLocalIPV4Address", arg0); }
		
		/// <summary>
		/// This is the plural form of the previous key, also taking exactly one argument.
		/// </summary>
		public static string Ids_ATIPServices_Exception_NoLocalIPV4Addresses(object arg0) { return Resource.ATResourceServices.Format("AtlasClt", "ids_ATIPServices_Exception_NoLocalIPV4Addresses", arg0); }
		public static Resource.ATResourceString Ids_ATIPServices_Exception_NoLocalIPV4AddressesObj(object arg0) { return new Resource.ATResourceString("AtlasClt", "ids_ATIPServices_Exception_NoLocalIPV4Addresses", arg0); }
		
		/// <summary>
		/// The key is ids_exceptionGetHardwareId, with a lower-case exception segment, as with the
		/// password-complexity exception.
		/// </summary>
		public static string Ids_ExceptionGetHardwareId(object arg0) { return Resource.ATResourceServices.Format("AtlasClt", "ids_exceptionGetHardwareId", arg0); }
		public static Resource.ATResourceString Ids_ExceptionGetHardwareIdObj(object arg0) { return new Resource.ATResourceString("AtlasClt", "ids_exceptionGetHardwareId", arg0); }
		
		/// <summary>
		/// This is a single-word entry, which callers can use when joining items. It is looked up
		/// afresh on every read.
		/// </summary>
		public static string Ids_And { get { return Resource.ATResourceServices.GetString("AtlasClt", "ids_And"); }}
		public static Resource.ATResourceString Ids_AndObj { get { return new Resource.ATResourceString("AtlasClt", "ids_And"); }}
		
		/// <summary>
		/// This is a plain license-date entry, with SAS kept in upper case inside the key.
		/// </summary>
		public static string Ids_Connection_InvalidSASLicenseDate { get { return Resource.ATResourceServices.GetString("AtlasClt", "ids_Connection_InvalidSASLicenseDate"); }}
		public static Resource.ATResourceString Ids_Connection_InvalidSASLicenseDateObj { get { return new Resource.ATResourceString("AtlasClt", "ids_Connection_InvalidSASLicenseDate"); }}
		
		/// <summary>
		/// The extended-settings name and value entries form a pair, resolved independently of each
		/// other.
		/// </summary>
		public static string Ids_ExtendedSettingsName { get { return Resource.ATResourceServices.GetString("AtlasClt", "ids_ExtendedSettingsName"); }}
		public static Resource.ATResourceString Ids_ExtendedSettingsNameObj { get { return new Resource.ATResourceString("AtlasClt", "ids_ExtendedSettingsName"); }}
		
		/// <summary>
		/// This is the value half of the extended-settings pair.
		/// </summary>
		public static string Ids_ExtendedSettingsValue { get { return Resource.ATResourceServices.GetString("AtlasClt", "ids_ExtendedSettingsValue"); }}
		public static Resource.ATResourceString Ids_ExtendedSettingsValueObj { get { return new Resource.ATResourceString("AtlasClt", "ids_ExtendedSettingsValue"); }}
		
		/// <summary>
		/// The LICENSE keys keep their hyphens and embedded numbers, and the members swap each
		/// hyphen for an underscore. These members are not sorted by that number (9 follows 45, and
		/// 46 comes later), so they must be found by name.
		/// </summary>
		public static string LICENSE_0_FOUNDATION { get { return Resource.ATResourceServices.GetString("AtlasClt", "LICENSE-0-FOUNDATION"); }}
		public static Resource.ATResourceString LICENSE_0_FOUNDATIONObj { get { return new Resource.ATResourceString("AtlasClt", "LICENSE-0-FOUNDATION"); }}
		
		/// <summary>
		/// This follows the same pattern, with the number 21 and the hyphenated words kept inside
		/// the key literal.
		/// </summary>
		public static string LICENSE_21_OFFICE_TAPI { get { return Resource.ATResourceServices.GetString("AtlasClt", "LICENSE-21-OFFICE-TAPI"); }}
		public static Resource.ATResourceString LICENSE_21_OFFICE_TAPIObj { get { return new Resource.ATResourceString("AtlasClt", "LICENSE-21-OFFICE-TAPI"); }}
		
		/// <summary>
		/// The trailing V1 is part of the key and is copied into the member name unchanged.
		/// </summary>
		public static string LICENSE_24_UC_B_CHANNELV1 { get { return Resource.ATResourceServices.GetString("AtlasClt", "LICENSE-24-UC-B-CHANNELV1"); }}
		public static Resource.ATResourceString LICENSE_24_UC_B_CHANNELV1Obj { get { return new Resource.ATResourceString("AtlasClt", "LICENSE-24-UC-B-CHANNELV1"); }}
		
		/// <summary>
		/// This is a plain license label entry with no arguments.
		/// </summary>
		public static string LICENSE_26_UC_FAX { get { return Resource.ATResourceServices.GetString("AtlasClt", "LICENSE-26-UC-FAX"); }}
		public static Resource.ATResourceString LICENSE_26_UC_FAXObj { get { return new Resource.ATResourceString("AtlasClt", "LICENSE-26-UC-FAX"); }}
		
		/// <summary>
		/// This is a plain license label entry, read through GetString.
		/// </summary>
		public static string LICENSE_27_UC_VOICEMAIL { get { return Resource.ATResourceServices.GetString("AtlasClt", "LICENSE-27-UC-VOICEMAIL"); }}
		public static Resource.ATResourceString LICENSE_27_UC_VOICEMAILObj { get { return new Resource.ATResourceString("AtlasClt", "LICENSE-27-UC-VOICEMAIL"); }}
		
		/// <summary>
		/// This is a plain license label entry, with the key following the LICENSE-number-words
		/// pattern.
		/// </summary>
		public static string LICENSE_36_UC_AUTOATTENDANT { get { return Resource.ATResourceServices.GetString("AtlasClt", "LICENSE-36-UC-AUTOATTENDANT"); }}
		public static Resource.ATResourceString LICENSE_36_UC_AUTOATTENDANTObj { get { return new Resource.ATResourceString("AtlasClt", "LICENSE-36-UC-AUTOATTENDANT"); }}
		
		/// <summary>
		/// This is the longest hyphenated key here. Every hyphen in it becomes an underscore in the
		/// member name.
		/// </summary>
		public static string LICENSE_37_VDIR_ADVANCED_ADDITIONAL_DB { get { return Resource.ATResourceServices.GetString("AtlasClt", "LICENSE-37-VDIR-ADVANCED-ADDITIONAL-DB"); }}
		public static Resource.ATResourceString LICENSE_37_VDIR_ADVANCED_ADDITIONAL_DBObj { get { return new Resource.ATResourceString("AtlasClt", "LICENSE-37-VDIR-ADVANCED-ADDITIONAL-DB"); }}
		
		/// <summary>
		/// This is a plain license label entry.
		/// </summary>
		public static string LICENSE_41_SOFTWARE_ASSURANCE { get { return Resource.ATResourceServices.GetString("AtlasClt", "LICENSE-41-SOFTWARE-ASSURANCE"); }}
		public static Resource.ATResourceString LICENSE_41_SOFTWARE_ASSURANCEObj { get { return new Resource.ATResourceString("AtlasClt", "LICENSE-41-SOFTWARE-ASSURANCE"); }}
		
		/// <summary>
		/// This is a plain license label entry.
		/// </summary>
		public static string LICENSE_42_ANALYTICS { get { return Resource.ATResourceServices.GetString("AtlasClt", "LICENSE-42-ANALYTICS"); }}
		public static Resource.ATResourceString LICENSE_42_ANALYTICSObj { get { return new Resource.ATResourceString("AtlasClt", "LICENSE-42-ANALYTICS"); }}
		
		/// <summary>
		/// This is a plain license label entry with a multi-word tail.
		/// </summary>
		public static string LICENSE_44_FOUNDATION_FEATURE_PACK { get { return Resource.ATResourceServices.GetString("AtlasClt", "LICENSE-44-FOUNDATION-FEATURE-PACK"); }}
		public static Resource.ATResourceString LICENSE_44_FOUNDATION_FEATURE_PACKObj { get { return new Resource.ATResourceString("AtlasClt", "LICENSE-44-FOUNDATION-FEATURE-PACK"); }}
		
		/// <summary>
		/// This is a plain license label entry.
		/// </summary>
		public static string LICENSE_45_APPLINK { get { return Resource.ATResourceServices.GetString("AtlasClt", "LICENSE-45-APPLINK"); }}
		public static Resource.ATResourceString LICENSE_45_APPLINKObj { get { return new Resource.ATResourceString("AtlasClt", "LICENSE-45-APPLINK"); }}
		
		/// <summary>
		/// The number 9 appears after 45 in this listing. The position of a member carries no
		/// meaning for lookup.
		/// </summary>
		public static string LICENSE_9_SERVER { get { return Resource.ATResourceServices.GetString("AtlasClt", "LICENSE-9-SERVER"); }}
		public static Resource.ATResourceString LICENSE_9_SERVERObj { get { return new Resource.ATResourceString("AtlasClt", "LICENSE-9-SERVER"); }}
		
		/// <summary>
		/// The connection-state entries Connecting and Disconnecting take no arguments.
		/// </summary>
		public static string Ids_ConnectionStateConnecting { get { return Resource.ATResourceServices.GetString("AtlasClt", "ids_ConnectionStateConnecting"); }}
		public static Resource.ATResourceString Ids_ConnectionStateConnectingObj { get { return new Resource.ATResourceString("AtlasClt", "ids_ConnectionStateConnecting"); }}
		
		/// <summary>
		/// This is a plain lookup, paired with the Connecting entry above.
		/// </summary>
		public static string Ids_ConnectionStateDisconnecting { get { return Resource.ATResourceServices.GetString("AtlasClt", "ids_ConnectionStateDisconnecting"); }}
		public static Resource.ATResourceString Ids_ConnectionStateDisconnectingObj { get { return new Resource.ATResourceString("AtlasClt", "ids_ConnectionStateDisconnecting"); }}
		
		/// <summary>
		/// This is a plain connection entry with no arguments.
		/// </summary>
		public static string Ids_Connection_OnlyLocalClientsAllowed { get { return Resource.ATResourceServices.GetString("AtlasClt", "ids_Connection_OnlyLocalClientsAllowed"); }}
		public static Resource.ATResourceString Ids_Connection_OnlyLocalClientsAllowedObj { get { return new Resource.ATResourceString("AtlasClt", "ids_Connection_OnlyLocalClientsAllowed"); }}
		
		/// <summary>
		/// This entry takes two arguments, which are forwarded in the order given. For example, a
		/// call with (id, manager) passes id as the first argument and manager as the second.
		/// Swapping them at a call site swaps where each value appears in the resulting text.
		/// </summary>
		public static string Ids_Ex_ActionID_UnknownedForManager(object arg0, object arg1) { return Resource.ATResourceServices.Format("AtlasClt", "ids_ex_ActionID_UnknownedForManager", arg0, arg1); }
		/// <summary>
		/// Both arguments are stored in the new ATResourceString in the same order as in the Format
		/// call above.
		/// </summary>
		public static Resource.ATResourceString Ids_Ex_ActionID_UnknownedForManagerObj(object arg0, object arg1) { return new Resource.ATResourceString("AtlasClt", "ids_ex_ActionID_UnknownedForManager", arg0, arg1); }
		
		/// <summary>
		/// This LICENSE entry uses the same hyphen-to-underscore mapping as the others, although it
		/// is placed apart from them.
		/// </summary>
		public static string LICENSE_46_IP_CHANNEL { get { return Resource.ATResourceServices.GetString("AtlasClt", "LICENSE-46-IP-CHANNEL"); }}
		public static Resource.ATResourceString LICENSE_46_IP_CHANNELObj { get { return new Resource.ATResourceString("AtlasClt", "LICENSE-46-IP-CHANNEL"); }}
		
		/// <summary>
		/// This is a plain login exception entry, separate from the ConnectionLoginFailed entry
		/// earlier.
		/// </summary>
		public static string Ids_ExceptionLogin { get { return Resource.ATResourceServices.GetString("AtlasClt", "ids_ExceptionLogin"); }}
		public static Resource.ATResourceString Ids_ExceptionLoginObj { get { return new Resource.ATResourceString("AtlasClt", "ids_ExceptionLogin"); }}
		
		/// <summary>
		/// The permanent-lock entry has its own key, separate from ids_ConnectionUserLocked.
		/// </summary>
		public static string Ids_ExceptionUserLockedPermanent { get { return Resource.ATResourceServices.GetString("AtlasClt", "ids_ExceptionUserLockedPermanent"); }}
		public static Resource.ATResourceString Ids_ExceptionUserLockedPermanentObj { get { return new Resource.ATResourceString("AtlasClt", "ids_ExceptionUserLockedPermanent"); }}
		
		/// <summary>
		/// This is a plain service-release entry with no arguments.
		/// </summary>
		public static string Ids_ServiceRelease { get { return Resource.ATResourceServices.GetString("AtlasClt", "ids_ServiceRelease"); }}
		public static Resource.ATResourceString Ids_ServiceReleaseObj { get { return new Resource.ATResourceString("AtlasClt", "ids_ServiceRelease"); }}

		/// <summary>
		/// The FORMAT suffix names a separate key that takes one argument. LICENSE_0_FOUNDATION and
		/// LICENSE_0_FOUNDATION_FORMAT(arg) therefore read two different entries.
		/// </summary>
		public static string LICENSE_0_FOUNDATION_FORMAT(object arg0) { return Resource.ATResourceServices.Format("AtlasClt", "LICENSE-0-FOUNDATION-FORMAT", arg0); }
		public static Resource.ATResourceString LICENSE_0_FOUNDATION_FORMATObj(object arg0) { return new Resource.ATResourceString("AtlasClt", "LICENSE-0-FOUNDATION-FORMAT", arg0); }
		
		/// <summary>
		/// This mirrors the FOUNDATION FORMAT pair for the number 21 key, with one argument
		/// forwarded unchanged to Format.
		/// </summary>
		public static string LICENSE_21_OFFICE_TAPI_FORMAT(object arg0) { return Resource.ATResourceServices.Format("AtlasClt", "LICENSE-21-OFFICE-TAPI-FORMAT", arg0); }
		public static Resource.ATResourceString LICENSE_21_OFFICE_TAPI_FORMATObj(object arg0) { return new Resource.ATResourceString("AtlasClt", "LICENSE-21-OFFICE-TAPI-FORMAT", arg0); }
	}  
  
  
#pragma warning restore 1591
}
