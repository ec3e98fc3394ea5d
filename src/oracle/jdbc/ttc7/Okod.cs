/*
 * Builds and reads request and reply messages for a set of server calls, each one a TTIfun
 * subclass. Each class writes its request in marshal through the shared marshaling engine meg,
 * starting with the function header. It then reads the reply in a receive loop that branches on
 * one signed-byte code per record. In every receive loop, code 4 sends the reply into the TTIoer
 * error block, whose processError runs before the loop stops. The two LOB classes do not use
 * marshal. They fill the request fields inherited from v8TTILob, then call marshalFunHeader,
 * marshalOlobops and receiveReply in that order.
 */
using java.lang;
using com.ms.vjsharp.cor;
using oracle.jdbc.dbaccess;
using oracle.jdbc.driver;

namespace oracle.jdbc.ttc7
{
	public class Okod : TTIfun
	{
		/// <summary>
		/// Only its byte_value is read, as the single variable part of the request written by
		/// marshal.
		/// </summary>
		private oracle.jdbc.dbaccess.DBItem ref_item;
		/// <summary>
		/// Filled by receive, once for each record with code 1.
		/// </summary>
		private NtyTTCItem value_item;
		[JavaThrownExceptions("2;java/io/IOException;java/sql/SQLException;")]
		public Okod(MAREngine engine, oracle.jdbc.dbaccess.DBItem refItem, oracle.jdbc.dbaccess.DBItem valueItem) : base((sbyte) 3, 0, (sbyte) 92)
		{
			// Must run before the next line, because the error block is built on meg, which this
			// call sets.
			setMarshalingEngine(engine);
			oer = new TTIoer(meg);
			ref_item = refItem;
			// The parameter is typed as DBItem, but this cast fails with InvalidCastException
			// unless the item is an NtyTTCItem.
			value_item = (NtyTTCItem) (object) valueItem;
		}
		[JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
		public virtual void  receive()
		{
			// The loop reads the first code on its first pass, so one byte is read before the
			// first dispatch.
			int code = 0;
			do 
			{
				code = meg.unmarshalSB1();
				switch (code)
				{
					case 1: 
						value_item.unmarshal(); 
						break;
					
					case 4: 
						// The error block is reset, read and processed, so a server error raises
						// an exception from receive.
						oer.init(); 
						oer.unmarshal();
						oer.processError(); break;
					
					default: 
						// If check_error returns here, the loop goes on reading codes. Only code 4
						// ends it, so a reply of codes 1, 1, 4 unmarshals value_item twice and
						// then processes the error block.
						oracle.jdbc.dbaccess.DBError.check_error(401);
						break;
				} 
				if (code == 4) 
					break;
			}
			while (true);
		}
		[JavaFlags(4), JavaThrownExceptions("2;java/io/IOException;java/sql/SQLException;")]
		protected internal override void  marshal()
		{
			base.marshalFunHeader();
			// The fields after the header go out in this fixed order and count. Only
			// ref_item.byte_value changes from call to call, so adding, dropping or reordering a
			// field changes every field the peer reads after that point.
			meg.marshalUWORD((long) 4);
			meg.marshalO2U(false);
			meg.marshalUB4((long) 0);
			meg.marshalO2U(false);
			meg.marshalO2U(false);
			meg.marshalO2U(false);
			meg.marshalO2U(false);
			meg.marshalDALC(ref_item.byte_value);
			meg.marshalUB2(0);
			meg.marshalUB4((long) 0);
			meg.marshalUB4((long) 3);
		}
	} // end of class Okod

