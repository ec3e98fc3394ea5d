// The two logon calls (written for the port): O3LOGON (81) sends the user and gets the encrypted session key, O3LOGA (82) sends the password encrypted with it. The argument layout follows the data TTC7Protocol.logon has; it has not been checked against a server.
using com.ms.vjsharp.cor;
using oracle.jdbc.dbaccess;

namespace oracle.jdbc.ttc7
{
	/// <summary>
	/// Arguments: the user name, the logon mode (SYSDBA 8, SYSOPER 16) and key/value pairs
	/// (AUTH_PASSWORD in the second phase, the client's terminal, program and machine names).
	/// The reply returns key/value pairs too; AUTH_SESSKEY carries the session key.
	/// </summary>
	public class O3log : TTIfun
	{
		private sbyte[] user;
		private long mode;
		private string[] keys;
		private sbyte[][] values;
		private java.util.Hashtable reply;

		[JavaThrownExceptions("2;java/io/IOException;java/sql/SQLException;")]
		public O3log(MAREngine engine, sbyte funCode) : base((sbyte) 3, 0, funCode)
		{
			setMarshalingEngine(engine);
			oer = new TTIoer(engine);
		}

		public virtual void init(sbyte[] user, long mode, string[] keys, sbyte[][] values)
		{
			this.user = user;
			this.mode = mode;
			this.keys = keys;
			this.values = values;
			this.reply = new java.util.Hashtable();
			oer.init();
		}

		[JavaFlags(4), JavaThrownExceptions("1;java/io/IOException;")]
		protected internal override void marshal()
		{
			marshalFunHeader();
			meg.marshalPTR();
			meg.marshalSB4(user.Length);
			meg.marshalUB4(mode);
			meg.marshalPTR();
			meg.marshalUB4((long) keys.Length);
			meg.marshalPTR();
			meg.marshalPTR();
			meg.marshalCHR(user);
			for (int i = 0; i < keys.Length; i++)
			{
				sbyte[] key = meg.conv.StringToCharBytes(keys[i]);
				meg.marshalUB4((long) key.Length);
				meg.marshalCLR(key, key.Length);
				sbyte[] value = (values[i] != null) ? values[i] : new sbyte[0];
				meg.marshalUB4((long) value.Length);
				if (value.Length > 0)
					meg.marshalCLR(value, value.Length);
				meg.marshalUB4(0L);
			}
		}

		/// <summary>
		/// Reads the returned key/value pairs (8) up to the end (9); an error (4) is raised.
		/// </summary>
		[JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
		public virtual void receive()
		{
			while (true)
			{
				int code = meg.unmarshalSB1();
				switch (code)
				{
					case 8:
						int count = meg.unmarshalUB2();
						for (int i = 0; i < count; i++)
						{
							int[] length = new int[1];
							meg.unmarshalUB4();
							sbyte[] key = meg.unmarshalCLR(4096, length);
							string keyText = meg.conv.CharBytesToString(key, length[0]);
							meg.unmarshalUB4();
							sbyte[] value = meg.unmarshalCLR(4096, length);
							sbyte[] valueBytes = new sbyte[length[0]];
							if (value != null)
								System.Array.Copy(value, valueBytes, length[0]);
							meg.unmarshalUB4();
							reply.put(keyText, valueBytes);
						}
						break;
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

		/// <summary>
		/// A value the server returned, or null.
		/// </summary>
		public virtual sbyte[] getValue(string key)
		{
			return (sbyte[]) reply.get(key);
		}
	}
}
