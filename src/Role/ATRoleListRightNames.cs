using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using CALBEREL.Atlas.Serialisation;
using CALBEREL.Atlas;

namespace CALBEREL.Atlas.Role
{
    /// <summary>
    /// List of names. Serialisable
    /// </summary>
    [Serializable]
    public sealed class ATRoleListRightNames : ATStringKeyList
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ATRoleListRightNames"/> class.
        /// </summary>
        public ATRoleListRightNames()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ATRoleListRightNames"/> class.
        /// </summary>
        /// <param name="a_other">Entry to clone</param>
        private ATRoleListRightNames(ATRoleListRightNames a_other)
            : base(a_other)
        {
        }

        #endregion



        #region Clone

        /// <summary>
        /// Creates a copy of the entity
        /// </summary>
        /// <returns>The copy</returns>
        public ATRoleListRightNames Clone()
        {
            return new ATRoleListRightNames(this);
        }

        #endregion



        #region Parser

        /// <summary>
        /// Creates a right name list from a string
        /// </summary>
        /// <param name="a_s">The string</param>
        /// <returns>The new list</returns>
        public static ATRoleListRightNames Parse(string a_s)
        {
            // Null or empty text yields an empty list instead of an exception.
            if ((null == a_s) || (a_s.Length == 0))
            {
                return new ATRoleListRightNames();
            }

            object o = ATSerialisationServices.FromBinaryString(a_s, default(StreamingContext));

            // Text that deserialises to some other type also yields an empty list, so Parse never
            // returns null.
            ATRoleListRightNames val = o as ATRoleListRightNames;
            if (null == val)
            {
                return new ATRoleListRightNames();
            }

            return val;
        }

        #endregion
    }
}
