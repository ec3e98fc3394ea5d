// The combined parse/execute/fetch call (written for the port): what TTC7Protocol.doOall7, fetch and read expect of it. The argument layout follows the order of the data TTC7Protocol hands in; it has not been checked against a server.
using com.ms.vjsharp.cor;
using oracle.jdbc.dbaccess;

namespace oracle.jdbc.ttc7
{
	/// <summary>
	/// One OALL7 call: exec_call 2 parse+execute, 3 execute+fetch on a parsed cursor, 4
	/// parse+execute+fetch, 5 fetch. The call header goes out first, then the define and bind
	/// types and the bind rows (TTC7Protocol sends those), then receive reads the reply: row
	/// headers, rows into the defines (stopping at a streamed LONG column, which read() then
	/// drains), the PL/SQL I/O vector, and the end or error packet.
	/// </summary>
	public class Oall7 : TTIfun
	{
		internal const int OPT_PARSE = 0x01;
		internal const int OPT_BIND = 0x08;
		internal const int OPT_DEFINE = 0x10;
		internal const int OPT_EXECUTE = 0x20;
		internal const int OPT_FETCH = 0x40;

		public TTCDataSet binds;
		public TTCDataSet defines;
		public TTIrxd rxd;
		public bool streamingOn;
		public int rowsProcessed;

		private TTIrxh rxh;
		private TTIiov iov;
		private sbyte execCall;
		private sbyte fetchCall;
		private int cursor;
		private sbyte[] sql;
		private bool receiving;

		[JavaThrownExceptions("2;java/io/IOException;java/sql/SQLException;")]
		public Oall7(MAREngine engine) : base((sbyte) 3, 0, (sbyte) 71)
		{
			setMarshalingEngine(engine);
			oer = new TTIoer(engine);
			rxd = new TTIrxd(engine);
			rxh = (TTIrxh) engine.types.newTTCMsgObject(TTCTypeRep.RXH, engine);
			iov = new TTIiov(engine);
		}

		[JavaThrownExceptions("2;java/io/IOException;java/sql/SQLException;")]
		public virtual void init(sbyte execCall, sbyte fetchCall, int cursor, sbyte[] sql, TTCDataSet binds, TTCDataSet defines)
		{
			this.execCall = execCall;
			this.fetchCall = fetchCall;
			this.cursor = cursor;
			this.sql = (sql != null) ? sql : new sbyte[0];
			this.binds = binds;
			this.defines = defines;
			this.streamingOn = false;
			this.rowsProcessed = 0;
			this.receiving = false;
			oer.init();
			rxh.init();
			iov.init();
		}

		private int options()
		{
			int options = 0;
			switch (execCall)
			{
				case 2:
					options = OPT_PARSE | OPT_EXECUTE;
					break;
				case 3:
					options = OPT_EXECUTE | OPT_FETCH;
					break;
				case 4:
					options = OPT_PARSE | OPT_EXECUTE | OPT_FETCH;
					break;
				case 5:
					options = OPT_FETCH;
					break;
			}
			if (binds != null && binds.numberOfColumns() > 0)
				options |= OPT_BIND;
			if (defines != null && defines.numberOfColumns() > 0 && execCall != 3)
				options |= OPT_DEFINE;
			return options;
		}

		/// <summary>
		/// Header, options, cursor, the SQL text, then the bind count and rows, the define count
		/// and the number of rows to fetch.
		/// </summary>
		[JavaFlags(4), JavaThrownExceptions("1;java/io/IOException;")]
		protected internal override void marshal()
		{
			marshalFunHeader();
			meg.marshalUB4((long) options());
			meg.marshalSWORD(cursor);
			if (sql.Length > 0)
				meg.marshalPTR();
			else
				meg.marshalNULLPTR();
			meg.marshalSWORD(sql.Length);
			meg.marshalUB1((short) fetchCall);
			int bindCount = (binds != null) ? binds.numberOfColumns() : 0;
			meg.marshalSWORD(bindCount);
			meg.marshalSWORD((binds != null) ? binds.depth : 0);
			int defineCount = (defines != null && execCall != 3) ? defines.numberOfColumns() : 0;
			meg.marshalSWORD(defineCount);
			meg.marshalSWORD((defines != null) ? defines.depth : 0);
			if (sql.Length > 0)
				meg.marshalCHR(sql);
		}

		/// <summary>
		/// Reads the reply up to its end, or until a streamed column is reached (streamingOn).
		/// </summary>
		[JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
		public virtual void receive()
		{
			receiving = true;
			while (receiving)
			{
				int code = meg.unmarshalSB1();
				switch (code)
				{
					case TTCcodes.TTIRXH:
						rxh.init();
						rxh.unmarshal();
						break;
					case TTCcodes.TTIRXD:
						rxd.init(binds, defines);
						if (rxd.unmarshal())
						{
							streamingOn = true;
							return;
						}
						break;
					case TTCcodes.TTIIOV:
						iov.init();
						iov.unmarshal();
						if (binds is PlsqlTTCDataSet)
						{
							((PlsqlTTCDataSet) binds).setIOVector(iov.getIOVector());
							rxd = iov.processRXD((PlsqlTTCDataSet) binds);
						}
						break;
					case TTCcodes.TTIRPA:
						int count = meg.unmarshalUB2();
						for (int i = 0; i < count; i++)
							meg.unmarshalUB4();
						break;
					case TTCcodes.TTIWRN:
						oer.unmarshalWarning();
						break;
					case TTCcodes.TTIOER:
						receiving = false;
						oer.init();
						oer.unmarshal();
						rowsProcessed = oer.getCurRowNumber();
						// 1403 (no data found) only ends the fetch.
						if (oer.getRetCode() != 1403)
							oer.processError();
						break;
					case TTCcodes.TTISTA:
						receiving = false;
						break;
					default:
						DBError.check_error(401);
						break;
				}
			}
		}

		/// <summary>
		/// After read() has drained a streamed column: reads the rest of the reply up to the next
		/// streamed column or the end.
		/// </summary>
		[JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
		public virtual void getColumnsUptoNextSream()
		{
			streamingOn = false;
			TTCDataSet rows = rxd.rxdDataSet;
			if (rows != null && rows.unmarshalRow())
			{
				streamingOn = true;
				return;
			}
			receive();
		}

		/// <summary>
		/// Rows read into the defines by this call (for PL/SQL, the one row of OUT binds).
		/// </summary>
		public virtual int getNumRows()
		{
			if (defines != null && defines.numberOfColumns() > 0)
				return defines.unmarshaledRows;
			if (binds != null)
				return binds.unmarshaledRows;
			return 0;
		}
	}
}
