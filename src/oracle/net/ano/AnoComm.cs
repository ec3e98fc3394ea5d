/*
 * Encodes and decodes the typed packets exchanged during service negotiation on the session's raw
 * streams. Each sendX writes a header (UB2 length, then UB2 type) and then the big-endian value.
 * Each receiveX reads a header, checks that its type is the expected one and its length fits that
 * type, then reads the value. Types used here are 0 string, 1 raw bytes or UB2 array, 2 UB1, 3
 * UB2, 4 UB4, 5 version and 6 status. The writeUBn and readUBn helpers move bare numbers without
 * headers, and end of stream surfaces as IOException.
 */
#region

using System;
using java.io;
using oracle.net.ns;

#endregion

namespace oracle.net.ano
{
    using SessionAtts = oracle.net.ns.SessionAtts;

    public class AnoComm : AnoServices
    {
        /// <summary>
        /// Expects a type 3 packet; the header length is checked but does not size the read, which
        /// is always two bytes.
        /// </summary>
        protected internal virtual int receiveUB2()
        {
            receivePktHeader(3);
            int receivedValue = readUB2();
            return receivedValue & 65535;
        }

        /// <summary>
        /// Length limits per type: type 2 allows at most 1 byte, types 3 and 6 at most 2, types 4
        /// and 5 at most 4, and type 7 at least 10, while types 0 and 1 take any length. A type
        /// outside 0..7 gives NetException 313, a valid but different type gives 314, and a bad
        /// length gives 312.
        /// </summary>
        void validateHeader(int pktLen, int pktType, int expectedType)
        {
            // Is it a know header and do we expect it?
            if (pktType < 0 || pktType > 7)
                throw new NetException(313);
            else if (pktType != expectedType)
                throw new NetException(314);


            // Is the length valid?
            switch (expectedType)
            {
                case 0:
                case 1:
                    break;
                case 2:
                    if (pktLen > 1)
                        throw new NetException(312);
                    break;
                case 3:
                case 6:
                    if (pktLen > 2)
                        throw new NetException(312);
                    break;
                case 4:
                case 5:
                    if (pktLen > 4)
                        throw new NetException(312);
                    break;
                case 7:
                    if (pktLen < 10)
                        throw new NetException(312);
                    break;
                default:
                    throw new NetException(313);
            }
        }

        protected internal virtual void writeVersion()
        {
            writeUB4(getVersion());
        }

        protected internal virtual void sendVersion()
        {
            sendPktHeader(4, 5);
            writeUB4(getVersion());
        }

        protected internal virtual void writeUB1(short uB1)
        {
            outStream.write(255 & uB1);
        }

        protected internal virtual void flush()
        {
            outStream.flush();
        }

        protected internal virtual short receiveUB1()
        {
            receivePktHeader(2);
            int receiveInt = readUB1();
            return (short)receiveInt;
        }

        /// <summary>
        /// Layout after the header is the magic number (UB4), the marker 3 (UB2), the element count
        /// (UB4), then that many UB2 values; a wrong magic or marker gives 310. Example: 3 elements
        /// need 10 + 3 * 2 = 16 bytes, so a header length below 16 fails with 312.
        /// </summary>
        protected internal virtual int[] receiveUB2Array()
        {
            int pktLen = receivePktHeader(1);
            long magic = readUB4();
            int numElementsLeft = readUB2();
            long numElements = readUB4();
            int i;

            // Is the next packet an UB2 array?
            if (magic != MAGIC_NUMBER || numElementsLeft != 3)
                throw new NetException(310);

            // Does the element count fit into the announced packet length?
            if (numElements < 0 || 10 + numElements * 2 > pktLen)
                throw new NetException(312);

            int[] receivedArray = new int[(int)numElements];

            for (i = 0; i < receivedArray.Length; ++i)
                receivedArray[i] = readUB2();

            return receivedArray;
        }

