// J# runtime replacement (stand-in for vjslib): java.io.Reader and its concrete readers (StringReader, CharArrayReader, BufferedReader, InputStreamReader, FileReader).
using System;

namespace java.io
{
	public abstract class Reader
	{
		protected object @lock;

		protected Reader()
		{
			this.@lock = this;
		}

		protected Reader(object @lock)
		{
			if (@lock == null)
				throw new java.lang.NullPointerException();
			this.@lock = @lock;
		}

		public virtual int read()
		{
			char[] cb = new char[1];
			if (read(cb, 0, 1) == -1)
				return -1;
			return cb[0];
		}

		public virtual int read(char[] cbuf)
		{
			return read(cbuf, 0, cbuf.Length);
		}

		public abstract int read(char[] cbuf, int off, int len);

		public virtual long skip(long n)
		{
			if (n < 0L)
				throw new java.lang.IllegalArgumentException("skip value is negative");
			int nn = (int)Math.Min(n, 8192);
			lock (@lock)
			{
				char[] skipBuffer = new char[nn];
				long r = n;
				while (r > 0)
				{
					int nc = read(skipBuffer, 0, (int)Math.Min(r, nn));
					if (nc == -1)
						break;
					r -= nc;
				}
				return n - r;
			}
		}

		public virtual bool ready()
		{
			return false;
		}

		public virtual bool markSupported()
		{
			return false;
		}

		public virtual void mark(int readAheadLimit)
		{
			throw new IOException("mark() not supported");
		}

		public virtual void reset()
		{
			throw new IOException("reset() not supported");
		}

		public abstract void close();
	}

	public class StringReader : Reader
	{
		private string str;
		private int length;
		private int next = 0;
		private int markpos = 0;

		public StringReader(string s)
		{
			this.str = s;
			this.length = s.Length;
		}

		private void ensureOpen()
		{
			if (str == null)
				throw new IOException("Stream closed");
		}

		public override int read()
		{
			lock (@lock)
			{
				ensureOpen();
				if (next >= length)
					return -1;
				return str[next++];
			}
		}

		public override int read(char[] cbuf, int off, int len)
		{
			lock (@lock)
			{
				ensureOpen();
				IOHelper.checkBounds(cbuf.Length, off, len);
				if (len == 0)
					return 0;
				if (next >= length)
					return -1;
				int n = Math.Min(length - next, len);
				str.CopyTo(next, cbuf, off, n);
				next += n;
				return n;
			}
		}

		public override long skip(long ns)
		{
			lock (@lock)
			{
				ensureOpen();
				if (next >= length)
					return 0;
				long n = Math.Min(length - next, ns);
				n = Math.Max(-next, n);
				next += (int)n;
				return n;
			}
		}

		public override bool ready()
		{
			ensureOpen();
			return true;
		}

		public override bool markSupported()
		{
			return true;
		}

		public override void mark(int readAheadLimit)
		{
			if (readAheadLimit < 0)
				throw new java.lang.IllegalArgumentException("Read-ahead limit < 0");
			ensureOpen();
			markpos = next;
		}

		public override void reset()
		{
			ensureOpen();
			next = markpos;
		}

		public override void close()
		{
			str = null;
		}
	}

	public class CharArrayReader : Reader
	{
		protected char[] buf;
		protected int pos;
		protected int markedPos = 0;
		protected int count;

		public CharArrayReader(char[] buf)
		{
			this.buf = buf;
			this.pos = 0;
			this.count = buf.Length;
		}

		public CharArrayReader(char[] buf, int offset, int length)
		{
			if ((offset < 0) || (offset > buf.Length) || (length < 0) || ((offset + length) < 0))
				throw new java.lang.IllegalArgumentException();
			this.buf = buf;
			this.pos = offset;
			this.count = Math.Min(offset + length, buf.Length);
			this.markedPos = offset;
		}

		private void ensureOpen()
		{
			if (buf == null)
				throw new IOException("Stream closed");
		}

		public override int read()
		{
			lock (@lock)
			{
				ensureOpen();
				if (pos >= count)
					return -1;
				return buf[pos++];
			}
		}

		public override int read(char[] b, int off, int len)
		{
			lock (@lock)
			{
				ensureOpen();
				IOHelper.checkBounds(b.Length, off, len);
				if (len == 0)
					return 0;
				if (pos >= count)
					return -1;
				int avail = count - pos;
				if (len > avail)
					len = avail;
				Array.Copy(buf, pos, b, off, len);
				pos += len;
				return len;
			}
		}

		public override long skip(long n)
		{
			lock (@lock)
			{
				ensureOpen();
				long avail = count - pos;
				if (n > avail)
					n = avail;
				if (n < 0)
					return 0;
				pos += (int)n;
				return n;
			}
		}

		public override bool ready()
		{
			ensureOpen();
			return (count - pos) > 0;
		}

		public override bool markSupported()
		{
			return true;
		}

		public override void mark(int readAheadLimit)
		{
			ensureOpen();
			markedPos = pos;
		}

		public override void reset()
		{
			ensureOpen();
			pos = markedPos;
		}

		public override void close()
		{
			buf = null;
		}
	}

	/// <summary>
	/// This stub does not override mark support, so markSupported() stays false and mark() and
	/// reset() throw IOException from the base Reader. Java's BufferedReader supports mark and
	/// reset within the read-ahead limit.
	/// </summary>
	public class BufferedReader : Reader
	{
		private Reader @in;
		private char[] cb;
		private int nChars, nextChar;

