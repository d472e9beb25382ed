/*
 * A static front end that sends every logging call to one shared IATLogging instance. That
 * instance is an ATLogging, created the first time Instance is read using the module, category and
 * resource names held in the static fields. The Assert and WriteLineIf wrappers test their
 * condition first, so calls that would log nothing never cause the instance to be created.
 */
namespace CALBEREL.Atlas.Log
{
	public abstract class ATLoggingServices
	{

		private static string m_logModule = "Name des LogModuls";
		private static string m_logCategory = "Name der LogCategory";
		private static string m_resIdentifier = "ResourceID des Moduls mit Stringtabelle";

		/// <summary>
		/// A boxed object that serves only as the lock target; the field always keeps the same
		/// reference, so all threads lock on the same object.
		/// </summary>
		private static object m_cs = 1;

		private static ATLogging m_log = null;

		static ATLoggingServices()
		{
		}

		/// <summary>
		/// Liefert eine Singleton-Instanz des zentralen Logging Systems.
		/// </summary>
		public static IATLogging Instance
		{
			get
			{
				// Double-checked creation: the outer test avoids taking the lock once the instance
				// exists, and the inner test stops a second thread that waited on the lock from
				// creating another instance.
				if (m_log == null)
				{
					lock (m_cs)
					{
						if (m_log == null)
						{
							// Non-empty here, so the three-argument constructor, which also takes
							// the resource identifier, is used.
							if (m_resIdentifier.Length > 0)
							{
								m_log = new ATLogging
									(m_logModule, m_logCategory, m_resIdentifier);
							}
							else
							{
								m_log = new ATLogging(m_logModule, m_logCategory);
							}
						}
					}
				}
				return m_log;
			}
		}

		public static void Fail(string a_logSource, string a_msg)
		{
			Instance.Fail(a_logSource, a_msg);
		}

		public static void Fail(string  a_logSource, string a_msg,params object[] a_msgArgs)
		{
			Instance.Fail(a_logSource, a_msg, a_msgArgs);
		}

		public static void Assert(bool a_switch, string a_logSource)
		{
			// Checking the switch here means a true switch returns without touching Instance at
			// all.
			if(!a_switch)
			{
				Instance.Assert(a_switch ,a_logSource);
			}
		}

		public static void Assert(bool a_switch, string a_logSource, string a_msg)
		{
			if(!a_switch)
			{
				Instance.Assert(a_switch,a_logSource, a_msg);
			}
		}

		public static void Assert(bool a_switch, string a_logSource, string a_msg, params object[] a_msgArgs)
		{
			if(!a_switch)
			{
				Instance.Assert(a_switch,a_logSource, a_msg, a_msgArgs);
			}
		}

		public static void WriteLine(string a_logSource, string a_msg)
		{
			Instance.WriteLine(a_logSource,a_msg);
		}

		public static void WriteLine(string a_logSource, string a_msg, params object[] a_msgArgs)
		{
			Instance.WriteLine(a_logSource,a_msg, a_msgArgs);
		}

		public static void WriteLineIf(bool a_condition, string a_logSource, string a_msg)
		{
			// As with Assert, a false condition returns before the singleton is looked up or
			// created.
			if(a_condition)
			{
				Instance.WriteLineIf(a_condition,a_logSource,a_msg);
			}
		}

		public static void WriteLineIf(bool a_condition, string a_logSource, string a_msg, params object[] a_msgArgs)
		{
			if(a_condition)
			{
				Instance.WriteLineIf(a_condition, a_logSource, a_msg, a_msgArgs);
			}
		}

		public static bool IsDebugEnabled
		{
			get
			{
				return Instance.IsDebugEnabled;
			}
		}

		public static bool IsLogEnabled(ATLogLevel a_logLevel)
		{
			return Instance.IsLogEnabled(a_logLevel);
		}

		public static void LOG_DEBUG(string a_source, string a_msg, params object[] a_msgArgs)
		{
			Instance.LOG_DEBUG(a_source, a_msg, a_msgArgs);
		}

		public static void LOG_DEBUG(string a_source, string a_msg)
		{
			// The literal null is bound as the params array itself, so the implementation receives
			// a null argument array rather than an array that holds null.
			Instance.LOG_DEBUG(a_source, a_msg, null);
		}

		public static void LOG_INFO(string a_source, string a_msgResId, params object[] a_msgArgs)
		{
			Instance.LOG_INFO(a_source, a_msgResId, a_msgArgs);
		}

		public static void LOG_INFO(string a_source, string a_msgResId)
		{
			Instance.LOG_INFO(a_source, a_msgResId, null);
		}

		public static void LOG_DEBUGHIGH(string a_source, string a_msg, params object[] a_msgArgs)
		{
			Instance.LOG_DEBUGHIGH(a_source, a_msg, a_msgArgs);
		}

		public static void LOG_DEBUGHIGH(string a_source, string a_msg)
		{
			// Unlike the other two-argument wrappers, this one calls the interface's two-argument
			// overload directly instead of passing null.
			Instance.LOG_DEBUGHIGH(a_source, a_msg);
		}

		public static void LOG_ERROR(string a_source, string a_msgResId, params object[] a_msgArgs)
		{
			Instance.LOG_ERROR(a_source, a_msgResId, a_msgArgs);
		}

		public static void LOG_ERROR(string a_source, string a_msgResId)
		{
			Instance.LOG_ERROR(a_source, a_msgResId, null);
		}

		public static void LOG_ALERT(string a_source, string a_msgResId, params object[] a_msgArgs)
		{
			Instance.LOG_ALERT(a_source, a_msgResId, a_msgArgs);
		}

		public static void LOG_ALERT(string a_source, string a_msgResId)
		{
			Instance.LOG_ALERT(a_source, a_msgResId, null);
		}

		public static void LOG_WARNING(string a_source, string a_msgResId, params object[] a_msgArgs)
		{
			Instance.LOG_WARNING(a_source, a_msgResId, a_msgArgs);
		}

		public static void LOG_WARNING(string a_source, string a_msgResId)
		{
			Instance.LOG_WARNING(a_source, a_msgResId, null);
		}
	}
}
