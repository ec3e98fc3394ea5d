/*
 * Holds one data packet whose payload starts after a 10-byte header. putDataInBuffer fills the
 * buffer for send, and receive fills it for getDataFromBuffer to drain. pktOffset is the shared
 * cursor: on write it marks the end of queued data, and on read it marks the next byte to hand
 * out. send and receive both reset it to 10.
 */
namespace oracle.net.ns
{
	#region Imports


	#endregion

	public class DataPacket : Packet, SQLnetDef
	{
		internal const bool DEBUG2 = false;
		protected internal int pktOffset;
		protected internal int dataFlags;
		protected internal bool isBufferFull;
		protected internal bool isBufferEmpty;
		protected internal int availableBytesToSend;
		protected internal int availableBytesToRead;

		public DataPacket(SessionAtts session, int size) : base(session, size, 6, 0)
		{
			isBufferFull = false;
			isBufferEmpty = false;
			initialize(size);
		}

		public DataPacket(SessionAtts session) : this(session, session.getSDU())
		{
		}

		protected internal override void receive()
		{
			base.receive();
			dataOff = pktOffset = 10;
			dataLen = length - dataOff;
			// The two flag bytes are read big-endian and masked with 255 so negative sbytes don't
			// sign-extend; flag 64 sets the session's end-of-data state.
			dataFlags = buffer[8] & 255;
			dataFlags <<= 8;
			dataFlags |= buffer[9] & 255;
			if ((dataFlags & 64) != 0)
				sAtts.dataEOF = true;
		}

		protected internal override void send()
		{
			send(0);
		}

		protected internal virtual void send(int flags)
		{
			buffer[8] = (sbyte)(flags / 256);
			buffer[9] = (sbyte)(flags % 256);
			// The length written into bytes 0-1 is pktOffset, header included, so only the filled
			// part of the buffer is sent.
			setBufferLength(pktOffset);
			sAtts.ntOutputStream.write(buffer, 0, pktOffset);
			pktOffset = 10;
			availableBytesToSend = 0;
			isBufferFull = false;
		}

		protected internal virtual int putDataInBuffer(sbyte[] buf, int off, int len)
		{
			// Copies at most the free room. For example, with a 2048-byte buffer, pktOffset 2040
			// and len 20, it copies 8 and returns 8, and the caller must send before the remaining
			// 12 fit.
			int count = ((buffer.Length - pktOffset) > len?len:(buffer.Length - pktOffset));
			if (count > 0)
			{
				java.lang.System.arraycopy(buf, off, buffer, pktOffset, count);
				pktOffset += count;
				isBufferFull = (pktOffset == buffer.Length)?true:false;
				availableBytesToSend = dataOff >= pktOffset?0:pktOffset - dataOff;
			}
			return count;
		}

		protected internal virtual int getDataFromBuffer(sbyte[] buf, int off, int len)
		{
			// Reading is bounded by the received length, not the buffer size, so bytes past the
			// packet are never returned.
			int count = ((length - pktOffset) > len?len:(length - pktOffset));
			if (count > 0)
			{
				java.lang.System.arraycopy(buffer, pktOffset, buf, off, count);
				pktOffset += count;
				isBufferEmpty = (pktOffset == length)?true:false;
				availableBytesToRead = dataOff + dataLen - pktOffset;
			}
			return count;
		}

		protected internal virtual void setBufferLength(int len)
		{
			buffer[0] = (sbyte)(len / 256);
			buffer[1] = (sbyte)(len % 256);
		}

		protected internal virtual void initialize(int size)
		{
			dataOff = pktOffset = 10;
			dataLen = size - dataOff;
			dataFlags = 0;
		}
	}
}
