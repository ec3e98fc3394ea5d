// ocean.common.StringBuild: a one-use string builder that dispose turns into its text.
using System;
using System.Text;

namespace ocean.common
{
	/// <summary>
	/// Appends text pieces; dispose returns the text built and ends the builder, so each builder
	/// gives exactly one string.
	/// </summary>
	public class StringBuild
	{
		private StringBuilder sb;

		public StringBuild()
		{
			sb = new StringBuilder();
		}

		/// <summary>
		/// capacity is only a size hint.
		/// </summary>
		public StringBuild(int capacity)
		{
			sb = new StringBuilder(capacity < 0 ? 0 : capacity);
		}

		/// <summary>
		/// A null string appends "null", as Java string concatenation does.
		/// </summary>
		public virtual void append(string s)
		{
			getBuilder().Append(s == null ? "null" : s);
		}

		public virtual void append(char c)
		{
			getBuilder().Append(c);
		}

		public virtual void append(object o)
		{
			getBuilder().Append(o == null ? "null" : o.ToString());
		}

		/// <summary>
		/// Returns the text and drops the buffer; any later call on this builder fails.
		/// </summary>
		public virtual string dispose()
		{
			string result = getBuilder().ToString();
			sb = null;
			return result;
		}

		private StringBuilder getBuilder()
		{
			if (sb == null)
			{
				throw Err.err("StringBuild used after dispose");
			}
			return sb;
		}
	}
}
