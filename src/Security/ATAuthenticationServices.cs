using System;
using System.ServiceModel;
using System.Collections.Specialized;
using System.Xml;
using System.Reflection;
using System.IO;
using CALBEREL.Atlas;
using CALBEREL.Atlas.Log;
using CALBEREL.Atlas.User;
using CALBEREL.Atlas.Data;
using Unity;
using CALBEREL.Atlas.Connection;
using CALBEREL.Atlas.Loader;

namespace CALBEREL.Atlas.Security
{
	#region class ATAuthenticationServices

	/// <summary>
	/// Static helpers for authentication services.
	/// </summary>
	public sealed class ATAuthenticationServices 
	{
		private const string AuthenticationCallContextHeaderString = "AT_AuthenticationCallContextHeader";

		private static IATNetAuthentication m_iATNetAuthentication;
        private static IConnectedClientsService m_iConnectedClientsService;

		private ATAuthenticationServices()
		{
		}

		/// <summary>
		/// Returns the current ATClientIdentity from AuthenticationCallContext instance
		/// </summary>
		public static ATClientIdentity ClientIdentity
		{
			get
			{
				// With no call context the caller is treated as the system.
				AuthenticationCallContext context = AuthenticationCallContext.GetContext();
				if (context == null)
				{
					return ATClientIdentity.SystemClientIdentity;
				}
				return context.ClientIdentity;
			}
		}

		public static string WcfSessionId
		{
			get
			{
				var context = AuthenticationCallContext.GetContext();

				if(context == null)
				{
					// Without a call context the session id comes from the current WCF operation,
					// or is empty outside any WCF call.
					var operationContext = System.ServiceModel.OperationContext.Current;
					if(operationContext == null)
						return string.Empty;
					return operationContext.SessionId;
				}

				return context.WcfSessionId;
			}
		}

		/// <summary>
		/// Returns the current ATSecurityAccessToken from AuthenticationCallContext instance
		/// </summary>
		public static ATSecurityAccessToken SecurityAccessToken
		{
			get
			{
				AuthenticationCallContext context = AuthenticationCallContext.GetContext();		
				if (context == null)
				{
					// With no call context the system token is used, so code running outside a
					// user call acts with system rights.
					return ATSecurityAccessToken.SystemToken;
				}
				return context.SecurityAccessToken;
			}
		}

		/// <summary>
		/// Pushes the given token on to the thread calling context. It creates an AuthenticationCallContext, 
		/// if one does not exist.
		/// If the context already exists, the authentication token is pushed down on the context's token
		/// </summary>
		/// <param name="a_token">ATSecurityAccessToken</param>
		public static void PushAuthenticationToken(ATSecurityAccessToken a_token)
		{
			AuthenticationCallContext context = AuthenticationCallContext.GetContext();
			if (context == null)
			{
				// push system access token - no context required
				if (a_token.IsSystem)
					return;
				
				// create new context by extracting the user information from the token and create
				// the client identity.
				ATUserSecurityMode integrityMode;
				ATUserLoginMode authenticationPackage;
				string locale;
				string fullname;
				ATClientIdentity clientIdentity;
				// If the user lookup fails, the identity falls back to the user Guid as name and
				// an empty locale.
				if (GetUserInformation(a_token.ClientUserID, ATUserIncludeFlag.AllUsers, out integrityMode, out authenticationPackage, out locale, out fullname))
				{
					clientIdentity = new ATClientIdentity(a_token.ClientUserID, fullname, locale);
				}
				else
				{
					clientIdentity = new ATClientIdentity(a_token.ClientUserID, a_token.ClientUserID.ToString(), "");
				}

				context = new AuthenticationCallContext(a_token, clientIdentity, "");
				context.SetContext();
                return;
			}
			// With an existing context the token is stacked and undone by PopAuthenticationToken.
			context.PushToken(a_token);
		}

		/// <summary>
		/// Pushes the system token. Same as PushAuthenticationToken(ATSecurityAccessToken.SystemToken);
		/// </summary>
		public static void PushSystemToken()
		{
            PushAuthenticationToken(ATSecurityAccessToken.SystemToken);
        }

