using System;
using System.IO;
using System.Xml;
using CALBEREL.Atlas.Loader;

namespace CALBEREL.Atlas.Config
{
	/// <summary>
	/// Settings of the server's configuration file atlas.xml (ATLoaderServices.ConfigFilePath),
	/// read on every access. The logging settings are attributes of the element
	/// configuration/Logging, named like the properties with a small first letter, e.g.
	/// &lt;Logging logToOpenTelemetry="true" openTelemetryLogCollectorEndpoint="http://host:4318/v1/logs"/&gt;.
	/// A setting that is missing, or a file that cannot be read, gives the default.
	/// </summary>
	public static class ATConfigFile
	{
		private const string LoggingNode = "/configuration/Logging";

		/// <summary>
		/// True (default) when the event-log handler writes to the event log.
		/// </summary>
		public static bool LogToEventLog
		{
			get { return GetBool(LoggingNode, "logToEventLog", true); }
		}

		/// <summary>
		/// True when the event-log handler also exports its entries to OpenTelemetry.
		/// </summary>
		public static bool LogToOpenTelemetry
		{
			get { return GetBool(LoggingNode, "logToOpenTelemetry", false); }
		}

		/// <summary>
		/// True when a failed OpenTelemetry export is written to the event log.
		/// </summary>
		public static bool OpenTelemetryLogLogExportErrorsToEventLog
		{
			get { return GetBool(LoggingNode, "openTelemetryLogLogExportErrorsToEventLog", false); }
		}

		/// <summary>
		/// True when gRPC is told to resolve host names through the system's resolver.
		/// </summary>
		public static bool SetEnvironmentVariableGrpcDnsResolver
		{
			get { return GetBool(LoggingNode, "setEnvironmentVariableGrpcDnsResolver", false); }
		}

		/// <summary>
		/// True for an OTLP export over gRPC, false (default) for OTLP over HTTP.
		/// </summary>
		public static bool OpenTelemetryLogExporterUseGrpc
		{
			get { return GetBool(LoggingNode, "openTelemetryLogExporterUseGrpc", false); }
		}

		/// <summary>
		/// Endpoint of the OpenTelemetry collector; the default is the OTLP/HTTP log endpoint on
		/// this machine.
		/// </summary>
		public static string OpenTelemetryLogCollectorEndpoint
		{
			get { return GetString(LoggingNode, "openTelemetryLogCollectorEndpoint", "http://localhost:4318/v1/logs"); }
		}

		/// <summary>
		/// True when log records are exported in batches, false (default) for one by one.
		/// </summary>
		public static bool OpenTelemetryLogUseBatchExportProcessor
		{
			get { return GetBool(LoggingNode, "openTelemetryLogUseBatchExportProcessor", false); }
		}

		/// <summary>
		/// Most log records the batch export holds in its queue.
		/// </summary>
		public static int OpenTelemetryLogBatchExportProcessorMaxQueueSize
		{
			get { return GetInt(LoggingNode, "openTelemetryLogBatchExportProcessorMaxQueueSize", 2048); }
		}

		/// <summary>
		/// Milliseconds between two batch exports.
		/// </summary>
		public static int OpenTelemetryLogBatchExportProcessorScheduledDelayMilliseconds
		{
			get { return GetInt(LoggingNode, "openTelemetryLogBatchExportProcessorScheduledDelayMilliseconds", 5000); }
		}

		/// <summary>
		/// Milliseconds a batch export may take.
		/// </summary>
		public static int OpenTelemetryLogBatchExportProcessorExporterTimeoutMilliseconds
		{
			get { return GetInt(LoggingNode, "openTelemetryLogBatchExportProcessorExporterTimeoutMilliseconds", 30000); }
		}

		/// <summary>
		/// Most log records exported in one batch.
		/// </summary>
		public static int OpenTelemetryLogBatchExportProcessorMaxExportBatchSize
		{
			get { return GetInt(LoggingNode, "openTelemetryLogBatchExportProcessorMaxExportBatchSize", 512); }
		}

		/// <summary>
		/// Maximum number of rows of the administrator log.
		/// </summary>
		public static int AdministratorLogMaxSize
		{
			get { return GetInt(LoggingNode, "administratorLogMaxSize", 100000); }
		}

		/// <summary>
		/// Timeout in seconds of the SQL commands of a database migration, from the attribute
		/// databaseMigrationSQLTimeOut of Databases/Main or of Databases.
		/// </summary>
		public static int DatabaseMigrationSQLTimeOut
		{
			get
			{
				return GetInt("/configuration/Databases/Main", "databaseMigrationSQLTimeOut",
					GetInt("/configuration/Databases", "databaseMigrationSQLTimeOut", 600));
			}
		}

		private static string GetString(string a_nodePath, string a_attribute, string a_default)
		{
			try
			{
				string path = ATLoaderServices.ConfigFilePath;
				if (string.IsNullOrEmpty(path) || !File.Exists(path))
					return a_default;

				XmlDocument config = new XmlDocument();
				config.XmlResolver = null;
				config.Load(path);
				XmlElement node = config.SelectSingleNode(a_nodePath) as XmlElement;
				if (node == null || !node.HasAttribute(a_attribute))
					return a_default;
				return node.GetAttribute(a_attribute).Trim();
			}
			catch (Exception)
			{
				return a_default;
			}
		}

		private static bool GetBool(string a_nodePath, string a_attribute, bool a_default)
		{
			bool value;
			return bool.TryParse(GetString(a_nodePath, a_attribute, null), out value) ? value : a_default;
		}

		private static int GetInt(string a_nodePath, string a_attribute, int a_default)
		{
			int value;
			return int.TryParse(GetString(a_nodePath, a_attribute, null), out value) ? value : a_default;
		}
	}
}
