using System;

namespace CALBEREL.Atlas.Telephony
{
    /// <summary>
    /// A telephone number of a call as the telephony hands it over: the number as dialled or
    /// signalled, e.g. "+4989123456".
    /// </summary>
    [Serializable]
    public class ATTCallNumber
    {
        /// <summary>
        /// Scheme of the address form of a number.
        /// </summary>
        public const string UriSchemeTel = "tel";

        private string m_number;

        /// <summary>
        /// Number from its text.
        /// </summary>
        public ATTCallNumber(string a_number)
        {
            m_number = a_number ?? string.Empty;
        }

        /// <summary>
        /// The number as dialled or signalled.
        /// </summary>
        public string Number
        {
            get { return m_number; }
        }

        /// <summary>
        /// The address form "tel:number" of a number; the empty address for null.
        /// </summary>
        public static ATUri ToUri(ATTCallNumber a_number)
        {
            if (a_number == null || a_number.Number.Length == 0)
            {
                return new ATUri(string.Empty);
            }
            return new ATUri(UriSchemeTel + ":" + a_number.Number);
        }

        /// <summary>
        /// The number as dialled or signalled.
        /// </summary>
        public override string ToString()
        {
            return m_number;
        }
    }
}
