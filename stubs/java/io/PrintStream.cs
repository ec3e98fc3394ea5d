// J# runtime replacement (stand-in for vjslib): java.io.PrintStream (System.out/err) and java.io.PrintWriter; text uses Java's value formats.
using System;

namespace java.io
{
	public class PrintStream : OutputStream
	{
		private System.IO.Stream stream;
		private OutputStream @out;
		private readonly bool autoFlush;
		private bool trouble;
		private readonly System.Text.Encoding enc = IOHelper.defaultEncoding();

		/// <summary>Over a .NET stream (java.lang.System.out/err use the console streams); flushes after every print.</summary>
		internal PrintStream(System.IO.Stream s)
		{
			this.stream = s;
			this.autoFlush = true;
		}

		public PrintStream(OutputStream @out) : this(@out, false)
		{
		}

		public PrintStream(OutputStream @out, bool autoFlush)
		{
			if (@out == null)
				throw new java.lang.NullPointerException("Null output stream");
			this.@out = @out;
			this.autoFlush = autoFlush;
		}

		private void writeRaw(byte[] b, int off, int len)
		{
			try
			{
				if (stream != null)
					stream.Write(b, off, len);
				else if (@out != null)
					@out.write(IOHelper.S(b), off, len);
				else
					trouble = true;
			}
			catch (IOException)
			{
				trouble = true;
			}
			catch (Exception e) when (IOHelper.isIO(e))
			{
				trouble = true;
			}
		}

		public override void write(int b)
		{
			lock (this)
			{
				writeRaw(new byte[] { (byte)b }, 0, 1);
				if (b == '\n' && autoFlush)
					flush();
			}
		}

		public override void write(sbyte[] buf, int off, int len)
		{
			lock (this)
			{
				IOHelper.checkBounds(buf.Length, off, len);
				writeRaw(IOHelper.B(buf), off, len);
				if (autoFlush)
					flush();
			}
		}

		public override void flush()
		{
			lock (this)
			{
				try
				{
					if (stream != null)
						stream.Flush();
					else if (@out != null)
						@out.flush();
				}
				catch (IOException)
				{
					trouble = true;
				}
				catch (Exception e) when (IOHelper.isIO(e))
				{
					trouble = true;
				}
			}
		}

		public override void close()
		{
			lock (this)
			{
				try
				{
					// Over a .NET stream, close only flushes and leaves that stream open. Java's
					// close closes the underlying stream, which for System.out is standard output.
					if (stream != null)
						stream.Flush();
					else if (@out != null)
						@out.close();
				}
				catch (IOException)
				{
					trouble = true;
				}
				catch (Exception e) when (IOHelper.isIO(e))
				{
					trouble = true;
				}
				@out = null;
				stream = null;
			}
		}

		public virtual bool checkError()
		{
			if (stream != null || @out != null)
				flush();
			return trouble;
		}

		private void text(string s, bool newLine)
		{
			lock (this)
			{
				if (newLine)
					s = s + Environment.NewLine;
				byte[] b = enc.GetBytes(s);
				writeRaw(b, 0, b.Length);
				// Every print flushes here when autoFlush is set or the target is a .NET stream.
				// Java's print(String) with autoFlush flushes only when the text holds a newline.
				if (autoFlush || stream != null)
					flush();
			}
		}

		public virtual void print(string s) { text(s == null ? "null" : s, false); }
		public virtual void print(object o) { text(IOHelper.str(o), false); }
		public virtual void print(char c) { text(c.ToString(), false); }
		/// <summary>
		/// A null array prints as empty text here, because new string(null) yields an empty string.
		/// Java's print(char[]) throws NullPointerException for null.
		/// </summary>
		public virtual void print(char[] s) { text(new string(s), false); }
		public virtual void print(int i) { text(i.ToString(System.Globalization.CultureInfo.InvariantCulture), false); }
		public virtual void print(long l) { text(l.ToString(System.Globalization.CultureInfo.InvariantCulture), false); }
		public virtual void print(float f) { text(java.lang.Float.toString(f), false); }
		public virtual void print(double d) { text(java.lang.Double.toString(d), false); }
		public virtual void print(bool b) { text(b ? "true" : "false", false); }

