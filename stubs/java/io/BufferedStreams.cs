// J# runtime replacement (stand-in for vjslib): java.io.BufferedOutputStream.
using System;

namespace java.io
{
	public class BufferedOutputStream : OutputStream
	{
		protected OutputStream @out;
		protected sbyte[] buf;
		protected int count;

		public BufferedOutputStream(OutputStream @out) : this(@out, 8192)
		{
		}

		public BufferedOutputStream(OutputStream @out, int size)
		{
			if (size <= 0)
				throw new java.lang.IllegalArgumentException("Buffer size <= 0");
			this.@out = @out;
			buf = new sbyte[size];
		}

		private void flushBuffer()
		{
			if (count > 0)
			{
				@out.write(buf, 0, count);
				count = 0;
			}
		}

		public override void write(int b)
		{
			lock (this)
			{
				if (count >= buf.Length)
					flushBuffer();
				buf[count++] = (sbyte)b;
			}
		}

		public override void write(sbyte[] b, int off, int len)
		{
			lock (this)
			{
				if (len >= buf.Length)
				{
					flushBuffer();
					@out.write(b, off, len);
					return;
				}
				if (len > buf.Length - count)
					flushBuffer();
				// Offsets are not checked here, so a bad off or len makes Buffer.BlockCopy throw a
				// .NET ArgumentException, where Java's copy throws IndexOutOfBoundsException.
				Buffer.BlockCopy(b, off, buf, count, len);
				count += len;
			}
		}

		public override void flush()
		{
			lock (this)
			{
				flushBuffer();
				@out.flush();
			}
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
	}
}
