/*
 * Declares an empty service class plus event arguments carrying a HashSet of ATGuid users.
 */
using System.Collections.Generic;
namespace CALBEREL.Atlas.TeamDesk
{
	public class ATTeamDeskServices
	{

	}

	public class ATTeamDeskOnCheckLicenseEventArgs : System.EventArgs
	{
	   public HashSet<ATGuid> Users { get; set; }
	}
}
