/*
 * Adds nothing to VerificationException; its distinct type lets callers catch it separately.
 */
namespace Brimeto.DataIntegrity.Read;

public class CertHashVerificationException : VerificationException
{
	public CertHashVerificationException(int errorCode, string message)
		: base(errorCode, message)
	{
	}
}
