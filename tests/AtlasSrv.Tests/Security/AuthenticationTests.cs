/*
 * Tests who the current caller is, as seen by ATAuthenticationServices. By default that is the
 * system; it can also be an impersonated user, or a token pushed onto the stack, which pops back
 * in stack order. Further tests cover sign-in through network authentication, identity tokens, and
 * the loading of authentication method plug-ins named in atlas.xml. Each test starts the test host
 * and registers users and accounts through host helpers. The caller's context sits in a fixed
 * CallContext slot, which the tests replace with binary-formatter round trips to see how a context
 * behaves after crossing a remoting boundary.
 */
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

using CALBEREL.Atlas.Data;
using CALBEREL.Atlas.Host;
using CALBEREL.Atlas.Security;
using Xunit;

namespace CALBEREL.Atlas.Tests.Security
{
	/// <summary>
	/// An authentication method plug-in, loaded from this assembly when atlas.xml names it.
	/// </summary>
	public class TestAuthentificationMethod : IATAuthentificationMethod
	{
		public string SystemType
		{
			get { return "Test"; }
		}

		public string Description
		{
			get { return "Test method"; }
		}
	}

	/// <summary>
	/// Serializes as a call context whose bytes hold a type that the context never writes.
	/// </summary>
	[Serializable]
	public class ForeignCallContext : ISerializable
	{
		public void GetObjectData(SerializationInfo a_info, StreamingContext a_context)
		{
			// Writes a stack, a hashtable and a string in turn, then labels the data with the call
			// context type, so deserializing builds that type from these bytes.
			MemoryStream l_stream = new MemoryStream();
			new BinaryFormatter().Serialize(l_stream, new Stack());
			new BinaryFormatter().Serialize(l_stream, new Hashtable());
			new BinaryFormatter().Serialize(l_stream, "");
			a_info.SetType(typeof(ATAuthenticationServices).Assembly.GetType("CALBEREL.Atlas.Security.AuthenticationCallContext"));
			a_info.AddValue("serialized", l_stream.ToArray());
		}
	}

	public class AuthenticationTests
	{
		/// <summary>
		/// CallContext slot that holds the authentication context.
		/// </summary>
		private const string ContextSlotName = "AT_AuthenticationCallContext";

		/// <summary>
		/// What a remoting boundary does with the call context.
		/// </summary>
		private static object RoundTrip(object a_context)
		{
			// Serializes and deserializes with BinaryFormatter, returning a new object built from
			// the bytes.
			MemoryStream l_stream = new MemoryStream();
			new BinaryFormatter().Serialize(l_stream, a_context);
			l_stream.Position = 0;
			return new BinaryFormatter().Deserialize(l_stream);
		}

		[Fact]
		public void CallerIsTheSystemOrTheImpersonatedUser()
		{
			TestHost.Start();
			Assert.True(ATAuthenticationServices.SecurityAccessToken.IsSystem);
			Assert.Equal("<system>", ATAuthenticationServices.ClientIdentity.Fullname);
			Assert.Equal("", ATAuthenticationServices.WcfSessionId);

			ATGuid l_user = ATGuid.NewGuid();
			AtlasHostUserManager.AddUser(l_user, "Ann", "de");
			// Impersonation replaces the system token until RevertUser, which runs in finally so
			// that a failed assertion does not leave the user in place for later tests.
			Assert.True(new ATUserImpersonation().ImpersonateUser(l_user));
			try
			{
				Assert.Equal(l_user, ATAuthenticationServices.SecurityAccessToken.ClientUserID);
				Assert.False(ATAuthenticationServices.SecurityAccessToken.IsSystem);
				Assert.Equal("Ann", ATAuthenticationServices.ClientIdentity.Fullname);
				Assert.Equal("de", ATAuthenticationServices.ClientIdentity.Locale);
			}
			finally
			{
				new ATUserImpersonation().RevertUser();
			}
			Assert.True(ATAuthenticationServices.SecurityAccessToken.IsSystem);

			Assert.True(new ATClientPrincipal(new ATClientIdentity(l_user, "Ann", "de"), new[] { "admin" }).IsInRole("admin"));
		}

