using System;

using CALBEREL.Atlas.ExternalProcess;
using CALBEREL.Atlas.ExternalProcess.Process;
using CALBEREL.Atlas.Log;
using Xunit;

namespace CALBEREL.Atlas.Tests.ExternalProcess
{
	public class ATExternalProcessLogExTests
	{
		[Fact]
		public void SetLogLevel_InheritsTheSourceLevel()
		{
			IATLoggingEx l_source = ATExternalProcessLogEx.CreateProcessLog("P", "External Process", ATLogLevel.SYSINFO);
			IATLoggingEx l_target = ATExternalProcessLogEx.CreateProcessLog("Q", "External Process", ATLogLevel.SYSWARNING);

			Assert.Equal(Tuple.Create(true, ATLogLevel.SYSINFO), ATExternalProcessLogEx.GetLogLevel(l_source));
			Assert.True(ATExternalProcessLogEx.SetLogLevel(l_target, l_source));
			Assert.Equal(Tuple.Create(true, ATLogLevel.SYSINFO), ATExternalProcessLogEx.GetLogLevel(l_target));
		}

		[Fact]
		public void GetLogLevel_WithoutLogger_GivesTheDefault_AndOnlyAProcessLogTakesALevel()
		{
			Assert.Equal(Tuple.Create(false, ATLogLevel.SYSWARNING), ATExternalProcessLogEx.GetLogLevel(null));
			IATLoggingEx l_source = ATExternalProcessLogEx.CreateProcessLog("P", "External Process", ATLogLevel.SYSINFO);
			Assert.False(ATExternalProcessLogEx.SetLogLevel(ExternalProcessLogging.Instance, l_source));
			Assert.False(ATExternalProcessLogEx.SetLogLevel(l_source, null));
		}

		[Fact]
		public void ProcessLogHelper_HandsOutItsOwnLoggers_AndSharesAnAssignedOne()
		{
			IATLoggingEx l_log = ATExternalProcessLogHelper.Log;
			Assert.NotNull(l_log);
			Assert.NotSame(l_log, ATExternalProcessLogHelper.Log2);

			IATLoggingEx l_assigned = ATExternalProcessLogEx.CreateProcessLog("External Process");
			try
			{
				ATExternalProcessLogHelper.Log = l_assigned;
				Assert.Same(l_assigned, ATProcessLogHelper.Log);
				Assert.Same(l_assigned, ATExternalProcessLogHelper.Log);
			}
			finally
			{
				ATExternalProcessLogHelper.Log = l_log;
			}
		}
	}
}
