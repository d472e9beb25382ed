using System;

namespace CALBEREL.Atlas.Security
{
	using Atlas.User;

	/// <summary>
	/// Byte-based; values are explicit.
	/// </summary>
	public enum ATAccountType: byte 
	{ 
		/// <summary>
		/// Zero, so the default account type is User.
		/// </summary>
		User=0, 
		Admin=1,
	};

	/// <summary>
	/// Byte-based; the numbers are explicit, so callers may test them directly.
	/// </summary>
	public enum ATAuthenticationResult : byte 
	{
		/// <summary>
		/// Zero, so an uninitialised result reads as Success.
		/// </summary>
		Success=0,
		Failed=1,
		LockedTemporarly=2,
		Locked=3,
		InvalidArgument=4
	};

	/// <summary>
	/// Flags; combine values with bitwise or.
	/// </summary>
	[Flags]
	public enum ATDIGESTCREATIONFLAGS
	{
		USE_PASSWORD = 1,
		USE_HASH = 2,
		/// <summary>
		/// 3 is USE_PASSWORD | USE_HASH (1 | 2).
		/// </summary>
		USE_TRYBOTH = 3,
	}

	/// <summary>
	/// Authentication by account and password or by Windows SID.
	/// </summary>
	public interface IATAuthenticationV5
	{
		/// <summary>
		/// On success aUserGuid holds the user.
		/// </summary>
		ATAuthenticationResult AuthenticateUser(string aAccountName, string aPassword, out System.Guid aUserGuid);
		/// <summary>
		/// Authenticates by Windows SID; returns the account name too.
		/// </summary>
		ATAuthenticationResult AuthenticateUser(string aWindowsSid, out System.Guid aUserGuid, out string aAccountName);
		/// <summary>
		/// Account name and type of a known user.
		/// </summary>
		ATAuthenticationResult GetAuthenticationAccount(System.Guid aUserGuid, out string aAccountName, out ATAccountType aAccountType);		
	}

	/// <summary>
	/// Describes an authentication method.
	/// </summary>
	public interface IATAuthentificationMethod
	{
		/// <summary>
		/// Type of the system behind the method.
		/// </summary>
		string SystemType { get; }
		string Description { get; }
	};

	/// <summary>
	/// Authentication and tokens for gRPC, WCF and external providers.
	/// </summary>
	public interface IATNetAuthentication 
	{
		/// <summary>
		/// Setup and Test
		/// </summary>
		/// <param name="aAccount"></param>
		/// <param name="aPwd"></param>
		/// <param name="a_userIncludeFlag"></param>
		/// <param name="a_incorrectPassword"></param>
		/// <param name="aToken"></param>
		/// <param name="aReason"></param>
		/// <param name="aIdentity"></param>
		/// <returns></returns>
		int GrpcAuthenticateByAccountAndPassword(string aAccount, string aPwd, ATUserIncludeFlag a_userIncludeFlag,
			out ATSecurityAccessToken aToken, out ATClientIdentity aIdentity, out string aReason, out bool a_incorrectPassword);

		/// <summary>
		/// Authenticates with a JWT refresh token bound to user and session; a_reason explains a
		/// failure.
		/// </summary>
		int GrpcAuthenticateByJwtRefreshToken(string a_jwtRefreshToken, ATGuid a_userGuid, Guid a_sessionGuid,
			out ATSecurityAccessToken a_securityToken, out ATClientIdentity a_identity, out string a_reason);

		/// <summary>
		/// WCF form; no result code, so failure cannot be returned as a number.
		/// </summary>
		void WCFAuthenticateByAccountAndPassword(string aAccount, string aPwd,
												 out ATSecurityAccessToken aToken, out ATClientIdentity aIdentity);

		/// <summary>
		/// Access token by Windows SID.
		/// </summary>
		void WCFGetAccessTokenBySid(string aSid, out ATSecurityAccessToken aToken, out ATClientIdentity aIdentity);
		/// <summary>
		/// Access token by account name.
		/// </summary>
		void WCFGetAccessTokenByAccount(string aAccount, out ATSecurityAccessToken aToken, out ATClientIdentity aIdentity);
		/// <summary>
		/// Access token by user guid.
		/// </summary>
		void WCFGetAccessTokenByUserGuid(ATGuid aUserGuid, out ATSecurityAccessToken aToken, out ATClientIdentity aIdentity);