		/// <summary>
		/// Removes last AuthenticationCallContext
		/// </summary>
		public static void PopAuthenticationToken()
		{
			try
			{
				AuthenticationCallContext context = AuthenticationCallContext.GetContext();
				if (context == null)
				{
					return;
				}
				// The context is deleted once its last token is popped.
				if (context.PopToken())
				{
					AuthenticationCallContext.DeleteContext();
				}
			}
			catch
			{
				// Any failure while popping drops the whole context, so the thread falls back to
				// system identity.
				AuthenticationCallContext.DeleteContext();
			}
		}

		/// <summary>
		/// Impersonates the user corresponding to the given system id
		/// </summary>
		/// <param name="a_systemId">Windows SID</param>
		/// <returns></returns>
		public static bool ImpersonateUser(string a_systemId)
		{
			return ImpersonateUser(a_systemId, false);
		}

		/// <summary>
		/// Impersonates user corresponding to the given system id
		/// </summary>
		/// <param name="a_systemId">Windows SID</param>
		/// <param name="a_throw">whether to throw exceptions</param>
		/// <returns></returns>
		public static bool ImpersonateUser(string a_systemId, bool a_throw)
		{
			try
			{
				ATSecurityAccessToken token = GetSecurityAccessToken(a_systemId);
				return ImpersonateUser(token, a_throw);
			}
			catch
			{
				if (a_throw)
					throw;
			}
			return false;
		}

		
		/// <summary>
		/// Impersonates user corresponding to the given user object guid
		/// </summary>
		/// <param name="a_user">the users guid</param>
		/// <returns></returns>
		public static bool ImpersonateUser(ATGuid a_user)
		{
			return ImpersonateUser(a_user, false);
		}

		/// <summary>
		/// Impersonates user corresponding to the given user object guid.
		/// </summary>
		/// <param name="a_user">the users guid</param>
		/// <param name="a_throw">whether to throw exceptions</param>
		/// <returns>True, if the user is impersonated, false otherwise</returns>
		public static bool ImpersonateUser(ATGuid a_user, bool a_throw)
		{
			try
			{	
				string authorizationToken = CreateAuthorizationToken(a_user);
				ATSecurityAccessToken accessToken = GetSecurityAccessTokenFromAuthorizationToken(authorizationToken);
				return ImpersonateUser(accessToken, a_throw);
			}
			catch
			{
				if (a_throw)
					throw;
			}
			return false;
		}

		
		/// <summary>
		/// Impersonates user corresponding to the security token
		/// </summary>
		/// <param name="a_token">ATSecurityAccessToken like returned by  a successful login.</param>
		/// <returns></returns>
		public static bool ImpersonateUser(ATSecurityAccessToken a_token)
		{
			return ImpersonateUser(a_token, false);
		}

		/// <summary>
		/// Impersonates the user based on the given security token
		/// </summary>
		/// <param name="a_token">ATSecurityAccessToken like returned by  a successful login.</param>
		/// <param name="a_throw">whether to throw exceptions</param>
		/// <returns></returns>
		public static bool ImpersonateUser(ATSecurityAccessToken a_token, bool a_throw)
		{
			if (a_token == null)
			{
				if (a_throw)
					throw new System.ArgumentNullException("a_throw", "Invalid security token");
				return false;
			}
			try
			{
				// The system token needs no new context when none exists, because no context
				// already means system.
				if (a_token.IsSystem)
				{
					if (AuthenticationCallContext.GetContext() == null)
						return true;
				}
				ATUserSecurityMode integrityMode;
				ATUserLoginMode authenticationPackage;
				string locale;
				string fullname;
				ATClientIdentity clientIdentity;
				if (GetUserInformation(a_token.ClientUserID, ATUserIncludeFlag.AllUsers, out integrityMode, out authenticationPackage, out locale, out fullname))
				{
					clientIdentity = new ATClientIdentity(a_token.ClientUserID, fullname, locale);
				}
				else
				{
					clientIdentity = new ATClientIdentity(a_token.ClientUserID, a_token.ClientUserID.ToString(), "");
				}
				AuthenticationCallContext newContext = new AuthenticationCallContext(a_token, clientIdentity, "");
				// The result feeds RevertUser(bool), so a false return must not be followed by a
				// revert.
				if (!newContext.ImpersonateContext())
				{
					return false;
				}
				return true;
			}
			catch
			{
				if (a_throw)
					throw;
			}
			return false;
		}

