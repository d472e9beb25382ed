/*
 * Looks up migrated users by XMPP address or guid. FindXmppReplacement returns whether the address
 * was replaced and the resulting address, and takes an optional schema flag and user guid.
 */
using System.Collections.Generic;

namespace CALBEREL.Atlas.Data.XmppMigration
{
    public interface IATDataXmppUsers
    {
        (bool replaced, string xmpp) FindXmppReplacement(string a_xmpp, bool? a_forceSchema = null, ATGuid? a_userGuid = null);
        ATDataXmppUser FindUserByXmpp(string a_xmpp);

        ATDataXmppUser FindUserByGuid(object a_guid);

        List<ATDataXmppUser> GetUsers();

        string XmppDomain { get; }
        string XmppDomainSearchLower { get; }
        string Diagnostic { get; }
    }
}
