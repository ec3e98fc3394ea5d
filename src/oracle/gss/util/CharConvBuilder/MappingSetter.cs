/*
 * Base class for the setters that receive (Oracle code, Unicode code) pairs from the mapping
 * parsers. set is called once per pair and reports whether the pair was accepted, finish runs
 * after all pairs, and the id given to the constructor is kept in m_charConvID. Hex helpers format
 * code points for error messages.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
namespace oracle.gss.util.CharConvBuilder
{
	public abstract class MappingSetter
	{
		[JavaFlags(24)]
		internal const int LINELENGTH = 80;

		/// <summary>
		/// 255, the largest single-byte code; subclasses size 256-entry tables from it.
		/// </summary>
		[JavaFlags(24)]
		internal const int ORACHARMASK = 255;

		[JavaFlags(24)]
		internal const int UCSCHARWIDTH = 16;

		[JavaFlags(24)]
		internal const int ORACHARWIDTH = 16;

		[JavaFlags(24)]
		internal const int BYTEWIDTH = 8;

		[JavaFlags(24)]
		internal const int HIBYTEMASK = 65280;

		[JavaFlags(24)]
		internal const int LOWBYTEMASK = 255;

		/// <summary>
		/// Marks a code with no mapping in subclass tables.
		/// </summary>
		[JavaFlags(24)]
		internal const int INVALID_ORA_CHAR = -1;

		[JavaFlags(0)]
		internal int m_charConvID;

		[JavaFlags(1024)]
		[JavaThrownExceptions("1;java/io/IOException;")]
		internal abstract bool @set(int oraChar, int ucsChar);

		[JavaFlags(0)]
		internal MappingSetter(int charConvId)
		{
			m_charConvID = charConvId;
		}

		/// <summary>
		/// Default does nothing; subclasses build their final tables here.
		/// </summary>
		[JavaFlags(0)]
		internal virtual void finish()
		{
		}

		[JavaFlags(0)]
		internal virtual void printErrorMsg(string message)
		{
			java.lang.System.err.println(message);
		}

		/// <summary>
		/// Pads to six characters: 0x1F gives "1f" and the prefix "0x00", so "0x001f".
		/// </summary>
		[JavaFlags(8)]
		internal static string intToHex(int value)
		{
			string hex = Integer.toHexString(value);
			string prefix = StringImpl.substring("0x0000", 0, 6 - StringImpl.length(hex));
			StringBuffer stringBuffer = new StringBuffer(prefix);
			stringBuffer = stringBuffer.append(hex);
			return stringBuffer.ToString();
		}

		/// <summary>
		/// Pads to ten characters; a negative value such as -1 yields eight hex digits, so
		/// "0xffffffff".
		/// </summary>
		[JavaFlags(8)]
		internal static string intToHex8(int value)
		{
			string hex = Integer.toHexString(value);
			string prefix = StringImpl.substring("0x00000000", 0, 10 - StringImpl.length(hex));
			StringBuffer stringBuffer = new StringBuffer(prefix);
			stringBuffer = stringBuffer.append(hex);
			return stringBuffer.ToString();
		}

		[JavaFlags(4227072)]
		public override string ToString()
		{
			return ObjectImpl.jloToString(this);
		}

		/// <summary>
		/// Declared to throw CloneNotSupportedException; the shallow copy itself comes from
		/// base.MemberwiseClone.
		/// </summary>
		[JavaFlags(4227076)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