	public class Oopen : TTIfun
	{
		/// <summary>
		/// Sent as the first request field, and set to true both by the constructor and by init.
		/// </summary>
		private bool cidO2U;
		/// <summary>
		/// Holds the id returned by receive. It is zero until a code 8 record arrives.
		/// </summary>
		private int cid;
		private long opesiz;
		[JavaThrownExceptions("2;java/io/IOException;java/sql/SQLException;")]
		public Oopen(MAREngine engine) : base((sbyte) 3, 0, (sbyte) 2)
		{
			cidO2U = true;
			setMarshalingEngine(engine);
			// The error block is given the engine argument itself, which is the same engine that
			// setMarshalingEngine was just given.
			oer = new TTIoer(engine);
		}
		[JavaThrownExceptions("2;java/io/IOException;java/sql/SQLException;")]
		public virtual void  init()
		{
			// Resets the error block and the request fields, so one Oopen can be reused for
			// another call.
			oer.init();
			cidO2U = true;
			cid = 0;
			opesiz = 0;
		}
		[JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
		public virtual int receive()
		{
			int done = 0;
			while (done == 0)
			{
				int code = meg.unmarshalSB1();
				switch (code)
				{
					case 8: 
						// A later code 8 record overwrites an earlier one, so receive returns the
						// last id read, or 0 if none arrived since init.
						cid = meg.unmarshalSWORD(); 
						break;
					
					case 4: 
						oer.init();
						oer.unmarshal();
						oer.processError();
						done = 1;
						break;
					
					case 9: 
						done = 1;
						break;
				}
			}
			return cid;
		}
		[JavaFlags(4), JavaThrownExceptions("1;java/io/IOException;")]
		protected internal override void  marshal()
		{
			base.marshalFunHeader();
			meg.marshalO2U(cidO2U);
			meg.marshalUWORD(opesiz);
		}
	} // end of class Oopen

	public class Oversion : TTIfun
	{
		/// <summary>
		/// Holds a preset byte array until receive reads the version text from the reply.
		/// getVersion hands out this array itself, not a copy.
		/// </summary>
		private sbyte[] rdbmsVersion;
		private bool rdbmsVersionO2U;
		private int bufLen;
		private bool retVerLenO2U;
		private int retVerLen;
		private bool retVerNumO2U;
		private long retVerNum;
		[JavaThrownExceptions("2;java/io/IOException;java/sql/SQLException;")]
		public Oversion(MAREngine engine) : base((sbyte) 3, 0, (sbyte) 59)
		{
			rdbmsVersion = new sbyte[] { 78, 111, 116, 32, 100, 101, 116, 101, 114, 109, 105, 110, 101, 100, 32, 121, 101, 116 };
			// The three flags start as false here and are set to true at the end of the
			// constructor. marshal writes them as true.
			rdbmsVersionO2U = false;
			// Sent as the request buffer size. It does not limit retVerLen, which comes from the
			// reply.
			bufLen = 256;
			retVerLenO2U = false;
			retVerNumO2U = false;
			setMarshalingEngine(engine);
			oer = new TTIoer(meg);
			rdbmsVersionO2U = true;
			retVerLenO2U = true;
			retVerNumO2U = true;
		}
		[JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
		public virtual void  receive()
		{
			int versionRead = 0;
			int done = 0;
			while (done == 0)
			{
				int code = meg.unmarshalSB1();
				switch (code)
				{
					case 9:
						done = 1;
						break;
					
					case 8: 
						// Only one version record may appear in a reply. A second code 8 record is
						// passed to check_error with code 401 before anything more is read.
						if (versionRead != 0)
						{
							oracle.jdbc.dbaccess.DBError.check_error(401);
						}
						retVerLen = meg.unmarshalUB2();
						// The text length is taken from the reply, and check_error is given code
						// 438 when the read yields null.
						rdbmsVersion = meg.unmarshalCHR(retVerLen);
						if (rdbmsVersion == null)
						{
							oracle.jdbc.dbaccess.DBError.check_error(438);
						}
						retVerNum = meg.unmarshalUB4();
						versionRead = 1;
						break;
					
					case 4: 
						oer.init();
						oer.unmarshal();
						oer.processError();
						done = 1;
						break;
					
					default: 
						oracle.jdbc.dbaccess.DBError.check_error(401);
						break;
				}
			}
		}
		public virtual sbyte[] getVersion()
		{
			return rdbmsVersion;
		}
		/// <summary>
		/// Packs four nibble or byte fields of retVerNum into decimal places. Bits 24 to 31 give
		/// thousands, bits 20 to 23 hundreds, bits 12 to 15 tens and bits 0 to 3 units. The other
		/// bits are ignored. For example, 0x09201005 gives 9000 + 200 + 10 + 5 = 9215. Because the
		/// result is cast to short, a top byte of 33 or more gives a sum above 32767, which wraps.
		/// </summary>
		public virtual short getVersionNumber()
		{
			int version = 0;
			version = (int) (version + ((long) ((ulong) retVerNum >> 24) & 255L) * 1000L);
			version = (int) (version + ((long) ((ulong) retVerNum >> 20) & 15L) * 100L);
			version = (int) (version + ((long) ((ulong) retVerNum >> 12) & 15L) * 10L);
			version = (int) (version + (retVerNum & 15L));
			return (short) version;
		}
		/// <summary>
		/// Returns the raw packed number, unchanged, for callers that decode it themselves.
		/// </summary>
		public virtual long getVersionNumberasIs()
		{
			return retVerNum;
		}
		[JavaFlags(4), JavaThrownExceptions("1;java/io/IOException;")]
		protected internal override void  marshal()
		{
			marshalFunHeader();
			meg.marshalO2U(rdbmsVersionO2U);
			meg.marshalSWORD(bufLen);
			meg.marshalO2U(retVerLenO2U);
			meg.marshalO2U(retVerNumO2U);
		}
	} // end of class Oversion

