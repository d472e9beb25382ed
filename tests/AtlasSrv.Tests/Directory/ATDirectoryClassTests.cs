/*
 * Tests for directory classes whose fields are mapped to directory properties through attributes,
 * and for the secured config class that reports to the role manager. Each test starts the shared
 * test host and then works on the store below the configuration root, mostly in fresh containers
 * made by ATDirectoryServicesTests.NewContainer. DemoDirectoryClass is inserted with one member of
 * each convertible kind, read into a second instance, and compared member by member.
 * DemoConfigClass is used to check the stored owner and access list, the rights a reading user
 * gets, and that each insert, move, rename and delete reaches the role manager fetched from
 * AtlasHostServer.ClassFactory.
 */
using System;
using System.Collections.Specialized;
using System.Globalization;
using System.Threading;

using CALBEREL.Atlas.Directory;
using CALBEREL.Atlas.Host;
using CALBEREL.Atlas.Loader;
using CALBEREL.Atlas.Security;
using Xunit;

namespace CALBEREL.Atlas.Tests.Directory
{
	/// <summary>
	/// Enum member type; the round-trip test stores Large and expects the same enum value after a
	/// read.
	/// </summary>
	public enum DemoKind { None, Small, Large }

	/// <summary>A directory class with members of the kinds ATDirectoryClassMemberInfo converts</summary>
	[ATDirectoryClass("calberelAtlasTestDemo")]
	public class DemoDirectoryClass : ATDirectoryClass
	{
		[ATDirectoryClassMember("demo_count")]
		public int m_count;

		/// <summary>
		/// Initialised so that the test can call AddRange at once without a null check.
		/// </summary>
		[ATDirectoryClassMember("demo_list")]
		public StringCollection m_list = new StringCollection();

		[ATDirectoryClassMember("demo_when")]
		public DateTime m_when;

		[ATDirectoryClassMember("demo_kind")]
		public DemoKind m_kind;

		/// <summary>
		/// The tests never set m_text, so the insert test reads the raw property and expects
		/// "preset" there, which is the value from DefaultValue.
		/// </summary>
		[ATDirectoryClassMember("demo_text", DefaultValue = new[] { "preset" })]
		public string m_text;

		/// <summary>
		/// Both arrays start empty rather than null; the insert test replaces them with non-empty
		/// arrays.
		/// </summary>
		[ATDirectoryClassMember("demo_numbers")]
		public int[] m_numbers = new int[0];

		[ATDirectoryClassMember("demo_days")]
		public DateTime[] m_days = new DateTime[0];
	}

	/// <summary>A config class with the right "Read", whose inserts the role manager is told of</summary>
	[ATDirectoryClass("calberelAtlasTestConfig")]
	[ATRight("Read")]
	public class DemoConfigClass : ATDirectoryClassConfigWithRoleHolder
	{
		/// <summary>
		/// The read test expects Description to be "demo" after a round trip, so the base
		/// constructor argument ends up in Description.
		/// </summary>
		public DemoConfigClass() : base("demo") { }

		/// <summary>
		/// The role tests expect GetRoleHolderParent to equal the insert parent and, after Move,
		/// the new parent, which matches returning the directory parent here.
		/// </summary>
		public override ATGuid GetRoleParentGuid()
		{
			return ParentObjectGuid;
		}
	}

	/// <summary>
	/// Directory classes mapped from attributes, and the secured and config classes.
	/// </summary>
	public class ATDirectoryClassTests
	{
		/// <summary>
		/// xUnit builds a new instance for each test, so TestHost.Start runs before every test in
		/// this class.
		/// </summary>
		public ATDirectoryClassTests()
		{
			TestHost.Start();
		}

