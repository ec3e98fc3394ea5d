// PDF writer into memory: a TextFileWriter over a byte array stream, for getData.
namespace genrap.pdfgenerator.utils
{
	public class ByteArrayWriter : TextFileWriter
	{
		private readonly java.io.ByteArrayOutputStream bytes;

		private ByteArrayWriter(java.io.ByteArrayOutputStream bytes)
			: base(bytes)
		{
			this.bytes = bytes;
		}

		public static ByteArrayWriter create()
		{
			return new ByteArrayWriter(new java.io.ByteArrayOutputStream());
		}

		public virtual sbyte[] getByteArray()
		{
			return bytes.toByteArray();
		}
	}
}
