using System.Security.Cryptography;
using System.Text;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace IntegrityCheck.Tests;

/// <summary>
/// Writes a data file and its certificate in the format CertReader reads: header (length byte,
/// name, version, time stamp), a data area of 64 content bytes holding the data's MD5 and a table
/// of 16 offsets to them, then the MD5 of everything before it.
/// </summary>
internal static class Certificates
{
    public static string Write(string folder, string name, byte[] data, string issuer = "Brimeto", int version = 100,
        DateTime? stamp = null, bool corruptHash = false, byte[]? certifiedData = null)
    {
        Directory.CreateDirectory(folder);
        string dataPath = Path.Combine(folder, name + ".p7b");
        File.WriteAllBytes(dataPath, data);

        var certificate = new MemoryStream();
        var writer = new BinaryWriter(certificate);
        byte[] issuerBytes = Encoding.UTF8.GetBytes(issuer);
        writer.Write((byte)(issuerBytes.Length + 13));
        writer.Write(issuerBytes);
        writer.Write(version);
        writer.Write((stamp ?? DateTime.UtcNow.AddDays(-1)).ToBinary());
        var content = new byte[64];
        MD5.HashData(certifiedData ?? data).CopyTo(content, 0);
        writer.Write(content);
        for (int i = 0; i < 16; i++)
        {
            writer.Write((ushort)(i * 16));
        }
        byte[] hash = MD5.HashData(certificate.ToArray());
        if (corruptHash)
        {
            hash[0] ^= 0xFF;
        }
        writer.Write(hash);
        File.WriteAllBytes(Path.Combine(folder, name + ".cert"), certificate.ToArray());
        return dataPath;
    }

    public static string NewFolder() => Directory.CreateTempSubdirectory("integritycheck-").FullName;
}
