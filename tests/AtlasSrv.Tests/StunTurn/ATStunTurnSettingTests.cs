/*
 * Checks how STUN and TURN settings become URIs with credentials, which settings keys and URIs
 * each type accepts, and how the setting directory class is created, modified and read inside the
 * StunTurn container. The test reaches that class by name through reflection, so its exceptions
 * arrive wrapped in TargetInvocationException.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using CALBEREL.Atlas.Directory;
using CALBEREL.Atlas.StunTurn;
using Xunit;

namespace CALBEREL.Atlas.Tests.StunTurn
{
	public class ATStunTurnSettingTests
	{
		private static ATStunTurnSettingSerial CreateTurn()
		{
			// A TURN setting whose user name contains @, shared by several tests.
			return new ATStunTurnSettingSerial(ATStunTurnType.Turn) { Name = "turn1", Enabled = true, Uri = "turn:turn.example.com:3478", UserName = "a@b", Password = "x" };
		}

		[Fact]
		public void SettingsGiveTheirStunTurnUris()
		{
			// The credentials go between the scheme and the host, and the @ in the user name is
			// escaped as %40.
			Assert.Equal("turn:a%40b:x@turn.example.com:3478", CreateTurn().ToStunTurnUri().Uri);
			// A URI without a port gets 3478 added.
			Assert.Equal("turn:carol:pw@turn.example.org:3478", new ATStunTurnSettingSerial(ATStunTurnType.Turn) { Uri = "turn:turn.example.org", UserName = "carol", Password = "pw" }.ToStunTurnUri().Uri);

			// For this type no Uri is set; the host comes from the type, the channel setting
			// becomes a ;channel= parameter, and the password can be read back as UserPwd.
			ATStunTurnSettingSerial l_xirsys = new ATStunTurnSettingSerial(ATStunTurnType.Xirsys) { UserName = "ident", Password = "secret" };
			l_xirsys.SetSetting(ATStunTurnSettingSerial.SettingsKeysDefines.Xirsys.Channel, "c");
			ATUri l_xirsysUri = l_xirsys.ToStunTurnUri();
			Assert.Equal("turn:ident:secret@xirsys;channel=c", l_xirsysUri.Uri);
			Assert.Equal("secret", l_xirsysUri.UserPwd);
			Assert.Equal("c", l_xirsysUri.GetParameter("channel"));

			// This type gives only the scheme and the type name, with no credentials.
			Assert.Equal("turn:twilio", new ATStunTurnSettingSerial(ATStunTurnType.Twilio).ToStunTurnUri().Uri);

			Assert.Equal("stun:stun.example.com", new ATStunTurnSettingSerial(ATStunTurnType.Stun) { Uri = "stun:stun.example.com" }.ToStunTurnUri().Uri);
			// A stuns: scheme is kept as given.
			Assert.Equal("stuns:stun.example.com", new ATStunTurnSettingSerial(ATStunTurnType.Stun) { Uri = "stuns:stun.example.com" }.ToStunTurnUri().Uri);
			// A Turn setting with a stun: URI gives null instead of a URI.
			Assert.Null(new ATStunTurnSettingSerial(ATStunTurnType.Turn) { Uri = "stun:turn.example.com" }.ToStunTurnUri());
		}

		[Fact]
		public void SettingsKeysMustBeExactlyTheKeysOfTheType()
		{
			ATStunTurnSettingSerial l_turn = CreateTurn();
			// The TURN setting starts with valid keys; adding a channel key makes validation fail.
			Assert.True(ATStunTurnSettingSerial.ValidateSettingsKeys(l_turn));
			l_turn.SetSetting("channel", "c");
			Assert.False(ATStunTurnSettingSerial.ValidateSettingsKeys(l_turn));
			// A new Stun setting fails key validation, while a new setting of the bare type
			// passes.
			Assert.False(ATStunTurnSettingSerial.ValidateSettingsKeys(new ATStunTurnSettingSerial(ATStunTurnType.Stun)));
			Assert.True(ATStunTurnSettingSerial.ValidateSettingsKeys(new ATStunTurnSettingSerial(ATStunTurnType.Twilio)));
			Assert.True(ATStunTurnSettingSerial.ValidateUri(CreateTurn()));
			// A scheme with no host fails URI validation.
			Assert.False(ATStunTurnSettingSerial.ValidateUri(new ATStunTurnSettingSerial(ATStunTurnType.Turn) { Uri = "turn:" }));
		}

		[Fact]
		public void SettingIsCreatedModifiedAndReadInTheContainer()
		{
			TestHost.Start();
			ATStunTurnSettingsContainer l_container = new ATStunTurnSettingsContainer();
			Assert.Equal("StunTurn", l_container.Name);
			Assert.Equal(ATDirectoryServices.ConfigurationRootGuid, l_container.ParentObjectGuid);
			// Two new containers have the same guid, so the guid does not change from one instance
			// to the next.
			Assert.Equal(l_container.Guid, new ATStunTurnSettingsContainer().Guid);

			// With true, GetType throws if the class is not found in the server assembly.
			Type l_type = typeof(ATStunTurnSettingsContainer).Assembly.GetType("CALBEREL.Atlas.StunTurn.ATStunTurnSetting", true);
			ATDirectoryClass l_setting = (ATDirectoryClass)Activator.CreateInstance(l_type);
			// Create stores the setting under the container, whose guid becomes its parent.
			l_type.GetMethod("Create").Invoke(l_setting, new object[] { CreateTurn(), l_container });
			Assert.Equal(l_container.Guid, l_setting.ParentObjectGuid);

			// The Modify overload is chosen by its parameter types, a serial and an int.
			MethodInfo l_modify = l_type.GetMethod("Modify", new[] { typeof(ATStunTurnSettingSerial), typeof(int) });
			ATStunTurnSettingSerial l_changed = Serialize(l_setting);
			l_changed.Password = "y";
			// Modify returns a tuple; a password change counts both as a change and as a URI
			// change, and the returned URI carries the new password.
			var l_result = ((bool Changed, ATUri Uri, bool ChangedUri, bool ChangedState))l_modify.Invoke(l_setting, new object[] { l_changed, 3 });
			Assert.True(l_result.Changed);
			Assert.True(l_result.ChangedUri);
			Assert.Equal("turn:a%40b:y@turn.example.com:3478", l_result.Uri.Uri);

			// A second instance built from the object guid reads the stored values, and they equal
			// the modified serial, so Modify wrote them to the store.
			ATDirectoryClass l_read = (ATDirectoryClass)Activator.CreateInstance(l_type, l_setting.ObjectGuid);
			l_read.Read(l_setting.ObjectGuid);
			ATStunTurnSettingSerial l_readSerial = Serialize(l_read);
			Assert.Equal(l_changed, l_readSerial);
			Assert.Equal("turn1", l_readSerial.Name);
			Assert.Equal("y", l_readSerial.Password);

			ATStunTurnSettingSerial l_invalid = Serialize(l_read);
			l_invalid.Uri = "stun:turn.example.com";
			// A stun: URI on a Turn setting makes Modify throw ArgumentOutOfRangeException, which
			// reflection wraps in TargetInvocationException.
			Assert.IsType<ArgumentOutOfRangeException>(Assert.Throws<TargetInvocationException>(() => l_modify.Invoke(l_read, new object[] { l_invalid, 3 })).InnerException);
		}

		/// <summary>
		/// Calls the class's Serialize method by reflection and casts the result to the serial
		/// type.
		/// </summary>
		private static ATStunTurnSettingSerial Serialize(ATDirectoryClass a_setting)
		{
			return (ATStunTurnSettingSerial)a_setting.GetType().GetMethod("Serialize").Invoke(a_setting, null);
		}
	}
}
