using System;
using System.Collections.Generic;

namespace CALBEREL.Atlas.ContactList
{
	/// <summary>
	/// One contact in the fixed order of a group. The order is stored as the ids of its contacts,
	/// 16 bytes each, one after the other.
	/// </summary>
	[Serializable]
	public class CLSGroupContactInfo
	{
		private const int IdLength = 16;

		/// <summary>The contact at this place of the order</summary>
		public CLSGroupContactInfo(Guid a_contactId)
		{
			ContactId = a_contactId;
		}

		/// <summary>Id of the contact</summary>
		public Guid ContactId { get; private set; }

		/// <summary>
		/// The stored form of an order; null for no order.
		/// </summary>
		public static byte[] ToSerializedBytes(List<CLSGroupContactInfo> a_contactInfo)
		{
			if (a_contactInfo == null)
			{
				return null;
			}
			byte[] bytes = new byte[a_contactInfo.Count * IdLength];
			for (int i = 0; i < a_contactInfo.Count; i++)
			{
				Array.Copy(a_contactInfo[i].ContactId.ToByteArray(), 0, bytes, i * IdLength, IdLength);
			}
			return bytes;
		}

		/// <summary>
		/// The order stored by ToSerializedBytes; null for null. Bytes that do not make up whole
		/// ids throw ArgumentException.
		/// </summary>
		public static List<CLSGroupContactInfo> FromBytes(byte[] a_bytes)
		{
			if (a_bytes == null)
			{
				return null;
			}
			if (a_bytes.Length % IdLength != 0)
			{
				throw new ArgumentException("a_bytes");
			}
			List<CLSGroupContactInfo> contactInfo = new List<CLSGroupContactInfo>();
			byte[] id = new byte[IdLength];
			for (int offset = 0; offset < a_bytes.Length; offset += IdLength)
			{
				Array.Copy(a_bytes, offset, id, 0, IdLength);
				contactInfo.Add(new CLSGroupContactInfo(new Guid(id)));
			}
			return contactInfo;
		}
	}
}
