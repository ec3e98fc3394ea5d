// J# runtime replacement (stand-in for vjslib): java.io.InputStream and java.io.OutputStream.

namespace java.io
{
	public abstract class InputStream
	{
		public abstract int read();

		public virtual int read(sbyte[] b)
		{
			return read(b, 0, b.Length);
		}

		public virtual int read(sbyte[] b, int off, int len)
		{
			if (b == null)
				throw new java.lang.NullPointerException();
			IOHelper.checkBounds(b.Length, off, len);
			if (len == 0)
				return 0;
			int c = read();
			if (c == -1)
				return -1;
			b[off] = (sbyte)c;
			int i = 1;
			try
			{
				for (; i < len; i++)
				{
					c = read();
					if (c == -1)
						break;
					b[off + i] = (sbyte)c;
				}
			}
			catch (IOException)
			{
			}
			return i;
		}

		public virtual long skip(long n)
		{
			long remaining = n;
			if (n <= 0)
				return 0;
			int size = (int)global::System.Math.Min(2048, remaining);
			sbyte[] skipBuffer = new sbyte[size];
			while (remaining > 0)
			{
				int nr = read(skipBuffer, 0, (int)global::System.Math.Min(size, remaining));
				if (nr < 0)
					break;
				remaining -= nr;
			}
			return n - remaining;
		}

		public virtual int available()
		{
			return 0;
		}

		public virtual void close()
		{
		}

		public virtual void mark(int readlimit)
		{
		}

		public virtual void reset()
		{
			throw new IOException("mark/reset not supported");
		}

		public virtual bool markSupported()
		{
			return false;
		}
	}

	public abstract class OutputStream
	{
		public abstract void write(int b);

		public virtual void write(sbyte[] b)
		{
			write(b, 0, b.Length);
		}

		public virtual void write(sbyte[] b, int off, int len)
		{
			if (b == null)
				throw new java.lang.NullPointerException();
			IOHelper.checkBounds(b.Length, off, len);
			for (int i = 0; i < len; i++)
				write(b[off + i]);
		}

		public virtual void flush()
		{
		}

		public virtual void close()
		{
		}
	}
}
