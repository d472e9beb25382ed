using System;

namespace CALBEREL.Atlas.User
{
	/// <summary>
	/// Conversions of user photos.
	/// </summary>
	public static class ATPhotoHelper
	{
		/// <summary>
		/// The photo as a base64 string; no photo (null or no bytes) gives "".
		/// </summary>
		/// <param name="a_photo">Photo bytes or null</param>
		public static string ConvertToBase64(byte[] a_photo)
		{
			if (a_photo == null || a_photo.Length == 0)
			{
				return string.Empty;
			}
			return Convert.ToBase64String(a_photo);
		}
	}
}
