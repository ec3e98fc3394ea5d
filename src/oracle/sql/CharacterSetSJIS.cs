/*
 * Converts between bytes and integer character values in a mixed one- and two-byte encoding, and
 * getInstance builds it only for a converter whose group id is 4. decode classifies the first byte
 * to decide whether a second byte follows, and encode writes the value's significant bytes high
 * byte first.
 */
namespace oracle.sql
{
	using com.ms.vjsharp.cor;
	using System.Runtime.CompilerServices;
	using oracle.jdbc.driver;
	using oracle.sql.converter;

	[JavaFlags(0)]
	internal class CharacterSetSJIS : CharacterSetWithConverter
	{
		[JavaFlags(0)]
		internal CharacterSetSJIS(int charSetId, oracle.sql.converter.CharacterConverterSJIS converter) : base(charSetId, converter)
		{
		}

		[JavaFlags(8)]
		internal static CharacterSetSJIS getInstance(int charSetId, oracle.sql.converter.CharacterConverter converter)
		{
			if (converter.getGroupId() == 4)
			{
				return new CharacterSetSJIS(charSetId, (oracle.sql.converter.CharacterConverterSJIS)converter);
			}
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(0)]
		internal override int decode(CharacterWalker walker)
		{
			int num = (int)walker.bytes[walker.next] & 255;
			walker.next++;
			// Bytes above 223 or from 128 to 160 start a two-byte character; e.g. 0x81 0x40
			// decodes to 0x8140, while 0xB1 alone is returned as 177. A lead byte with nothing
			// after it throws, and next has already moved past it.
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

		[JavaFlags(0), JavaThrownExceptions("1;java/sql/SQLException;")]
		internal override void encode(CharacterBuffer grr, int chr)
		{
			int num = 0;
			int num2 = 1;
			// Counts bytes by shifting until the rest fits in 8 bits: for 0x8140 the loop ends
			// with num 8 and two bytes, which are written as 0x81 then 0x40.
			while (chr >> num > 255)
			{
				num = (short)(num + 8);
				num2 = (short)(num2 + 1);
			}
			CharacterSet.need(grr, num2);
			while (num >= 0)
			{
				grr.bytes[grr.next++] = (sbyte)(chr >> num & 255);
				num = (short)(num - 8);
			}
		}

		static CharacterSetSJIS()
		{
			RuntimeHelpers.RunClassConstructor(typeof(CharacterSet).TypeHandle);
			CharacterSetSJIS.CHAR_CONV_SUPERCLASS_NAME = "oracle.sql.converter.CharacterConverterSJIS";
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
