/*
 * Routes all text, event and data tracing of a TextWriterTraceListener through one WriteLine
 * override, which adds a local time stamp and flushes at once, so each entry reaches the file as
 * soon as it is written. TraceEvent overloads format their arguments and, like TraceData, end in
 * DoTrace. DoTrace hands the object to the base WriteLine overload, which leads back into the
 * override. A per-instance lock keeps each stamped write and its flush together when several
 * threads trace at once.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace CALBEREL.Atlas.Log
{
	/// <summary>
	/// Trace listener that writes every line with a time stamp into a file and flushes it immediately.
	/// </summary>
	public class ATFileTraceListener : TextWriterTraceListener
	{
        /// <summary>
        /// Guards the write-and-flush pair in WriteLine; it belongs to one listener, so listeners
        /// on different files do not block each other.
        /// </summary>
        private object m_writeLock = new Object();

		public ATFileTraceListener()
			: base()
		{
		}
		
		public ATFileTraceListener(Stream stream)
			: base(stream)
		{
		}

		public ATFileTraceListener(string fileName)
			: base(fileName)
		{
		}

		public ATFileTraceListener(TextWriter writer)
			: base(writer)
		{
		}

		public ATFileTraceListener(Stream stream, string name)
			: base(stream, name)
		{
		}

		public ATFileTraceListener(string fileName, string name)
			: base(fileName, name)
		{
		}

		public ATFileTraceListener(TextWriter writer, string name)
			: base(writer, name)
		{
		}

		/// <summary>
		/// Each Write call becomes its own stamped line; partial writes are not joined into one
		/// line.
		/// </summary>
		public override void Write(string message)
		{
			WriteLine(message);
		}

		public override void WriteLine(string a_message)
		{
            lock (m_writeLock)
            {
                // Local time with milliseconds, giving lines of the form [dd.MM.yyyy HH:mm:ss.fff]
                // message.
                base.WriteLine(string.Format("[{0}] {1}", DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss.fff"), a_message));
                base.Flush();
            }
		}

		private void DoTrace(object data) 
        {

			string sHelp = null;
			if (data != null)
                sHelp = data.ToString();

			base.WriteLine(data);
		}

		public override void TraceData(TraceEventCache eventCache, string source, TraceEventType eventType, int id, object data)
		{
			DoTrace(data);
		}

		public override void TraceData(TraceEventCache eventCache, string source, TraceEventType eventType, int id, params object[] data)
		{
			// Only the first element of the array is traced; any further elements are ignored.
			TraceData(eventCache, source, eventType, id, data[0]);
		}

		public override void TraceEvent(TraceEventCache eventCache, string source, TraceEventType eventType, int id)
		{
            TraceEvent(eventCache, source, eventType, id, (string)null);
		}

		public override void TraceEvent(TraceEventCache eventCache, string source, TraceEventType eventType, int id, string format, params object[] args)
		{
			// Without arguments the format string is used as is, so braces in it are not treated
			// as placeholders.
			TraceEvent(eventCache, source, eventType, id, (args == null || args.Length == 0) ? format : string.Format(format, args));
		}

		public override void TraceEvent(TraceEventCache eventCache, string source, TraceEventType eventType, int id, string message)
		{
			DoTrace(message);
		}
	}
}