		/// <summary>
		/// Merely obsolete Atlas-internal know-how intermediary for the folowing methods.
		/// The method must remain publicly visible, because it is in this interface.
		/// </summary>
		/// <param name="a_systemId"></param>
		/// <returns></returns>
		ATSecurityAccessToken GetSecurityAccessToken(string a_systemId);

		/// <summary>
		/// Creation of a valid authorization token that is being stored in CALBEREL.Services.Tokenservices.
		/// The method may be called by other Authentification providers and returns a simple string.
		/// </summary>
		/// <param name="a_userId"></param>
		/// <returns></returns>
		string CreateAuthorizationToken(ATGuid a_userId);
		/// <summary>
		/// Same with an explicit lifetime in milliseconds.
		/// </summary>
		string CreateAuthorizationToken(ATGuid a_userId, int a_lifetimeMilliseconds);

		/// <summary>
		/// Obsolete Intermediary for special purposes.
		/// The method may only called by external Authentification providers
		/// </summary>
		/// <param name="a_authorizationToken"></param>
		/// <returns></returns>
		ATSecurityAccessToken GetSecurityAccessTokenFromAuthorizationToken(string a_authorizationToken);

		/// <summary>
		/// Allowed for external Authentificationproviders.
		/// </summary>
		/// <param name="a_account"></param>
		/// <param name="a_pwd"></param>
		/// <param name="a_userIncludeFlag"></param>
		/// <param name="token token">if auth not successful GUID is Guid.empty, unit is that same as requested</param>
		/// <returns></returns>
		ATSecurityAccessToken GetSecurityAccessTokenSimple(string a_account, string a_pwd, ATUserIncludeFlag a_userIncludeFlag);

		/// <summary>
		/// Enables external security authentification inquiry about information on the validity of a user and also provides details about the user. 
		/// </summary>
		/// <param name="a_userId"></param>
		/// <param name="a_userIncludeFlag"></param>
		/// <param name="a_integrityMode"></param>
		/// <param name="a_authentificationPackage"></param>
		/// <param name="a_locale"></param>
		/// <param name="a_fullname"></param>
		/// <returns></returns>
		bool GetUserInformation(ATGuid a_userId, ATUserIncludeFlag a_userIncludeFlag, out ATUserSecurityMode a_integrityMode, out ATUserLoginMode a_authentificationPackage, out string a_locale, out string a_fullname);

		/// <summary>
		/// User id by account name.
		/// </summary>
		ATGuid GetUserID(string a_account, ATUserIncludeFlag a_userIncludeFlag);

		/// <summary>
		/// Stores the refresh token for user and session; replaces any existing one.
		/// </summary>
		void AddOrUpdateJwtRefreshToken(ATGuid a_userGuid, System.Guid a_sessionGuid, string a_token, TimeSpan a_lifetime);

		/// <summary>
		/// Stores the new token only when a_oldToken matches; false with a_reason otherwise.
		/// </summary>
		bool CheckAddUpdateJwtRefreshToken(ATGuid a_userGuid, Guid a_sessionGuid, string a_token, TimeSpan a_lifetime,
			string a_oldToken, out string a_reason);

		/// <summary>
		/// False with a_reason when no token is stored for user and session.
		/// </summary>
		bool GetJwtRefreshToken(ATGuid a_userGuid, Guid a_sessionGuid, out string a_token, out string a_reason);
		/// <summary>
		/// False when nothing was removed.
		/// </summary>
		bool RemoveJwtRefreshToken(ATGuid a_userGuid, Guid a_sessionGuid);

		/// <summary>
		/// All refresh tokens as one string, readable by SetSerializedJwtRefreshTokenCollection.
		/// </summary>
		string GetSerializedJwtRefreshTokenCollection();
		/// <summary>
		/// Replaces the token collection from a string made by
		/// GetSerializedJwtRefreshTokenCollection.
		/// </summary>
		void SetSerializedJwtRefreshTokenCollection(string a_vaule);
	}
}