		[Fact]
		public void PushedTokensStackAndPopBackToTheSystem()
		{
			TestHost.Start();
			ATGuid l_user = ATGuid.NewGuid();
			AtlasHostUserManager.AddUser(l_user, "Bob", "en");
			ATSecurityAccessToken l_token = new ATSecurityAccessToken(l_user, new ATPrivilegeBits(), new ArrayList { ATGuid.NewGuid() }, ATGuid.EmptyGuid(), ATSecurityAccessToken.UserTypeEnum.NormalUser, "", "Bob");

			ATAuthenticationServices.PushAuthenticationToken(l_token);
			Assert.Equal("Bob", ATAuthenticationServices.ClientIdentity.Fullname);
			// a context that crossed a remoting boundary reads back its own types and no others
			object l_context = CallContext.GetData(ContextSlotName);
			// The context still gives the pushed identity after its own round trip.
			CallContext.SetData(ContextSlotName, RoundTrip(l_context));
			Assert.Equal("Bob", ATAuthenticationServices.ClientIdentity.Fullname);
			CallContext.SetData(ContextSlotName, RoundTrip(new ForeignCallContext()));
			// The foreign context deserializes without error, but reading the identity from it
			// throws.
			Assert.Throws<SerializationException>(() => ATAuthenticationServices.ClientIdentity);
			// Restores the original context so that the pushes and pops below act on the real
			// stack.
			CallContext.SetData(ContextSlotName, l_context);
			// Trace: the system token goes on top of the pushed user token. One pop returns to the
			// user, and a second pop returns to the system default.
			new ATUserImpersonation().PushSystemToken();
			Assert.True(ATAuthenticationServices.SecurityAccessToken.IsSystem);
			ATAuthenticationServices.PopAuthenticationToken();
			Assert.Equal(l_user, ATAuthenticationServices.SecurityAccessToken.ClientUserID);
			new ATUserImpersonation().PopAuthenticationToken();
			Assert.True(ATAuthenticationServices.SecurityAccessToken.IsSystem);
			Assert.Equal("<system>", ATAuthenticationServices.ClientIdentity.Fullname);
		}

		[Fact]
		public void AccountsSignInThroughTheNetworkAuthentication()
		{
			TestHost.Start();
			ATGuid l_user = ATGuid.NewGuid();
			AtlasHostUserManager.AddUser(l_user, "Carl", "fr");
			AtlasHostNetAuthentication.AddAccount("carl", "secret", l_user);

			// A matching password returns the token and identity through out parameters; a wrong
			// one throws.
			ATAuthenticationServices.GrpcAuthenticateByAccountAndPassword("carl", "secret", out ATSecurityAccessToken l_token, out ATClientIdentity l_identity);
			Assert.Equal(l_user, l_token.ClientUserID);
			Assert.Equal("Carl", l_identity.Fullname);
			Assert.Throws<ATSecurityException>(() => ATAuthenticationServices.GrpcAuthenticateByAccountAndPassword("carl", "wrong", out l_token, out l_identity));

			AtlasHostConnectedClients.Instance.AddIdentityToken("identity-" + l_user, l_user);
			Assert.Equal(l_user, ATAuthenticationServices.TryResolveIdentityToken("identity-" + l_user));
			// An unknown identity token yields the empty guid rather than an exception.
			Assert.Equal(ATGuid.Empty, ATAuthenticationServices.TryResolveIdentityToken("unknown"));
		}

		private static void ForgetAuthentificationMethods()
		{
			// Clears the static cache by reflection so that the next read loads the methods again
			// from the current configuration.
			typeof(ATAuthenticationServices).GetField("m_authentificationMethod", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
		}

		[Fact]
		public void AuthentificationMethodsComeFromTheAssembliesThatAtlasXmlNames()
		{
			// The missing assembly is skipped, which leaves only the method class from this
			// assembly.
			TestHost.Start("<authentification><method assembly=\"Missing.Method.dll\"/><method assembly=\"AtlasSrv.Tests.dll\"/></authentification>");
			ForgetAuthentificationMethods();
			AuthentificationMethodCollection l_methods = ATAuthenticationServices.AuthentificationMethods;
			Assert.Equal(1, l_methods.Count);
			Assert.IsType<TestAuthentificationMethod>(l_methods[0]);

			// With a configuration file that does not exist, loading the methods fails with a
			// configuration exception.
			AtlasHostServer.Start(System.IO.Path.Combine(TestHost.Start(), "missing.xml"));
			ForgetAuthentificationMethods();
			try
			{
				Assert.Throws<ATDataConfigurationFailureException>(() => ATAuthenticationServices.AuthentificationMethods);
			}
			finally
			{
				// Clears the cache again so that no list from this configuration carries over to
				// other tests.
				ForgetAuthentificationMethods();
			}
		}
	}
}
