// Data type negotiation for 8.0.3 and later servers (written for the port): the object TTCTypeRep.newTTCMsgObject builds for them; it exchanges the same type table as TTIdty.
using com.ms.vjsharp.cor;

namespace oracle.jdbc.ttc7
{
	public class v8TTIdty : TTIdty
	{
		[JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
		public v8TTIdty(MAREngine mare) : base(mare)
		{
		}
	}
}
