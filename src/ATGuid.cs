using System;
using System.Runtime.Serialization;

namespace CALBEREL.Atlas
{
	/// <summary>
	/// Identifier of the Atlas objects: a Guid that compares by value.
	/// </summary>
	[Serializable]
	[DataContract]
	public class ATGuid : IComparable, IComparable<ATGuid>, IEquatable<ATGuid>
	{
		/// <summary>
		/// The empty guid.
		/// </summary>
		public static readonly ATGuid Empty = new ATGuid(System.Guid.Empty);

		/// <summary>
		/// The empty guid, as some callers spell it.
		/// </summary>
		public static readonly ATGuid EMPTY = Empty;

		[DataMember]
		private Guid m_guid;

		/// <summary>
		/// Creates the empty guid.
		/// </summary>
		public ATGuid()
		{
		}

		/// <summary>
		/// Wraps a_guid.
		/// </summary>
		public ATGuid(Guid a_guid)
		{
			m_guid = a_guid;
		}

		/// <summary>
		/// Parses a_guid in any form that Guid reads.
		/// </summary>
		public ATGuid(string a_guid)
		{
			m_guid = new Guid(a_guid);
		}

		/// <summary>
		/// The wrapped Guid.
		/// </summary>
		public Guid Guid
		{
			get { return m_guid; }
		}

		/// <summary>
		/// Returns a new empty guid.
		/// </summary>
		public static ATGuid EmptyGuid()
		{
			return new ATGuid(System.Guid.Empty);
		}

		/// <summary>
		/// Returns a new unique guid.
		/// </summary>
		public static ATGuid NewGuid()
		{
			return new ATGuid(System.Guid.NewGuid());
		}

		/// <summary>
		/// Parses a_guid; throws on a malformed text.
		/// </summary>
		public static ATGuid Parse(string a_guid)
		{
			return new ATGuid(System.Guid.Parse(a_guid));
		}

		/// <summary>
		/// Parses a_guid into a_result; false on a malformed text.
		/// </summary>
		public static bool TryParse(string a_guid, out ATGuid a_result)
		{
			Guid l_guid;
			bool l_ok = System.Guid.TryParse(a_guid, out l_guid);
			a_result = l_ok ? new ATGuid(l_guid) : null;
			return l_ok;
		}

		/// <summary>
		/// True for the empty guid.
		/// </summary>
		public bool IsEmptyGuid
		{
			get { return m_guid == System.Guid.Empty; }
		}

		/// <summary>
		/// The guid in braces, e.g. "{00000002-0000-0000-c000-000000000046}".
		/// </summary>
		public override string ToString()
		{
			return m_guid.ToString("B");
		}

		/// <summary>
		/// The hash of the wrapped Guid.
		/// </summary>
		public override int GetHashCode()
		{
			return m_guid.GetHashCode();
		}

		/// <summary>
		/// True for an ATGuid or Guid of the same value.
		/// </summary>
		public override bool Equals(object a_obj)
		{
			if (a_obj is ATGuid)
				return Equals((ATGuid)a_obj);
			if (a_obj is Guid)
				return m_guid == (Guid)a_obj;
			return false;
		}

		/// <summary>
		/// True for a guid of the same value.
		/// </summary>
		public bool Equals(ATGuid a_other)
		{
			return !ReferenceEquals(a_other, null) && m_guid == a_other.m_guid;
		}

		/// <summary>
		/// Orders by the wrapped Guid; null comes first.
		/// </summary>
		public int CompareTo(ATGuid a_other)
		{
			return ReferenceEquals(a_other, null) ? 1 : m_guid.CompareTo(a_other.m_guid);
		}

		/// <summary>
		/// Orders by the wrapped Guid; an object that is no ATGuid comes first.
		/// </summary>
		public int CompareTo(object a_obj)
		{
			return CompareTo(a_obj as ATGuid);
		}

		/// <summary>
		/// Value equality; two nulls are equal.
		/// </summary>
		public static bool operator ==(ATGuid a_left, ATGuid a_right)
		{
			if (ReferenceEquals(a_left, null))
				return ReferenceEquals(a_right, null);
			return a_left.Equals(a_right);
		}

		/// <summary>
		/// Value inequality.
		/// </summary>
		public static bool operator !=(ATGuid a_left, ATGuid a_right)
		{
			return !(a_left == a_right);
		}

		/// <summary>
		/// The wrapped Guid; Guid.Empty for null.
		/// </summary>
		public static implicit operator Guid(ATGuid a_guid)
		{
			return ReferenceEquals(a_guid, null) ? System.Guid.Empty : a_guid.m_guid;
		}

		/// <summary>
		/// Wraps a_guid.
		/// </summary>
		public static implicit operator ATGuid(Guid a_guid)
		{
			return new ATGuid(a_guid);
		}
	}
}
