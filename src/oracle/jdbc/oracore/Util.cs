/*
 * Provides static helpers that read and write raw bytes on Java-style streams, decode big-endian
 * integers, look up entries in an FDO byte table, round offsets to alignment boundaries, and
 * serialize objects with Java serialization. The stream helpers pass any IOException to
 * DBError.check_error, and they fall back to a short, empty or zero result if that call returns.
 * LDSRound depends on LDSRoundtab, which the static constructor fills before any use.
 */
using System;
using oracle.jdbc.dbaccess;
using oracle.jdbc.driver;
namespace oracle.jdbc.oracore
{
	public class Util
	{
		/// <summary>
		/// Maps an alignment index to a shift count. Indexes 1, 3 and 7 give shifts 1, 2 and 3, and
		/// every other index from 0 to 8 gives 0.
		/// </summary>
		private static int[] LDSRoundtab;
		internal static void check_next_byte(java.io.InputStream inputStream, sbyte value)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(null, 16, 32, 64, "Util.check_next_byte( inputStream = " + inputStream + ", value = " + (int)value + ")");
			}
			try
			{
				// read() returns 0 to 255, or -1 at end of stream. The result is compared with
				// value widened to int, and any mismatch reports error 47 tagged parseTDS.
				if (inputStream.read() != value)
				{
					DBError.check_error(47, "parseTDS");
				}
			}
			catch (java.io.IOException exception)
			{
				DBError.check_error(exception);
			}
		}
		public static int[] toJavaUnsignedBytes(sbyte[] bytes)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(null, 16, 32, 64, "Util.toJavaUnsignedBytes( bytes = " + bytes + ")");
			}
			int[] retVal = new int[bytes.Length];
			for (int i = 0; i < bytes.Length; i++)
			{
				// Masking with 255 maps signed bytes to 0..255, so -1 becomes 255 and -128 becomes
				// 128.
				retVal[i] = (int)(bytes[i] & 255);
			}
			return retVal;
		}
		internal static sbyte[] read_bytes(java.io.InputStream inputStream, int length)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(null, 16, 32, 64, "Util.read_bytes( input stream = " + inputStream + ", length = " + length + ")");
			}
			sbyte[] bytes = new sbyte[length];
			try
			{
				// A single read call may return fewer bytes than asked. The result is then cut to
				// the count actually read: asking for 10 and getting 6 returns a 6-byte array.
				int count = inputStream.read(bytes);
				if (count != length)
				{
					sbyte[] array = new sbyte[count];
					System.Array.Copy(bytes, 0, array, 0, count);
					return array;
				}
			}
			catch (java.io.IOException exception)
			{
				DBError.check_error(exception);
			}
			return bytes;
		}
		internal static void write_bytes(java.io.OutputStream outputStream, sbyte[] bytes)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(null, 16, 32, 64, "Util.write_bytes( output stream = " + outputStream + ", bytes = " + bytes + ")");
			}
			try
			{
				outputStream.write(bytes);
			}
			catch (java.io.IOException exception)
			{
				DBError.check_error(exception);
			}
		}
		internal static void skip_bytes(java.io.InputStream inputStream, int bytesToSkip)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(null, 16, 32, 64, "Util.skip_bytes( input stream = " + inputStream + ", bytes to skip = " + bytesToSkip + ")");
			}
			try
			{
				inputStream.skip(bytesToSkip);
			}
			catch (java.io.IOException exception)
			{
				DBError.check_error(exception);
			}
		}
		internal static long read_long(java.io.InputStream inputStream)
		{
			sbyte[] buf = new sbyte[4];
			try
			{
				inputStream.read(buf);
				// The bytes are combined big-endian, each masked to 0..255 first: bytes 0, 0, 1, 2
				// give 258.
				return (((buf[0] & 255) * 256 + (buf[1] & 255)) * 256 + (buf[2] & 255)) * 256 + (buf[3] & 255);
			}
			catch (java.io.IOException exception)
			{
				DBError.check_error(exception);
			}
			return 0;
		}
		internal static short read_short(java.io.InputStream inputStream)
		{
			sbyte[] buf = new sbyte[2];
			try
			{
				inputStream.read(buf);
				// Reads a big-endian 16-bit value. The short cast lets bytes 255, 255 come back as
				// -1.
				return (short)((int)(buf[0] & 255) * 256 + (int)(buf[1] & 255));
			}
			catch (java.io.IOException exception)
			{
				DBError.check_error(exception);
			}
			return 0;
		}
		internal static sbyte read_byte(java.io.InputStream inputStream)
		{
			try
			{
				// The int from read() is narrowed to a signed byte, so 200 becomes -56 and the
				// end-of-stream -1 stays -1.
				return (sbyte)inputStream.read();
			}
			catch (java.io.IOException exception)
			{
				DBError.check_error(exception);
			}
			return 0;
		}
		internal static sbyte FDO_get_size(sbyte[] fdo, int startOffset)
		{
			int entry = FDO_get_entry(fdo, startOffset);
			// The size is held in bits 3 to 7 of the entry. Shifting first and then masking to 5
			// bits drops the sign extension, so entry 42 (binary 101010) gives 5.
			return (sbyte)(entry >> 3 & 31);
		}
		internal static sbyte FDO_get_align(sbyte[] fdo, int startOffset)
		{
			int entry = FDO_get_entry(fdo, startOffset);
			// The alignment is the low 3 bits of the entry, so entry 42 gives 2.
			return (sbyte)(entry & 7);
		}
		internal static int LDSRound(int dataOff, int alignmentReq)
		{
			int shiftFactor = Util.LDSRoundtab[alignmentReq];
			// + binds tighter than <<, so this is ((dataOff >> shift) + 1) << shift. With
			// alignmentReq 3 the shift is 2, and dataOff 5 becomes (1 + 1) << 2 = 8. An index with
			// shift 0 just adds 1, and an index above 8 is outside the table.
			return (dataOff >> shiftFactor) + 1 << shiftFactor;
		}
		private static sbyte FDO_get_entry(sbyte[] fdo, int startOffset)
		{
			// Byte 5 of the FDO, read unsigned, gives an offset to add after the first 6 bytes.
			// The entry is the byte at 6 + that offset + startOffset, returned signed.
			int offDataOff = getUnsignedByte(fdo[5]);
			int offflds = (int)fdo[6 + offDataOff + startOffset];
			return (sbyte)offflds;
		}
		public static short getUnsignedByte(sbyte val)
		{
			return (short)(val & 255);
		}
		public static sbyte[] serializeObject(object obj)
		{
			if (obj == null)
			{
				return null;
			}
			java.io.ByteArrayOutputStream baos;
			java.io.ObjectOutputStream objectOutputStream;
			{
				baos = new java.io.ByteArrayOutputStream();
				objectOutputStream = new java.io.ObjectOutputStream(baos);
				objectOutputStream.writeObject(obj);
				// Flushing pushes the object stream's buffered bytes into baos; without it
				// toByteArray could miss the tail.
				objectOutputStream.flush();
			}
			return baos.toByteArray();
		}
		public static object deserializeObject(sbyte[] buf)
		{
			// A null buffer maps to null, mirroring serializeObject's handling of null input.
			if (buf == null)
			{
				return null;
			}
			java.io.ByteArrayInputStream bais;
			{
				bais = new java.io.ByteArrayInputStream(buf);
				java.io.ObjectInputStream objectInputStream = new java.io.ObjectInputStream(bais);
				return objectInputStream.readObject();
			}
		}
		public static void printByteArray(sbyte[] b)
		{
			// Ignores its argument and prints only a fixed warning.
			System.Console.Out.WriteLine("DONT CALL THIS -- oracle.jdbc.oracore.Util.printByteArray");
		}
		static Util()
		{
			LDSRoundtab = new int[9];
			LDSRoundtab[1] = 1;
			LDSRoundtab[3] = 2;
			LDSRoundtab[7] = 3;
		}
		public override string ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
		public virtual new object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
