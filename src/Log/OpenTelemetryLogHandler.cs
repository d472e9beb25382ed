namespace CALBEREL.Atlas.Log
{
    using CALBEREL.Atlas.Config;
    using Microsoft.Extensions.Logging;
    using Microsoft.Win32;
    using OpenTelemetry;
    using OpenTelemetry.Exporter;
    using OpenTelemetry.Logs;
    using OpenTelemetry.Resources;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Net;
    using System.Net.Http;

    /// <summary>
    /// Handles the generation and routing of logs to OpenTelemetry
    /// </summary>
    internal class OpenTelemetryLogHandler
    {
        private const string ServiceName = "XPhoneServer";
        private const string ModuleKeyName = "service.module";
        /// <summary>
        /// Single shared instance; the constructor is private, so every module logger lives in this
        /// one dictionary.
        /// </summary>
        public static readonly OpenTelemetryLogHandler Instance = new OpenTelemetryLogHandler();
        /// <summary>
        /// Keyed by module name; one logger factory and one logger are created per distinct module
        /// on first use and kept for the process lifetime.
        /// </summary>
        private readonly Dictionary<string, ILogger> m_moduleLoggers = new Dictionary<string, ILogger>();
        private static readonly ATInstallationControlModes s_serverMode = ATInstallation.ControlMode;
        /// <summary>
        /// Resolved once at type load; a failing DNS lookup here makes the type initializer throw,
        /// so the handler cannot be used at all.
        /// </summary>
        private static readonly string s_hostName = Dns.GetHostEntry(Environment.MachineName).HostName;
        private static readonly string s_serverVersion = GetServerVersion();

        /// <summary>
        /// Initializes a new instance of the <see cref="OpenTelemetryLogHandler"/> class.
        /// </summary>
        private OpenTelemetryLogHandler()
        {
            // Must run before any exporter is built, since the gRPC channel reads this variable
            // when it is created.
            if (ATConfigFile.SetEnvironmentVariableGrpcDnsResolver)
            {
                Environment.SetEnvironmentVariable("GRPC_DNS_RESOLVER", "native");
            }
        }

        /// <summary>
        /// Retrieves the server version from the registry.
        /// </summary>
        /// <returns>A string representing the server's version</returns>
        static string GetServerVersion()
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\CALBEREL\XPhoneServer"))
            {
                // Returns null when the key is missing and an empty string when the value is
                // missing; either is passed on as the service.version attribute.
                return key?.GetValue("ProductVersionLogged", string.Empty).ToString();
            }
        }

        /// <summary>
        /// Initializes the logger and logger factory with the provided attributes.
        /// </summary>
        /// <param name="a_module">The attribute that specifies the module for the logger</param>
        private void InitLoggerFactory(KeyValuePair<string, object> a_module)
        {
            // These attributes become resource attributes, so every record from this module's
            // logger carries module, version, mode and host.
            List<KeyValuePair<string, object>> attributes = new List<KeyValuePair<string, object>>
            {
                a_module,
                new KeyValuePair<string, object>("service.version", s_serverVersion),
                new KeyValuePair<string, object>("service.mode", s_serverMode.ToString()),
                new KeyValuePair<string, object>("host.name", s_hostName),
            };            

            ILoggerFactory factory = LoggerFactory.Create(builder =>
            {
                ConfigureLogFactoryBuilder(builder, attributes);
            });

            // Overwrites any earlier logger for the same module, and the previous factory is not
            // disposed.
            m_moduleLoggers[a_module.Value.ToString()] = factory.CreateLogger<OpenTelemetryLogHandler>();
            // Written through the new logger, so the first record each module sends is this
            // initialization notice.
            m_moduleLoggers[a_module.Value.ToString()].LogInformation("Logger and LoggerFactory initialized for module {module}.", a_module.Value);
        }

        /// <summary>
        /// Configures the log builder for OpenTelemetry with filter and attribute settings.
        /// </summary>
        /// <param name="a_builder">The logging builder used to set up OpenTelemetry logging</param>
        /// <param name="a_attributesList">The list of attributes for OpenTelemetry resource building</param>
        private static void ConfigureLogFactoryBuilder(ILoggingBuilder a_builder, List<KeyValuePair<string, object>> a_attributesList)
        {
            a_builder.AddOpenTelemetry(options =>
            {
                ConfigureOpenTelemetryOptions(options, a_attributesList);
            });

            // Trace lets every level through the factory; filtering by level is left to the log
            // entry's own handler settings.
            a_builder.SetMinimumLevel(LogLevel.Trace);
        }

        /// <summary>
        /// Configures the OpenTelemetry logging options by setting up the resource builder, 
        /// including scopes, state values, and formatted messages. Additionally, registers 
        /// OpenTelemetry log exporter helper extensions for optimized logging output.
        /// </summary>
        /// <param name="a_options">Logger options, includes resource builder with service name, module, version, and host name</param>
        /// <param name="a_attributesList">List of attributes for resource builder</param>
        private static void ConfigureOpenTelemetryOptions(OpenTelemetryLoggerOptions a_options, List<KeyValuePair<string, object>> a_attributesList)
        {
            var resourceBuilder = ResourceBuilder.CreateDefault()
                .AddService(ServiceName)
                .AddAttributes(a_attributesList);

            a_options.SetResourceBuilder(resourceBuilder);

            // Exporter settings are read from ATConfigFile once per module factory, so config
            // changes apply only to modules first seen afterwards.
            a_options.AddOtlpExporter(ConfigureLoggingOtlpExporter);
            a_options.IncludeScopes = true;
            // Parsing state values makes the structured template arguments, such as module, travel
            // as separate attributes.
            a_options.ParseStateValues = true;
            a_options.IncludeFormattedMessage = true;
        }

        /// <summary>
        /// Configures the OpenTelemetry log exporter options for the Logger.
        /// This includes settings for protocol, endpoint, HTTP client factory, and export processor options.
        /// </summary>
        /// <param name="a_options">The OtlpExporterOptions object to be configured</param>
        private static void ConfigureLoggingOtlpExporter(OtlpExporterOptions a_options)
        {
            a_options.Protocol = ATConfigFile.OpenTelemetryLogExporterUseGrpc ? OtlpExportProtocol.Grpc : OtlpExportProtocol.HttpProtobuf;
            // The client factory is only used by the HTTP protocol; with gRPC it is not called.
            a_options.HttpClientFactory = () =>
            {
                HttpClient client = new HttpClient();

                client.BaseAddress = new Uri("http://localhost:5555");

                return client;
            };
            // The endpoint is parsed here; a malformed configured value throws UriFormatException
            // inside factory creation.
            a_options.Endpoint = new Uri(ATConfigFile.OpenTelemetryLogCollectorEndpoint);

            // Batch mode queues records and sends them on a timer; Simple mode exports each record
            // synchronously on the logging thread.
            if (ATConfigFile.OpenTelemetryLogUseBatchExportProcessor)
            {
                a_options.ExportProcessorType = ExportProcessorType.Batch;
                a_options.BatchExportProcessorOptions = new BatchExportProcessorOptions<Activity>
                {
                    MaxQueueSize = ATConfigFile.OpenTelemetryLogBatchExportProcessorMaxQueueSize,
                    ScheduledDelayMilliseconds = ATConfigFile.OpenTelemetryLogBatchExportProcessorScheduledDelayMilliseconds,
                    ExporterTimeoutMilliseconds = ATConfigFile.OpenTelemetryLogBatchExportProcessorExporterTimeoutMilliseconds,
                    MaxExportBatchSize = ATConfigFile.OpenTelemetryLogBatchExportProcessorMaxExportBatchSize
                };
            }
            else
            {
                a_options.ExportProcessorType = ExportProcessorType.Simple;
            }
        }

        /// <summary>
        /// Logs a log entry to OpenTelemetry.
        /// This routes the log entry through an generated ILogger for its module.
        /// </summary>
        /// <param name="a_logData">
        /// The log entry information from the generic logging system.
        /// Contains data like the message, module, log level, exception, etc.
        /// This information is converted to relevant data for the generated ILogger to send to OpenTelemetry
        /// </param>
        public void LogToOpenTelemetry(ATLogEntryData a_logData)
        {
            // Dictionary access is synchronized, so concurrent first calls for a new module
            // create a single factory.
            ILogger logger;
            lock (m_moduleLoggers)
            {
                if (!m_moduleLoggers.TryGetValue(a_logData.Module, out logger))
                {
                    // A null module would make the dictionary lookup above throw
                    // ArgumentNullException, so modules are expected to be non-null.
                    InitLoggerFactory(new KeyValuePair<string, object>(ModuleKeyName, a_logData.Module));
                    m_moduleLoggers.TryGetValue(a_logData.Module, out logger);
                }
            }

            // The source is appended to the text, for example "Call failed \r\n Source: Router",
            // rather than sent as an attribute.
            string message = a_logData.Message + " " + Environment.NewLine + " Source: " + a_logData.LogSource;

            // Message goes in as the format string, so braces in it are read as template
            // placeholders.
            logger?.Log(ConvertLogLevel(a_logData), a_logData.Exception, message);
        }

        /// <summary>
        /// Converts an A²T log level to a .NET log level.
        /// </summary>
        /// <param name="a_logData">The log entry information containing the log level</param>
        /// <returns>.NET log level</returns>
        private static LogLevel ConvertLogLevel(ATLogEntryData a_logData)
        {
            // Levels 5 to 7 and any unlisted value map to None, and None records are never
            // emitted.
            switch (a_logData.Level)
            {
                case ATLogLevel.LogLevel0:
                    return LogLevel.None;
                case ATLogLevel.LogLevel1:
                    return LogLevel.Critical;
                case ATLogLevel.LogLevel2:
                    return LogLevel.Error;
                case ATLogLevel.LogLevel3:
                    return LogLevel.Warning;
                case ATLogLevel.LogLevel4:
                    return LogLevel.Information;
                case ATLogLevel.LogLevel8:
                    return LogLevel.Debug;
                case ATLogLevel.LogLevel9:
                    return LogLevel.Trace;
                default:
                    return LogLevel.None;
            }
        }
    }
}
