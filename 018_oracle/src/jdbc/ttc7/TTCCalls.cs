// TTC calls without a row set (written for the port): the common call (logoff, commit, rollback, auto-commit) and the cursor close calls that TTC7Protocol sends.
using com.ms.vjsharp.cor;
using oracle.jdbc.dbaccess;

namespace oracle.jdbc.ttc7
{
	/// <summary>
	/// A call that carries only its function code; the reply is an end marker (9) or an error
	/// (4), which is raised.
	/// </summary>
	public class Ocommoncall : TTIfun
	{
		[JavaThrownExceptions("2;java/io/IOException;java/sql/SQLException;")]
		public Ocommoncall(MAREngine engine) : base((sbyte) 3, 0)
		{
			setMarshalingEngine(engine);
			oer = new TTIoer(engine);
		}

		public virtual void init(sbyte funCode)
		{
			this.funCode = funCode;
			oer.init();
		}

		[JavaFlags(4), JavaThrownExceptions("1;java/io/IOException;")]
		protected internal override void marshal()
		{
			marshalFunHeader();
		}

		[JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
		public virtual void receive()
		{
			TTCCallReply.receiveEnd(meg, oer);
		}
	}

	/// <summary>
	/// Closes a cursor (function 8) or ends its query (function 20); the argument is the cursor
	/// number.
	/// </summary>
	public class Oclose : TTIfun
	{
		private int cursor;

		[JavaThrownExceptions("2;java/io/IOException;java/sql/SQLException;")]
		public Oclose(MAREngine engine) : base((sbyte) 3, 0)
		{
			setMarshalingEngine(engine);
			oer = new TTIoer(engine);
		}

		public virtual void init(TTCStatement statement, sbyte funCode)
		{
			this.funCode = funCode;
			this.cursor = statement.getCursor();
			oer.init();
		}

		[JavaFlags(4), JavaThrownExceptions("1;java/io/IOException;")]
		protected internal override void marshal()
		{
			marshalFunHeader();
			meg.marshalSWORD(cursor);
		}

		[JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
		public virtual void receive()
		{
			TTCCallReply.receiveEnd(meg, oer);
		}
	}

	internal class TTCCallReply
	{
		/// <summary>
		/// Reads reply packets up to the end marker; an error packet is raised through oer and
		/// ends the reply, any other code is a protocol violation (401).
		/// </summary>
		[JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
		internal static void receiveEnd(MAREngine meg, TTIoer oer)
		{
			while (true)
			{
				int code = meg.unmarshalSB1();
				switch (code)
				{
					case 9:
						return;
					case 4:
						oer.init();
						oer.unmarshal();
						oer.processError();
						return;
					default:
						DBError.check_error(401);
						return;
				}
			}
		}
	}
}