		/// <summary>
		/// Removes AuthenticationContext pushed by impersonation
		/// </summary>
		public static void RevertUser()
		{
			AuthenticationCallContext.RevertContext();
		}

		/// <summary>
		/// Removes AuthenticationContext pushed by impersonation based on the result of the last impersonate operation
		/// </summary>
		/// <param name="a_impersonateResult"></param>
		public static void RevertUser(bool a_impersonateResult)
		{
			if (a_impersonateResult)
			{
				AuthenticationCallContext.RevertContext();
			}
		}

		/// <summary>
		/// Loaded once on first access; the null check is not locked, so concurrent first calls may
		/// each load the methods.
		/// </summary>
		private static AuthentificationMethodCollection m_authentificationMethod = null;

		public static AuthentificationMethodCollection AuthentificationMethods
        {
			get
            {
				if (m_authentificationMethod == null)
                {
					InspectAuthentificationMethods();
                }
				return m_authentificationMethod;
            }
        }

		private static void InspectAuthentificationMethods()
        {
			m_authentificationMethod = new AuthentificationMethodCollection();

			// add authentication methods
			StringCollection authentificationMethodeAssemblies = GetAuthentificationMethodeAssemblies();
			foreach (string assembly in authentificationMethodeAssemblies)
			{
				IATAuthentificationMethod method = LoadAuthentificationMethod(assembly);
				if (method != null)
				{
					m_authentificationMethod.Add(method);
				}
			}
		}

		private static StringCollection GetAuthentificationMethodeAssemblies()
        {
			StringCollection result = new StringCollection();
			XmlTextReader reader = null;
			try
			{
				// .NET 2.0: reader = new XmlReader(..) suggested, but does not work, did validate the schema - which is not wanted :(
#pragma warning disable CS0618
				reader = new XmlTextReader(ATLoaderServices.ConfigFilePath);
#pragma warning restore CS0618
				// External resolution is turned off so that the config file cannot pull in
				// external entities.
				reader.XmlResolver = null;
				while (reader.Read())
				{
					if (reader.NodeType == XmlNodeType.Element && reader.Name == "configuration")
					{
						while (reader.Read())
						{
							// Element names under configuration are matched case-insensitively,
							// except configuration itself.
							if (reader.NodeType == XmlNodeType.Element && reader.Name.ToLower() == "authentification")
							{
								while (reader.Read())
								{
									if (reader.NodeType == XmlNodeType.Element && reader.Name.ToLower() == "method")
									{
										// Every assembly attribute of each method element is
										// collected, even several on one element.
										while (reader.MoveToNextAttribute())
										{
											if (reader.Name.ToLower() == "assembly")
											{
												result.Add(reader.Value);
											}
										}
									}
								}
							}
						}
					}
				}
				return result;
			}
			catch (System.Exception a)
			{
				// Any read or parse failure is reported as a configuration error for the
				// Authentification section.
				throw new ATDataConfigurationFailureException(ATLoaderServices.ConfigFilePath, "Authentification", a);
			}
			finally
			{
				if (reader != null)
					reader.Close();
			}
		}

		private static IATAuthentificationMethod LoadAuthentificationMethod(string a_assembly)
        {
            try
            {
                // Only the file name without extension is kept, so Assembly.Load resolves by name
                // from the probing path and any folder in the setting is ignored.
                string assemablyName = Path.GetFileNameWithoutExtension(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, a_assembly));
                Assembly ass = Assembly.Load(assemablyName);
                foreach (Type type in ass.GetExportedTypes())
                {
                    // Only the first exported type implementing the interface is used per
                    // assembly.
                    if (type.GetInterface("IATAuthentificationMethod") != null)
                    {
                        IATAuthentificationMethod methode = (IATAuthentificationMethod)ass.CreateInstance(type.FullName);
                        return methode;
                    }
                }
            }
            catch (Exception ex)
            {
                // A failing assembly is logged and skipped, so one bad entry does not stop the
                // others from loading.
                ATLogManager.WriteLog(new ATLogEntryData(ATLogLevel.Error, "Atlas.LogCategory.Security", ex.Message));
            }
			return null;
		}

