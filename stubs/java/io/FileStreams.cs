// J# runtime replacement (stand-in for vjslib): java.io.FileInputStream and java.io.FileOutputStream over System.IO.FileStream.
using System;

namespace java.io
{
	public class FileInputStream : InputStream
	{
		private System.IO.FileStream fs;

		public FileInputStream(string name)
		{
			if (name == null)
				throw new java.lang.NullPointerException();
			try
			{
				fs = new System.IO.FileStream(name, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite);
			}
			catch (Exception e) when (IOHelper.isIO(e) || e is ArgumentException)
			{
				throw new FileNotFoundException(name + " (" + e.Message + ")");
			}
		}

		public FileInputStream(File file) : this(file.getPath())
		{
		}

		public override int read()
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

		public override int read(sbyte[] b, int off, int len)
		{
			if (b == null)
				throw new java.lang.NullPointerException();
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

		public override long skip(long n)
		{
			try
			{
				// A negative n gives 0 and the target is clamped to the file length, so this never
				// moves backwards or past the end; Java's FileInputStream may skip backwards for a
				// negative n and may skip beyond the end of the file, counting those bytes too.
				if (n <= 0)
					return 0;
				long before = fs.Position;
				long target = Math.Min(before + n, fs.Length);
				if (target < before)
					target = before;
				fs.Position = target;
				return target - before;
			}
			catch (Exception e) when (IOHelper.isIO(e))
			{
				throw IOHelper.map(e);
			}
		}

		public override int available()
		{
			try
			{
				long a = fs.Length - fs.Position;
				return a > int.MaxValue ? int.MaxValue : (int)Math.Max(0, a);
			}
			catch (Exception e) when (IOHelper.isIO(e))
			{
				throw IOHelper.map(e);
			}
		}

		public override void close()
		{
			fs.Dispose();
		}
	}

	public class FileOutputStream : OutputStream
	{
		private System.IO.FileStream fs;

		public FileOutputStream(string name) : this(name, false)
		{
		}

		public FileOutputStream(string name, bool append)
		{
			if (name == null)
				throw new java.lang.NullPointerException();
			try
			{
				// Unbuffered, as Java's: each write reaches the file, closed or not.
				fs = new System.IO.FileStream(name, append ? System.IO.FileMode.Append : System.IO.FileMode.Create, System.IO.FileAccess.Write, System.IO.FileShare.ReadWrite, 1);
			}
			catch (Exception e) when (IOHelper.isIO(e) || e is ArgumentException)
			{
				throw new FileNotFoundException(name + " (" + e.Message + ")");
			}
		}

		public FileOutputStream(File file) : this(file.getPath(), false)
		{
		}

		public override void write(int b)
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

		public override void write(sbyte[] b, int off, int len)
		{
			if (b == null)
				throw new java.lang.NullPointerException();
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

		public override void flush()
		{
			try
			{
				fs.Flush();
			}
			catch (Exception e) when (IOHelper.isIO(e))
			{
				throw IOHelper.map(e);
			}
		}

		public override void close()
		{
			try
			{
				fs.Dispose();
			}
			catch (Exception e) when (IOHelper.isIO(e))
			{
				throw IOHelper.map(e);
			}
		}
	}

	/// <summary>An InputStream over a .NET stream (sockets, URLs, zip entries).</summary>
	internal class DotNetInputStream : InputStream
	{
		private readonly System.IO.Stream s;

		internal DotNetInputStream(System.IO.Stream s)
		{
			this.s = s;
		}

		public override int read()
		{
			try
			{
				return s.ReadByte();
			}
			catch (Exception e) when (IOHelper.isIO(e))
			{
				throw IOHelper.map(e);
			}
		}

