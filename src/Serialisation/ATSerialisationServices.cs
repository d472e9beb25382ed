using System;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace CALBEREL.Atlas.Serialisation
{
	/// <summary>
	/// Turns serialisable objects into strings and back: the binary form of the object, written
	/// as base64.
	/// </summary>
	public static class ATSerialisationServices
	{
		/// <summary>
		/// The binary serialisation of a_object as a base64 string.
		/// </summary>
		public static string ToBinaryString(object a_object, StreamingContext a_context)
		{
			BinaryFormatter l_formatter = new BinaryFormatter(null, a_context);
			using (MemoryStream l_stream = new MemoryStream())
			{
				l_formatter.Serialize(l_stream, a_object);
				return Convert.ToBase64String(l_stream.ToArray());
			}
		}

		/// <summary>
		/// The object written by ToBinaryString; a string that is no such form throws.
		/// </summary>
		public static object FromBinaryString(string a_s, StreamingContext a_context)
		{
			BinaryFormatter l_formatter = new BinaryFormatter(null, a_context);
			using (MemoryStream l_stream = new MemoryStream(Convert.FromBase64String(a_s)))
			{
				return l_formatter.Deserialize(l_stream);
			}
		}

		/// <summary>
		/// The binary serialisation of a_object; null for null.
		/// </summary>
		public static byte[] ToByteArray(object a_object)
		{
			if (a_object == null)
			{
				return null;
			}
			BinaryFormatter l_formatter = new BinaryFormatter();
			using (MemoryStream l_stream = new MemoryStream())
			{
				l_formatter.Serialize(l_stream, a_object);
				return l_stream.ToArray();
			}
		}

		/// <summary>
		/// The object written by ToByteArray; the default of T for null or no bytes.
		/// </summary>
		public static T FromByteArray<T>(byte[] a_bytes)
		{
			if (a_bytes == null || a_bytes.Length == 0)
			{
				return default(T);
			}
			BinaryFormatter l_formatter = new BinaryFormatter();
			using (MemoryStream l_stream = new MemoryStream(a_bytes))
			{
				return (T)l_formatter.Deserialize(l_stream);
			}
		}

		/// <summary>
		/// FromBinaryString with a default context.
		/// </summary>
		public static object FromBinaryString(string a_s)
		{
			return FromBinaryString(a_s, default(StreamingContext));
		}
	}
}
