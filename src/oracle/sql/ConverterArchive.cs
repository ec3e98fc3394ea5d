/*
 * Writes serialized objects as named entries into a zip file and reads them back, either from a
 * zip file by entry name or from a class resource. An insert session runs openArchiveforInsert,
 * then any number of insertObj calls, then closeArchiveforInsert. The zip name stored by the open
 * call is also the file that openArchiveforRead later opens. Failures on the write side are
 * swallowed, while failures opening or closing for read print the stack trace and end the process.
 */
namespace oracle.sql
{
using System;
using System.Runtime.CompilerServices;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

	public class ConverterArchive
	{
		private System.String m_izipName;
		private java.io.FileOutputStream m_ifStream;
		private java.util.zip.ZipOutputStream m_izStream;
		private java.io.InputStream m_riStream;
		private java.util.zip.ZipFile m_rzipFile;
		private static readonly System.String TEMPFILE;
		
		static ConverterArchive()
		{
			RuntimeHelpers.RunClassConstructor(typeof (ObjectImpl).TypeHandle);
			TEMPFILE = "gsstemp.zip";
		}
		
		public ConverterArchive()
		{
		}
		
		public virtual void  openArchiveforInsert(System.String zipName)
		{
			// The name is stored before the streams are opened, so it is kept even when opening
			// fails and openArchiveforRead still targets it.
			m_izipName = zipName;
			
			try
			{
				// On failure the exception is swallowed and both stream fields keep whatever
				// values they held before.
				m_ifStream = new java.io.FileOutputStream(m_izipName);
				m_izStream = new java.util.zip.ZipOutputStream(m_ifStream);
			}
			catch (java.io.FileNotFoundException)
			{
			}
			catch (java.io.IOException)
			{
			}
		}
		
		public virtual void  closeArchiveforInsert()
		{
			try
			{
				// The zip stream is closed first so it can finish writing the archive into the
				// file stream before that stream is closed.
				m_izStream.close();
				m_ifStream.close();
			}
			catch (java.io.IOException)
			{
			}
		}
		
		public virtual void  insertObj(System.Object obj, System.String entryName)
		{
			java.util.zip.ZipEntry zEntry = new java.util.zip.ZipEntry(entryName);
			
			try
			{
				// Each call adds one entry. A duplicate entryName makes putNextEntry throw, and
				// because that is an IOException it is swallowed and nothing is written.
				m_izStream.putNextEntry(zEntry);
				// The object stream is flushed rather than closed, as closing it would also close
				// the zip stream beneath it, given standard stream behaviour.
				java.io.ObjectOutputStream os = new java.io.ObjectOutputStream(m_izStream);
				os.writeObject(obj);
				os.flush();
				// Ends the entry so that the next insertObj can start a new one.
				m_izStream.closeEntry();
			}
			catch (java.io.IOException)
			{
			}
		}
		
		public virtual void  openArchiveforRead()
		{
			try
			{
				m_rzipFile = new java.util.zip.ZipFile(m_izipName);
			}
			catch (java.io.IOException ioe)
			{
				ioe.printStackTrace();
				// Ends the whole process with status 0 when the file cannot be opened.
				java.lang.System.exit(0);
			}
		}
		
		public virtual void  closeArchiveforRead()
		{
			try
			{
				m_rzipFile.close();
			}
			catch (java.io.IOException ioe)
			{
				ioe.printStackTrace();
				java.lang.System.exit(0);
			}
		}
		
		public virtual System.Object readObj(System.String resourceName)
		{
			// Looks the name up as a resource of this object's runtime class rather than in the
			// archive, and returns null when no such resource exists.
			java.net.URL url = ObjectImpl.getClass(this).getResource(resourceName);
			
			if (url == null)
				return null;
			
			try
			{
				java.io.InputStream input = url.openStream();
				java.io.ObjectInputStream ois = new java.io.ObjectInputStream(input);
				return ois.readObject();
			}
			catch (java.io.IOException)
			{
				return null;
			}
			catch (java.lang.ClassNotFoundException)
			{
				return null;
			}
		}
		
		public virtual System.Object readObj(System.String archiveName, System.String entryName)
		{
			try
			{
				java.io.FileInputStream fileIn = new java.io.FileInputStream(archiveName);
				java.util.zip.ZipInputStream zis = new java.util.zip.ZipInputStream(fileIn);
				System.Object obj = null;
				zis.available();
				// Walks the entries in order until the stream reports no more data or the named
				// entry is found. If the entry is absent, obj stays null.
				while (zis.available() != 0)
				{
					java.util.zip.ZipEntry ze = zis.getNextEntry();
					if (ze != null && ze.getName().Equals(entryName))
					{
						// Deserializes the object from the data of the current entry.
						java.io.ObjectInputStream ois = new java.io.ObjectInputStream(zis);
						obj = ois.readObject();
						break;
					}
				}
				zis.close();
				return obj;
			}
			catch (java.io.IOException)
			{
				return null;
			}
			catch (java.lang.ClassNotFoundException)
			{
				return null;
			}
		}
		
		[JavaFlags(0x408000)]
		public override System.String ToString()
		{
			return ObjectImpl.jloToString(this);
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(0x408004)]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
