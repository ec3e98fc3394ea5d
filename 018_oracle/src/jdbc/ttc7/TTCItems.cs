// Items of LONG and named-type columns (written for the port): the values TTC7Protocol.createDBItem makes for streamed columns and for objects.
using com.ms.vjsharp.cor;
using oracle.jdbc.dbaccess;

namespace oracle.jdbc.ttc7
{
	/// <summary>
	/// A LONG or LONG RAW value. Fetched data stays on the wire and is read in chunks by
	/// TTC7Protocol.read; as a bind it is sent like any other value.
	/// </summary>
	public class LongTTCItem : TTCItem
	{
		[JavaFlags(4)]
		protected internal LongTTCItem(MAREngine mare, DBType t) : base(mare, t)
		{
		}

		[JavaFlags(4)]
		protected internal override void unmarshal()
		{
			original_size = 0;
			data_size = 0;
			is_null = false;
		}
	}

	/// <summary>
	/// A named-type (object) value: its image travels as one length-prefixed byte array.
	/// </summary>
	public class NtyTTCItem : TTCItem
	{
		[JavaFlags(4)]
		protected internal NtyTTCItem(MAREngine mare, DBType t) : base(mare, t)
		{
		}

		[JavaFlags(4), JavaThrownExceptions("1;java/io/IOException;")]
		protected internal override void marshal()
		{
			meg.marshalDALC(is_null ? new sbyte[0] : byte_value);
		}

		[JavaFlags(4), JavaThrownExceptions("2;java/io/IOException;java/sql/SQLException;")]
		protected internal override void unmarshal()
		{
			original_size = 0;
			byte_value = meg.unmarshalDALC();
			if (byte_value == null)
				byte_value = new sbyte[0];
			data_size = byte_value.Length;
			is_null = data_size == 0;
		}
	}
}
