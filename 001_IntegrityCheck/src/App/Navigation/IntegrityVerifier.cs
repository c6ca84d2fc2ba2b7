/*
 * Verifies a data stream against a certificate stream: it checks that both streams are usable,
 * then hands them to a CertReader that was given this verifier when it was built. The hash
 * algorithm is fixed at construction and defaults to MD5. MD5 is the only type either switch
 * accepts; any other type throws.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using Brimeto.DataIntegrity.Read;

namespace App.Navigation
{
	internal class IntegrityVerifier
	{
		public const string CertificateSignature = "TRIMCERT";

		public const int SupportedCertificateVersion = 100;

		private readonly HashAlgorithmType hashAlgorithmType;

		private readonly CertReader certReader;

		public IntegrityVerifier(HashAlgorithmType algorithmType)
		{
			certReader = new CertReader(this);
			hashAlgorithmType = algorithmType;
		}

		public IntegrityVerifier()
		{
			certReader = new CertReader(this);
			hashAlgorithmType = HashAlgorithmType.MD5;
		}

		public void VerifyCertificate(Stream dataStream, Stream certificateStream)
		{
			if (dataStream == null || !dataStream.CanRead)
			{
				throw new ArgumentException(StringLookup.GetString("", 61614), StringLookup.GetString("", 62784));
			}
			// The certificate stream must also be seekable, unlike the data stream.
			if (certificateStream == null || !certificateStream.CanRead || !certificateStream.CanSeek)
			{
				throw new ArgumentException(StringLookup.GetString("", 61557), StringLookup.GetString("", 61381));
			}
			certReader.VerifyCertificate(dataStream, certificateStream);
		}

		public int GetHashSize()
		{
			int result;
			switch (hashAlgorithmType)
			{
			case HashAlgorithmType.MD5:
				// HashSize is in bits, so MD5's 128 bits gives 16 bytes.
				result = MD5.Create().HashSize / 8;
				break;
			default:
				throw new ArgumentOutOfRangeException(StringLookup.GetString("", 58396), hashAlgorithmType, null);
			}
			return result;
		}

		private HashAlgorithm CreateHashAlgorithm()
		{
			HashAlgorithm result;
			switch (hashAlgorithmType)
			{
			case HashAlgorithmType.MD5:
				result = MD5.Create();
				break;
			default:
				throw new InvalidOperationException(StringLookup.GetString("", 58080));
			}
			return result;
		}

		/// <summary>
		/// Creates and disposes a fresh algorithm on each call, and reads the stream from its
		/// current position to its end.
		/// </summary>
		protected internal byte[] ComputeHash(Stream stream)
		{
			using HashAlgorithm hashAlgorithm = CreateHashAlgorithm();
			return hashAlgorithm.ComputeHash(stream);
		}
	}
}
