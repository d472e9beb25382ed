namespace CALBEREL.Atlas.Log
{
	/// <summary>
	/// Logger of a module and category with the trace methods of IATLog and the LOG_ methods of
	/// IATLogSrc.
	/// </summary>
	public interface IATLoggingEx : IATLog, IATLogSrc
	{
		/// <summary>
		/// True when the category writes entries of level a_logLevel.
		/// </summary>
		bool IsActive(ATLogLevel a_logLevel);
	}
}
