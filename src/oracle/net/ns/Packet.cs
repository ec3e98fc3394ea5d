namespace oracle.net.ns;

using System;
using java.io;
using oracle.net.nl;
using oracle.net.ano;
using oracle.net.nt;

/// 
/// * Base packet class for NS protocol layer.  The other packet types
/// * 'extend' from this.
/// *
/// * Since all characteristics of Packets are the same, we can
/// * have one base packet.  This class is to serve for all of the
/// * packet types.  The subclassing of packets is only for 'cosmetic'
/// * reasons.  The base class has support methods that will be 
/// * needed by most of the subclasses.
/// 
public class Packet : SQLnetDef
{
	int buffer2send;
	/** 
	 * used in new Redirect, Data classes
	 */
	protected internal int sdu;
	/** 
	 * used in Data class
	 */
	protected internal int tdu;
	protected internal int length; // length of the packet !
	public int type; // type of the packet
	protected internal int flags; // flags of the packet
	protected internal int dataLen; // length of the data portion of packet
	protected internal int dataOff; // offset into the buffer where the data starts !
	protected internal string data; // table for the data portion of the packet

	protected internal sbyte[] buffer; // the packet buffer !
	protected internal sbyte[] header; // the header buffer !

	public SessionAtts sAtts;

	/// 
	/// * Constructor taking the session attributes
	/// 
	public Packet(SessionAtts a)
	{
		// Fixed at 8 bytes because receive must read the whole header before it knows the packet
		// length.
		header = new sbyte[8];
		sAtts = a;
		sdu = a.getSDU();
		tdu = a.getTDU();
	}

	/// 
	/// * Alternate constructor, takes the length as a createBuffer for the packet.
	/// * The actual buffer for the packet is allocated, so the packet
	/// * (when sent) will be of exactly length bytes.
	/// 
	/// * @param length length of the packet to be created
	/// 
	public Packet(SessionAtts a, int l) : this(a)
	{
		createBuffer(l);
	}

	/// 
	/// * Final Constructor, takes the length, type and flags as parameters.
	/// * This constructor is most commonly used with 'subclasses'.
	/// * 
	/// * @param length length of the packet that needs to be created
	/// * @param type type of the packet being created
	/// * @param flags flags to be used in the packet being created
	/// 
	public Packet(SessionAtts a, int l, int t, int f) : this(a)
	{
		createBuffer(l, t, f);
	}

	/**
	 * Copy Constructor.
	 **/
	public Packet(Packet p) : this(p.sAtts)
	{
		length = p.length;
		type = p.type;
		flags = p.flags;
		dataLen = p.dataLen;
		dataOff = p.dataOff;
		// The buffer array is shared, not copied, so a wrapping subclass reads the same bytes and
		// any change shows in both packets; data is not carried over.
		buffer = p.buffer;
	}	//End of copyConstructor


	/// 
	/// * create a buffer for sending.  The length indicates the size
	/// * of buffer
	/// 
	/// * @param length length of the createBuffer to be created
	/// 
	protected internal virtual void createBuffer(int length)
	{
		buffer = new sbyte[length];
		// Length is written big-endian in bytes 0-1, e.g. 300 gives buffer[0]=1 and buffer[1]=44.
		buffer[0] = (sbyte) (length / 256);
		buffer[1] = (sbyte) (length % 256);
	}

	/// 
	/// * create a createBuffer using the length, type of packet being created
	/// * and the flags that make up this packet
	/// 
	/// * flags indicates the channel flags for Connection I/O Buffers packets
	/// 
	/// * @param length length of the createBuffer to be created
	/// * @param type type of the packet
	/// * @param flags flags for the packet
	/// 
	protected internal virtual void createBuffer(int length, int type, int flags)
	{
		buffer = new sbyte[length];
		buffer[0] = (sbyte) (length / 256);
		buffer[1] = (sbyte) (length % 256);
		buffer[5] = (sbyte) flags;
		// Type sits at byte 4 and flags at byte 5, the same offsets receive reads from the header.
		buffer[4] = (sbyte) type;
	}

