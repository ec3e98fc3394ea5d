/*
 * Splits a decimal string into a whole part and two fraction digits as a pair of longs, giving
 * null when the text is not a number or a part does not fit in a long.
 */
using genrap.geom.arrays.types;
using genrap.geom.data.types;
using genrap.geom.intf.types;
using genrap.reportschema;
using genrap.reportschema.document;

using ocean.common;

namespace genrap.geom.data.expr
{
	public class RoundAndTruncateHelper
	{
		public static TwoLongs/*?*/ tryConvertToTruncAndFract(DataString value)
		{
			string str = value.getVal();
			
			BigNum num = BigNum.tryParseDecimal(str);
			
			TwoLongs pair;
			if (null == num)
			{
				pair = null;
			}
			else
			{
				// "12.34" gives trunc 12 and fraction 0.34, then 34; abs keeps the minor part
				// non-negative for a negative input.
				num = BigNum.round(num, 2);
				
				BigNum trunc = BigNum.truncate(num);
				num = BigNum.sub(num, trunc);
				
				num = RoundAndTruncateHelper.abs(num);
				
				num = BigNum.mul(num, BigNum.fromInt(100));
				
				if (!checkIsLong(trunc)) {
					pair = null;
				}
				else if (!checkIsLong(num)) {
					pair = null;
				}
				else {
					pair = TwoLongs.create(trunc.toLong(), num.toLong());
				}
			}
			
			return pair;
		}

		/// <summary>
		/// Range check against long so toLong only sees values it can hold.
		/// </summary>
		private static bool checkIsLong(BigNum big)
		{
			bool result;
			if (BigNum.cmp(big, BigNum.fromLong(long.MaxValue)) > 0)
			{
				result = false;
			}
			else if (BigNum.cmp(big, BigNum.fromLong(long.MinValue)) < 0)
			{
				result = false;
			}
			else
			{
				result = true;
			}
			
			return result;
		}

		private static BigNum abs(BigNum big)
		{
			BigNum result;
			if (BigNum.cmp(big, BigNum.fromInt(0)) >= 0)
			{
				result = big;
			}
			else
			{
				result = BigNum.neg(big);
			}
			
			return result;
		}
	}
}
