/*
 * Builds the connect packet from the session's connect option string, with a 34-byte header that
 * carries the SDU, TDU, data length and option flags. The connect data follows the header only
 * when it is short enough. When the data is longer than 230 characters, the packet holds just the
 * header and send writes the data raw right after it.
 */
namespace oracle.net.ns
{
	#region Imports

	using System;

	#endregion

	public class ConnectPacket : Packet, SQLnetDef
	{
		private bool connDataOflow;

		public ConnectPacket(SessionAtts session) : base(session)
		{
			data = (System.String) session.cOption.conn_data.ToString();
			dataLen = data != null ? oracle.net.ns.StringHelper.Length(data) : 0;
			connDataOflow = (dataLen > 230)?true:false;
			int size = connDataOflow?34:(34 + dataLen);
			createBuffer(size, 1, 0);
			buffer[8] = 1;
			buffer[9] = 52;
			buffer[10] = 1;
			buffer[11] = 44;
			buffer[12] = 0;
			buffer[13] = 0;
			// Sizes are stored big-endian in two bytes, so an SDU of 2048 gives bytes 8 and 0.
			buffer[14] = (sbyte)(sdu / 256);
			buffer[15] = (sbyte)(sdu % 256);
			buffer[16] = (sbyte)(tdu / 256);
			buffer[17] = (sbyte)(tdu % 256);
			buffer[18] = 79;
			buffer[19] = -104;
			buffer[22] = 0;
			buffer[23] = 1;
			buffer[24] = (sbyte)(dataLen / 256);
			buffer[25] = (sbyte)(dataLen % 256);
			buffer[27] = 34;
			if (!session.anoEnabled)
				buffer[32] = buffer[33] = (sbyte)(4);
			else
				buffer[32] = buffer[33] = (sbyte)(session.getANOFlags());
			if (!connDataOflow && dataLen > 0)
				oracle.net.ns.StringHelper.GetBytes(data, 0, dataLen, buffer, 34);
		}

		protected internal override void send()
		{
			base.send();
			if (connDataOflow)
			{
				int len = dataLen;
				if (len <= - 1)
					throw new java.lang.NegativeArraySizeException();
				sbyte[] bytes = new sbyte[len];
				oracle.net.ns.StringHelper.GetBytes(data, 0, dataLen, bytes, 0);
				sAtts.nsOutputStream.write(bytes);
				sAtts.nsOutputStream.flush();
			}
		}
	}
}
