namespace oracle.jdbc.ttc7
{
	using DBError = oracle.jdbc.dbaccess.DBError;
	using DBType = oracle.jdbc.dbaccess.DBType;
	using DBConversion = oracle.jdbc.dbaccess.DBConversion;

	using ExceptionWithChainedException = com.ms.vjsharp.cor.ExceptionWithChainedException;
	using JavaFlags = com.ms.vjsharp.cor.JavaFlags;
	using JavaThrownExceptions = com.ms.vjsharp.cor.JavaThrownExceptions;

	/// <summary>
	/// RefCursorTTCItem will only have a unmarshal and marshal function. No other
	/// functions will be required to implement for a RefCursorTTCItem.
	/// </summary>
	public class RefCursorTTCItem : TTCItem
	{
		public RefCursorTTCItem(MAREngine mare, DBType t) : base(mare, t)
		{
		}
		/// <summary>
		/// A ref cursor bind is sent as a length-prefixed value whose length byte is zero. The
		/// server supplies the cursor itself.
		/// </summary>
		[JavaFlags(4)]
		[JavaThrownExceptions("1;java/io/IOException;")]
		protected internal override void marshal()
		{
            // 0x0001 == CLR; 0x00 == length of string
			meg.marshalUB1((short)0x0001);
			meg.marshalUB1((short)0x0000);
		}

		[JavaFlags(4)]
		[JavaThrownExceptions("1;java/io/IOException;")]
		protected internal override void marshalPLSQL()
		{
			// PL/SQL binds use the same two-byte form as ordinary binds.
			marshal();
		}
	}
} // End of class RefCursorTTCItem
