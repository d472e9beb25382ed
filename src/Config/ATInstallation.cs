using System;
using Microsoft.Win32;

namespace CALBEREL.Atlas.Config
{
	/// <summary>
	/// What the installer wrote about the server into the server's registry key.
	/// </summary>
	public static class ATInstallation
	{
		private const string ServerKey = @"SOFTWARE\CALBEREL\XPhoneServer";

		/// <summary>
		/// The value ControlMode of the server key, by name or number; None where it is missing
		/// or unknown.
		/// </summary>
		public static ATInstallationControlModes ControlMode
		{
			get
			{
				try
				{
					using (RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(ServerKey))
					{
						ATInstallationControlModes mode;
						object value = key?.GetValue("ControlMode");
						if (value != null && Enum.TryParse(value.ToString(), true, out mode))
							return mode;
					}
				}
				catch (Exception)
				{
					// A key that cannot be read counts as missing.
				}
				return ATInstallationControlModes.None;
			}
		}
	}
}
