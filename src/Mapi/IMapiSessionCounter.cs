/*
 * Receives MAPI logon and logoff results with their flags, alongside a settable CounterEnabled
 * switch.
 */
namespace CALBEREL.Atlas.Mapi
{
   public interface IMapiSessionCounter
   {
      bool CounterEnabled { get; set; }

      void OnSessionLogon(string a_profile, int nFlags, int nLogonResult);

      void OnSessionLogoff(int nFlags, int nLogoffResult);
   }
}