		[Fact]
		public void InsertAndReadMapsTheMembers()
		{
			DemoDirectoryClass demo = new DemoDirectoryClass();
			demo.m_count = 42;
			demo.m_list.AddRange(new[] { "x", "y" });
			demo.m_when = new DateTime(2024, 5, 6, 7, 8, 9, DateTimeKind.Utc);
			demo.m_kind = DemoKind.Large;
			demo.m_numbers = new[] { 3, 4 };
			demo.m_days = new[] { new DateTime(2023, 12, 31, 0, 0, 0, DateTimeKind.Utc) };
			// the DateTime array is written in the same form under any culture
			CultureInfo culture = Thread.CurrentThread.CurrentCulture;
			// de-DE uses other date and number separators than the invariant culture, and only
			// Insert runs under it; Read runs under the old culture, so m_days compares equal only
			// if the write does not depend on culture.
			Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
			try
			{
				// The RDN attribute and value are passed separately, which gives the RDN
				// "cn=demo1" and the object name "demo1" checked below.
				demo.Insert("cn", "demo1", ATDirectoryServices.ConfigurationRootGuid);
			}
			finally
			{
				Thread.CurrentThread.CurrentCulture = culture;
			}

			DemoDirectoryClass read = new DemoDirectoryClass();
			read.Read(demo.ObjectGuid);
			Assert.Equal("cn=demo1", read.RDN);
			Assert.Equal("demo1", read.ObjectName);
			Assert.Equal(42, read.m_count);
			Assert.Equal(new[] { "x", "y" }, new[] { read.m_list[0], read.m_list[1] });
			Assert.Equal(demo.m_when, read.m_when);
			Assert.Equal(DemoKind.Large, read.m_kind);
			Assert.Equal("preset", ATDirectoryServices.ReadProperty(demo.ObjectGuid, "demo_text").Values[0]);
			Assert.Equal(new[] { 3, 4 }, read.m_numbers);
			Assert.Equal(demo.m_days, read.m_days);
			Assert.Contains("calberelAtlasTestDemo", read.ObjectClass);
			// The create stamp must lie within one minute either side of the current UTC time,
			// which allows for a slow store.
			Assert.InRange(read.CreateTimeStamp, DateTime.UtcNow.AddMinutes(-1), DateTime.UtcNow.AddMinutes(1));
		}

		[Fact]
		public void ModifyRenameMoveDeleteActOnTheStore()
		{
			// Two fresh containers: one to insert into, and one as the target of Move.
			ATGuid parent = ATDirectoryServicesTests.NewContainer();
			ATGuid other = ATDirectoryServicesTests.NewContainer();
			DemoDirectoryClass demo = new DemoDirectoryClass();
			demo.Insert("cn=d", parent);
			ATGuid guid = demo.ObjectGuid;

			demo.m_count = 7;
			demo.Modify();
			DemoDirectoryClass read = new DemoDirectoryClass();
			read.Read(guid);
			Assert.Equal(7, read.m_count);
			// After Modify, the instance that wrote and a fresh read carry the same counter.
			Assert.Equal(demo.ModifyCounter, read.ModifyCounter);
			Assert.True(read.ModifyTimeStamp >= read.CreateTimeStamp);
			// read still holds the counter of before the next change
			demo.Rename("cn=e");
			// The rename bumps the stored counter, so the stale counter held by read makes its
			// Modify throw ATDirectoryModifiedException.
			Assert.Throws<ATDirectoryModifiedException>(() => read.Modify());

			// RenameRdnValue keeps the attribute "cn" and replaces only its value, so the DN
			// starts with "cn=f," and ObjectName becomes "f".
			demo.RenameRdnValue("f");
			Assert.StartsWith("cn=f,", ATDirectoryServices.GetDN(guid));
			Assert.Equal("f", demo.ObjectName);

			demo.Move(other);
			Assert.Equal(other, demo.ParentObjectGuid);
			Assert.Equal(other, ATDirectoryServices.ReadObject(guid, null).ParentObjectGuid);

			demo.Delete();
			// Once deleted, the guid is unknown to the store.
			Assert.Throws<ATDirectoryUnknownObjectException>(() => ATDirectoryServices.ReadObject(guid, null));
		}

