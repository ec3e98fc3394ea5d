/*
 * Converts between bytes and character values in an encoding where byte 14 switches the stream
 * into two-byte characters and byte 15 switches it back to single bytes; getInstance builds it
 * only for converters whose group id is 7. decode reads one or two bytes using the same lead-byte
 * ranges as the SJIS set. encode inspects what the CharacterBuffer already holds to decide whether
 * a switch byte must come before the new character.
 */
namespace oracle.sql
{
	using com.ms.vjsharp.cor;
	using System.Runtime.CompilerServices;
	using oracle.jdbc.driver;
	using oracle.sql.converter;

	[JavaFlags(0)]
	internal class CharacterSetShift : CharacterSetWithConverter
	{
		[JavaFlags(0)]
		internal CharacterSetShift(int charSetId, oracle.sql.converter.CharacterConverterShift converter) : base(charSetId, converter)
		{
		}

		[JavaFlags(8)]
		internal static CharacterSetShift getInstance(int charSetId, oracle.sql.converter.CharacterConverter converter)
		{
			if (converter.getGroupId() == 7)
			{
				return new CharacterSetShift(charSetId, (oracle.sql.converter.CharacterConverterShift)converter);
			}
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(0)]
		internal override int decode(CharacterWalker walker)
		{
			int num = (int)walker.bytes[walker.next] & 255;
			walker.next++;
			if (num > 223 || (num > 127 && num < 161))
			{
				if (walker.end > walker.next)
				{
					num = (num << 8 | ((int)walker.bytes[walker.next] & 255));
					walker.next++;
				}
				else
				{
					java.sql.SQLException sQLException = new java.sql.SQLException("destination too small");
					throw sQLException;
				}
			}
			return num;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(0)]
		internal override void encode(CharacterBuffer grr, int chr)
		{
			bool flag = false;
			// Finds the current mode from the most recent 14 or 15 already written; if neither is
			// found, the buffer is treated as being in single-byte mode.
			for (int next = grr.next - 1; next >= 0; next--)
			{
				if (grr.bytes[next] == 15)
				{
					flag = false;
					break;
				}
				if (grr.bytes[next] == 14)
				{
					flag = true;
					break;
				}
			}
			int num = 0;
			int num2 = 1;
			while (chr >> num > 255)
			{
				num = (short)(num + 8);
				num2 = (short)(num2 + 1);
			}
			// Only one- and two-byte values fit this scheme, so any positive value above 0xFFFF is
			// rejected.
			if (num2 > 2)
			{
				java.sql.SQLException ex = new java.sql.SQLException("Character invalid, too many bytes");
				throw ex;
			}
			bool flag2 = false;
			bool flag3 = false;
			// A mode change adds one byte to the reservation: e.g. encoding 0x4142 into an empty
			// buffer writes 14, 0x41, 0x42, and a following 0x41 writes 15, 0x41.
			if (num2 == 1 && flag)
			{
				flag2 = true;
				num2 = (short)(num2 + 1);
			}
			if (num2 == 2 && !flag)
			{
				flag3 = true;
				num2 = (short)(num2 + 1);
			}
			CharacterSet.need(grr, num2);
			if (flag2)
			{
				grr.bytes[grr.next++] = 15;
			}
			if (flag3)
			{
				grr.bytes[grr.next++] = 14;
			}
			while (num >= 0)
			{
				grr.bytes[grr.next++] = (sbyte)(chr >> num & 255);
				num = (short)(num - 8);
			}
		}

		static CharacterSetShift()
		{
			RuntimeHelpers.RunClassConstructor(typeof(CharacterSet).TypeHandle);
			CharacterSetShift.CHAR_CONV_SUPERCLASS_NAME = "oracle.sql.converter.CharacterConverterShift";
		}

		[JavaFlags(24)]
		internal static readonly string CHAR_CONV_SUPERCLASS_NAME;

		[JavaFlags(24)]
		internal const short MAX_7BIT = 127;

		[JavaFlags(24)]
		internal const short MIN_8BIT_SB = 161;

		[JavaFlags(24)]
		internal const short MAX_8BIT_SB = 223;

		[JavaFlags(8)]
		internal static java.lang.Class m_charConvSuperclass;
	}
}
