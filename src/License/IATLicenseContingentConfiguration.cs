/*
 * Turns contingent handling on and off around an IATLicenseContingent, and adds, updates or
 * removes per-branch product-code-to-count entries, each passed with a timestamp string.
 */
using System.Collections.Generic;

namespace CALBEREL.Atlas.License
{
	public interface IATLicenseContingentConfiguration
	{
		void Reset();

		void Enable(IATLicenseContingent contingentConfig);
		IATLicenseContingent GetCurrent();

		bool IsEnabled { get; }
		void Disable();

		void Add(ATGuid branchId, Dictionary<int, int> contingent, string branchTimestamp);

		void Update(ATGuid branchId, Dictionary<int, int> contingent,
					string licenceTimestamp);
        void Remove(ATGuid branchId);
        IATLicenseContingentInfo GetContingentInfo();
    }
}
