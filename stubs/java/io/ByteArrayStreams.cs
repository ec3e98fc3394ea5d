// J# runtime replacement (stand-in for vjslib): java.io.ByteArrayInputStream and java.io.ByteArrayOutputStream.
using System;

namespace java.io
{
	public class ByteArrayInputStream : InputStream
	{
		protected sbyte[] buf;
		protected int pos;
		protected int markpos;
		protected int count;

		public ByteArrayInputStream(sbyte[] buf)
		{
			this.buf = buf;
			this.pos = 0;
			this.count = buf.Length;
		}

		public ByteArrayInputStream(sbyte[] buf, int offset, int length)
		{
			this.buf = buf;
			this.pos = offset;
			this.count = Math.Min(offset + length, buf.Length);
			this.markpos = offset;
		}

		public override int read()
		{
			lock (this)
				return (pos < count) ? (buf[pos++] & 0xff) : -1;
		}

		public override int read(sbyte[] b, int off, int len)
		{
			lock (this)
			{
				if (b == null)
					throw new java.lang.NullPointerException();
				IOHelper.checkBounds(b.Length, off, len);
				if (pos >= count)
					return -1;
				int avail = count - pos;
				if (len > avail)
					len = avail;
				if (len <= 0)
					return 0;
				Buffer.BlockCopy(buf, pos, b, off, len);
				pos += len;
				return len;
			}
		}

		public override long skip(long n)
		{
			lock (this)
			{
				long k = count - pos;
				if (n < k)
					k = n < 0 ? 0 : n;
				pos += (int)k;
				return k;
			}
		}

		public override int available()
		{
			lock (this)
				return count - pos;
		}

		public override bool markSupported()
		{
			return true;
		}

		public override void mark(int readAheadLimit)
		{
			markpos = pos;
		}

		public override void reset()
		{
			lock (this)
				pos = markpos;
		}

		public override void close()
		{
		}
	}

	public class ByteArrayOutputStream : OutputStream
	{
		protected sbyte[] buf;
		protected int count;

		public ByteArrayOutputStream() : this(32)
		{
		}

		public ByteArrayOutputStream(int size)
		{
			if (size < 0)
				throw new java.lang.IllegalArgumentException("Negative initial size: " + size);
			buf = new sbyte[size];
		}

		private void ensure(int minCapacity)
		{
			// If count + len overflows int, minCapacity is negative, so the buffer does not grow
			// and Buffer.BlockCopy then throws an ArgumentException; Java's stream reports such an
			// overflow as an OutOfMemoryError.
			if (minCapacity > buf.Length)
			{
				int newCapacity = Math.Max(buf.Length << 1, minCapacity);
				sbyte[] nb = new sbyte[newCapacity];
				Buffer.BlockCopy(buf, 0, nb, 0, count);
				buf = nb;
			}
		}

		public override void write(int b)
		{
			lock (this)
			{
				ensure(count + 1);
				buf[count] = (sbyte)b;
				count++;
			}
		}

		public override void write(sbyte[] b, int off, int len)
		{
			lock (this)
			{
				IOHelper.checkBounds(b.Length, off, len);
				ensure(count + len);
				Buffer.BlockCopy(b, off, buf, count, len);
				count += len;
			}
		}

		public virtual void writeTo(OutputStream @out)
		{
			lock (this)
				@out.write(buf, 0, count);
		}

		public virtual void reset()
		{
			lock (this)
				count = 0;
		}

		public virtual sbyte[] toByteArray()
		{
			lock (this)
			{
				sbyte[] r = new sbyte[count];
				Buffer.BlockCopy(buf, 0, r, 0, count);
				return r;
			}
		}

		public virtual int size()
		{
			return count;
		}

		public override string ToString()
		{
			lock (this)
				return IOHelper.defaultEncoding().GetString(IOHelper.B(buf), 0, count);
		}

		public override void close()
		{
		}
	}
}
