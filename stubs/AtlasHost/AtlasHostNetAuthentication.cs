// Stand-in of the Atlas server's network authentication (IATNetAuthentication), served as
// ATLoaderServices.ObjectNameNetAuthentication: a plain sign-in service. It knows accounts with
// their password and user guid, hands out authorization tokens for users, and builds the users'
// access tokens and details from the user manager (display name, language, groups). Accounts and
// tokens belong to the process, because AtlasSrv keeps the first instance it is handed. Members
// that no job calls throw NotSupportedException.
using System;
using System.Collections;
using System.Collections.Generic;

using CALBEREL.Atlas.Loader;
using CALBEREL.Atlas.Resource;
using CALBEREL.Atlas.Security;
using CALBEREL.Atlas.User;

namespace CALBEREL.Atlas.Host
{
	/// <summary>
	/// Sign-in stand-in: accounts by name, authorization tokens by value.
	/// </summary>
	public class AtlasHostNetAuthentication : IATNetAuthentication
	{
		private static readonly object m_lock = new object();
		private static readonly Dictionary<string, KeyValuePair<string, ATGuid>> m_accounts = new Dictionary<string, KeyValuePair<string, ATGuid>>(StringComparer.OrdinalIgnoreCase);
		private static readonly Dictionary<string, ATGuid> m_authorizationTokens = new Dictionary<string, ATGuid>();

		/// <summary>
		/// Adds or replaces the account a_account of user a_userGuid.
		/// </summary>
		public static void AddAccount(string a_account, string a_password, ATGuid a_userGuid)
		{
			lock (m_lock)
				m_accounts[a_account] = new KeyValuePair<string, ATGuid>(a_password, a_userGuid);
		}

		private static IATUserManager UserManager
		{
			get { return (IATUserManager)ATLoaderServices.GetObject(ATLoaderServices.ModuleIdAtlas, ATLoaderServices.ObjectNameUserManager); }
		}

		/// <summary>
		/// The access token of the user: a normal user with the groups that the user manager reports.
		/// </summary>
		private static ATSecurityAccessToken CreateAccessToken(ATGuid a_userGuid)
		{
			IATUserManager l_userManager = UserManager;
			ArrayList l_groups = new ArrayList();
			foreach (ATGuid l_group in l_userManager.UserGetGroupMembership(a_userGuid))
				l_groups.Add(l_group);
			return new ATSecurityAccessToken(a_userGuid, new ATPrivilegeBits(), l_groups, ATGuid.EmptyGuid(), ATSecurityAccessToken.UserTypeEnum.NormalUser, string.Empty, l_userManager.UserGetDisplayName(a_userGuid, ATUserIncludeFlag.AllUsers, true));
		}

		public void WCFAuthenticateByAccountAndPassword(string aAccount, string aPwd, out ATSecurityAccessToken aToken, out ATClientIdentity aIdentity)
		{
			KeyValuePair<string, ATGuid> l_account;
			bool l_known;
			lock (m_lock)
				l_known = m_accounts.TryGetValue(aAccount ?? "", out l_account);
			if (!l_known || l_account.Key != aPwd)
				throw new ATSecurityException(new ATResourceString("AtlasSrv", "ids_ExceptionAccessDeniedX"));

			aToken = CreateAccessToken(l_account.Value);
			ATUserSecurityMode l_integrityMode;
			ATUserLoginMode l_loginMode;
			string l_locale;
			string l_fullname;
			GetUserInformation(l_account.Value, ATUserIncludeFlag.AllUsers, out l_integrityMode, out l_loginMode, out l_locale, out l_fullname);
			aIdentity = new ATClientIdentity(l_account.Value, l_fullname, l_locale);
		}

		public string CreateAuthorizationToken(ATGuid a_userId)
		{
			string l_token = Guid.NewGuid().ToString("N");
			lock (m_lock)
				m_authorizationTokens[l_token] = a_userId;
			return l_token;
		}

