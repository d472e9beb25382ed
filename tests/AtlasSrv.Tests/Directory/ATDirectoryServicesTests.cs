/*
 * Tests for the static ATDirectoryServices calls on the directory store, with helpers that the
 * class tests also use. NewObject builds an uninserted container object that already has its guid,
 * and NewContainer inserts one under a unique RDN below the configuration root so that tests do
 * not see each other's children. The tests cover rename, move, DN and guid lookup, child queries
 * by class and by query, temporary objects kept in memory, and the conversion of a DN into a
 * readable path.
 */
using System;

using CALBEREL.Atlas.Directory;
using CALBEREL.Atlas.Query;
using Xunit;

namespace CALBEREL.Atlas.Tests.Directory
{
	/// <summary>
	/// Directory entries through ATDirectoryServices, on the directory store that atlas.xml names.
	/// </summary>
	public class ATDirectoryServicesTests
	{
		public ATDirectoryServicesTests()
		{
			TestHost.Start();
		}

		/// <summary>A new, not yet inserted object of class container holding a description</summary>
		internal static ATDirectoryObject NewObject(string a_description, bool a_temporary = false)
		{
			// The object gets two properties: objectClass with "top" and "container", and
			// description with the given text.
			ATDirectoryPropertyDictionary properties = new ATDirectoryPropertyDictionary();
			ATDirectoryProperty objectClass = new ATDirectoryProperty(ATDirectoryClass.PropertyNameObjectClass);
			objectClass.Values = new ATDirectoryValue(new[] { "top", "container" });
			properties.Add(objectClass);
			ATDirectoryProperty description = new ATDirectoryProperty("description");
			description.Values = new ATDirectoryValue(a_description);
			properties.Add(description);
			ATDirectoryObject result = new ATDirectoryObject(properties, a_temporary);
			// The guid is set before insert so that callers can use it to find the object later.
			result.ObjectGuid = ATGuid.NewGuid();
			return result;
		}

		/// <summary>A fresh container below the configuration root, so that each test has its own place</summary>
		internal static ATGuid NewContainer()
		{
			ATDirectoryObject container = NewObject("test container");
			// The "N" format gives 32 hex digits without hyphens, so each container gets its own
			// RDN.
			ATDirectoryServices.InsertObject(ATDirectoryServices.ConfigurationRootGuid, "cn=test " + Guid.NewGuid().ToString("N"), container);
			return container.ObjectGuid;
		}

		[Fact]
		public void RenameMoveAndChildQueries()
		{
			ATGuid parent = NewContainer();
			ATGuid other = NewContainer();
			ATDirectoryObject obj = NewObject("x");
			// The RDN attribute and value are passed separately, giving "cn=a".
			ATDirectoryServices.InsertObject(parent, "cn", "a", obj);

			ATDirectoryServices.RenameObject(obj, "cn=b");
			Assert.StartsWith("cn=b,", ATDirectoryServices.GetDN(obj.ObjectGuid));
			ATDirectoryServices.RenameObjectRdnValue(obj, "c");
			Assert.StartsWith("cn=c,", ATDirectoryServices.GetDN(obj.ObjectGuid));
			// GetGuid on the DN returned by GetDN finds the same object again.
			Assert.Equal(obj.ObjectGuid, ATDirectoryServices.GetGuid(ATDirectoryServices.GetDN(obj.ObjectGuid)));

			ATDirectoryServices.MoveObject(obj, other);
			Assert.Equal(other, ATDirectoryServices.ReadObject(obj.ObjectGuid, null).ParentObjectGuid);

			Assert.NotNull(ATDirectoryServices.GetChildObjects(other, null, new[] { "container" }, false)[obj.ObjectGuid]);
			Assert.Null(ATDirectoryServices.GetChildObjects(other, null, new[] { "person" }, false)[obj.ObjectGuid]);
			// The query asks for "X" while the description is "x", so the test expects a match
			// that ignores case.
			Assert.NotNull(ATDirectoryServices.GetChildObjects(other, null, new ATQuery(new ATQueryElementEqual("description", "X")), false)[obj.ObjectGuid]);
			// Class and query filters are combined; the class matches but the description does
			// not, so the object is not returned.
			Assert.Null(ATDirectoryServices.GetChildObjects(other, null, new[] { "container" }, new ATQuery(new ATQueryElementEqual("description", "y")), false)[obj.ObjectGuid]);
			// After the move the first container has no children left.
			Assert.Equal(0, ATDirectoryServices.GetChildObjects(parent, null, false).Count);
			// With the last flag true, the search from the configuration root finds the object two
			// levels below it.
			Assert.NotNull(ATDirectoryServices.GetChildObjects(ATDirectoryServices.ConfigurationRootGuid, null, new[] { "container" }, true)[obj.ObjectGuid]);
		}

		[Fact]
		public void TemporaryObjectsStayInMemory()
		{
			ATDirectoryObject obj = NewObject("temp", true);
			ATGuid guid = obj.ObjectGuid;

			// A temporary object is written and then read back as the very same instance, not as a
			// copy from the store.
			ATDirectoryServices.WriteObject(obj);
			Assert.True(ATDirectoryServices.IsTemporaryObject(guid));
			Assert.Same(obj, ATDirectoryServices.ReadObject(guid, null));

			// Deleting it also drops it from the temporary objects.
			ATDirectoryServices.DeleteObject(guid);
			Assert.False(ATDirectoryServices.IsTemporaryObject(guid));
		}

		[Fact]
		public void HumanReadableDN()
		{
			ATGuid g = ATGuid.NewGuid();
			string s = null;
			// The RDNs are taken in reverse order without their attribute names and joined with
			// "/", so the leaf value comes last.
			Assert.True(ATDirectoryServices.GetHumanReadableDN("cn=Alice,ou=Branch " + g + ",o=Organisation", ref s));
			Assert.Equal("Organisation/Branch " + g + "/Alice", s);
			// A string that is not a DN gives false and leaves the out value empty.
			Assert.False(ATDirectoryServices.GetHumanReadableDN("no dn", ref s));
			Assert.Equal("", s);
		}
	}
}