		public override int read(sbyte[] b, int off, int len)
		{
			if (b == null)
				throw new java.lang.NullPointerException();
			IOHelper.checkBounds(b.Length, off, len);
			if (len == 0)
				return 0;
			try
			{
				int n = s.Read(IOHelper.B(b), off, len);
				return n == 0 ? -1 : n;
			}
			catch (Exception e) when (IOHelper.isIO(e))
			{
				throw IOHelper.map(e);
			}
		}

		public override int available()
		{
			try
			{
				if (s is System.Net.Sockets.NetworkStream)
					return ((System.Net.Sockets.NetworkStream)s).DataAvailable ? 1 : 0;
				if (s.CanSeek)
					return (int)Math.Min(int.MaxValue, Math.Max(0, s.Length - s.Position));
				return 0;
			}
			catch (Exception e) when (IOHelper.isIO(e))
			{
				throw IOHelper.map(e);
			}
		}

		public override void close()
		{
			s.Dispose();
		}
	}

	/// <summary>An OutputStream over a .NET stream (sockets).</summary>
	internal class DotNetOutputStream : OutputStream
	{
		private readonly System.IO.Stream s;

		internal DotNetOutputStream(System.IO.Stream s)
		{
			this.s = s;
		}

		public override void write(int b)
		{
			try
			{
				s.WriteByte((byte)b);
			}
			catch (Exception e) when (IOHelper.isIO(e))
			{
				throw IOHelper.map(e);
			}
		}

		public override void write(sbyte[] b, int off, int len)
		{
			if (b == null)
				throw new java.lang.NullPointerException();
			IOHelper.checkBounds(b.Length, off, len);
			try
			{
				s.Write(IOHelper.B(b), off, len);
			}
			catch (Exception e) when (IOHelper.isIO(e))
			{
				throw IOHelper.map(e);
			}
		}

		public override void flush()
		{
			try
			{
				s.Flush();
			}
			catch (Exception e) when (IOHelper.isIO(e))
			{
				throw IOHelper.map(e);
			}
		}

		public override void close()
		{
			s.Dispose();
		}
	}

	/// <summary>A .NET stream over a java.io.OutputStream (for System.IO.Compression).</summary>
	internal class JavaOutputAsStream : System.IO.Stream
	{
		private readonly OutputStream o;
		internal JavaOutputAsStream(OutputStream o) { this.o = o; }
		public override bool CanRead { get { return false; } }
		public override bool CanSeek { get { return false; } }
		public override bool CanWrite { get { return true; } }
		public override long Length { get { throw new NotSupportedException(); } }
		public override long Position { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public override void Flush() { o.flush(); }
		public override int Read(byte[] buffer, int offset, int count) { throw new NotSupportedException(); }
		public override long Seek(long offset, System.IO.SeekOrigin origin) { throw new NotSupportedException(); }
		public override void SetLength(long value) { throw new NotSupportedException(); }
		public override void Write(byte[] buffer, int offset, int count) { o.write(IOHelper.S(buffer), offset, count); }
	}

	/// <summary>A .NET stream over a java.io.InputStream (for System.IO.Compression).</summary>
	internal class JavaInputAsStream : System.IO.Stream
	{
		private readonly InputStream i;
		internal JavaInputAsStream(InputStream i) { this.i = i; }
		public override bool CanRead { get { return true; } }
		public override bool CanSeek { get { return false; } }
		public override bool CanWrite { get { return false; } }
		public override long Length { get { throw new NotSupportedException(); } }
		public override long Position { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public override void Flush() { }
		public override int Read(byte[] buffer, int offset, int count)
		{
			if (count == 0)
				return 0;
			int n = IOHelper.readInto(i, buffer, offset, count);
			// A Java end of stream (-1) becomes 0, which a .NET Stream caller reads as the end.
			return n < 0 ? 0 : n;
		}
		public override long Seek(long offset, System.IO.SeekOrigin origin) { throw new NotSupportedException(); }
		public override void SetLength(long value) { throw new NotSupportedException(); }
		public override void Write(byte[] buffer, int offset, int count) { throw new NotSupportedException(); }
	}
}
