// J# runtime replacement (stand-in for vjslib): java.io.Writer and its concrete writers (StringWriter, BufferedWriter, OutputStreamWriter).
using System;

namespace java.io
{
	public abstract class Writer
	{
		protected object @lock;

		protected Writer()
		{
			this.@lock = this;
		}

		protected Writer(object @lock)
		{
			if (@lock == null)
				throw new java.lang.NullPointerException();
			this.@lock = @lock;
		}

		public virtual void write(int c)
		{
			lock (@lock)
				write(new char[] { (char)c }, 0, 1);
		}

		public virtual void write(char[] cbuf)
		{
			write(cbuf, 0, cbuf.Length);
		}

		public abstract void write(char[] cbuf, int off, int len);

		public virtual void write(string str)
		{
			write(str, 0, str.Length);
		}

		public virtual void write(string str, int off, int len)
		{
			lock (@lock)
			{
				char[] cbuf = new char[len];
				str.CopyTo(off, cbuf, 0, len);
				write(cbuf, 0, len);
			}
		}

		public abstract void flush();

		public abstract void close();
	}

	public class StringWriter : Writer
	{
		private java.lang.StringBuffer buf;

		public StringWriter()
		{
			buf = new java.lang.StringBuffer();
			this.@lock = buf;
		}

		public override void write(int c)
		{
			buf.append((char)c);
		}

		public override void write(char[] cbuf, int off, int len)
		{
			IOHelper.checkBounds(cbuf.Length, off, len);
			if (len == 0)
				return;
			buf.append(cbuf, off, len);
		}

		public override void write(string str)
		{
			buf.append(str);
		}

		public override void write(string str, int off, int len)
		{
			buf.append(str.Substring(off, len));
		}

		public virtual java.lang.StringBuffer getBuffer()
		{
			return buf;
		}

		public override string ToString()
		{
			return buf.ToString();
		}

		public override void flush()
		{
		}

		public override void close()
		{
		}
	}

	public class BufferedWriter : Writer
	{
		private Writer @out;
		private char[] cb;
		private int nChars, nextChar;

		public BufferedWriter(Writer @out) : this(@out, 8192)
		{
		}

		public BufferedWriter(Writer @out, int sz) : base(@out)
		{
			if (sz <= 0)
				throw new java.lang.IllegalArgumentException("Buffer size <= 0");
			this.@out = @out;
			cb = new char[sz];
			nChars = sz;
			nextChar = 0;
		}

		private void ensureOpen()
		{
			if (@out == null)
				throw new IOException("Stream closed");
		}

		private void flushBuffer()
		{
			lock (@lock)
			{
				ensureOpen();
				if (nextChar == 0)
					return;
				@out.write(cb, 0, nextChar);
				nextChar = 0;
			}
		}

		public override void write(int c)
		{
			lock (@lock)
			{
				ensureOpen();
				if (nextChar >= nChars)
					flushBuffer();
				cb[nextChar++] = (char)c;
			}
		}

		public override void write(char[] cbuf, int off, int len)
		{
			lock (@lock)
			{
				ensureOpen();
				IOHelper.checkBounds(cbuf.Length, off, len);
				if (len == 0)
					return;
				if (len >= nChars)
				{
					flushBuffer();
					@out.write(cbuf, off, len);
					return;
				}
				int b = off, t = off + len;
				while (b < t)
				{
					int d = Math.Min(nChars - nextChar, t - b);
					Array.Copy(cbuf, b, cb, nextChar, d);
					b += d;
					nextChar += d;
					if (nextChar >= nChars)
						flushBuffer();
				}
			}
		}

		public override void write(string s, int off, int len)
		{
			lock (@lock)
			{
				ensureOpen();
				int b = off, t = off + len;
				while (b < t)
				{
					int d = Math.Min(nChars - nextChar, t - b);
					s.CopyTo(b, cb, nextChar, d);
					b += d;
					nextChar += d;
					if (nextChar >= nChars)
						flushBuffer();
				}
			}
		}

		public virtual void newLine()
		{
			write(Environment.NewLine);
		}

		public override void flush()
		{
			lock (@lock)
			{
				flushBuffer();
				@out.flush();
			}
		}

		public override void close()
		{
			lock (@lock)
			{
				if (@out == null)
					return;
				try
				{
					flushBuffer();
				}
				finally
				{
					@out.close();
					@out = null;
					cb = null;
				}
			}
		}
	}

	public class OutputStreamWriter : Writer
	{
		private OutputStream @out;
		private System.Text.Encoding enc;
		private System.Text.Encoder encoder;

		public OutputStreamWriter(OutputStream @out) : base(@out)
		{
			this.@out = @out;
			this.enc = IOHelper.defaultEncoding();
			this.encoder = enc.GetEncoder();
		}

		public OutputStreamWriter(OutputStream @out, string charsetName) : base(@out)
		{
			this.@out = @out;
			this.enc = IOHelper.encoding(charsetName);
			this.encoder = enc.GetEncoder();
		}

		public virtual string getEncoding()
		{
			// Returns the .NET web name, not the historical name that Java's getEncoding()
			// returns.
			return @out == null ? null : enc.WebName;
		}

		private void ensureOpen()
		{
			if (@out == null)
				throw new IOException("Stream closed");
		}

		/// <summary>
		/// Each call encodes its characters and passes the bytes straight to the stream. Java's
		/// OutputStreamWriter holds encoded bytes in an internal buffer until a flush, a close or a
		/// full buffer.
		/// </summary>
		public override void write(char[] cbuf, int off, int len)
		{
			lock (@lock)
			{
				ensureOpen();
				IOHelper.checkBounds(cbuf.Length, off, len);
				if (len == 0)
					return;
				byte[] bytes = new byte[encoder.GetByteCount(cbuf, off, len, false)];
				int n = encoder.GetBytes(cbuf, off, len, bytes, 0, false);
				if (n > 0)
					@out.write(IOHelper.S(bytes), 0, n);
			}
		}

		public override void flush()
		{
			lock (@lock)
			{
				ensureOpen();
				@out.flush();
			}
		}

		public override void close()
		{
			lock (@lock)
			{
				if (@out == null)
					return;
				try
				{
					byte[] tail = new byte[16];
					int n = encoder.GetBytes(new char[0], 0, 0, tail, 0, true);
					if (n > 0)
						@out.write(IOHelper.S(tail), 0, n);
					@out.flush();
				}
				finally
				{
					@out.close();
					@out = null;
				}
			}
		}
	}
}
