// J# runtime replacement (stand-in for vjslib): java.lang.StringBuffer with Java's text rules for appended values.
// Every append overload Java has is here, so no call silently binds to another one (char to int, bool to object).
using System;
using global::System.Text;

namespace java.lang
{
	[Serializable]
	public sealed class StringBuffer
	{
		/// <summary>
		/// Unlike java.lang.StringBuffer, whose methods are synchronized, this class takes no lock
		/// around the wrapped StringBuilder, so one instance used from several threads needs
		/// locking by its callers.
		/// </summary>
		private readonly StringBuilder sb;

		public StringBuffer()
		{
			sb = new StringBuilder(16);
		}

		public StringBuffer(int length)
		{
			if (length < 0)
				throw new NegativeArraySizeException();
			sb = new StringBuilder(length);
		}

		public StringBuffer(string str)
		{
			if (str == null)
				throw new NullPointerException();
			sb = new StringBuilder(str, str.Length + 16);
		}

		public int length()
		{
			return sb.Length;
		}

		public char charAt(int index)
		{
			if (index < 0 || index >= sb.Length)
				throw new StringIndexOutOfBoundsException("String index out of range: " + index);
			return sb[index];
		}

		public void setCharAt(int index, char ch)
		{
			if (index < 0 || index >= sb.Length)
				throw new StringIndexOutOfBoundsException("String index out of range: " + index);
			sb[index] = ch;
		}

		// Shortens, or pads with '\0'.
		public void setLength(int newLength)
		{
			if (newLength < 0)
				throw new StringIndexOutOfBoundsException("String index out of range: " + newLength);
			if (newLength <= sb.Length)
				sb.Length = newLength;
			else
				sb.Append('\0', newLength - sb.Length);
		}

		public StringBuffer append(string str)
		{
			sb.Append(str ?? "null");
			return this;
		}

		public StringBuffer append(object obj)
		{
			sb.Append(JavaText.valueOf(obj));
			return this;
		}

		public StringBuffer append(char[] str)
		{
			if (str == null)
				throw new NullPointerException();
			sb.Append(str);
			return this;
		}

		public StringBuffer append(char[] str, int offset, int len)
		{
			if (str == null)
				throw new NullPointerException();
			if (offset < 0 || len < 0 || offset > str.Length - len)
				throw new ArrayIndexOutOfBoundsException();
			sb.Append(str, offset, len);
			return this;
		}

		public StringBuffer append(bool b)
		{
			sb.Append(b ? "true" : "false");
			return this;
		}

		public StringBuffer append(char c)
		{
			sb.Append(c);
			return this;
		}

		public StringBuffer append(int i)
		{
			sb.Append(JavaText.intToString(i));
			return this;
		}

		public StringBuffer append(long l)
		{
			sb.Append(JavaText.longToString(l));
			return this;
		}

		public StringBuffer append(float f)
		{
			sb.Append(JavaText.floatToString(f));
			return this;
		}

		public StringBuffer append(double d)
		{
			sb.Append(JavaText.doubleToString(d));
			return this;
		}

		public StringBuffer insert(int offset, string str)
		{
			if (offset < 0 || offset > sb.Length)
				throw new StringIndexOutOfBoundsException("String index out of range: " + offset);
			sb.Insert(offset, str ?? "null");
			return this;
		}

		public StringBuffer insert(int offset, char c)
		{
			if (offset < 0 || offset > sb.Length)
				throw new StringIndexOutOfBoundsException("String index out of range: " + offset);
			sb.Insert(offset, c);
			return this;
		}

		public string toString()
		{
			return sb.ToString();
		}

		public override string ToString()
		{
			return sb.ToString();
		}
	}
}
