/*
 * Maps characters of a fixed four-byte encoding to and from bytes, where the top two bytes of each
 * character must match one of the leading codes taken from the converter at construction.
 * getInstance builds the object only for a converter whose group id is 3. decode reads from a
 * CharacterWalker and encode appends to a CharacterBuffer, and both check the leading code against
 * m_leadingCodes and throw SQLException on a mismatch.
 */
namespace oracle.sql
{
	using com.ms.vjsharp.cor;
	using System.Runtime.CompilerServices;
	using oracle.jdbc.driver;
	using oracle.sql.converter;

	[JavaFlags(0)]
	internal class CharacterSetLCFixed : CharacterSetWithConverter
	{
		[JavaFlags(0)]
		internal CharacterSetLCFixed(int charSetId, oracle.sql.converter.CharacterConverterLCFixed converter) : base(charSetId, converter)
		{
			this.m_leadingCodes = converter.getLeadingCodes();
		}

		[JavaFlags(8)]
		internal static CharacterSetLCFixed getInstance(int charSetId, oracle.sql.converter.CharacterConverter converter)
		{
			if (converter.getGroupId() == 3)
			{
				return new CharacterSetLCFixed(charSetId, (oracle.sql.converter.CharacterConverterLCFixed)converter);
			}
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(0)]
		internal override int decode(CharacterWalker walker)
		{
			// Four unread bytes must remain before the leading code is even checked, so a short
			// tail throws even when its prefix would be valid.
			if (walker.end - walker.next < 4)
			{
				java.sql.SQLException ex = new java.sql.SQLException("destination too small");
				throw ex;
			}
			// Big-endian leading code from the next two bytes, read without advancing; e.g. bytes
			// 0x12 0x34 0xAB 0xCD give 0x1234, and if that code is listed the loop below returns
			// 0x1234ABCD and moves next forward by four.
			int i = ((int)walker.bytes[walker.next] & 255) << 8 | ((int)walker.bytes[walker.next + 1] & 255);
			for (int j = 0; j < this.m_leadingCodes.Length; j++)
			{
				if (i == (int)this.m_leadingCodes[j])
				{
					int k = 0;
					for (int l = 0; l < 4; l++)
					{
						k = (k << 8 | ((int)walker.bytes[walker.next++] & 255));
					}
					return k;
				}
			}
			java.sql.SQLException sQLException = new java.sql.SQLException("Leading code invalid");
			throw sQLException;
		}

		[JavaFlags(0), JavaThrownExceptions("1;java/sql/SQLException;")]
		internal override void encode(CharacterBuffer buffer, int chr)
		{
			// The leading code is the upper 16 bits; a negative chr gives a negative value here
			// that never equals a char, so it throws.
			int num = chr >> 16;
			for (int i = 0; i < this.m_leadingCodes.Length; i++)
			{
				if (num == (int)this.m_leadingCodes[i])
				{
					CharacterSet.need(buffer, 4);
					for (int j = 3; j >= 0; j--)
					{
						buffer.bytes[buffer.next++] = (sbyte)(chr >> j * 8 & 255);
					}
					return;
				}
			}
			java.sql.SQLException sQLException = new java.sql.SQLException("Leading code invalid");
			throw sQLException;
		}

		static CharacterSetLCFixed()
		{
			RuntimeHelpers.RunClassConstructor(typeof(CharacterSet).TypeHandle);
			CharacterSetLCFixed.CHAR_CONV_SUPERCLASS_NAME = "oracle.sql.converter.CharacterConverterLCFixed";
		}

		[JavaFlags(24)]
		internal static readonly string CHAR_CONV_SUPERCLASS_NAME;

		[JavaFlags(24)]
		internal const int CHARLENGTH = 4;

		[JavaFlags(8)]
		internal static java.lang.Class m_charConvSuperclass;

		[JavaFlags(0)]
		internal char[] m_leadingCodes;
	}
}
