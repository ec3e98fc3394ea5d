// J# runtime replacement (stand-in for vjslib): java.util.zip ZipEntry, ZipFile, ZipInputStream, ZipOutputStream over System.IO.Compression.
using System;
using System.IO.Compression;

namespace java.util.zip
{
	public class ZipException : java.io.IOException
	{
		public ZipException() { }
		public ZipException(string message) : base(message) { }
	}

	public class ZipEntry
	{
		private readonly string name;
		internal long size = -1;

		public ZipEntry(string name)
		{
			if (name == null)
				throw new java.lang.NullPointerException("name");
			if (name.Length > 0xFFFF)
				throw new java.lang.IllegalArgumentException("entry name too long");
			this.name = name;
		}

		public virtual string getName()
		{
			return name;
		}

		public virtual long getSize()
		{
			return size;
		}

		public virtual bool isDirectory()
		{
			return name.EndsWith("/");
		}

		public override string ToString()
		{
			return getName();
		}
	}

	public class ZipFile
	{
		private readonly string name;
		private System.IO.FileStream fs;
		private ZipArchive archive;

		public ZipFile(string name)
		{
			this.name = name;
			try
			{
				fs = new System.IO.FileStream(name, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read);
			}
			catch (Exception e) when (java.io.IOHelper.isIO(e) || e is ArgumentException)
			{
				throw new java.io.FileNotFoundException(name + " (" + e.Message + ")");
			}
			try
			{
				archive = new ZipArchive(fs, ZipArchiveMode.Read, false);
			}
			catch (Exception e)
			{
				fs.Dispose();
				throw new ZipException("error in opening zip file " + name + ": " + e.Message);
			}
		}

		public virtual string getName()
		{
			return name;
		}

		public virtual void close()
		{
			if (archive != null)
			{
				archive.Dispose();
				archive = null;
			}
		}
	}

	/// <summary>Reads the entries of a zip stream in order; available() is 0 once the current entry (or the archive) is exhausted, as in Java.</summary>
	public class ZipInputStream : java.io.InputStream
	{
		private java.io.InputStream @in;
		private ZipArchive archive;
		private int next;
		private System.IO.Stream entryStream;
		private bool entryEOF;
		private bool closed;

		public ZipInputStream(java.io.InputStream @in)
		{
			if (@in == null)
				throw new java.lang.NullPointerException("in is null");
			this.@in = @in;
		}

		private void ensureOpen()
		{
			if (closed)
				throw new java.io.IOException("Stream closed");
		}

		public virtual ZipEntry getNextEntry()
		{
			ensureOpen();
			closeEntry();
			try
			{
				if (archive == null)
					archive = new ZipArchive(new java.io.JavaInputAsStream(@in), ZipArchiveMode.Read, true);
				if (next >= archive.Entries.Count)
					return null;
				ZipArchiveEntry e = archive.Entries[next++];
				entryStream = e.Open();
				entryEOF = false;
				ZipEntry ze = new ZipEntry(e.FullName);
				ze.size = e.Length;
				return ze;
			}
			catch (java.lang.Throwable)
			{
				throw;
			}
			catch (Exception e)
			{
				throw new ZipException(e.Message);
			}
		}

		public virtual void closeEntry()
		{
			ensureOpen();
			if (entryStream != null)
			{
				entryStream.Dispose();
				entryStream = null;
			}
			entryEOF = true;
		}

		public override int available()
		{
			ensureOpen();
			return entryEOF ? 0 : 1;
		}

		public override int read()
		{
			sbyte[] b = new sbyte[1];
			return read(b, 0, 1) == -1 ? -1 : (b[0] & 0xff);
		}

		public override int read(sbyte[] b, int off, int len)
		{
			ensureOpen();
			java.io.IOHelper.checkBounds(b.Length, off, len);
			if (len == 0)
				return 0;
			if (entryStream == null)
				return -1;
			try
			{
				int n = entryStream.Read((byte[])(object)b, off, len);
				if (n <= 0)
				{
					entryEOF = true;
					return -1;
				}
				return n;
			}
			catch (Exception e) when (!(e is java.lang.Throwable))
			{
				throw new ZipException(e.Message);
			}
		}

		public override void close()
		{
			if (closed)
				return;
			if (entryStream != null)
				entryStream.Dispose();
			if (archive != null)
				archive.Dispose();
			closed = true;
			@in.close();
		}
	}

	public class ZipOutputStream : java.io.OutputStream
	{
		private java.io.OutputStream @out;
		private ZipArchive archive;
		private System.IO.Stream entryStream;
		private bool closed;

		public ZipOutputStream(java.io.OutputStream @out)
		{
			if (@out == null)
				throw new java.lang.NullPointerException();
			this.@out = @out;
			archive = new ZipArchive(new java.io.JavaOutputAsStream(@out), ZipArchiveMode.Create, true);
		}

		private void ensureOpen()
		{
			if (closed)
				throw new java.io.IOException("Stream closed");
		}

		public virtual void putNextEntry(ZipEntry e)
		{
			ensureOpen();
			if (entryStream != null)
				closeEntry();
			// ZipArchive.CreateEntry accepts a name already used, so duplicate entries get
			// written, whereas Java's putNextEntry throws ZipException for a duplicate entry name.
			entryStream = archive.CreateEntry(e.getName()).Open();
		}

		public virtual void closeEntry()
		{
			ensureOpen();
			if (entryStream != null)
			{
				entryStream.Dispose();
				entryStream = null;
			}
		}

		public override void write(int b)
		{
			write(new sbyte[] { (sbyte)b }, 0, 1);
		}

		public override void write(sbyte[] b, int off, int len)
		{
			ensureOpen();
			java.io.IOHelper.checkBounds(b.Length, off, len);
			if (entryStream == null)
				throw new ZipException("no current ZIP entry");
			entryStream.Write((byte[])(object)b, off, len);
		}

		public override void flush()
		{
			// Only checks that the stream is open; nothing is flushed through to @out, unlike
			// Java, whose flush goes on to the wrapped stream.
			ensureOpen();
		}

		public override void close()
		{
			if (closed)
				return;
			if (entryStream != null)
				closeEntry();
			archive.Dispose();
			closed = true;
			@out.close();
		}
	}
}
