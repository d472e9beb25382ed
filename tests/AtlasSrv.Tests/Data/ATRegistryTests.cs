using System;
using System.Collections.Specialized;
using System.Globalization;
using System.Reflection;
using System.Threading;

using CALBEREL.Atlas.Data;
using CALBEREL.Atlas.Registry;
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
			Type memberInfoType = typeof(ATRegistrySet).Assembly.GetType("CALBEREL.Atlas.Registry.ATRegistryClassMemberInfo");

			// written under de-DE, the units are read back in the invariant culture
			CultureInfo culture = Thread.CurrentThread.CurrentCulture;
			Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
			try
			{
				foreach (FieldInfo field in typeof(DemoRegistrySettings).GetFields())
				{
					ATRegistryUnitAttribute unit = (ATRegistryUnitAttribute)field.GetCustomAttribute(typeof(ATRegistryUnitAttribute));
					object memberInfo = Activator.CreateInstance(memberInfoType, field, unit);
					string[] values = (string[])memberInfoType.GetMethod("CreateValues").Invoke(memberInfo, new object[] { settings });
					object value = memberInfoType.GetMethod("CreateObject").Invoke(memberInfo, new object[] { values });

					Assert.Equal(field.GetValue(settings), value);
					if (field.Name == "m_mode")
					{
						Assert.Equal(new[] { "1" }, values);
					}
					if (field.Name == "m_started")
					{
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
			Assert.Throws<ATRegistryException>(() => settings.Write());
		}
	}

	internal static class StringCollectionExtensions
	{
		internal static string[] ToStringArray(this StringCollection a_collection)
		{
			string[] result = new string[a_collection.Count];
			a_collection.CopyTo(result, 0);
			return result;
		}
	}
}