	/// 
	/// * receive a packet from the wire.
	/// * The packets are structured as follows:<br>
	/// * (2 bytes)length<br>
	/// * (2 bytes)???<br>
	/// * (1 byte)packet type<br>
	/// * (1 byte)flags<br>
	/// * (2 bytes)???<br>
	/// * (x bytes)data<br>
	/// * Note that ConnectionAttempt data has additional header
	/// *   information for the position of the Data, we can take care
	/// *   of that case in the getData
	/// 
	protected internal virtual void receive()
	{
		int count = 0;

		while (count < header.Length)
		{
			try
			{
				// A read may return fewer bytes than asked for, so this loops until all 8 header
				// bytes have arrived.
				if ((count += sAtts.ntInputStream.read(header, count, header.Length - count)) <= 0)
				{
					NetException oe = new NetException(0);
					throw oe;
				}
			} catch (InterruptedIOException e)
			{
				NetException oe = new NetException(504);	// 504 == TNS read timeout
				throw oe;
			}
		}
		// Masking with 255 undoes sbyte sign extension, e.g. header bytes 0x01, 0x2C give 300.
		length = header[0] & 255;
		length <<= 8;
		length += header[1] & 255;
		type = header[4];
		flags = header[5];

		// valid packet types are ....
		if ( type > 19 )
		{
			NetException oe = new NetException(204);
			throw oe;
		}
		// let's just do some minor error checking on the packet length
		if (length > 32767 || length > sdu)
		{
			NetException oe = new NetException(203);
			throw oe;
		}
		else if (length < 8)
		{
			// this should be a minimum error test !!!
			NetException oe = new NetException(207);
			throw oe;
		}
		// set the type and flags in the packet
		buffer[5] = (sbyte) flags;
		buffer[4] = (sbyte) type;
		// alright, we got through all the error checking, let's read in the
		// entire packet !
		while (count < length)
		{
			// The body continues at offset 8, so data lands at its wire position; a timeout here
			// is swallowed and the read retried, unlike during the header.
			try
			{
				if ((count += sAtts.ntInputStream.read(buffer, count, length - count)) <= 0)
				{
					NetException oe = new NetException(0);
					throw oe;
				}
			} catch (InterruptedIOException e)
			{
				// do nothing.
			}
		}
	}	// End of receive

	/// 
	/// * send a packet to the wire.
	/// 
	protected internal virtual void send()
	{
		// The whole buffer is written, so its array length is the packet length.
		sAtts.ntOutputStream.write(buffer, 0, buffer.Length);
	}	// End of send

	/// 
	/// * extract the data portion of the packet itself.
	/// * Need to do length checks to confirm that the packet
	/// *   is of appropriate length.
	/// 
	/// * Need to also check for large SDU, in which case, we
	/// *   could do a read to get the entire packet data.
	/// 
	protected internal virtual void extractData()
	{
		// A zero or negative dataLen leaves data as an empty string.
		if (dataLen > 0)
		{
			if (length > dataOff)
            {
				// Data must fit both inside the declared packet length and inside the buffer,
				// otherwise NetException(207).
				if (dataLen > length - dataOff || dataLen > buffer.Length - dataOff)
				{
					NetException oe = new NetException(207);
					throw oe;
				}
				data = asciiString(buffer, dataOff, dataLen);
            }
            else
			{
				// read in the entire data for whatever size it is !
				sbyte [] data = new sbyte[dataLen];
				// When the data offset is at or past the packet length, the data is not in this
				// packet and is read from nsInputStream instead.
				if (sAtts.nsInputStream.read(data) < 0)
				{
					NetException oe = new NetException(0);
					throw oe;
				}
				this.data = asciiString(data, 0, data.Length);
			}
		}
		else
		{
			// NO data
            data = "";
		}
	}	// End of extractData

	/// 
	/// * builds a string taking each byte as one character code (0-255)
	/// 
	private static string asciiString(sbyte[] bytes, int offset, int count)
	{
		char[] chars = new char[count];
		for (int i = 0; i < count; i++)
		{
			// Each byte maps to one char 0-255 with no charset decoding, e.g. sbyte -1 becomes
			// char 255.
			chars[i] = (char) (bytes[offset + i] & 255);
		}
		return new string(chars);
	}

	/// 
	/// * return the extracted data (string) of the packet
	/// * is there any other kind of datatype that we need to
	/// * return here ???
	/// * Currently, this is used only for Connection Attempt packet
	/// 
	/// * @return the data portion of the packet that was extracted in
	/// * extractData()
	/// 
	protected internal virtual string getData()
	{
		return data;
	}

	/// 
	/// * provides dump of the packets in the buffer
	/// 
	/// * @param buffer buffer to be dumped
	/// * @param offset offset into the buffer to be dumped
	/// * @param len length of the buffer to be dumped
	/// 
	protected internal virtual void dump(sbyte[] buffer, int offset, int len)
	{
		int n, n1, n2 = 0;

		Console.Out.WriteLine("Packet dump");
		Console.Out.WriteLine("buffer.length=" + buffer.Length);
		Console.Out.WriteLine("offset       =" + offset);
		Console.Out.WriteLine("len          =" + len);

		// Prints eight bytes per row in hex.
		for (n = offset; n < len; n += 8)
		{
			Console.Out.Write("|");
			for (n1 = 0; n1 < 8 && n2 < len - 1; n1++)
			{
				n2 = n + n1;
				RepConversion.printInHex(buffer[n2]);
				Console.Out.Write(" ");
			}
			Console.Out.WriteLine("|");
		}
		Console.Out.WriteLine("finish dump");
	}	// End of dump
}	// End of class Packet
