using System;
using System.Collections;

namespace CALBEREL.Atlas.Security
{
	/// <summary>
	/// A security right collection.
	/// </summary>
	public class ATSecRightCollection
	{
		private Hashtable m_map;

		/// <summary>
		/// This is the default constructor without delegates
		/// </summary>
		public ATSecRightCollection()
		{
			// A synchronized Hashtable, keyed by Type, with one map per class from right name to
			// attribute.
			m_map = System.Collections.Hashtable.Synchronized(new Hashtable());
		}

		/// <summary>
		/// This adds an object type and ALL my attributes.  This will lookup all
		/// rights from my parents.  If the class is already found it will be over-written
		/// </summary>
		/// <param name="a_classType"> a_classType </param>
		public void Add(Type a_classType)
		{
			ATRightAttribute[] rightAttrs = null; 
			ReadClassMetadata(a_classType, ref rightAttrs);

			// Clean up previous caches for this type since we're
			// redefining it.
			Hashtable rightAttrMap = System.Collections.Hashtable.Synchronized(new Hashtable());

			foreach (ATRightAttribute oneRightAttr in rightAttrs)
			{
				rightAttrMap[oneRightAttr.Name] = oneRightAttr;
			}

			foreach (ATRightAttribute oneRightAttr in rightAttrMap.Values)
			{
				ATRightAttribute topOverridenRight;
				topOverridenRight = GetTopOverridenRight(rightAttrs, oneRightAttr);
				oneRightAttr.TopOverridenRight = topOverridenRight;
			}
			m_map[a_classType] = rightAttrMap;
		}


		private void ReadClassMetadata(Type a_classType, ref ATRightAttribute[] a_rights)
		{
			a_rights = (ATRightAttribute[])a_classType.GetCustomAttributes(typeof(ATRightAttribute), true);
		}

		/// <summary>
		/// Follows VirtualRight links to the last attribute that overrides a_attr. An override
		/// cycle recurses without end.
		/// </summary>
		private ATRightAttribute GetTopOverridenRight(ATRightAttribute[] a_rightAttributes, ATRightAttribute a_attr)
		{
			foreach (ATRightAttribute otherRight in a_rightAttributes)
			{
				if ((otherRight != a_attr) && (otherRight.VirtualRight == a_attr.Name))
				{
					ATRightAttribute topOver = GetTopOverridenRight(a_rightAttributes, otherRight);
					return (topOver);
				}
			}
			return (a_attr);
		}


		/// <summary>
		/// 
		/// </summary>
		/// <param name="a_classType"> a_classType </param>
		/// <param name="a_rightName"> a_rightName </param>
		/// <returns></returns>
		public ATRightAttribute GetRightAttribute(Type a_classType, string a_rightName)
		{
			Hashtable attrList = m_map[a_classType] as Hashtable;
			if (attrList == null)
			{
				Add(a_classType);
				attrList = m_map[a_classType] as Hashtable;
				if (attrList == null)
				{
					return null;
				}
			}
			ATRightAttribute attr = attrList[a_rightName] as ATRightAttribute;
			return (attr);
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="a_classType"> a_classType </param>
		/// <returns></returns>
		public Hashtable GetRightAttributes(Type a_classType)
		{
			Hashtable attrList = m_map[a_classType] as Hashtable;
			if (attrList == null)
			{
				Add(a_classType);
				attrList = m_map[a_classType] as Hashtable;
			}
			return (attrList);
		}


		#region DEB
		public void Deb_Trace()
		{
		}
		#endregion
	}
}
