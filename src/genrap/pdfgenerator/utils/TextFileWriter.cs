// PDF file writer: writes text (one byte per character) and byte buffers to a stream and tells
// each caller the file offset its part starts at, for the xref table.
namespace genrap.pdfgenerator.utils
{
	public class TextFileWriter
	{
		private readonly java.io.OutputStream @out;
		private int offset;
		private java.io.IOException firstErrorOrNull;

		public TextFileWriter(java.io.OutputStream @out)
		{
			this.@out = @out;
			offset = 0;
			firstErrorOrNull = null;
		}

		/// <returns>offset at which str starts</returns>
		public virtual int write(string str)
		{
			int len = str.Length;
			sbyte[] bytes = new sbyte[len];
			for (int i = 0; i < len; i++)
				bytes[i] = unchecked((sbyte) str[i]);
			return write(bytes, 0, len);
		}

		/// <returns>offset at which the container's bytes start</returns>
		public virtual int write(ByteArrayContainer container)
		{
			return write(container.content, container.off, container.count);
		}

		/// <summary>
		/// A write failure is kept and thrown by close, so the offsets stay consistent and the
		/// caller sees the error once, where it handles I/O errors.
		/// </summary>
		private int write(sbyte[] bytes, int off, int len)
		{
			int start = offset;
			if (firstErrorOrNull == null)
			{
				try
				{
					@out.write(bytes, off, len);
				}
				catch (java.io.IOException e)
				{
					firstErrorOrNull = e;
				}
			}
			offset += len;
			return start;
		}

		public virtual void close()
		{
			try
			{
				@out.close();
			}
			catch (java.io.IOException e)
			{
				if (firstErrorOrNull == null)
					firstErrorOrNull = e;
			}
			if (firstErrorOrNull != null)
				throw firstErrorOrNull;
		}
	}
}