	public class v8Odscrarr : Odscrarr
	{
		private v8TTIuds[] uds;
		private sbyte operationflags;
		private sbyte[] sqltext;
		private long sqlparseversion;
		[JavaFlags(0), JavaThrownExceptions("2;java/io/IOException;java/sql/SQLException;")]
		internal v8Odscrarr(MAREngine engine) : base(engine)
		{
			operationflags = 7;
			sqltext = new sbyte[0];
			sqlparseversion = 2;
			// Replaces the function code that the base constructor set, so the header written by
			// marshalFunHeader carries this call's code.
			funCode = 98;
			setMarshalingEngine(engine);
		}
		[JavaThrownExceptions("2;java/io/IOException;java/sql/SQLException;")]
		public override void  init(TTCStatement statement, int offset)
		{
			// The base state is reset first. Then the fields of this subclass are put back to the
			// constructor's values, and the previous descriptors are dropped.
			base.init(statement, offset);
			uds = null;
			operationflags = 7;
			sqltext = new sbyte[0];
			sqlparseversion = 2;
		}
		[JavaThrownExceptions("1;java/io/IOException;")]
		protected internal override void  marshal()
		{
			marshalFunHeader();
			meg.marshalUB1((short) operationflags);
			meg.marshalSWORD(cursor_id);
			// With empty SQL text, a null pointer is written in place of a pointer. A length of 0
			// and a zero-length character field still follow.
			if (sqltext.Length == 0)
			{
				meg.marshalNULLPTR();
			}
			else
			{
				meg.marshalPTR();
			}
			meg.marshalSB4(sqltext.Length);
			meg.marshalUB4(sqlparseversion);
			// These two flags are inherited from Odscrarr and are set only there.
			meg.marshalO2U(udsarrayO2U);
			meg.marshalO2U(numudsO2U);
			meg.marshalCHR(sqltext);
		}
		[JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
		public override oracle.jdbc.dbaccess.DBColumn[] receive(oracle.jdbc.dbaccess.DBColumn[] columns)
		{
			int done = 0;
			while (done == 0)
			{
				int code = meg.unmarshalSB1();
				int index;
				switch (code)
				{
					case 8: 
						numuds = meg.unmarshalUB2();
						// numuds is compared with -1 as a guard against a negative count, which
						// would otherwise fail when the arrays are sized.
						if (numuds <= - 1)
						{
							throw new NegativeArraySizeException();
						}
						uds = new v8TTIuds[numuds];
						colnames = new string[numuds];
						// Each descriptor is unmarshaled in stream order, and its column name is
						// decoded straight away. colnames[i] therefore matches uds[i].
						for (index = 0; index < numuds; index = 1 + index)
						{
							uds[index] = new v8TTIuds(meg);
							uds[index].unmarshal();
							colnames[index] = com.ms.vjsharp.lang.StringImpl.createString(decodeColName(uds[index].getColumName(), uds[index].getColumNameByteLength()));
						}
						if (columns == null)
						{
							// A new array is sized to numuds only. A caller-supplied array must
							// hold colOffset + numuds entries, because fillupDBcols writes from
							// colOffset onward.
							columns = new oracle.jdbc.dbaccess.DBColumn[numuds];
						}
						fillupDBcols(columns);
						break;
					
					case 4: 
						oer.init();
						oer.unmarshal();
						oer.processError();
						done = 1;
						break;
					
					case 9: 
						done = 1;
						break;
				}
			}
			return columns;
		}
		/// <summary>
		/// Turns raw name bytes into text through the engine's character converter, reading only
		/// the given byte length. Every single quote is then removed, so A'B'C becomes ABC.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		private string decodeColName(sbyte[] bytes, short length)
		{
			string text = meg.conv.CharBytesToString(bytes, (int) length);
			char[] chars = com.ms.vjsharp.lang.StringImpl.toCharArray(text);
			StringBuffer result = new StringBuffer();
			for (int i = 0; i < chars.Length; i = 1 + i)
			{
				if (chars[i] != '\'')
				{
					result.append(chars[i]);
				}
			}
			return result.ToString();
		}
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void  fillupDBcols(oracle.jdbc.dbaccess.DBColumn[] columns)
		{
			// Uses numuds, uds and colnames from the last code 8 record, so it must run after
			// receive has read one.
			for (int i = 0; i < numuds; i = 1 + i)
			{
				string typeName, schemaName;
				columns[colOffset + i] = new oracle.jdbc.dbaccess.DBColumn(colnames[i], uds[i].udsnull, (int) uds[i].udsoac.oacdty, (int) uds[i].udsoac.oacflg, (int) uds[i].udsoac.oacpre, (int) uds[i].udsoac.oacscl, uds[i].udsoac.oacmxl, uds[i].udsoac.oacmal, uds[i].udsoac.oacfl2);
				typeName = com.ms.vjsharp.lang.StringImpl.createString(decodeColName(uds[i].getTypeName(), uds[i].getTypeCharLength()));
				schemaName = com.ms.vjsharp.lang.StringImpl.createString(decodeColName(uds[i].getSchemaName(), uds[i].getSchemaCharLength()));
				oracle.jdbc.dbaccess.DBColumn column = columns[colOffset + i];
				sbyte[] toid = uds[i].udsoac.oactoid;
				int typeVersion = uds[i].udsoac.oacvsn;
				int charSet = uds[i].udsoac.ncs;
				short formOfUse = uds[i].udsoac.FormOfUse;
				// The name passed on is the schema name, a dot and the type name. Schema S and
				// type T give S.T, and empty names give a lone dot.
				StringBuffer fullName = new StringBuffer(com.ms.vjsharp.lang.StringImpl.valueOf((object) schemaName));
				column.setDBColumnForV8(toid, typeVersion, charSet, formOfUse, fullName.append(".").append(typeName).ToString());
			}
		}
	} // end of class v8Odscrarr

