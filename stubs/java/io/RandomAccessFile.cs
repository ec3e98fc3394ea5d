// J# runtime replacement (stand-in for vjslib): java.io.RandomAccessFile over System.IO.FileStream (big-endian reads and writes).
using System;

namespace java.io
{
	public class RandomAccessFile
	{
		private System.IO.FileStream fs;

		public RandomAccessFile(string name, string mode)
		{
			if (name == null || mode == null)
				throw new java.lang.NullPointerException();
			bool rw;
			// In this stub, modes "rws" and "rwd" open the file exactly like "rw". Java's
			// RandomAccessFile also writes each content update synchronously to the storage
			// device, and for "rws" each metadata update too.
			if (mode == "r")
				rw = false;
			else if (mode == "rw" || mode == "rws" || mode == "rwd")
				rw = true;
			else
				throw new java.lang.IllegalArgumentException("Illegal mode \"" + mode + "\" must be one of \"r\", \"rw\", \"rws\", or \"rwd\"");
			try
			{
				fs = new System.IO.FileStream(name, rw ? System.IO.FileMode.OpenOrCreate : System.IO.FileMode.Open,
					rw ? System.IO.FileAccess.ReadWrite : System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite);
			}
			catch (Exception e) when (IOHelper.isIO(e) || e is ArgumentException)
			{
				throw new FileNotFoundException(name + " (" + e.Message + ")");
			}
		}

		public RandomAccessFile(File file, string mode) : this(file.getPath(), mode)
		{
		}

		public virtual int read()
		{
			try
			{
				return fs.ReadByte();
			}
			catch (Exception e) when (IOHelper.isIO(e))
			{
				throw IOHelper.map(e);
			}
		}

		public virtual int read(sbyte[] b, int off, int len)
		{
			IOHelper.checkBounds(b.Length, off, len);
			if (len == 0)
				return 0;
			try
			{
				int n = fs.Read(IOHelper.B(b), off, len);
				return n == 0 ? -1 : n;
			}
			catch (Exception e) when (IOHelper.isIO(e))
			{
				throw IOHelper.map(e);
			}
		}

		public virtual int read(sbyte[] b)
		{
			return read(b, 0, b.Length);
		}

		public void readFully(sbyte[] b)
		{
			readFully(b, 0, b.Length);
		}

		public void readFully(sbyte[] b, int off, int len)
		{
			int n = 0;
			while (n < len)
			{
				int count = read(b, off + n, len - n);
				if (count < 0)
					throw new EOFException();
				n += count;
			}
		}

		public virtual int skipBytes(int n)
		{
			if (n <= 0)
				return 0;
			long pos = getFilePointer();
			long len = length();
			long newpos = pos + n;
			if (newpos > len)
				newpos = len;
			seek(newpos);
			return (int)(newpos - pos);
		}

		public virtual long getFilePointer()
		{
			try
			{
				return fs.Position;
			}
			catch (Exception e) when (IOHelper.isIO(e))
			{
				throw IOHelper.map(e);
			}
		}

		public virtual void seek(long pos)
		{
			if (pos < 0)
				throw new IOException("Negative seek offset");
			try
			{
				fs.Position = pos;
			}
			catch (Exception e) when (IOHelper.isIO(e))
			{
				throw IOHelper.map(e);
			}
		}

		public virtual long length()
		{
			try
			{
				return fs.Length;
			}
			catch (Exception e) when (IOHelper.isIO(e))
			{
				throw IOHelper.map(e);
			}
		}

		public virtual void close()
		{
			fs.Dispose();
		}

		public virtual void write(int b)
		{
			try
			{
				fs.WriteByte((byte)b);
			}
			catch (Exception e) when (IOHelper.isIO(e))
			{
				throw IOHelper.map(e);
			}
		}

		public virtual void write(sbyte[] b, int off, int len)
		{
			IOHelper.checkBounds(b.Length, off, len);
			try
			{
				fs.Write(IOHelper.B(b), off, len);
			}
			catch (Exception e) when (IOHelper.isIO(e))
			{
				throw IOHelper.map(e);
			}
		}

		private int readByteChecked()
		{
			int ch = read();
			if (ch < 0)
				throw new EOFException();
			return ch;
		}

		public bool readBoolean() { return readByteChecked() != 0; }

		public sbyte readByte() { return (sbyte)readByteChecked(); }

		public int readUnsignedByte() { return readByteChecked(); }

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
	}
}
