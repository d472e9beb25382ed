using System;
using System.Globalization;
using System.Xml.XPath;

namespace CALBEREL.Atlas.Exchange
{
	/// <summary>
	/// How to connect to the Exchange mailbox of an e-mail address: the connect type, the version
	/// and the server's URL. Read from the Exchange/Connect element of atlas.xml, e.g.
	///   &lt;Connect Type="EWS" Version="2" Url="https://mail.example.com/EWS/Exchange.asmx" /&gt;
	/// </summary>
	public class ATExchangeConnectConfiguration
	{
		/// <summary>
		/// The XPath of the element in atlas.xml.
		/// </summary>
		public const string NodeExchangeConnect = "//configuration/Exchange/Connect";

		private ATExchangeConnectConfiguration(ATExchangeConnectType a_connectType, int a_version)
		{
			ConnectType = a_connectType;
			Version = a_version;
		}

		/// <summary>
		/// How to connect.
		/// </summary>
		public ATExchangeConnectType ConnectType { get; private set; }

		/// <summary>
		/// The version of the connection.
		/// </summary>
		public int Version { get; private set; }

		/// <summary>
		/// The Exchange server's URL, or null where the connect type finds it.
		/// </summary>
		public string ServerUrl { get; private set; }

		/// <summary>
		/// The e-mail address of the mailbox, or null.
		/// </summary>
		public string EmailAddress { get; private set; }

		/// <summary>
		/// A configuration of a_connectType and a_version without server and mailbox.
		/// </summary>
		public static ATExchangeConnectConfiguration Create(ATExchangeConnectType a_connectType, int a_version)
		{
			return new ATExchangeConnectConfiguration(a_connectType, a_version);
		}

		/// <summary>
		/// Reads the configuration for the mailbox a_emailAddress from the atlas.xml a_xmlFile; a
		/// non-null a_serverUrl replaces the URL configured. Null where the file or its Connect
		/// element is missing, or where reading fails.
		/// </summary>
		public static ATExchangeConnectConfiguration Load(string a_serverUrl, string a_emailAddress, string a_xmlFile)
		{
			if (string.IsNullOrEmpty(a_xmlFile))
			{
				return null;
			}
			try
			{
				XPathNavigator l_node = new XPathDocument(a_xmlFile).CreateNavigator().SelectSingleNode(NodeExchangeConnect);
				if (l_node == null)
				{
					return null;
				}

				ATExchangeConnectType l_type;
				if (!Enum.TryParse(l_node.GetAttribute("Type", ""), true, out l_type))
				{
					l_type = ATExchangeConnectType.AUTO;
				}
				int l_version;
				if (!int.TryParse(l_node.GetAttribute("Version", ""), NumberStyles.Integer, CultureInfo.InvariantCulture, out l_version))
				{
					l_version = 1;
				}
				string l_url = l_node.GetAttribute("Url", "");

				ATExchangeConnectConfiguration l_config = Create(l_type, l_version);
				l_config.ServerUrl = a_serverUrl ?? (string.IsNullOrEmpty(l_url) ? null : l_url);
				l_config.EmailAddress = a_emailAddress;
				return l_config;
			}
			catch (Exception)
			{
				return null;
			}
		}
	}
}
