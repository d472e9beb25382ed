/*
 * Members carry explicit values that are not contiguous, so ordering by value differs from
 * declaration order.
 */
using CALBEREL.Atlas.Connection;

namespace CALBEREL.Atlas.License
{
	public enum LicensePackageKind
	{
		Unknown = 0,

		Kauf = 9,

		Abo = 7,

		Demo = 5,

		NFR = 4,
	}
}
