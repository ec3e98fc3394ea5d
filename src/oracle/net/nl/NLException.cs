// Name-value layer error: thrown by the NV parser and the transport when an address string cannot be used.
using com.ms.vjsharp.cor;
namespace oracle.net.nl
{
	/// <summary>
	/// Carries the NL error number (100: the address lacks PROTOCOL, HOST or PORT, or has an
	/// unusable protocol; 101: the name-value text does not parse).
	/// </summary>
	public class NLException : java.lang.Exception
	{
		private int errorNumber;

		public NLException(short errorNumber) : base("NL Exception was generated: error " + errorNumber)
		{
			this.errorNumber = errorNumber;
		}

		public NLException(short errorNumber, string detail) : base("NL Exception was generated: error " + errorNumber + ": " + detail)
		{
			this.errorNumber = errorNumber;
		}

		public virtual int getErrorNumber()
		{
			return errorNumber;
		}
	}
}
