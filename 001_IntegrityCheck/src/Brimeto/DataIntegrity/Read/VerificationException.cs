/*
 * An exception that carries an integer error code, set once at construction, alongside its
 * message; subclasses pass both through.
 */
using System.Diagnostics;

namespace Brimeto.DataIntegrity.Read;

public class VerificationException : Exception
{
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private readonly int errorCode;

	public int ErrorCode => errorCode;

	public VerificationException(int errorCode, string message)
		: base(message)
	{
		this.errorCode = errorCode;
	}
}