        /// <summary>
        /// The length counts 10 bytes for magic, marker and count plus 2 per element, matching the
        /// check in receiveUB2Array; each element is cut to its low 16 bits.
        /// </summary>
        protected internal virtual void sendUB2Array(int[] uB2Array)
        {
            // Setup the overall packet
            sendPktHeader(10 + uB2Array.Length * 2, 1);
            writeUB4(MAGIC_NUMBER);
            writeUB2(3);
            writeUB4(uB2Array.Length);

            // Send the data
            for (int i = 0; i < uB2Array.Length; ++i)
                writeUB2(uB2Array[i] & 65535);
        }

        /// <summary>
        /// Masks to 16 bits before the cast, and fillIn emits only the low two bytes of the
        /// sign-extended short, so 0x1234 goes out as 0x12 then 0x34.
        /// </summary>
        protected internal virtual void writeUB2(int uB2)
        {
            sbyte[] uB2Buffer = new sbyte[2];
            int length = fillIn((short)(65535 & uB2), uB2Buffer);
            outStream.write(uB2Buffer, 0, length);
        }


        /// <summary>
        /// Issues a single read into a buffer of len bytes; a negative result (end of stream)
        /// becomes a NetException that is at once rewrapped as an IOException with the same
        /// message.
        /// </summary>
        sbyte[] receiveData(int len)
        {
            sbyte[] data = new sbyte[len];

            try
            {
                // Read the data
                if (inStream.read(data) < 0)
                    throw new NetException(0);
            }
            catch (NetException ne)
            {
                throw new IOException(ne.getMessage());
            }

            return data;
        }

        protected internal virtual sbyte[] receiveRaw()
        {
            int rlen = receivePktHeader(1);
            return receiveData(rlen);
        }

        protected internal virtual long receiveVersion()
        {
            receivePktHeader(5);
            return readUB4();
        }

        protected internal virtual void sendStatus(int status)
        {
            sendPktHeader(2, 6);
            writeUB2(status);
        }

        protected internal virtual void sendUB4(long uB4)
        {
            sendPktHeader(4, 4);
            writeUB4(uB4);
        }

        /// <summary>
        /// Validation runs before anything is written, so an illegal header throws without putting
        /// bytes on the stream.
        /// </summary>
        protected internal virtual void sendPktHeader(int pktLen, int pktType)
        {
            validatePktHeader(pktLen, pktType);
            writeUB2(pktLen);
            writeUB2(pktType);
        }

        /// <summary>
        /// Applies the same type and length rules as validateHeader, without the expected-type
        /// check.
        /// </summary>
        void validatePktHeader(int pktLen, int pktType)
        {
            // throws NetException if header is illegal
            if (pktType < 0 || pktType > 7)
                throw new NetException(313);

            // Is the length valid?
            switch (pktType)
            {
                case 0:
                case 1:
                    break;
                case 2:
                    if (pktLen > 1)
                        throw new NetException(312);
                    break;
                case 3:
                case 6:
                    if (pktLen > 2)
                        throw new NetException(312);
                    break;
                case 4:
                case 5:
                    if (pktLen > 4)
                        throw new NetException(312);
                    break;

                case 7:
                    if (pktLen < 10)
                        throw new NetException(312);
                    break;
                default:
                    throw new NetException(313);
            }
        }

        protected internal virtual void sendRaw(sbyte[] data)
        {
            sendPktHeader(data.Length, 1);
            outStream.write(data);
        }

        protected internal virtual long receiveUB4()
        {
            receivePktHeader(4);
            long receivedValue = readUB4();

            return receivedValue;
        }

        protected internal virtual String receiveString()
        {
            int rlen = receivePktHeader(0);
            String aString = com.ms.vjsharp.lang.StringImpl.createString(receiveData(rlen));
            return aString;
        }

        /// <summary>
        /// -1L &amp; uB4 leaves the value unchanged; the int cast keeps the low 32 bits, which
        /// fillIn writes most significant byte first.
        /// </summary>
        protected internal virtual void writeUB4(long uB4)
        {
            sbyte[] uB4Buffer = new sbyte[4];
            int length = fillIn((int)(-1L & uB4), uB4Buffer);
            outStream.write(uB4Buffer, 0, length);
        }

