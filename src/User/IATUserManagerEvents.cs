/*
 * Callbacks that react to a removed user, a changed login or XMPP account, or a changed XMPP
 * domain.
 */
using CALBEREL.Atlas.EfDataModel;

namespace CALBEREL.Atlas.User
{
    public interface IATUserManagerEvents
    {
        void OnUserRemoved(ATGuid a_guidUser);
        void OnUserAtlasLoginChanged(ATGuid a_guidUser, (ATUri xmppAccountOld, ATUri xmppAccountNew)? a_xmppAccountChanged, bool a_xmppDomainChanged);
        void OnXmppDomainChanged(string a_xmppDomainNew, string a_xmppDomainOld);
    }
}
