/*
 * A log handler configured by named string parameters. InitParameter binds it to a module and
 * category. Parameters can be read singly or as a Hashtable, validated as a set and changed one at
 * a time, and the level is kept as an int.
 */
using System.Collections;

namespace CALBEREL.Atlas.Log
{
	/// <summary>
	/// <br/><inheritdoc select="*" cref="IATGenericLogHandler"/><inheritdoc select="*" cref="IATGenericLogHandler.WriteLog"/>
	/// <inheritdoc select="*" cref="IATGenericLogHandler.Name"/>
	/// </summary>
	public interface IATLogHandler
	{
		void InitParameter ( string a_logModule, string a_logCategory );
		int WriteLog( ATLogEntryData a_logData );
		string Name { get; }
		string GetParameter(string a_name);
		Hashtable GetParameters();
		void ValidateParameter ( Hashtable a_parameters );
		int SetParameterValue(string a_name,string a_value);

		void SetLogLevel(int a_level);
		int GetLogLevel();
	}
}