		[Fact]
		public void SecuredClassStoresOwnerAndAccessList()
		{
			// The class is registered with the security manager before any instance is inserted.
			ATSecurityManager.Instance.RegisterSecuredClass(typeof(DemoConfigClass));
			ATGuid owner = ATGuid.NewGuid();
			ATGuid member = ATGuid.NewGuid();
			// The member is made known to the host as a user before it gets an access entry and is
			// impersonated.
			AtlasHostUserManager.AddUser(member, "Member", "de");
			DemoConfigClass config = new DemoConfigClass();
			config.Owner = owner;
			// Grants only "Read" to the member; no "Write" entry is added, which the negative
			// check below relies on.
			config.AddACE("Read", member, true);
			config.Insert("cn=config", ATDirectoryServicesTests.NewContainer());

			// The owner is stored as the start of the secured-object property, followed by a
			// colon.
			string stored = ATDirectoryServices.ReadProperty(config.ObjectGuid, ATDirectoryClassSecured.PropertyNameCalberelAtlasSecuredObject).Values[0];
			Assert.StartsWith(owner.ToString() + ":", stored);

			DemoConfigClass read = new DemoConfigClass();
			read.Read(config.ObjectGuid);
			Assert.Equal(owner, read.Owner);
			// The two access lists are compared through their text form.
			Assert.Equal(config.Acm.ToString(), read.Acm.ToString());
			Assert.Equal("demo", read.Description);
			// with no call context the caller is the system; the member gets what the stored list grants
			Assert.True(read.HasAccess("Read", ATGuid.EmptyGuid(), false));
			// Impersonation changes the caller that HasAccess checks, and RevertUser in finally
			// restores it even if an assertion fails.
			Assert.True(ATAuthenticationServices.ImpersonateUser(member));
			try
			{
				Assert.True(read.HasAccess("Read", ATGuid.EmptyGuid(), false));
				Assert.False(read.HasAccess("Write", ATGuid.EmptyGuid(), false));
			}
			finally
			{
				ATAuthenticationServices.RevertUser();
			}
		}

		[Fact]
		public void InsertTellsTheRoleManager()
		{
			ATGuid parent = ATDirectoryServicesTests.NewContainer();
			DemoConfigClass config = new DemoConfigClass();
			config.Insert("cn=holder", parent);

			// The role manager is fetched by name from the class factory and cast to the host type
			// to reach its query methods.
			AtlasHostRoleManager roleManager = (AtlasHostRoleManager) AtlasHostServer.ClassFactory[ATLoaderServices.ObjectNameRoleManager];
			Assert.True(roleManager.IsRoleHolder(config.ObjectGuid));
			Assert.Equal(parent, roleManager.GetRoleHolderParent(config.ObjectGuid));
			// the modify stamp that the role manager hands back fits the store
			config.Description = "changed";
			config.Modify();

			config.Delete();
			// After Delete the guid is no longer a role holder.
			Assert.False(roleManager.IsRoleHolder(config.ObjectGuid));
		}

		[Fact]
		public void MoveAndRenameTellTheRoleManager()
		{
			ATGuid parent = ATDirectoryServicesTests.NewContainer();
			ATGuid other = ATDirectoryServicesTests.NewContainer();
			DemoConfigClass config = new DemoConfigClass();
			config.Insert("cn=mover", parent);
			AtlasHostRoleManager roleManager = (AtlasHostRoleManager) AtlasHostServer.ClassFactory[ATLoaderServices.ObjectNameRoleManager];

			config.Move(other);
			Assert.Equal(other, roleManager.GetRoleHolderParent(config.ObjectGuid));
			config.Rename("cn=moved");
			// The role manager keeps the full RDN, with the attribute, after a Rename.
			Assert.Equal("cn=moved", roleManager.GetRoleHolderRdn(config.ObjectGuid));
			config.RenameRdnValue("renamed");
			// After RenameRdnValue the stored RDN keeps "cn" and takes the new value.
			Assert.Equal("cn=renamed", roleManager.GetRoleHolderRdn(config.ObjectGuid));
		}

		[Fact]
		public void RefusedRoleHolderIsDeletedAgain()
		{
			ATGuid parent = ATDirectoryServicesTests.NewContainer();
			// With the server state set to Stopping, the insert is expected to be refused after
			// the object was written, so it must be removed again.
			AtlasHostServer.LoaderManager.ServerState = ATServerState.Stopping;
			DemoConfigClass config = new DemoConfigClass();

			ATDirectoryDBAccessException ex = Assert.Throws<ATDirectoryDBAccessException>(() => config.Insert("cn=refused", parent));
			// The exception carries the guid of the refused object as text.
			Assert.Equal(config.ObjectGuid.ToString(), ex.Guid);
			Assert.Throws<ATDirectoryUnknownObjectException>(() => ATDirectoryServices.ReadObject(config.ObjectGuid, null));
		}
	}
}
