/*
 * Tests how ATRegistrySetRoot maps fields marked with ATRegistryUnit to registry units and back,
 * and how a settings set works with templates from the template manager and with a data access
 * object. DemoRegistrySettings has one field for each kind tested, and StoredDemoSettings makes
 * itself the data access, answering reads from memory and counting deletes, so Read and Delete run
 * without a database. Each test starts the host on an unreachable Main database, and Dispose
 * restarts it on an empty configuration.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;

using CALBEREL.Atlas.Data;
using CALBEREL.Atlas.Loader;
using CALBEREL.Atlas.Registry;
using CALBEREL.Atlas.Template;
using Xunit;

namespace CALBEREL.Atlas.Tests.Data
{
	/// <summary>
	/// A settings set with fields of every kind the registry store maps.
	/// </summary>
	[ATRegistrySet("Demo", "Registry/Demo")]
	public class DemoRegistrySettings : ATRegistrySetRoot
	{
		public enum Mode { Off, On, Auto }

		[ATRegistryUnit("Text", ATRegistryDepartments.Department.CurrentUser, DefaultValue = new[] { "hello" })]
		public string m_text;

		[ATRegistryUnit("Count", ATRegistryDepartments.Department.LocalMachine, DefaultValue = new[] { "3" })]
		public int m_count;

		[ATRegistryUnit("Mode", ATRegistryDepartments.Department.LocalMachine, DefaultValue = new[] { "Auto" })]
		public Mode m_mode;

		[ATRegistryUnit("Numbers", ATRegistryDepartments.Department.UserOnMachine, DefaultValue = new[] { "1", "2", "3" })]
		public int[] m_numbers;

		[ATRegistryUnit("Times", ATRegistryDepartments.Department.LocalMachine, DefaultValue = new[] { "2024-01-02T03:04:05" })]
		public DateTime[] m_times;

		[ATRegistryUnit("Names", ATRegistryDepartments.Department.LocalMachine, DefaultValue = new[] { "a", "b" })]
		public StringCollection m_names;

		[ATRegistryUnit("Started", ATRegistryDepartments.Department.LocalMachine)]
		public DateTime m_started;
	}

	/// <summary>
	/// The demo settings on a store that answers from memory: the unit Text holds "stored", the
	/// path holds the unit m_unit, and the store counts the deletes it is asked for.
	/// </summary>
	public class StoredDemoSettings : DemoRegistrySettings, IATRegistryDataAccess
	{
		/// <summary>
		/// The unit that GetUnitsByPath reports as stored; switching it to "Count" changes what
		/// Delete finds.
		/// </summary>
		public string m_unit = "Text";
		public int m_deletes;

		public StoredDemoSettings()
		{
			// The inherited data access now points at this object, so Read, Delete and the unit
			// listing call the methods below.
			m_registryDataAccess = this;
		}

		public Hashtable ReadRegistry(ATRegistrySetValue a_regSet, bool a_recursiv)
		{
			// Each read returns one set at the asked path with Text = "stored" for the current
			// user, whatever a_recursiv says.
			ATRegistrySetValue l_stored = new ATRegistrySetValue(ATGuid.NewGuid(), a_regSet.Path, a_regSet.Name);
			l_stored.SetUnitValue("Text", new[] { "stored" }, ATRegistryDepartments.Department.CurrentUser);
			return new Hashtable { { l_stored.ObjectGuid, l_stored } };
		}

		public ArrayList GetUnitsByPath(ATRegistrySetValue a_regSetValue)
		{
			return new ArrayList { new ATRegistrySetListEntry(ATGuid.NewGuid(), a_regSetValue.Path + "/" + m_unit, "Demo", "") };
		}

		public void DeleteRegistry(ATRegistrySetValue a_regSet)
		{
			m_deletes++;
		}

		public void CreateTables() => throw new NotSupportedException();
		public ArrayList GetAllInstances(string a_path, ATGuid a_CurrentUserGuid, ATGuid a_ComputerGuid) => throw new NotSupportedException();
		public void WriteRegistry(ATRegistrySetValue a_regSet) => throw new NotSupportedException();
		public bool IsValidRegistryRootPath(string a_path) => throw new NotSupportedException();
		public SqlDataReader GetAllUserGUIDs() => throw new NotSupportedException();
		public void DeleteUsers(List<string> a_userGuids) => throw new NotSupportedException();
	}

	/// <summary>
	/// The mapping of fields to registry units and back, and the settings store up to its first
	/// connection.
	/// </summary>
	public class ATRegistryTests : IDisposable
	{
		public ATRegistryTests()
		{
			ATDataServicesTests.Start(ATDataServicesTests.UnreachableMain);
		}

		public void Dispose()
		{
			ATDataServicesTests.Start("");
		}

		[Fact]
		public void DefaultValuesFillTheFields()
		{
			DemoRegistrySettings settings = new DemoRegistrySettings();
			foreach (string unit in new[] { "Text", "Count", "Mode", "Numbers", "Times", "Names" })
			{
				// Started has no default and is left out; an unknown unit name throws
				// ATRegistryException.
				settings.SetUnitDefaultValue(unit);
			}

			Assert.Equal("hello", settings.m_text);
			Assert.Equal(3, settings.m_count);
			Assert.Equal(DemoRegistrySettings.Mode.Auto, settings.m_mode);
			Assert.Equal(new[] { 1, 2, 3 }, settings.m_numbers);
			Assert.Equal(new[] { new DateTime(2024, 1, 2, 3, 4, 5) }, settings.m_times);
			Assert.Equal(new[] { "a", "b" }, settings.m_names.ToStringArray());
			Assert.Throws<ATRegistryException>(() => settings.SetUnitDefaultValue("Unknown"));
		}

		[Fact]
		public void FieldsMapToUnitValuesAndBack()
		{
			DemoRegistrySettings settings = new DemoRegistrySettings
			{
				m_text = "x",
				m_count = 7,
				m_mode = DemoRegistrySettings.Mode.On,
				m_numbers = new[] { 4, 5 },
				m_times = new[] { new DateTime(2023, 12, 31) },
				m_names = new StringCollection { "n" },
				m_started = new DateTime(2021, 2, 3, 4, 5, 6)
			};
			// ATRegistryClassMemberInfo is not public, so it is looked up by name in the registry
			// assembly and its methods are called by reflection.
			Type memberInfoType = typeof(ATRegistrySet).Assembly.GetType("CALBEREL.Atlas.Registry.ATRegistryClassMemberInfo");

			// written under de-DE, the units are read back in the invariant culture
			CultureInfo culture = Thread.CurrentThread.CurrentCulture;
			Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
			try
			{
				// Each public field is turned into unit values by CreateValues and back by
				// CreateObject; the round trip must give the field's own value.
				foreach (FieldInfo field in typeof(DemoRegistrySettings).GetFields())
				{
					ATRegistryUnitAttribute unit = (ATRegistryUnitAttribute)field.GetCustomAttribute(typeof(ATRegistryUnitAttribute));
					object memberInfo = Activator.CreateInstance(memberInfoType, field, unit);
					string[] values = (string[])memberInfoType.GetMethod("CreateValues").Invoke(memberInfo, new object[] { settings });
					object value = memberInfoType.GetMethod("CreateObject").Invoke(memberInfo, new object[] { values });

					Assert.Equal(field.GetValue(settings), value);
					if (field.Name == "m_mode")
					{
						// The enum is stored as its number: On becomes "1", not its name.
						Assert.Equal(new[] { "1" }, values);
					}
					if (field.Name == "m_started")
					{
						// The DateTime is written in the invariant sortable form, not in the de-DE
						// form.
						Assert.Equal(new[] { "2021-02-03T04:05:06" }, values);
					}
				}
			}
			finally
			{
				Thread.CurrentThread.CurrentCulture = culture;
			}
		}

		[Fact]
		public void ReadRunsUntilTheConnection()
		{
			DemoRegistrySettings settings = new DemoRegistrySettings();

			Assert.Throws<ATDataDatabaseConnectionException>(() => settings.Read());
			// Read fails only on reaching the unreachable database, while Write throws
			// ATRegistryException instead.
			Assert.Throws<ATRegistryException>(() => settings.Write());
		}

		[Fact]
		public void TemplatesListPresetAndKeepTheirUnits()
		{
			IATTemplateManager l_templates = (IATTemplateManager)ATLoaderServices.GetObject(ATLoaderServices.ModuleIdAtlas, ATLoaderServices.ObjectNameTemplateManager);
			// A template with the empty guid gets a new guid when it is created; the store belongs
			// to the process, so this template outlives the test.
			l_templates.TemplateCreate(new ATTemplate(ATGuid.EmptyGuid(), new ATTemplateUnitCollection { new ATTemplateUnit("Registry/Demo/Text", "preset", true, 1) }) { Name = "Preset", Category = "Demo.Preset" });

			// GetTemplates lists the template because its unit lies below "Registry/Demo/" in the
			// category Demo.Preset; the entry carries the set's path and the template name.
			ATRegistrySetListEntry l_entry = Assert.Single(new DemoRegistrySettings().GetAllInstances(ATGuid.EmptyGuid(), "Demo.Preset").Cast<ATRegistrySetListEntry>());
			Assert.Equal("Registry/Demo", l_entry.Path);
			Assert.Equal("Preset", l_entry.Name);

			// a read-only template value wins over the stored one
			StoredDemoSettings l_settings = new StoredDemoSettings();
			// The template manager reports Text as read-only through the unit's IsDefault, so
			// "preset" replaces the "stored" that ReadRegistry gives.
			l_settings.Read(ATGuid.EmptyGuid(), "Demo.Preset");
			Assert.Equal("preset", l_settings.m_text);
			Assert.True(l_settings.IsUnitReadOnly("Text"));

			// the set is not deleted while a template defines one of its stored units
			l_settings.Delete();
			// GetUnitsByPath gives Registry/Demo/Text, which the template holds, so no delete
			// reaches the store; once Count is listed, no template matches and the delete goes
			// through.
			Assert.Equal(0, l_settings.m_deletes);
			l_settings.m_unit = "Count";
			l_settings.Delete();
			Assert.Equal(1, l_settings.m_deletes);

			// a later read in a category without the template takes the stored value again
			l_settings.Read(ATGuid.EmptyGuid(), "Demo.Other");
			Assert.Equal("stored", l_settings.m_text);
			// The read-only mark is worked out again on each read and is not kept from the earlier
			// one.
			Assert.False(l_settings.IsUnitReadOnly("Text"));
		}
	}

	internal static class StringCollectionExtensions
	{
		/// <summary>
		/// Copies the collection into a string array so Assert.Equal can compare it element by
		/// element.
		/// </summary>
		internal static string[] ToStringArray(this StringCollection a_collection)
		{
			string[] result = new string[a_collection.Count];
			a_collection.CopyTo(result, 0);
			return result;
		}
	}
}