		/// <summary>
		/// Returns the remote object implementing IATNetAuthentication. Mainly necessary
		/// for logon by password
		/// </summary>
		public static IATNetAuthentication Authentication
		{
			get
			{
				lock(typeof(ATAuthenticationServices))
				{
					// The remote object is resolved once and cached under the type lock.
					if (m_iATNetAuthentication != null)
						return m_iATNetAuthentication;

					m_iATNetAuthentication = ATLoaderServices.GetObject(ATLoaderServices.ModuleIdAtlas, ATLoaderServices.ObjectNameNetAuthentication) as IATNetAuthentication;
					return m_iATNetAuthentication;
				}
			}
			// Any assigned value is ignored; setting only clears the cache so the next get
			// resolves the object again.
			set
			{
				lock(typeof(ATAuthenticationServices))
				{
					m_iATNetAuthentication = null;
				}
			}
		}

		
		internal static ATSecurityAccessToken GetSecurityAccessToken(
		string a_systemId)
		{
			return Authentication.GetSecurityAccessToken(a_systemId);
		}

        internal static void WCFAuthenticateByAccountAndPassword(string aAccount, string aPassword, out ATSecurityAccessToken aToken, out ATClientIdentity aIdentity)
        {
            Authentication.WCFAuthenticateByAccountAndPassword(aAccount, aPassword, out aToken, out aIdentity);
        }

        internal static void WCFGetAccessTokenByAccount(string aAccount, out ATSecurityAccessToken aToken, out ATClientIdentity aIdentity)
        {
            Authentication.WCFGetAccessTokenByAccount(aAccount, out aToken, out aIdentity);
        }

        internal static void WCFGetAccessTokenByUserGuid(ATGuid aUserGuid, out ATSecurityAccessToken aToken, out ATClientIdentity aIdentity)
        {
            Authentication.WCFGetAccessTokenByUserGuid(aUserGuid, out aToken, out aIdentity);
        }

        internal static void WCFGetAccessTokenBySid(string aSid, out ATSecurityAccessToken aToken, out ATClientIdentity aIdentity)
        {
            Authentication.WCFGetAccessTokenBySid(aSid, out aToken, out aIdentity);
        }

        internal static ATSecurityAccessToken GetSecurityAccessTokenFromAuthorizationToken(string a_sessionKey)
		{
			return Authentication.GetSecurityAccessTokenFromAuthorizationToken(a_sessionKey);
		}

		internal static string CreateAuthorizationToken(
			ATGuid a_userId)
		{
			return Authentication.CreateAuthorizationToken(a_userId);
		}

		public static bool GetUserInformation(
			ATGuid a_userId,
			ATUserIncludeFlag a_userIncludeFlag,
			out ATUserSecurityMode a_integrityMode,
			out ATUserLoginMode a_authentificationPackage,
			out string a_locale,
			out string a_fullname)
		{
			return Authentication.GetUserInformation(a_userId, a_userIncludeFlag , out a_integrityMode, out a_authentificationPackage, out a_locale, out a_fullname);
		}

        private static readonly object m_connectedClientsServiceLock = new object();
        private static IConnectedClientsService ConnectedClients
		{
			get
			{
				lock(m_connectedClientsServiceLock)
					{
					if(m_iConnectedClientsService != null)
						return m_iConnectedClientsService;

					// Resolved once from the Unity container and cached; the setter only clears
					// the cache.
					m_iConnectedClientsService = ATObjectFactory.Instance.ServerObjects.Resolve<IConnectedClientsService>();
					return m_iConnectedClientsService;
					}
			}
			set
			{
				lock(m_connectedClientsServiceLock)
				{
					m_iConnectedClientsService = null;
				}
			}
		}

		public static ATGuid TryResolveIdentityToken(string a_token)
		{
            try
			{
				// Any failure, including resolution of the service, gives the empty Guid instead
				// of throwing.
				return ConnectedClients.TryResolveIdentityToken(a_token);
            }
            catch
            {
            }
            return ATGuid.EmptyGuid();
		}

        public static void GrpcAuthenticateByAccountAndPassword ( string aAccount, string aPassword, out ATSecurityAccessToken aToken, out ATClientIdentity aIdentity )
        {
            // gRPC logins use the same account and password check as WCF logins.
            Authentication.WCFAuthenticateByAccountAndPassword(aAccount, aPassword, out aToken, out aIdentity);
        }
	}
	#endregion class ATAuthenticationServices
}