		public BufferedReader(Reader @in) : this(@in, 8192)
		{
		}

		public BufferedReader(Reader @in, int sz) : base(@in)
		{
			if (sz <= 0)
				throw new java.lang.IllegalArgumentException("Buffer size <= 0");
			this.@in = @in;
			cb = new char[sz];
		}

		private void ensureOpen()
		{
			if (@in == null)
				throw new IOException("Stream closed");
		}

		private void fill()
		{
			int n;
			do
			{
				n = @in.read(cb, 0, cb.Length);
			} while (n == 0);
			if (n > 0)
			{
				nChars = n;
				nextChar = 0;
			}
		}

		public override int read()
		{
			lock (@lock)
			{
				ensureOpen();
				if (nextChar >= nChars)
				{
					fill();
					if (nextChar >= nChars)
						return -1;
				}
				return cb[nextChar++];
			}
		}

		public override int read(char[] cbuf, int off, int len)
		{
			lock (@lock)
			{
				ensureOpen();
				IOHelper.checkBounds(cbuf.Length, off, len);
				if (len == 0)
					return 0;
				if (nextChar >= nChars)
				{
					if (len >= cb.Length)
						return @in.read(cbuf, off, len);
					fill();
					if (nextChar >= nChars)
						return -1;
				}
				int n = Math.Min(len, nChars - nextChar);
				Array.Copy(cb, nextChar, cbuf, off, n);
				nextChar += n;
				return n;
			}
		}

		public virtual string readLine()
		{
			lock (@lock)
			{
				ensureOpen();
				java.lang.StringBuffer s = null;
				for (;;)
				{
					int c = read();
					if (c == -1)
						return s == null ? null : s.ToString();
					if (c == '\n')
						return s == null ? "" : s.ToString();
					if (c == '\r')
					{
						// When a '\r' is the last buffered character, this stub calls fill() right
						// away to look for a following '\n', which can block on interactive input.
						// Java's BufferedReader instead remembers to skip that '\n' on the next
						// read.
						if (nextChar >= nChars)
							fill();
						if (nextChar < nChars && cb[nextChar] == '\n')
							nextChar++;
						return s == null ? "" : s.ToString();
					}
					if (s == null)
						s = new java.lang.StringBuffer();
					s.append((char)c);
				}
			}
		}

		public override bool ready()
		{
			lock (@lock)
			{
				ensureOpen();
				return (nextChar < nChars) || @in.ready();
			}
		}

		public override void close()
		{
			lock (@lock)
			{
				if (@in == null)
					return;
				@in.close();
				@in = null;
				cb = null;
			}
		}
	}

	public class InputStreamReader : Reader
	{
		private InputStream @in;
		private System.Text.Decoder decoder;
		private System.Text.Encoding enc;
		private sbyte[] bb = new sbyte[8192];
		private char[] cq = new char[0];
		private int cqPos, cqLen;
		private bool eof, flushed;

		public InputStreamReader(InputStream @in) : base(@in)
		{
			this.@in = @in;
			this.enc = IOHelper.defaultEncoding();
			this.decoder = enc.GetDecoder();
		}

		public InputStreamReader(InputStream @in, string charsetName) : base(@in)
		{
			this.@in = @in;
			this.enc = IOHelper.encoding(charsetName);
			this.decoder = enc.GetDecoder();
		}

		public virtual string getEncoding()
		{
			// Returns the .NET web name, such as "utf-8". Java's getEncoding() returns the
			// historical name, such as "UTF8".
			return @in == null ? null : enc.WebName;
		}

		/// <summary>Decodes more input into the char queue; false at end of input.</summary>
		private bool fill()
		{
			while (cqPos >= cqLen)
			{
				if (eof)
				{
					if (flushed)
						return false;
					flushed = true;
					char[] tail = new char[16];
					cqLen = decoder.GetChars(new byte[0], 0, 0, tail, 0, true);
					cq = tail;
					cqPos = 0;
					continue;
				}
				int n = @in.read(bb, 0, bb.Length);
				if (n < 0)
				{
					eof = true;
					continue;
				}
				if (n == 0)
					continue;
				int cnt = decoder.GetCharCount(IOHelper.B(bb), 0, n, false);
				if (cq.Length < cnt)
					cq = new char[cnt];
				cqLen = decoder.GetChars(IOHelper.B(bb), 0, n, cq, 0, false);
				cqPos = 0;
			}
			return true;
		}

		public override int read(char[] cbuf, int off, int len)
		{
			lock (@lock)
			{
				if (@in == null)
					throw new IOException("Stream closed");
				IOHelper.checkBounds(cbuf.Length, off, len);
				if (len == 0)
					return 0;
				if (!fill())
					return -1;
				int take = Math.Min(len, cqLen - cqPos);
				Array.Copy(cq, cqPos, cbuf, off, take);
				cqPos += take;
				return take;
			}
		}

		public override bool ready()
		{
			lock (@lock)
			{
				if (@in == null)
					throw new IOException("Stream closed");
				return cqPos < cqLen || @in.available() > 0;
			}
		}

		public override void close()
		{
			lock (@lock)
			{
				if (@in == null)
					return;
				@in.close();
				@in = null;
			}
		}
	}

	public class FileReader : InputStreamReader
	{
		public FileReader(string fileName) : base(new FileInputStream(fileName))
		{
		}

		public FileReader(File file) : base(new FileInputStream(file))
		{
		}
	}
}
