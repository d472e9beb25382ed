/*
 * Creates a 2048-bit RSA key pair with BouncyCastle, issues an X.509 v3 certificate for it signed
 * with the same private key, and returns the result either as .NET X509Certificate2 objects or as
 * a BouncyCastle PKCS#12 store. CreateCertPairWithRSA runs the steps in this order: CreateKeyPair,
 * then CreateCert, then a Pkcs12Store that holds the private key with the certificate as its
 * chain.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Data;
using System.IO;

using Org.BouncyCastle.Math;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto.Operators;
using Org.BouncyCastle.Pkcs;


namespace CALBEREL.Atlas.Security
{
    public static class ATCertificationGenerator
    {
        public static string Algorithm = "SHA512WITHRSA";

        private const int ValidYears = 30;
        /// <summary>
        /// Serial length in bytes, so 32 random bytes give a non-negative serial of up to 256 bits.
        /// </summary>
        private const int SerialNumberLength = 32;
        private static byte[] GetRandomBytes(int a_length)
        {
            byte[] buffer = new byte[a_length];
            RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider();
            rng.GetBytes(buffer);
            return buffer;
        }

        public static BigInteger CreateBigInteger(int a_length)
        {
            // Sign argument 1 reads the bytes as an unsigned big-endian magnitude, so the result
            // is never negative, even when the first byte has its top bit set.
            return new BigInteger(1, GetRandomBytes(a_length));
        }

        private static BigInteger CreateRandomSerialNumber()
        {
            return CreateBigInteger(SerialNumberLength);
        }

        private static AsymmetricCipherKeyPair CreateKeyPair()
        {
            RsaKeyPairGenerator g = new RsaKeyPairGenerator();
            // The public exponent is 11 and the modulus is 2048 bits. The last argument is the
            // certainty used by the prime tests.
            RsaKeyGenerationParameters genParams = new RsaKeyGenerationParameters(BigInteger.ValueOf(11), new SecureRandom(), 2048, 25);
            g.Init(genParams);
            AsymmetricCipherKeyPair result = g.GenerateKeyPair();
            return result;
        }

        /// <summary>
        /// The signature is made with a_privKey, so the certificate verifies against its own public
        /// key, and passing the subject as issuer gives a self-signed certificate.
        /// </summary>
        private static Org.BouncyCastle.X509.X509Certificate CreateCert(AsymmetricKeyParameter a_pubKey, AsymmetricKeyParameter a_privKey, string a_certificateSubject, string a_IssuerDN)
        {
            X509V3CertificateGenerator certGen = new X509V3CertificateGenerator();

            certGen.SetSerialNumber(CreateRandomSerialNumber());

            certGen.SetIssuerDN(new X509Name(a_IssuerDN));

            string certificateSubjectDN = string.Format("{0}", a_certificateSubject);
            certGen.SetSubjectDN(new X509Name(certificateSubjectDN));

            // Starting validity one day in the past keeps the certificate valid for peers whose
            // clock runs somewhat behind this machine.
            certGen.SetNotBefore(DateTime.UtcNow.AddDays(-1));
            certGen.SetNotAfter(DateTime.UtcNow.AddYears(ValidYears));

            certGen.SetPublicKey(a_pubKey);

            ISignatureFactory sigFac = new Asn1SignatureFactory(Algorithm, a_privKey);
            Org.BouncyCastle.X509.X509Certificate cert = certGen.Generate(sigFac);
            // CheckValidity throws if now lies outside the window just set, and Verify throws if
            // the signature does not match a_pubKey, so a certificate that fails either check
            // never leaves this method.
            cert.CheckValidity();
            cert.Verify(a_pubKey);

            return cert;
        }

        public static X509Certificate2 ConvertCertificateToNetCert(Org.BouncyCastle.X509.X509Certificate a_certificate)
        {
            // Only the DER-encoded certificate is carried over, so the resulting object has no
            // private key.
            byte[] encoded = a_certificate.GetEncoded();
            X509Certificate2 result = new X509Certificate2(encoded);

            return result;
        }

        public static X509Certificate2 ConvertPkcs12StoreToNetCert(Pkcs12Store a_store)
        {
            string pwd = "<pkcs12-password>";
            MemoryStream ms = new MemoryStream();
            // The private key reaches the .NET object by serializing the store to PKCS#12 bytes
            // and loading them back, so both calls must use the same password.
            a_store.Save(ms, pwd.ToCharArray(), new SecureRandom());
            ms.Flush();
            byte[] buffer = ms.ToArray();
            // MachineKeySet puts the key in the machine key store, Exportable allows it to be
            // exported again, and PersistKeySet keeps it there after the object is disposed.
            X509Certificate2 result = new X509Certificate2(buffer, pwd, X509KeyStorageFlags.MachineKeySet | X509KeyStorageFlags.Exportable | X509KeyStorageFlags.PersistKeySet);
            return result;
        }


        /// <summary>
        /// One key pair is returned in two forms: a_cer holds only the public certificate, and
        /// a_pfx holds the certificate with its private key.
        /// </summary>
        public static void CreateCertPairWithRSA(
          string a_subject,
          string a_issuerDN,
          out X509Certificate2 a_cer,
          out X509Certificate2 a_pfx)
        {
            AsymmetricCipherKeyPair all = CreateKeyPair();
            Org.BouncyCastle.X509.X509Certificate certificate = CreateCert(all.Public, all.Private, a_subject, a_issuerDN);

            Pkcs12Store store = new Pkcs12StoreBuilder().Build();
            // The key is stored under the alias privateKey, with a chain made of this single
            // certificate.
            store.SetKeyEntry("privateKey", new AsymmetricKeyEntry(all.Private), new X509CertificateEntry[1]
            {
        new X509CertificateEntry(certificate)
            });

            a_cer = ConvertCertificateToNetCert(certificate);
            a_pfx = ConvertPkcs12StoreToNetCert(store);
        }
        /// <summary>
        /// This overload returns the BouncyCastle store itself. If any step throws, the exception
        /// is swallowed and a_store stays null, so callers must test for null.
        /// </summary>
        public static void CreateCertPairWithRSA(
            string a_subject,
            string a_issuerDN,
            out Pkcs12Store a_store)
        {
            a_store = null;
            try
            {
                AsymmetricCipherKeyPair all = CreateKeyPair();
                Org.BouncyCastle.X509.X509Certificate certificate = CreateCert(all.Public, all.Private, a_subject, a_issuerDN);

                Pkcs12Store store = new Pkcs12StoreBuilder().Build();
                store.SetKeyEntry("privateKey", new AsymmetricKeyEntry(all.Private), new X509CertificateEntry[1]
                {
                    new X509CertificateEntry(certificate)
                });

                a_store = store;
            }
            catch (Exception)
            {
            }
        }
    }
}
