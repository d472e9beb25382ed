/*
 * Tests for the static log-level helpers: GetLogLevel returns a pair of a found flag and a level,
 * and SetLogLevel copies the level of one process log created by CreateProcessLog to another. A
 * null logger gives the pair false and SYSWARNING. SetLogLevel returns false when the target is
 * ExternalProcessLogging.Instance or when the source is null.
 */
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
			// The target starts at SYSWARNING and takes SYSINFO from the source.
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
	}
}
