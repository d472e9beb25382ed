using System.Globalization;
using System.ServiceModel;
using CALBEREL.Atlas.Resource;

namespace CALBEREL.Atlas.Connection
{
    /// <summary>
    /// Builds the parts of the FaultExceptions the server sends to its WCF clients.
    /// </summary>
    public static class ATWcfFaultExceptionHelper
    {
        /// <summary>
        /// Name prefix of the sub code that carries an HRESULT.
        /// </summary>
        public const string HResultSubCodePrefix = "HResult_";

        /// <summary>
        /// A fault sub code that carries the HRESULT a_hResult, for instance below a fault code that
        /// names the fault's kind.
        /// </summary>
        public static FaultCode CreateHResultSubCode(int a_hResult)
        {
            return new FaultCode(HResultSubCodePrefix + a_hResult.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// The text a_text as the reason of a fault, in the current UI culture.
        /// </summary>
        public static FaultReason GetAsFaultReasons(this ATResourceString a_text)
        {
            return new FaultReason(new FaultReasonText(a_text.ToString(), CultureInfo.CurrentUICulture));
        }
    }
}
