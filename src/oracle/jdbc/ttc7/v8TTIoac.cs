/*
 * Extends the base bind and column descriptor with an object type identifier, a type version, a
 * character set and a charset form, read and written after the base fields in the same order. init
 * fills them from an object type, unmarshal reads them from the server and marshal sends them
 * back.
 */
using com.ms.vjsharp.cor;
namespace oracle.jdbc.ttc7
{
	using oracle.jdbc.oracore;
	using oracle.jdbc.driver;
	using oracle.jdbc.dbaccess;

	using java.sql;

	using java.io;


	public class v8TTIoac : TTIoac
	{
		public sbyte[] oactoid;
		internal int oactoidl;

		//Type Version Number
		internal int oacvsn;

        public v8TTIoac(int mtype, MAREngine meg, short lds_buf_size):base(mtype, meg, lds_buf_size)
        {
        }

		public v8TTIoac(MAREngine meg):base(meg)
		{
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void  setFieldsForBinds(int internalType, int numElements)
		{
			setFieldsForBinds(internalType, numElements, (short) 1);
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void  setFieldsForBinds(int internalType, int numElements, short sqls)
		{
			// A non-positive element count is reported as error 58 before any length is set.
			if (numElements <= 0)
				DBError.check_error(58, new java.lang.Integer(numElements));

			switch (internalType)
			{
				// Example: 5 elements with sqls 1 give 4000 / 5 = 800, while 2 or fewer elements,
				// or sqls 2, fix the length at 2000. Types other than 96 and 1 leave max_length
				// unchanged.
				case 96: 
					if (numElements <= 2 || sqls == 2)
						this.max_length = 2000;
					else
						this.max_length = 4000 / numElements;
					break;
				case 1: 
					if (sqls == 2)
						this.max_length = 4000;
					else
						this.max_length = 4000 / numElements;
					break;
			}
		}

		/// <summary>
		/// receive from server 
		/// </summary>
		[JavaThrownExceptions("2;java/io/IOException;java/sql/SQLException;")]
		public override void  unmarshal()
		{
			base.unmarshal();
			oactoid = meg.unmarshalDALC();
			// The stored length is 0 when no identifier was received.
			oactoidl = oactoid != null?oactoid.Length:0;
			oacvsn = meg.unmarshalUB2();
			ncs = meg.unmarshalUB2();
			FormOfUse = meg.unmarshalUB1();

		}

		/// <summary>
		/// Send to server
		/// </summary>
		[JavaThrownExceptions("2;java/io/IOException;java/sql/SQLException;")]
		public override void  marshal()
		{
			base.marshal();
			meg.marshalDALC(oactoid);
			// The character set sent is recomputed from the connection's converter on every
			// marshal, replacing any value set by init or unmarshal.
			if (isNType())
				ncs = meg.conv.getNCharSet();
			else
				ncs = meg.conv.getDbCharSet();
			meg.marshalUB2(oacvsn);
			meg.marshalUB2(ncs);
			meg.marshalUB1(FormOfUse);
		}

		/// <summary>
		/// Initialize fields from typeRep.
		/// </summary>
		public override void  init(DBType inType)
		{
			base.init(inType);

			// Defaults to the national character set; an object type overrides it with its own. A
			// non-null otype that is not an OracleTypeADT makes the cast throw.
			ncs = meg.conv.getNCharSet();
			OracleTypeADT tOTypeADT = (OracleTypeADT)inType.otype;
			if (tOTypeADT != null)
			{
				oactoid = tOTypeADT.getTOID();
				oacvsn = tOTypeADT.getTypeVersion();
				ncs = tOTypeADT.getCharSet();
				FormOfUse = (short) tOTypeADT.getCharSetForm();
			}
		}

		public override void  print(int level, int logL, int errorCode)
		{
		}
	}
}
