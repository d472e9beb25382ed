/*
 * Keeps a set of up to 64 privileges as a 64-bit mask, where privilege n is bit n, and combines
 * sets with bitwise OR, AND-NOT and overlap tests. Bits come from single indexes, from privilege
 * names that ATSecurityManager resolves to registered ATPrivilegeAttribute indexes, or from a text
 * of zeros and ones. ToString writes that 64-character text and Parse reads it back. Equality
 * compares the whole mask.
 */
using System;
using System.Collections;

namespace CALBEREL.Atlas.Security
{
    /// <summary>
    /// This holds the privileges
    /// </summary>
    [Serializable]
    public sealed class ATPrivilegeBits
    {
        /// <summary>
        /// This holds all bits for privileges.
        /// </summary>
        private UInt64 m_bits;

        /// <summary>
        /// This is the default constructor producing no privileges at all
        /// </summary>
        public ATPrivilegeBits()
        {
            m_bits = 0;
        }

        public ATPrivilegeBits(int a_index)
        {
            m_bits = 0;

            // Indexes outside 0 to 63 leave the set empty instead of throwing.
            if ((a_index < 0) || (a_index >= 64))
            {
                return;
            }

            m_bits |= ((UInt64)1) << a_index;
        }

        private ATPrivilegeBits(ATPrivilegeBits a_other)
        {
            // A null source gives an empty set.
            m_bits = ((a_other == null) ? 0 : a_other.m_bits);
        }

        private ATPrivilegeBits(UInt64 a_bits)
        {
            m_bits = a_bits;
        }


        public ATPrivilegeBits Clone()
        {
            ATPrivilegeBits retBits = new ATPrivilegeBits(this);
            return retBits;
        }


        public void Add(ATPrivilegeBits a_other)
        {
            if (a_other == null)
            {
                return;
            }

            m_bits |= a_other.m_bits;
        }

        public void Remove(ATPrivilegeBits a_other)
        {
            if (a_other == null)
            {
                return;
            }

            // Clears exactly the bits that are set in a_other and leaves the rest, so 1011 minus
            // 0010 gives 1001.
            m_bits &= ~(a_other.m_bits);
        }


        public void Remove()
        {
            m_bits = 0;
        }


        /// <summary>
        /// Reading an index outside 0 to 63 gives false, and writing to one is ignored, matching
        /// the index constructor.
        /// </summary>
        public bool this[int a_index]
        {
            get
            {
                if ((a_index < 0) || (a_index >= 64))
                {
                    return (false);
                }

                return ((m_bits & (((UInt64)1) << a_index)) != 0);
            }
            set
            {
                if ((a_index < 0) || (a_index >= 64))
                {
                    return;
                }

                if (value)
                {
                    m_bits |= (((UInt64)1) << a_index);
                }
                else
                {
                    m_bits &= ~((((UInt64)1) << a_index));
                }
            }
        }


        /// <summary>
        /// Returns true when the masks share any bit, not only when all of a_other is present. For
        /// example, 0110 tested against 0011 shares bit 1 and gives true; null gives false.
        /// </summary>
        public bool HasPrivilege(ATPrivilegeBits a_other)
        {
            if (a_other == null)
            {
                return (false);
            }

            return ((m_bits & a_other.m_bits) != 0);
        }


        public bool IsEmpty()
        {
            return (m_bits == 0);
        }


        public override bool Equals(object a_other)
        {
            // Only another ATPrivilegeBits with the identical 64-bit mask is equal.
            if ((a_other == null) || (GetType() != a_other.GetType()))
            {
                return (false);
            }

            ATPrivilegeBits rhs = (ATPrivilegeBits)a_other;

            return (m_bits == rhs.m_bits);
        }


        public override int GetHashCode()
        {
            return (m_bits.GetHashCode());
        }


        public static bool operator ==(ATPrivilegeBits a_priv, ATPrivilegeBits a_privOther)
        {
            // The operands are cast to object so the null checks compare references instead of
            // calling this operator again. Two nulls are equal; one null and one instance are not.
            if ((object)a_priv == (object)null)
            {
                if ((object)a_privOther == (object)null)
                {
                    return (true);
                }

                return (false);
            }

            return (a_priv.Equals(a_privOther));
        }

        public static bool operator !=(ATPrivilegeBits a_priv, ATPrivilegeBits a_privOther)
        {
            if ((object)a_priv == (object)null)
            {
                if ((object)a_privOther == (object)null)
                {
                    return (false);
                }

                return (true);
            }

            return (!a_priv.Equals(a_privOther));
        }


        /// <summary>
        /// Returns, in the manager's order, each registered privilege attribute whose bit is set in
        /// this mask.
        /// </summary>
        public IEnumerable GetPrivilegeAttrEnumerable()
        {
            ArrayList retAttrList = new ArrayList();
            ATSecurityManager manager = ATSecurityManager.Instance;

            IEnumerator e = manager.GetPrivilegeAttrEnumerator();
            e.Reset();
            while (e.MoveNext())
            {
                ATPrivilegeAttribute attr = (ATPrivilegeAttribute)e.Current;
                ATPrivilegeBits attrBits = attr.PrivilegeBits;
                if (HasPrivilege(attrBits))
                {
                    retAttrList.Add(attr);
                }
            }

            return (retAttrList);
        }

        public ATPrivilegeAttribute GetPrivilegeAttr(IEnumerator a_enumerator)
        {
            // The caller must already have advanced a_enumerator with MoveNext, and its current
            // item must be an ATPrivilegeAttribute, or the cast throws.
            ATPrivilegeAttribute attr = (ATPrivilegeAttribute)a_enumerator.Current;

            return (attr);
        }

        #region static methods and properties

        /// <summary>
        /// Null or empty input gives an empty set, and names the security manager does not know are
        /// skipped silently.
        /// </summary>
        public static ATPrivilegeBits BuildPrivilegeBits(string[] a_privileges)
        {
            if ((a_privileges == null) || (a_privileges.Length == 0))
            {
                return (new ATPrivilegeBits());
            }

            UInt64 bits = 0;
            ATSecurityManager manager = ATSecurityManager.Instance;

            foreach (string privName in a_privileges)
            {
                ATPrivilegeAttribute attr = manager.GetPrivilegeAttr(privName);
                if (attr != null)
                {
                    bits |= ((UInt64)1) << attr.Index;
                }
            }

            return (new ATPrivilegeBits(bits));
        }


        public static ATPrivilegeBits Parse(string a_s)
        {
            ATPrivilegeBits retBits = new ATPrivilegeBits();
            if ((a_s == null) || (a_s.Length == 0))
            {
                return (retBits);
            }

            // Character i controls bit i: any character other than '0' sets it, and characters
            // after the 64th are ignored. So Parse("101") sets bits 0 and 2.
            for (int i = 0; (i < 64) && (i < a_s.Length); i++)
            {
                if (a_s[i] != '0')
                {
                    retBits[i] = true;
                }
            }

            return (retBits);
        }

        public override string ToString()
        {
            string ret = "";

            // Always writes 64 characters with bit 0 first, so the result of Parse("101") prints
            // as 101 followed by 61 zeros and parses back to the same mask.
            for (int i = 0; i < 64; i++)
            {
                if (this[i])
                {
                    ret += "1";
                }
                else
                {
                    ret += "0";
                }
            }

            return (ret);
        }



        #endregion
    }
}
