// PDF/PS generator byte buffer: grows as text and binary parts are appended; text is written one
// byte per character (the low eight bits), numbers big-endian as font tables need them.
namespace genrap.pdfgenerator.utils
{
	public class ByteBufferBuilder
	{
		private const int DEFAULT_CAPACITY = 256;
		private sbyte[] buffer;
		private int count;

		public ByteBufferBuilder()
			: this(DEFAULT_CAPACITY)
		{
		}

		public ByteBufferBuilder(int capacity)
		{
			buffer = new sbyte[capacity > 0 ? capacity : DEFAULT_CAPACITY];
			count = 0;
		}

		/// <summary>
		/// Makes room for n more bytes, at least doubling the buffer so appends stay linear.
		/// </summary>
		private void ensure(int n)
		{
			int need = count + n;
			if (need <= buffer.Length)
				return;
			int size = buffer.Length * 2;
			if (size < need)
				size = need;
			sbyte[] bigger = new sbyte[size];
			System.Array.Copy(buffer, 0, bigger, 0, count);
			buffer = bigger;
		}

		public virtual ByteBufferBuilder append(string s)
		{
			if (s == null)
				s = "null";
			int len = s.Length;
			ensure(len);
			for (int i = 0; i < len; i++)
				buffer[count++] = unchecked((sbyte) s[i]);
			return this;
		}

		public virtual ByteBufferBuilder append(char c)
		{
			ensure(1);
			buffer[count++] = unchecked((sbyte) c);
			return this;
		}

		public virtual ByteBufferBuilder append(sbyte b)
		{
			ensure(1);
			buffer[count++] = b;
			return this;
		}

		/// <summary>
		/// Appends what other holds so far; other itself is left as it is.
		/// </summary>
		public virtual ByteBufferBuilder append(ByteBufferBuilder other)
		{
			return append(other.buffer, 0, other.count);
		}

		public virtual ByteBufferBuilder append(sbyte[] bytes)
		{
			return append(bytes, 0, bytes.Length);
		}

		/// <summary>
		/// Appends the first len bytes of bytes.
		/// </summary>
		public virtual ByteBufferBuilder append(sbyte[] bytes, int len)
		{
			return append(bytes, 0, len);
		}

		private ByteBufferBuilder append(sbyte[] bytes, int off, int len)
		{
			ensure(len);
			System.Array.Copy(bytes, off, buffer, count, len);
			count += len;
			return this;
		}

		public virtual ByteBufferBuilder append(ByteArrayContainer container)
		{
			return append(container.content, container.off, container.count);
		}

		/// <summary>
		/// Appends a 32-bit value, high byte first.
		/// </summary>
		public virtual ByteBufferBuilder appendInt(int v)
		{
			ensure(4);
			buffer[count++] = unchecked((sbyte) (v >> 24));
			buffer[count++] = unchecked((sbyte) (v >> 16));
			buffer[count++] = unchecked((sbyte) (v >> 8));
			buffer[count++] = unchecked((sbyte) v);
			return this;
		}

		/// <summary>
		/// Appends the low 16 bits of v, high byte first.
		/// </summary>
		public virtual ByteBufferBuilder appendShort(int v)
		{
			ensure(2);
			buffer[count++] = unchecked((sbyte) (v >> 8));
			buffer[count++] = unchecked((sbyte) v);
			return this;
		}

		/// <summary>
		/// Number of bytes appended so far, i.e. the offset the next byte gets.
		/// </summary>
		public virtual int getOffset()
		{
			return count;
		}

		/// <summary>
		/// Hands the collected bytes over; the builder starts empty afterwards, so the returned
		/// container is never changed by later appends.
		/// </summary>
		public virtual ByteArrayContainer dispose()
		{
			ByteArrayContainer result = new ByteArrayContainer(buffer, 0, count);
			buffer = new sbyte[DEFAULT_CAPACITY];
			count = 0;
			return result;
		}
	}
}
