/*
 * Performs the protocol negotiation exchange. marshal sends the opcode, a fixed version byte list
 * and a zero-terminated client name. receive lets the base class read the reply header, including
 * proSvrVer, then parses the extra data that servers of version 5 and above add, keeping the
 * national character set for getncharCHARSET.
 */
using com.ms.vjsharp.cor;
namespace oracle.jdbc.ttc7
{
	using oracle.jdbc.driver;

	using java.io;


	public class v8TTIpro:TTIpro
	{
		private sbyte[] proCliVerTTC8;

		private sbyte[] proCliStrTTC8;

		private short NCHAR_CHARSET;

		[JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
		public v8TTIpro(MAREngine meg):base(meg)
		{
			sbyte[] tmpArray = {6, 5, 4, 3, 2, 1, 0};
			proCliVerTTC8 = tmpArray;
			// 6 5 4 3 2 1
			sbyte[] tmpArray2 = {(sbyte) ('J'), (sbyte) ('a'), (sbyte) ('v'), (sbyte) ('a'), (sbyte) ('_'), (sbyte) ('T'), (sbyte) ('T'), (sbyte) ('C'), (sbyte) ('-'), (sbyte) ('8'), (sbyte) ('.'), (sbyte) ('2'), (sbyte) ('.'), (sbyte) ('0'), 0};
			proCliStrTTC8 = tmpArray2;
			// J  a   v  a _  T  T  C  -  8  .  2  .  0
		}

		[JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
		public override void  receive()
		{
			base.receive();

			if (proSvrVer < 5)
				return ;

			int tmpBufferSize = 0x00;

			// The length is read with representation 0 for type 1, then the previous setting is
			// restored so later reads keep their representation.
			int olRem = meg.types.getRep((sbyte) 1);
			meg.types.setRep((sbyte) 1, (sbyte) 0);

			tmpBufferSize = meg.unmarshalUB2();

			meg.types.setRep((sbyte) 1, (sbyte) olRem);
			sbyte[] tmpBuffer = null;

			tmpBuffer = meg.unmarshalNBytes(tmpBufferSize);

			if (tmpBuffer == null || tmpBuffer.Length < 7)
				throw new IOException("Malformed protocol negotiation response");

			// Bytes 5 and 6 give the sizes of two sections after a six-byte header, and the
			// national character set is the big-endian pair at envLen + 3 and envLen + 4. Example:
			// 10 and 20 give envLen 36, so the buffer needs at least 41 bytes and the charset
			// comes from bytes 39 and 40.
			int envLen = 6 + (tmpBuffer[5] & 0xff) + (tmpBuffer[6] & 0xff);
			if (envLen + 4 >= tmpBuffer.Length)
				throw new IOException("Malformed protocol negotiation response");
			NCHAR_CHARSET = (short) (((tmpBuffer[envLen + 3] & 0xff) << 8));
			NCHAR_CHARSET |= (short) ((tmpBuffer[envLen + 4] & 0xff));

			if (proSvrVer < 6)
				return ;

			// Two counted lists of single bytes follow; they are read only to keep the stream
			// aligned, and their values are discarded.
			int count = meg.unmarshalUB1();
			for (int i = 0; i < count; i++)
			{
				meg.unmarshalUB1();
			}

			count = meg.unmarshalUB1();
			for (int i = 0; i < count; i++)
			{
				meg.unmarshalUB1();
			}
		}

		/// <summary>
		/// Stays 0 unless receive parsed a reply from a server of version 5 or higher.
		/// </summary>
		public virtual short getncharCHARSET()
		{
			return NCHAR_CHARSET;
		}

		/// <summary>
		/// Method to send a normal request to server and receive a response from server
		/// </summary>
		[JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
		public override void  marshal()
		{
			marshalTTCcode();
			meg.marshalB1Array(proCliVerTTC8);

			// J   a    v   a _   T    T    C     -     8     .     2     .     0
			meg.marshalB1Array(proCliStrTTC8);
		}
	}
}
