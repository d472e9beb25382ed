// Stand-in of the Atlas server's connected-clients service (IConnectedClientsService), which the
// server registers in ATObjectFactory's container. It knows the identity tokens of the clients
// that connected (AddIdentityToken) and resolves them to their users. The service belongs to the
// process, because AtlasSrv keeps the first instance it resolves. Members that no job calls throw
// NotSupportedException.
using System;
using System.Collections.Generic;

using CALBEREL.Atlas.Connection;

namespace CALBEREL.Atlas.Host
{
	/// <summary>
	/// Connected-clients stand-in: identity tokens by value.
	/// </summary>
	public class AtlasHostConnectedClients : IConnectedClientsService
	{
		/// <summary>
		/// The one service of the process.
		/// </summary>
		public static readonly AtlasHostConnectedClients Instance = new AtlasHostConnectedClients();

		private readonly object m_lock = new object();
		private readonly Dictionary<string, ATGuid> m_identityTokens = new Dictionary<string, ATGuid>();

		/// <summary>
		/// Records that a client of user a_userGuid connected with the identity token a_token.
		/// </summary>
		public void AddIdentityToken(string a_token, ATGuid a_userGuid)
		{
			lock (m_lock)
				m_identityTokens[a_token] = a_userGuid;
		}

		/// <summary>
		/// The user of the identity token; the empty guid for an unknown token.
		/// </summary>
		public ATGuid TryResolveIdentityToken(string a_token)
		{
			lock (m_lock)
			{
				ATGuid l_userGuid;
				if (a_token != null && m_identityTokens.TryGetValue(a_token, out l_userGuid))
					return l_userGuid;
			}
			return ATGuid.EmptyGuid();
		}

		public bool AllowLocalConnections
		{
			get { throw new NotSupportedException(); }
			set { throw new NotSupportedException(); }
		}

		public bool AllowRemoteConnections
		{
			get { throw new NotSupportedException(); }
			set { throw new NotSupportedException(); }
		}

		public bool ServerStarted
		{
			get { throw new NotSupportedException(); }
			set { throw new NotSupportedException(); }
		}

		public bool ServerShutDown
		{
			get { throw new NotSupportedException(); }
			set { throw new NotSupportedException(); }
		}

		/// <summary>
		/// The stand-in keeps no client controls, so the current call has none: null.
		/// </summary>
		public IATConnectionClientControl GetCurrentClientControl()
		{
			return null;
		}

		public IATConnectionClientControl GetClientControl(string a_sessionId)
		{
			throw new NotSupportedException();
		}

		public IATConnectionClientControl[] GetAllClientControlsFromUser(ATGuid a_userGuid)
		{
			throw new NotSupportedException();
		}

		public void ReportNewUserLanguage(ATGuid a_userGuid, string a_language)
		{
			throw new NotSupportedException();
		}

		public bool IsUserInactive(ATGuid a_userGuid)
		{
			throw new NotSupportedException();
		}

		public void UpdateClientVersion(ATGuid a_userGuid, ATClientType a_clientType, string a_clientVersion)
		{
			throw new NotSupportedException();
		}
	}
}
