/*
 * Checks a certificate stream against an original file stream in three stages, in a fixed order.
 * First it checks the hash stored at the certificate's end against a hash of its other bytes. Then
 * it parses the header (name, version, timestamp), and last it compares a hash of the original
 * file with bytes gathered from the certificate body. All stages share one BinaryReader over the
 * certificate stream, so each depends on where the previous stage left the stream position.
 * Hashing and the hash length come from the injected IntegrityVerifier.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using App.Navigation;

namespace Brimeto.DataIntegrity.Read
{
    /// <summary>
    /// Handles reading and validation of data integrity certificates.
    /// Provides format-independent verification that works with any file type.
    /// </summary>
    public class CertReader
    {
        /// <summary>
        /// Supplies both ComputeHash and GetHashSize; the hash size fixes where the trailing hash
        /// begins and how many signature entries are read.
        /// </summary>
        private readonly IntegrityVerifier verifier;

        internal CertReader(IntegrityVerifier verifier)
        {
            this.verifier = verifier;
        }

        /// <summary>
        /// Verifies a file against its certificate.
        /// </summary>
        /// <param name="originalFileStream">The original file stream to verify (any file format)</param>
        /// <param name="certificateFileStream">The certificate file stream</param>
        /// <returns>True if verification succeeds</returns>
        /// <exception cref="CertHashVerificationException">If the certificate's own hash does not match</exception>
        /// <exception cref="CertHeaderVerificationException">If the certificate header is invalid</exception>
        /// <exception cref="CertVersionCompatibilityException">If the certificate version is not supported</exception>
        /// <exception cref="FileVerificationException">If the original file does not match the certificate</exception>
        public virtual bool VerifyCertificate(Stream originalFileStream, Stream certificateFileStream)
        {
            try
            {
                bool result = false;
                // Disposing a BinaryReader created this way also closes certificateFileStream, so
                // the caller's certificate stream cannot be reused after this method.
                using (BinaryReader cert = new BinaryReader(certificateFileStream))
                {
                    //certificate hash
                    if (!this.VerifyContentHash(certificateFileStream, cert))
                    {
                        throw new CertHashVerificationException(1001, StringLookup.GetString("", 59092));
                    }
                    // VerifyContentHash leaves the position past the data it read, so it is reset
                    // so that header parsing starts at the first byte.
                    certificateFileStream.Position = 0;
                    //header
                    result = this.ValidateHeader(cert);
                    if (!result)
                    {
                        throw new CertHeaderVerificationException(1002, StringLookup.GetString("", 59092));
                    }
                    //original file
                    result = this.VerifyOriginalFile(originalFileStream, certificateFileStream, cert);
                    if (!result)
                    {
                        throw new FileVerificationException(1003, StringLookup.GetString("", 59092));
                    }
                    return true;
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and rethrown with its stack intact, so callers get
                // either true or an exception, never false.
                Console.WriteLine("Error: " + ex.Message);
                throw;
            }
        }

        internal bool VerifyContentHash(Stream certStream, BinaryReader cert)
        {
            bool result = false;
            int hashLength = this.verifier.GetHashSize();
            long originalfilesize;
            byte[] buffer;
            int bytesRead;

            // Everything except the trailing hash is covered by it; with a 100-byte certificate
            // and a 32-byte hash, bytes 0 to 67 are hashed and bytes 68 to 99 are the stored hash.
            originalfilesize = certStream.Length - hashLength;
            certStream.Seek(-hashLength, SeekOrigin.End);
            byte[] storedHash = cert.ReadBytes(hashLength);

            certStream.Seek(0, SeekOrigin.Begin);
            buffer = new byte[originalfilesize];

            // A single Read may return fewer bytes than requested; a short read is treated as a
            // failed check.
            bytesRead = certStream.Read(buffer, 0, buffer.Length);
            if (bytesRead != originalfilesize)
            {
                return false;
            }

            using (MemoryStream memStream = new MemoryStream(buffer))
            {
                byte[] computedHash = this.verifier.ComputeHash(memStream);
                result = BytesMatch(storedHash, computedHash);
            }

            return result;
        }

        internal bool ValidateHeader(BinaryReader cert)
        {
            byte headerLength = 0;
            byte[] nameBytes;
            string result = "";
            byte[] timeStampBytes;
            bool positiveValidation = false;

            headerLength = cert.ReadByte();
            // The first byte is the header length including itself, followed by the name, a 4-byte
            // version and an 8-byte timestamp; a length of 20 gives 20 - 1 - 4 - 8 = 7 name bytes.
            nameBytes = cert.ReadBytes((headerLength - 1) - 4 - 8);
            result = System.Text.Encoding.UTF8.GetString(nameBytes);
            // The comparison is exact and ordinal, with no trimming or case folding.
            if (result != "Brimeto")
            {
                return false;
            }

            int certVersion = cert.ReadInt32();
            // An unsupported version throws here instead of returning false, so it reaches the
            // caller as CertVersionCompatibilityException.
            this.EnsureVersionSupported(certVersion, IntegrityVerifier.SupportedCertificateVersion);

            timeStampBytes = cert.ReadBytes(8);
            // FromBinary reads the value as an encoded DateTime that includes its Kind bits, and
            // rejects invalid encodings with ArgumentException, which is caught below.
            long ticks = BitConverter.ToInt64(timeStampBytes, 0);
            try
            {
                DateTime dateTime = DateTime.FromBinary(ticks);
                // A timestamp later than now fails validation, while one equal to now passes.
                if (dateTime <= DateTime.UtcNow)
                {
                    positiveValidation = true;
                }
            }
            catch (ArgumentException)
            {
                return false;
            }

            return positiveValidation;
        }

        private void EnsureVersionSupported(int version, int minimumVersion)
        {
            // Only the major part is compared: version 205 against minimum 199 gives 2 against 1
            // and passes, but 199 against 200 gives 1 against 2 and throws. Higher majors are
            // always accepted.
            int major = version / 100;
            int minimumMajor = minimumVersion / 100;
            if (major < minimumMajor)
            {
                throw new CertVersionCompatibilityException(1004, StringLookup.GetString("", 58753));
            }
        }

        internal bool VerifyOriginalFile(Stream originalFileStream, Stream certificateFileStream, BinaryReader certReader)
        {
            byte[] signatureBytes = this.ReadSignatureBlock(certificateFileStream, certReader);
            byte[] fileHash = this.verifier.ComputeHash(originalFileStream);
            // A null or shorter signature block fails the match, because BytesMatch requires equal
            // lengths.
            return BytesMatch(fileHash, signatureBytes);
        }

        internal byte[] ReadSignatureBlock(Stream stream, BinaryReader certReader)
        {
            byte[] signatureBytes;

            try
            {
                int count = this.verifier.GetHashSize();
                int dataStart = (int)stream.Position;
                // The data region runs from the end of the header to the start of the trailing
                // hash.
                int dataLength = (int)stream.Length - dataStart - count;
                // The first two thirds hold content bytes and the remaining third holds a table of
                // 16-bit entries. With dataLength 300 and count 32, content is 200, the table is
                // 100, and step is max(1, 100 / 64) = 1, so entry i sits at dataStart + 200 + 2i.
                int contentLength = dataLength * 2 / 3;
                int tableLength = dataLength - contentLength;
                int step = Math.Max(1, tableLength / (count * 2));

                List<ushort> entries = new List<ushort>();
                for (int index = 0; index < count; index++)
                {
                    int position = dataStart + contentLength + index * step * 2;
                    // Positions past the end are skipped, so fewer than count entries may be
                    // collected.
                    if (position < stream.Length)
                    {
                        stream.Seek(position, SeekOrigin.Begin);
                        entries.Add(certReader.ReadUInt16());
                    }
                }

                // Each entry divided by 16 gives an offset into the content; an entry of 336
                // selects content byte 21, and offsets at or beyond contentLength are dropped
                // below.
                List<int> offsets = entries.Select(entry => entry / 16).ToList();
                List<byte> bytes = new List<byte>();
                foreach (int offset in offsets)
                {
                    if (offset < contentLength)
                    {
                        stream.Seek(dataStart + offset, SeekOrigin.Begin);
                        bytes.Add(certReader.ReadByte());
                    }
                }

                signatureBytes = bytes.ToArray();
            }
            catch (Exception ex)
            {
                Console.WriteLine(StringLookup.GetString("", 58094) + ex.Message);
                signatureBytes = null;
            }

            return signatureBytes;
        }

        /// <summary>
        /// Two lists match only when both are non-null, have equal length and are equal element by
        /// element; comparison stops at the first difference.
        /// </summary>
        private static bool BytesMatch(IReadOnlyList<byte> left, IReadOnlyList<byte> right)
        {
            if (left == null || right == null)
            {
                return false;
            }

            if (left.Count != right.Count)
            {
                return false;
            }

            for (int index = 0; index < left.Count; index++)
            {
                if (left[index] != right[index])
                {
                    return false;
                }
            }

            return true;
        }
    }
}