		public virtual void println() { text("", true); }
		public virtual void println(string s) { text(s == null ? "null" : s, true); }
		public virtual void println(object o) { text(IOHelper.str(o), true); }
		public virtual void println(char c) { text(c.ToString(), true); }
		public virtual void println(char[] s) { text(new string(s), true); }
		public virtual void println(int i) { text(i.ToString(System.Globalization.CultureInfo.InvariantCulture), true); }
		public virtual void println(long l) { text(l.ToString(System.Globalization.CultureInfo.InvariantCulture), true); }
		public virtual void println(float f) { text(java.lang.Float.toString(f), true); }
		public virtual void println(double d) { text(java.lang.Double.toString(d), true); }
		public virtual void println(bool b) { text(b ? "true" : "false", true); }
	}

	public class PrintWriter : Writer
	{
		protected Writer @out;
		private readonly bool autoFlush;
		private bool trouble;

		public PrintWriter(Writer @out) : this(@out, false)
		{
		}

		public PrintWriter(Writer @out, bool autoFlush) : base(@out)
		{
			this.@out = @out;
			this.autoFlush = autoFlush;
		}

		public PrintWriter(OutputStream @out) : this(@out, false)
		{
		}

		public PrintWriter(OutputStream @out, bool autoFlush) : this(new BufferedWriter(new OutputStreamWriter(@out)), autoFlush)
		{
		}

		private void ensureOpen()
		{
			if (@out == null)
				throw new IOException("Stream closed");
		}

		public override void flush()
		{
			lock (@lock)
			{
				try
				{
					ensureOpen();
					@out.flush();
				}
				catch (IOException)
				{
					trouble = true;
				}
			}
		}

		public override void close()
		{
			lock (@lock)
			{
				try
				{
					if (@out == null)
						return;
					@out.close();
					@out = null;
				}
				catch (IOException)
				{
					trouble = true;
				}
			}
		}

		public virtual bool checkError()
		{
			if (@out != null)
				flush();
			return trouble;
		}

		public override void write(int c)
		{
			lock (@lock)
			{
				try
				{
					ensureOpen();
					@out.write(c);
				}
				catch (IOException)
				{
					trouble = true;
				}
			}
		}

		public override void write(char[] buf, int off, int len)
		{
			lock (@lock)
			{
				try
				{
					ensureOpen();
					@out.write(buf, off, len);
				}
				catch (IOException)
				{
					trouble = true;
				}
			}
		}

		public override void write(string s, int off, int len)
		{
			lock (@lock)
			{
				try
				{
					ensureOpen();
					@out.write(s, off, len);
				}
				catch (IOException)
				{
					trouble = true;
				}
			}
		}

		public override void write(string s)
		{
			write(s, 0, s.Length);
		}

		private void text(string s, bool newLine)
		{
			lock (@lock)
			{
				write(s);
				if (newLine)
				{
					write(Environment.NewLine);
					if (autoFlush)
						flush();
				}
			}
		}

		public virtual void print(string s) { text(s == null ? "null" : s, false); }
		public virtual void print(object o) { text(IOHelper.str(o), false); }
		public virtual void print(char c) { text(c.ToString(), false); }
		/// <summary>
		/// As in PrintStream, a null array gives empty text rather than Java's
		/// NullPointerException.
		/// </summary>
		public virtual void print(char[] s) { text(new string(s), false); }
		public virtual void print(int i) { text(i.ToString(System.Globalization.CultureInfo.InvariantCulture), false); }
		public virtual void print(long l) { text(l.ToString(System.Globalization.CultureInfo.InvariantCulture), false); }
		public virtual void print(float f) { text(java.lang.Float.toString(f), false); }
		public virtual void print(double d) { text(java.lang.Double.toString(d), false); }
		public virtual void print(bool b) { text(b ? "true" : "false", false); }

		public virtual void println() { text("", true); }
		public virtual void println(string s) { text(s == null ? "null" : s, true); }
		public virtual void println(object o) { text(IOHelper.str(o), true); }
		public virtual void println(char c) { text(c.ToString(), true); }
		public virtual void println(char[] s) { text(new string(s), true); }
		public virtual void println(int i) { text(i.ToString(System.Globalization.CultureInfo.InvariantCulture), true); }
		public virtual void println(long l) { text(l.ToString(System.Globalization.CultureInfo.InvariantCulture), true); }
		public virtual void println(float f) { text(java.lang.Float.toString(f), true); }
		public virtual void println(double d) { text(java.lang.Double.toString(d), true); }
		public virtual void println(bool b) { text(b ? "true" : "false", true); }
	}
}
