using System.Collections.Generic;
using System.Runtime.Serialization;
using CALBEREL.Atlas.Connection;
using System.ServiceModel;
using CALBEREL.Atlas.ExternalProcess.Shared;

namespace CALBEREL.Atlas.Log
{
	/// <summary>
	/// Fixes the contract name, so clients stay matched if the type is renamed.
	/// </summary>
	[DataContract(Name = "EnforcedClientLoggingLogRequestCancelReason")]
	public enum EnforcedClientLoggingLogRequestCancelReason
	{
		/// <summary>
		/// Names of members are sent over the wire; renaming one breaks existing clients.
		/// </summary>
		[EnumMember]
		Unknown = 0,
		/// <summary>
		/// Logs arrived; the default reason for StopRequestClientLogFiles.
		/// </summary>
		[EnumMember]
		LogsReceived,
		/// <summary>
		/// Transfer of the logs failed.
		/// </summary>
		[EnumMember]
		TransferError,
		/// <summary>
		/// The request was cancelled.
		/// </summary>
		[EnumMember]
		RequestAborted
	}

	/// <summary>
	/// WCF contract with required sessions; every call runs inside a session.
	/// </summary>
	[ATWcfShieldExceptions]
	[ATContract(typeof(IATEnforcedClientLoggingManager))]
	[ServiceContract(SessionMode = SessionMode.Required)]
	public interface IATEnforcedClientLoggingManager
	{
		/// <summary>
		/// Schnittstelle die das Feature für den Client de-/aktivieren kann.
		/// Wird der User hier hinterlegt, so wird er beim ClientStart den Lognachrichten
		/// des Clients zuhören.
		/// </summary>
		/// <returns>Liste von Usern, die generell forciert loggen</returns>
		Dictionary<ATGuid, EnforcedClientLogSettings> GetAllUsersWithEnforcedClientLogging();

		/// <summary>
		/// Looks up one user's settings; false when the user has no forced logging.
		/// </summary>
		bool TryGetUserWithEnforcedClientLogging(ATGuid a_userGuid, out EnforcedClientLogSettings a_enforcedClientLogSettings);

		/// <summary>
		/// Setzt neue Einstellungen für einen forcierten ClientLog.
		/// Diese werden beim Client-Start vom Client abgefragt.
		/// </summary>
		/// <param name="a_userGuid"></param>
		/// <param name="a_settings"></param>
		void UpdateEnforcedClientLoggingSettings(ATGuid a_userGuid, EnforcedClientLogSettings a_settings);

		/// <summary>
		/// Schnittstelle die das Feature für den Client starten und stoppen kann.
		/// Würde ohne einen vorhandenen Eintrag in die Auswertung ein neuer gestartet werden, 
		/// dann validiert der Server, dass die Session auch vorhanden ist: ICallContext
		/// </summary>
		/// <param name="a_userGuid"></param>
		/// <param name="a_enforceClientLogging">false entfernt den User aus dem forcierten Logging</param>
		/// <param name="a_resetSettings">Settings können wieder auf default zurückgesetzt werden
		void SetEnforceClientLogging(ATGuid a_userGuid, bool a_enforceClientLogging, bool a_resetSettings = true);

		/// <summary>
		/// Schnittstelle, um die Logauswahl (allgemein) im forcierten Logging für Client-User vorzunehmen.
		/// </summary>
		/// <param name="a_userGuid"></param>
		/// <param name="a_enabled"></param>
		void SetLoggingCategoryStateCommon(ATGuid a_userGuid, bool a_enabled);

		/// <summary>
		/// Schnittstelle, um die Logauswahl (connection) im forcierten Logging für einen Client-User vorzunehmen.
		/// </summary>
		/// <param name="a_userGuid"></param>
		/// <param name="a_enabled"></param>
		void SetLoggingCategoryStateConnection(ATGuid a_userGuid, bool a_enabled);

		/// <summary>
		/// Es wird, wenn möglich, ein Request fürs log-Upload zum forcierten Logging eintragen.
		/// Dazu wird der Hardware-Key ermittelt und anhand dessen eine gültige Session im eigenen Prozess erstellt.
		/// </summary>
		/// <param name="a_userGuid"></param>
		void RequestClientLogFiles(ATGuid a_userGuid);

		/// <summary>
		/// Same as the single-user form, for a set of users.
		/// </summary>
		void RequestClientLogFiles(IEnumerable<ATGuid> a_userGuid);

		/// <summary>
		/// Ends a pending log request; the reason defaults to logs received.
		/// </summary>
		void StopRequestClientLogFiles(ATGuid a_userGuid, EnforcedClientLoggingLogRequestCancelReason a_reason = EnforcedClientLoggingLogRequestCancelReason.LogsReceived);

		/// <summary>
		/// Settings that apply to forced logging of all users.
		/// </summary>
		void SetGlobalSettings(EnforcedClientLogsGlobalSettings a_settings);

		/// <summary>
		/// Current global settings of forced logging.
		/// </summary>
		EnforcedClientLogsGlobalSettings GetGlobalSettings();

		/// <summary>
		/// Records the current forced-logging state of the user.
		/// </summary>
		void SetStatus(ATGuid a_userGuid, EnforcedClientLogUserState a_state);

		/// <summary>
		/// Last recorded status of the user.
		/// </summary>
		EnforcedClientLogUserStatus GetLatestStatus(ATGuid a_userGuid);
	}
}
