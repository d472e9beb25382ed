/*
 * Forwards impersonation calls to ATAuthenticationServices. PushSystemToken pushes the system
 * access token. PopAuthenticationToken pops a token from the current AuthenticationCallContext and
 * deletes the context when PopToken returns true.
 */
#region Using Directives


#endregion

namespace CALBEREL.Atlas.Security
{
    public class ATUserImpersonation : IATUserImpersonation
    {
        #region IATUserImpersonation Members

        public bool ImpersonateUser(ATGuid a_user)
        {
            return ATAuthenticationServices.ImpersonateUser(a_user);
        }

        public void RevertUser()
        {
            ATAuthenticationServices.RevertUser();
        }

        public void PushSystemToken()
        {
            ATAuthenticationServices.PushAuthenticationToken(ATSecurityAccessToken.SystemToken);
        }

        public void PopAuthenticationToken()
        {
            try
            {
                AuthenticationCallContext context = AuthenticationCallContext.GetContext();

                // With no context there is nothing to pop.
                if (context == null)
                    return;

                if (context.PopToken() == true)
                    AuthenticationCallContext.DeleteContext();
            }
            catch
            {
                // Any exception, whether from GetContext or from PopToken, deletes the whole
                // context instead of propagating.
                AuthenticationCallContext.DeleteContext();
            }
        }

        #endregion
    }
}
