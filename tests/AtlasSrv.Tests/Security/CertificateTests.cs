/*
 * Checks that a self-signed RSA pair comes back as a public-only certificate and a certificate
 * with the private key, both with the same thumbprint. The public certificate then goes through
 * the current user's personal store and a file. Distinguished names must compare by their parts,
 * whatever their order and spacing.
 */
using System.IO;
using System.Security.Cryptography.X509Certificates;

using CALBEREL.Atlas.Security;
using Xunit;

namespace CALBEREL.Atlas.Tests.Security
{
	public class CertificateTests
	{
		[Fact]
		public void SelfSignedPairIsCreatedStoredAndRemoved()
		{
			ATCertificationGenerator.CreateCertPairWithRSA("CN=atlas-test", "CN=atlas-test", out X509Certificate2 l_cer, out X509Certificate2 l_pfx);
			Assert.Equal("CN=atlas-test", l_cer.Subject);
			Assert.Equal("CN=atlas-test", l_cer.Issuer);
			Assert.False(l_cer.HasPrivateKey);
			Assert.True(l_pfx.HasPrivateKey);
			Assert.Equal(l_cer.Thumbprint, l_pfx.Thumbprint);

			// Removing first clears any copy left by an earlier failed run, so the existence
			// checks below start from a known state.
			ATCertificationWindowsTools.RemoveCertificate(StoreName.My, StoreLocation.CurrentUser, "atlas-test", "CN=atlas-test");
			ATCertificationWindowsTools.SaveToStore(l_cer, StoreName.My, StoreLocation.CurrentUser);
			Assert.True(ATCertificationWindowsTools.ExistsCertificate(StoreName.My, StoreLocation.CurrentUser, "atlas-test"));
			ATCertificationWindowsTools.RemoveCertificate(StoreName.My, StoreLocation.CurrentUser, "atlas-test", "CN=atlas-test");
			Assert.False(ATCertificationWindowsTools.ExistsCertificate(StoreName.My, StoreLocation.CurrentUser, "atlas-test"));

			string l_file = Path.Combine(TestHost.Start(), "atlas-test.cer");
			ATCertificationWindowsTools.SaveToFile(l_cer, l_file, false);
			Assert.Equal(l_cer.RawData, File.ReadAllBytes(l_file));
			// With the third argument false, a second save to a path that now exists throws
			// IOException instead of replacing the file.
			Assert.Throws<IOException>(() => ATCertificationWindowsTools.SaveToFile(l_cer, l_file, false));
		}

		[Fact]
		public void DistinguishedNamesCompareAsSetsOfParts()
		{
			Assert.True(ATCertificationWindowsTools.CompareDNames("CN=a, O=b", "O=b,CN=a"));
			Assert.False(ATCertificationWindowsTools.CompareDNames("CN=a, O=b", "CN=a,O=c"));
			// A name with an extra part is not equal, so the comparison is not a subset test.
			Assert.False(ATCertificationWindowsTools.CompareDNames("CN=a", "CN=a,O=b"));
		}
	}
}
