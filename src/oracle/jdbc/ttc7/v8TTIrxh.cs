/*
 * Reads the reply header fields in fixed wire order; the request count is widened by the iteration
 * number, so 10 requests with iterNum 2 give 10 + 2 * 256 = 522.
 */
using com.ms.vjsharp.cor;
namespace oracle.jdbc.ttc7
{
	using java.io;
	using java.sql;


	public class v8TTIrxh : TTIrxh
	{
		public v8TTIrxh(MAREngine meg):base(meg)
		{
		}

		/// <summary>
		/// Method to unmarshal from server
		/// </summary>
		[JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
		public override void  unmarshal()
		{
			flags = meg.unmarshalUB1();
			numRqsts = meg.unmarshalUB2();
			iterNum = meg.unmarshalUB2();
			numRqsts += iterNum * 256;
			numItersThisTime = meg.unmarshalUB2();
			uacBufLength = meg.unmarshalUB2();
		}
	}
}