        /// <summary>
        /// The first UB2 is the packet's length, not a count, and it is the value returned to
        /// callers; the second UB2 is the type.
        /// </summary>
        int receivePktHeader(int expectedType)
        {
            // do we get what we expect?
            int receivedNumPkts = readUB2();
            int receivedType = readUB2();
            validateHeader(receivedNumPkts, receivedType, expectedType);
            return receivedNumPkts;
        }

        /// <summary>
        /// Writes buffer.Length bytes of value big-endian and returns how many were written.
        /// Example: with a 4-byte buffer and 0x01020304, shifts of 24, 16, 8 and 0 give 1, 2, 3, 4.
        /// </summary>
        int fillIn(int value, sbyte[] buffer)
        {
            int i = 0;
            for (int shift = buffer.Length - 1; shift >= 0; --shift)
                buffer[i++] = (sbyte)((value >> 8 * shift) & 255);

            return i;
        }

        protected internal virtual void sendUB2(int uB2)
        {
            sendPktHeader(2, 3);
            writeUB2(uB2);
        }

        protected internal virtual void sendString(String s)
        {
            sendPktHeader(s.Length, 0);
            outStream.write(com.ms.vjsharp.lang.StringImpl.getBytes(s));
        }

        /// <summary>
        /// InputStream.read yields 0..255 or -1; the -1 case is reported as IOException, so callers
        /// only ever get 0..255.
        /// </summary>
        protected internal virtual short readUB1()
        {
            int value = 0;

            try
            {
                value = inStream.read();
                if (value < 0)
                    throw new NetException(0);
            }
            catch (NetException ne)
            {
                throw new IOException(ne.getMessage());
            }

            return (short)value;
        }

        const bool debug_requiresLenField = false;

        /// <summary>
        /// Fills data with one read, then joins the bytes big-endian, masking each with 255 so it
        /// counts as unsigned. Example: bytes 0x01, 0x02 give 258.
        /// </summary>
        long readNumber(sbyte[] data)
        {
            long number = 0;

            try
            {
                if (inStream.read(data) < 0)
                    throw new NetException(0);
            }
            catch (NetException ne)
            {
                throw new IOException(ne.getMessage());
            }

            for (int i = 0; i < data.Length; ++i)
                number += (data[i] & 255) << (data.Length - 1 - i) * 8;

            return number;
        }

        protected internal virtual long readUB4()
        {
            sbyte[] uB4Value = new sbyte[4];
            long uB4 = readNumber(uB4Value);
            return uB4;
        }

        protected internal virtual int readUB2()
        {
            sbyte[] uB2Value = new sbyte[2];
            int uB2 = (int)readNumber(uB2Value);
            return uB2 & 65535;
        }

        /// <summary>
        /// Returns the count actually read, which may be less than count; end of stream becomes
        /// IOException.
        /// </summary>
        int receiveAByte(sbyte[] b, int offset, int count)
        {
            int ret = 0;

            try
            {
                if ((ret = inStream.read(b, offset, count)) < 0)
                    throw new NetException(0);
            }
            catch (NetException ne)
            {
                throw new IOException(ne.getMessage());
            }

            return ret;
        }

        protected internal virtual int receiveStatus()
        {
            receivePktHeader(6);
            return readUB2();
        }

        protected internal virtual void sendUB1(short uB1)
        {
            sendPktHeader(1, 2);
            outStream.write(255 & uB1);
        }


        /// <summary>
        /// Shared by writeVersion, which sends a bare value, and sendVersion, which sends a type 5
        /// packet of length 4.
        /// </summary>
        protected internal virtual long getVersion()
        {
            return 135286784L;
        }


        const long MAGIC_NUMBER = -559038737L;

        OutputStream outStream;

        InputStream inStream;

        /// <summary>
        /// Captures the session's input and output streams at construction; every read and write in
        /// this class goes to those two objects.
        /// </summary>
        public AnoComm(SessionAtts sAtts)
        {
            outStream = sAtts.getOutputStream();
            inStream = sAtts.getInputStream();
        }
    }
} // class
