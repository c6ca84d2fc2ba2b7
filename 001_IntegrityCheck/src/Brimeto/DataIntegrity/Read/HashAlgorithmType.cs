/*
 * Enumerates hash algorithm choices, with MD5 as its only member.
 */
namespace Brimeto.DataIntegrity.Read;

public enum HashAlgorithmType
{
    MD5
}