		/// <summary>
		/// The access token of the user that a_authorizationToken was made for; null for an unknown token.
		/// </summary>
		public ATSecurityAccessToken GetSecurityAccessTokenFromAuthorizationToken(string a_authorizationToken)
		{
			ATGuid l_userGuid;
			lock (m_lock)
			{
				if (a_authorizationToken == null || !m_authorizationTokens.TryGetValue(a_authorizationToken, out l_userGuid))
					return null;
			}
			return CreateAccessToken(l_userGuid);
		}

		/// <summary>
		/// Details of a user that the user manager knows; false for others.
		/// </summary>
		public bool GetUserInformation(ATGuid a_userId, ATUserIncludeFlag a_userIncludeFlag, out ATUserSecurityMode a_integrityMode, out ATUserLoginMode a_authentificationPackage, out string a_locale, out string a_fullname)
		{
			IATUserManager l_userManager = UserManager;
			a_integrityMode = ATUserSecurityMode.LocalUser;
			a_authentificationPackage = ATUserLoginMode.Default;
			a_fullname = l_userManager.UserGetDisplayName(a_userId, a_userIncludeFlag, true);
			a_locale = l_userManager.UserGetLanguage(a_userId, a_userIncludeFlag);
			return a_fullname != null;
		}

		public int GrpcAuthenticateByAccountAndPassword(string aAccount, string aPwd, ATUserIncludeFlag a_userIncludeFlag, out ATSecurityAccessToken aToken, out ATClientIdentity aIdentity, out string aReason, out bool a_incorrectPassword)
		{
			throw new NotSupportedException();
		}

		public int GrpcAuthenticateByJwtRefreshToken(string a_jwtRefreshToken, ATGuid a_userGuid, Guid a_sessionGuid, out ATSecurityAccessToken a_securityToken, out ATClientIdentity a_identity, out string a_reason)
		{
			throw new NotSupportedException();
		}

		public void WCFGetAccessTokenBySid(string aSid, out ATSecurityAccessToken aToken, out ATClientIdentity aIdentity)
		{
			throw new NotSupportedException();
		}

		public void WCFGetAccessTokenByAccount(string aAccount, out ATSecurityAccessToken aToken, out ATClientIdentity aIdentity)
		{
			throw new NotSupportedException();
		}

		public void WCFGetAccessTokenByUserGuid(ATGuid aUserGuid, out ATSecurityAccessToken aToken, out ATClientIdentity aIdentity)
		{
			throw new NotSupportedException();
		}

		public ATSecurityAccessToken GetSecurityAccessToken(string a_systemId)
		{
			throw new NotSupportedException();
		}

		public string CreateAuthorizationToken(ATGuid a_userId, int a_lifetimeMilliseconds)
		{
			throw new NotSupportedException();
		}

		public ATSecurityAccessToken GetSecurityAccessTokenSimple(string a_account, string a_pwd, ATUserIncludeFlag a_userIncludeFlag)
		{
			throw new NotSupportedException();
		}

		public ATGuid GetUserID(string a_account, ATUserIncludeFlag a_userIncludeFlag)
		{
			throw new NotSupportedException();
		}

		public void AddOrUpdateJwtRefreshToken(ATGuid a_userGuid, Guid a_sessionGuid, string a_token, TimeSpan a_lifetime)
		{
			throw new NotSupportedException();
		}

		public bool CheckAddUpdateJwtRefreshToken(ATGuid a_userGuid, Guid a_sessionGuid, string a_token, TimeSpan a_lifetime, string a_oldToken, out string a_reason)
		{
			throw new NotSupportedException();
		}

		public bool GetJwtRefreshToken(ATGuid a_userGuid, Guid a_sessionGuid, out string a_token, out string a_reason)
		{
			throw new NotSupportedException();
		}

		public bool RemoveJwtRefreshToken(ATGuid a_userGuid, Guid a_sessionGuid)
		{
			throw new NotSupportedException();
		}

		public string GetSerializedJwtRefreshTokenCollection()
		{
			throw new NotSupportedException();
		}

		public void SetSerializedJwtRefreshTokenCollection(string a_vaule)
		{
			throw new NotSupportedException();
		}
	}
}
