// J# runtime replacement (stand-in for vjslib): java.io.DataInputStream and java.io.DataOutputStream (big-endian, modified UTF-8).
using System;

namespace java.io
{
	/// <summary>
	/// Only read, skip, available and close are passed to the wrapped stream here; mark, reset and
	/// markSupported never reach it, unlike Java's FilterInputStream, which forwards them.
	/// </summary>
	public class DataInputStream : InputStream
	{
		protected InputStream @in;

		public DataInputStream(InputStream @in)
		{
			this.@in = @in;
		}

		public override int read()
		{
			return @in.read();
		}

		public override int read(sbyte[] b)
		{
			return @in.read(b, 0, b.Length);
		}

		public override int read(sbyte[] b, int off, int len)
		{
			return @in.read(b, off, len);
		}

		public override long skip(long n)
		{
			return @in.skip(n);
		}

		public override int available()
		{
			return @in.available();
		}

		public override void close()
		{
			@in.close();
		}

		public void readFully(sbyte[] b)
		{
			readFully(b, 0, b.Length);
		}

		public void readFully(sbyte[] b, int off, int len)
		{
			if (len < 0)
				throw new java.lang.IndexOutOfBoundsException();
			int n = 0;
			while (n < len)
			{
				int count = @in.read(b, off + n, len - n);
				if (count < 0)
					throw new EOFException();
				n += count;
			}
		}

		private int readByteChecked()
		{
			int ch = @in.read();
			if (ch < 0)
				throw new EOFException();
			return ch;
		}

		public bool readBoolean()
		{
			return readByteChecked() != 0;
		}

		public sbyte readByte()
		{
			return (sbyte)readByteChecked();
		}

		public int readUnsignedByte()
		{
			return readByteChecked();
		}

		public short readShort()
		{
			int ch1 = readByteChecked();
			int ch2 = readByteChecked();
			return (short)((ch1 << 8) + ch2);
		}

		public int readUnsignedShort()
		{
			int ch1 = readByteChecked();
			int ch2 = readByteChecked();
			return (ch1 << 8) + ch2;
		}

		public char readChar()
		{
			return (char)readUnsignedShort();
		}

		public int readInt()
		{
			int ch1 = readByteChecked();
			int ch2 = readByteChecked();
			int ch3 = readByteChecked();
			int ch4 = readByteChecked();
			return (ch1 << 24) + (ch2 << 16) + (ch3 << 8) + ch4;
		}

		public long readLong()
		{
			return ((long)readInt() << 32) + (readInt() & 0xFFFFFFFFL);
		}

		public float readFloat()
		{
			return BitConverter.ToSingle(BitConverter.GetBytes(readInt()), 0);
		}

		public double readDouble()
		{
			return BitConverter.Int64BitsToDouble(readLong());
		}

		public string readUTF()
		{
			int utflen = readUnsignedShort();
			sbyte[] b = new sbyte[utflen];
			readFully(b, 0, utflen);
			return IOHelper.fromModifiedUtf8(IOHelper.B(b), utflen);
		}
	}

	public class DataOutputStream : OutputStream
	{
		protected OutputStream @out;
		protected int written;

		public DataOutputStream(OutputStream @out)
		{
			this.@out = @out;
		}

		public override void write(int b)
		{
			lock (this)
			{
				@out.write(b);
				// The counter simply wraps past int.MaxValue, so size() can turn negative; Java's
				// stream stops the count at Integer.MAX_VALUE.
				written++;
			}
		}

		public override void write(sbyte[] b, int off, int len)
		{
			lock (this)
			{
				@out.write(b, off, len);
				written += len;
			}
		}

		public override void flush()
		{
			@out.flush();
		}

		public override void close()
		{
			try
			{
				flush();
			}
			finally
			{
				@out.close();
			}
		}

		public void writeBoolean(bool v)
		{
			write(v ? 1 : 0);
		}

		public void writeByte(int v)
		{
			write(v);
		}

		public void writeShort(int v)
		{
			write(new sbyte[] { (sbyte)(v >> 8), (sbyte)v }, 0, 2);
		}

		public void writeChar(int v)
		{
			writeShort(v);
		}

		public void writeInt(int v)
		{
			write(new sbyte[] { (sbyte)(v >> 24), (sbyte)(v >> 16), (sbyte)(v >> 8), (sbyte)v }, 0, 4);
		}

		public void writeLong(long v)
		{
			writeInt((int)(v >> 32));
			writeInt((int)v);
		}

		public void writeFloat(float v)
		{
			// The raw bits are written, so a NaN keeps its own payload; Java's writeFloat and
			// writeDouble first fold every NaN into one standard bit pattern.
			writeInt(BitConverter.ToInt32(BitConverter.GetBytes(v), 0));
		}

		public void writeDouble(double v)
		{
			writeLong(BitConverter.DoubleToInt64Bits(v));
		}

		public void writeUTF(string str)
		{
			byte[] body = IOHelper.modifiedUtf8(str);
			writeShort(body.Length);
			write(IOHelper.S(body), 0, body.Length);
		}

		public int size()
		{
			return written;
		}
	}
}
