/*
 * Wraps a java.lang.StringBuffer so text can be appended piece by piece, read back as one string,
 * and reset. Every method works on the single buf field, which clear swaps for a new empty buffer.
 */
using System;
using java.lang;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
namespace genrap.rtfimporter.utils
{
	
	public class StringBufferWrapper
	{
		
		private StringBuffer buf;
		
		public StringBufferWrapper()
		{
			this.buf = new StringBuffer();
		}

		public StringBufferWrapper(string str)
		{
			// The buffer starts out holding str, and later appends are added after it.
			this.buf = new StringBuffer(str);
		}

		/// <summary>
		/// Resets this wrapper.
		/// </summary>
		public virtual void  clear()
		{
			// Resets by swapping in a new empty buffer rather than truncating the old one.
			this.buf = new StringBuffer();
		}
		
		/// <summary>
		/// Appends a string.
		/// </summary>
		public virtual void  append(string str)
		{
			this.buf.append(str);
		}
		
		/// <returns>The string contained in this wrapper. </returns>
		public virtual string getString()
		{
			// Returns the text as it stands now, so appends made afterwards do not show in an
			// earlier result.
			return this.buf.ToString();
		}
		
		#region Cloneable
		
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		#endregion
		#region Object
		
		[JavaFlags(4227073)]
		public override string ToString()
		{
			return ObjectImpl.jloToString(this);
		}
		
		#endregion
	}
}