	/// <summary>
	/// BFILE requests go through the v8TTILob helpers. Every method passes KPLOB_FILE_CLOSE as the
	/// trace tag.
	/// </summary>
	public class v8TTIBfile : v8TTILob
	{
		public v8TTIBfile(MAREngine engine) : base(engine)
		{
		}
		[JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
		public override oracle.sql.Datum createTemporaryLob(java.sql.Connection connection, bool cache, int duration)
		{
			string message;
			oracle.sql.Datum result;
			StringBuffer buffer;
			if (OracleLog.TRACE)
			{
				buffer = new StringBuffer("Entering v8TTIBfile.createTemporaryLob. cache is ");
				message = buffer.append(cache).append(". duration is ").append(duration).ToString();
				OracleLog.print(this, 32, KPLOB_FILE_CLOSE, 16, message);
			}
			result = null;
			// No request is sent. The method hands an error message to DBError.throwSqlException,
			// using the SQL state mapped from -1.
			DBError.throwSqlException("cannot create a temporary BFILE", oracle.jdbc.dbaccess.DBError.ErrorToSQLState(- 1), - 1);
			if (OracleLog.TRACE)
			{
				buffer = new StringBuffer("Exiting v8TTIBfile.createTemporaryLob. oracle.sql.BFILE is ");
				message = buffer.append((object) result).ToString();
				OracleLog.print(this, 32, KPLOB_FILE_CLOSE, 16, message);
			}
			return result;
		}
		[JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
		public override bool open(sbyte[] lobLocator, int mode)
		{
			string message;
			int wasOpened;
			StringBuffer buffer;
			if (OracleLog.TRACE)
			{
				buffer = new StringBuffer("Entering v8TTIBfile.open. lobLocator is ");
				message = buffer.append((object) lobLocator).append(". mode is ").append(mode).ToString();
				OracleLog.print(this, 32, KPLOB_FILE_CLOSE, 16, message);
			}
			// The mode argument is only traced. The request always uses open mode 11 and the
			// KPLOB_FILE_OPEN operation.
			wasOpened = _open(lobLocator, 11, KPLOB_FILE_OPEN) ? 1 : 0;
			if (OracleLog.TRACE)
			{
				buffer = new StringBuffer("Exiting v8TTIBfile.open. wasOpened is ");
				message = buffer.append(wasOpened != 0).ToString();
				OracleLog.print(this, 32, KPLOB_FILE_CLOSE, 16, message);
			}
			return wasOpened != 0;
		}
		[JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
		public override bool close(sbyte[] lobLocator)
		{
			string message;
			int wasClosed;
			StringBuffer buffer;
			if (OracleLog.TRACE)
			{
				buffer = new StringBuffer("Entering v8TTIBfile.close. lobLocator is ");
				message = buffer.append((object) lobLocator).ToString();
				OracleLog.print(this, 32, KPLOB_FILE_CLOSE, 16, message);
			}
			wasClosed = _close(lobLocator, KPLOB_FILE_CLOSE) ? 1 : 0;
			if (OracleLog.TRACE)
			{
				buffer = new StringBuffer("Exiting v8TTIBfile.close. wasClosed is ");
				message = buffer.append(wasClosed != 0).ToString();
				OracleLog.print(this, 32, KPLOB_FILE_CLOSE, 16, message);
			}
			return wasClosed != 0;
		}
		[JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
		public override bool isOpen(sbyte[] lobLocator)
		{
			string message;
			int open;
			StringBuffer buffer;
			if (OracleLog.TRACE)
			{
				buffer = new StringBuffer("Entering v8TTIBfile.isOpen. lobLocator is ");
				message = buffer.append((object) lobLocator).ToString();
				OracleLog.print(this, 32, KPLOB_FILE_CLOSE, 16, message);
			}
			open = _isOpen(lobLocator, KPLOB_FILE_ISOPEN) ? 1 : 0;
			if (OracleLog.TRACE)
			{
				buffer = new StringBuffer("Exiting v8TTIBfile.isOpen. open is ");
				message = buffer.append(open != 0).ToString();
				OracleLog.print(this, 32, KPLOB_FILE_CLOSE, 16, message);
			}
			return open != 0;
		}
		[JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
		public virtual bool doesExist(sbyte[] lobLocator)
		{
			string message;
			int exists;
			StringBuffer buffer;
			if (OracleLog.TRACE)
			{
				buffer = new StringBuffer("Entering v8TTIBfile.doesExist. lobLocator is ");
				message = buffer.append((object) lobLocator).ToString();
				OracleLog.print(this, 32, KPLOB_FILE_CLOSE, 16, message);
			}
			// The request fields are set after initializeLobdef. The header, the operation body
			// and the reply then follow in that order, and the answer is read back from lobnull.
			initializeLobdef();
			sourceLobLocator = lobLocator;
			lobops = 2048;
			nullO2U = true;
			marshalFunHeader();
			marshalOlobops();
			receiveReply();
			exists = lobnull ? 1 : 0;
			if (OracleLog.TRACE)
			{
				buffer = new StringBuffer("Exiting v8TTIBfile.doesExist. exists is ");
				message = buffer.append(exists != 0).ToString();
				OracleLog.print(this, 32, KPLOB_FILE_CLOSE, 16, message);
			}
			return exists != 0;
		}
	} // end of class v8TTIBfile

	public class v8TTIBlob : v8TTILob
	{
		public v8TTIBlob(MAREngine engine) : base(engine)
		{
		}
		[JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
		public override oracle.sql.Datum createTemporaryLob(java.sql.Connection connection, bool cache, int duration)
		{
			string message;
			oracle.sql.BLOB result;
			StringBuffer buffer;
			if (OracleLog.TRACE)
			{
				buffer = new StringBuffer("Entering v8TTIBlob.createTemporaryLob. cache is ");
				message = buffer.append(cache).append(". duration is ").append(duration).ToString();
				OracleLog.print(this, 32, KPLOB_FILE_CLOSE, 16, message);
			}
			result = null;
			initializeLobdef();
			// The request is built on a new 86-byte locator with one preset byte. The duration
			// argument is sent as the amount, and sendLobamt is set so that the amount is
			// included.
			lobops = 272;
			sourceLobLocator = new sbyte[86];
			sourceLobLocator[1] = 84;
			characterSet = 1;
			lobamt = duration;
			sendLobamt = true;
			destinationOffset = 113;
			nullO2U = true;
			marshalFunHeader();
			marshalOlobops();
			receiveReply();
			// The locator left in sourceLobLocator after the reply is wrapped in a BLOB. If it is
			// null, null is returned. The connection must be an OracleConnection for the cast to
			// succeed.
			if (sourceLobLocator != null)
			{
				result = new oracle.sql.BLOB((OracleConnection) (object) connection, sourceLobLocator);
			}
			if (OracleLog.TRACE)
			{
				buffer = new StringBuffer("Exiting v8TTIBlob.createTemporaryLob. oracle.sql.BLOB is ");
				message = buffer.append((object) result).ToString();
				OracleLog.print(this, 32, KPLOB_FILE_CLOSE, 16, message);
			}
			return result;
		}
		[JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
		public override bool open(sbyte[] lobLocator, int mode)
		{
			string message;
			int wasOpened, openMode;
			StringBuffer buffer;
			if (OracleLog.TRACE)
			{
				buffer = new StringBuffer("Entering v8TTIBlob.open. lobLocator is ");
				message = buffer.append((object) lobLocator).append(". mode is ").append(mode).ToString();
				OracleLog.print(this, 32, KPLOB_FILE_CLOSE, 16, message);
			}
			// A mode of 0 maps to open mode 1, and any other value maps to 2. For example, mode 0
			// sends 1 and mode 1 sends 2.
			openMode = 2;
			if (mode == 0)
			{
				openMode = 1;
			}
			wasOpened = _open(lobLocator, openMode, KPLOB_OPEN) ? 1 : 0;
			if (OracleLog.TRACE)
			{
				buffer = new StringBuffer("Exiting v8TTIBlob.open. wasOpened is ");
				message = buffer.append(wasOpened != 0).ToString();
				OracleLog.print(this, 32, KPLOB_FILE_CLOSE, 16, message);
			}
			return wasOpened != 0;
		}
		[JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
		public override bool close(sbyte[] lobLocator)
		{
			string message;
			int wasClosed;
			StringBuffer buffer;
			if (OracleLog.TRACE)
			{
				buffer = new StringBuffer("Entering v8TTIBlob.close. lobLocator is ");
				message = buffer.append((object) lobLocator).ToString();
				OracleLog.print(this, 32, KPLOB_FILE_CLOSE, 16, message);
			}
			// Unlike the BFILE class, this one uses the plain LOB close operation rather than the
			// file operation.
			wasClosed = _close(lobLocator, KPLOB_CLOSE) ? 1 : 0;
			if (OracleLog.TRACE)
			{
				buffer = new StringBuffer("Exiting v8TTIBlob.close. wasClosed is ");
				message = buffer.append(wasClosed != 0).ToString();
				OracleLog.print(this, 32, KPLOB_FILE_CLOSE, 16, message);
			}
			return wasClosed != 0;
		}
		[JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
		public override bool isOpen(sbyte[] lobLocator)
		{
			string message;
			int open;
			StringBuffer buffer;
			if (OracleLog.TRACE)
			{
				buffer = new StringBuffer("Entering v8TTIBlob.isOpen. lobLocator is ");
				message = buffer.append((object) lobLocator).ToString();
				OracleLog.print(this, 32, KPLOB_FILE_CLOSE, 16, message);
			}
			// This uses the KPLOB_ISOPEN operation code, which differs from the BFILE class's
			// KPLOB_FILE_ISOPEN.
			open = _isOpen(lobLocator, KPLOB_ISOPEN) ? 1 : 0;
			if (OracleLog.TRACE)
			{
				buffer = new StringBuffer("Exiting v8TTIBlob.isOpen. open is ");
				message = buffer.append(open != 0).ToString();
				OracleLog.print(this, 32, KPLOB_FILE_CLOSE, 16, message);
			}
			return open != 0;
		}
	} // end of class v8TTIBlob
} // end of namespace oracle.jdbc.ttc7
