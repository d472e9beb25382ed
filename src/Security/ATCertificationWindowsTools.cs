/*
 * Static helpers that add certificates to Windows certificate stores, remove them, test whether
 * they exist, write them to files and compare distinguished names. Each store method opens the
 * store itself and closes it in a finally block, and RemoveCertificate relies on CompareDNames to
 * match the issuer.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography.X509Certificates;

namespace CALBEREL.Atlas.Security
{
	public static class ATCertificationWindowsTools
	{
		public static void SaveToStore(X509Certificate2 a_certificate, StoreName a_storeName, StoreLocation a_storeLocation)
		{
			X509Store store = null;
			try
			{
				store = new X509Store(a_storeName, a_storeLocation);
				store.Open(OpenFlags.ReadWrite);
				store.Add(a_certificate);
			}
			finally 
			{
				if (store != null)
				{
					store.Close();
				}
			}
		}


		public static void SaveToFile(X509Certificate2 a_certificate, string a_filename, bool a_overrideIfExists)
		{
			// Create overwrites an existing file, while CreateNew throws IOException if the file
			// already exists.
			FileMode fileMode = a_overrideIfExists ? FileMode.Create : FileMode.CreateNew;
			using (FileStream fs = new FileStream(a_filename, fileMode))
			{
				BinaryWriter bw = new BinaryWriter(fs);
				// RawData is the DER certificate only, so no private key is written to the file.
				bw.Write(a_certificate.RawData);
				bw.Flush();
				fs.Flush();
				bw.Close();
				fs.Close();
			}
		}


		/// <summary>
		/// Two names count as equal when they have the same number of comma-separated parts and
		/// each trimmed part of the first occurs in the second, in any order. For example, "CN=a,
		/// O=b" matches "O=b,CN=a".
		/// </summary>
		public static bool CompareDNames(string a_Name1, string a_Name2)
		{
			bool match = true;
			List<string> parts1 = new List<string>(a_Name1.Split(','));
			List<string> parts2 = new List<string>(a_Name2.Split(','));
			if (parts1.Count != parts2.Count)
			{
				match = false;
			}
			else
			{
				// trim leading spaces left over from the split operation
				for (int i = 0; i < parts1.Count; i += 1)
				{
					parts1[i] = parts1[i].Trim();
					parts2[i] = parts2[i].Trim();
				}
				foreach (string part in parts1)
				{
					if (!parts2.Contains(part))
					{
						match = false;
						break;
					}
				}
			}
			return match;
		}


		public static void RemoveCertificate(StoreName a_storeName, StoreLocation a_storeLocation, string a_subject, string a_issuerDN)
		{
			X509Store store = null;
			try
			{
				store = new X509Store(a_storeName, a_storeLocation);
				store.Open(OpenFlags.ReadWrite);
				X509Certificate2Collection certsToBeDeleted = new X509Certificate2Collection();
				string subjectName = string.Format("CN={0}", a_subject);
				foreach (X509Certificate2 cert in store.Certificates)
				{
					// The subject must equal "CN=" plus a_subject exactly, while the issuer is
					// compared part by part through CompareDNames.
					if (string.Compare(cert.Subject, subjectName) == 0 && CompareDNames(cert.Issuer, a_issuerDN))
					{
						certsToBeDeleted.Add(cert);
					}
				}
				if (certsToBeDeleted.Count > 0)
				{
					// Matches are collected during the loop and then removed in a single call.
					store.RemoveRange(certsToBeDeleted);
				}
			}
			finally
			{
				if (store != null)
				{
					store.Close();
				}
			}
		}



		public static bool ExistsCertificate(StoreName a_storeName, StoreLocation a_storeLocation, string a_subject)
		{
			bool result = false;
			X509Store store = null;
			try
			{
				store = new X509Store(a_storeName, a_storeLocation);
				store.Open(OpenFlags.ReadOnly);
				string subjectName = string.Format("CN={0}", a_subject);
				foreach (X509Certificate2 cert in store.Certificates)
				{
					// A certificate whose subject has further name parts besides the CN does not
					// match.
					if (string.Compare(cert.Subject, subjectName) == 0)
					{
						result = true;
					}
				}
			}
			finally
			{
				store.Close();
			}
			return result;
		}
	}
}
