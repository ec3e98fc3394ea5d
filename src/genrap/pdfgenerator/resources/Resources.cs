/*
 * Loads a file embedded in the assembly as a manifest resource and returns it as a java.io
 * InputStream. tryGetInputStream looks the name up in the namespace of the Resources type and
 * reads the whole resource into memory. It then copies the bytes into a signed-byte array and
 * wraps that in a ByteArrayInputStream, so the returned stream does not depend on the assembly
 * stream. A missing resource gives null, and any exception during lookup or reading is rethrown
 * through Err.err with the file name attached.
 */
using ocean.common;

namespace genrap.pdfgenerator.resources
{
	public class Resources 
	{
		public static java.io.InputStream tryGetInputStream(string fileName)
		{
			try
			{
				java.lang.Class resourcesCls = java.lang.Class.FromType(typeof(Resources));
				System.Type resourcesType = java.lang.Class.ToType(resourcesCls);
				System.Reflection.Assembly resourcesAssembly = resourcesType.Assembly;
				// The using block disposes the resource stream on every exit, including the null
				// return and thrown exceptions.
				using (System.IO.Stream resourceFileStream = resourcesAssembly.GetManifestResourceStream(resourcesType, fileName))
				{
					if (resourceFileStream == null)
					{
						return null;
					}
					int size = (int) resourceFileStream.Length;
					int toBeRead = size;
					byte[] resBuf = new byte[size];
					int pos = 0;
					// Read may return fewer bytes than requested, so the loop continues until the
					// buffer is full or Read returns 0 at end of stream; in that case the rest of
					// the buffer stays zero.
					while (toBeRead > 0) 
					{
						int bytesRead = resourceFileStream.Read(resBuf, pos, toBeRead);
						if (bytesRead == 0) 
						{
							break;
						}
						pos += bytesRead;
						toBeRead -= bytesRead;
					}
					resourceFileStream.Close();
					// java.io streams work on sbyte, so each byte is reinterpreted rather than
					// range-checked; for example 200 becomes -56.
					sbyte[] data = new sbyte[size];
					for (int i = 0; i < size; i++) 
					{
						data[i] = (sbyte) resBuf[i];
					}
					return new java.io.ByteArrayInputStream(data);
				}
			}
			catch (System.Exception t)
			{
				throw ocean.common.Err.err("Unable to get resource from file " + fileName, t);
			}
		}
		
		public Resources() 
		{
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			object __cloneResult = base.MemberwiseClone();
			
			return __cloneResult;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4227073)]
		public override string ToString()
		{
			string __toStringResult = com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			
			return __toStringResult;
		}
	}
}
