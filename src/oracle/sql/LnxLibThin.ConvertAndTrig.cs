/*
 * Formats, converts and computes numbers held in the lnx byte format, all in place on `sbyte`
 * arrays. lnxnuc lays out digits as fixed or scientific text, right-aligned in a char buffer,
 * rounding through lnxfpr until they fit. lnxnur builds a double from digit chunks scaled by
 * factorTable and powerTable. lnxqh2n parses hex digits into base-100 bytes, with a rounding pass
 * for long results. lnxpow, lnxqtra and lnxqtri compute powers, series-based trig, hyperbolic and
 * exponential values, and arc functions. They use the class's shared helpers and constants
 * (lnxmul, lnxdiv, lnxadd, lnxsub, lnxcmp, lnxqone, lnxqtwo), and lnxqtri calls lnxtan inside its
 * Newton loop.
 */
namespace oracle.sql
{
	using System;
	using static oracle.sql.NUMBER;

	internal partial class LnxLibThin : LnxLib
	{
		/// <summary>
		/// Converts a number in lnx format to its text form, right-aligned in the given width.
		/// A negative width forces scientific notation.
		/// </summary>
		/// <exception cref="java.sql.SQLException"> thrown when a format is given or the width is too small </exception>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual System.String lnxnuc(sbyte[] number, int width, System.String format)
		{
			// Only scratch[0] is used: it holds the exponent value that indexes LnxqComponents_P
			// when the exponent digits are written.
			sbyte[] scratch = new sbyte[LNXM_NUM];
			char[] chars;
			char decimalPoint;
			int fixedAllowed;
			char[] buffer;
			int negative;
			sbyte[][] components;
			int available;
			int retry;
			int useFixed;
			int length;
			int padding;
			int index;
			int lastIndex;
			int digitCount;
			int maxDigits;
			int hasPoint;
			int pointInPair = 0;
			int leadingHalf;
			int trailingHalf;
			int mask;
			int pairsBefore;
			int pairsAfter;
			int start;
			int byteIndex;
			int pos;
			int end;
			int zeroCount;
			int leadingZeros;
			int exponent;
			java.sql.SQLException error;
			// Every non-null format is rejected with error 12, so only the default layout is ever
			// produced.
			if (format != null)
			{
				error = new java.sql.SQLException(oracle.core.lmx.CoreException.getMessage((sbyte)12));
				throw error;
			}
			chars = lnx_chars;
			decimalPoint = '.';
			// Error 13 is the same error raised later whenever the text cannot fit in the width.
			if (width == 0)
			{
				error = new java.sql.SQLException(oracle.core.lmx.CoreException.getMessage((sbyte)13));
				throw error;
			}
			// A negative width disables fixed notation; it is then negated so that the buffer
			// length is always the absolute width.
			if (width < 0)
			{
				fixedAllowed = 0;
			}
			else
			{
				fixedAllowed = 1;
			}
			if (fixedAllowed == 0)
			{
				width = -width;
			}
			buffer = new char[width];
			bool isNegative = !NUMBER._isPositive(number);
			negative = isNegative ? 1 : 0;
			// Negative numbers read digits through LnxqComponents_N and reserve one column for the
			// sign, so available is width - 1.
			if (isNegative)
			{
				components = LnxqComponents_N;
				available = width - 1;
			}
			else
			{
				components = LnxqComponents_P;
				available = width;
			}
			// The loop repeats only after lnxfpr rounds the number to fewer digits; rounding can
			// carry into a new exponent, so the layout is recomputed from scratch each time.
			retry = 1;
			while (retry != 0)
			{
				useFixed = fixedAllowed;
				length = number.Length;
				// A one-byte number whose masked byte equals LNXSGNBT is written as the single
				// chars[0] in fixed mode, or as a five-character form in scientific mode, which
				// needs width >= 5. Any other one-byte number is written as two characters and
				// needs width >= 2.
				if (length == 1)
				{
					if ((number[0] & MINUB1MAXVAL) == LNXSGNBT)
					{
						if (useFixed != 0)
						{
							padding = width - 1;
							buffer[padding] = chars[0];
						}
						else
						{
							if (width < 5)
							{
								error = new java.sql.SQLException(oracle.core.lmx.CoreException.getMessage((sbyte)13));
								throw error;
							}
							padding = width - 5;
							buffer[padding] = chars[0];
							buffer[padding + 1] = chars[41];
							buffer[padding + 2] = chars[10];
							buffer[padding + 3] = chars[0];
							buffer[padding + 4] = chars[0];
						}
						if (padding != 0)
						{
							index = 0;
							for (; index < padding; index = 1 + index)
							{
								buffer[index] = chars[12];
							}
						}
						return new System.String(buffer);
					}
					if (width < 2)
					{
						error = new java.sql.SQLException(oracle.core.lmx.CoreException.getMessage((sbyte)13));
						throw error;
					}
					padding = width - 2;
					buffer[padding] = chars[11];
					buffer[padding + 1] = chars[21];
					if (padding != 0)
					{
						index = 0;
						for (; index < padding; index = 1 + index)
						{
							buffer[index] = chars[12];
						}
					}
					return new System.String(buffer);
				}
				// This two-byte pattern is written as the single character chars[21],
				// right-aligned.
				if (length == 2 && (number[0] & MINUB1MAXVAL) == MINUB1MAXVAL && (number[1] & MINUB1MAXVAL) == 101)
				{
					padding = width - 1;
					buffer[padding] = chars[21];
					if (padding != 0)
					{
						index = 0;
						for (; index < padding; index = 1 + index)
						{
							buffer[index] = chars[12];
						}
					}
					return new System.String(buffer);
				}
				if (negative != 0)
				{
					// A trailing byte of 102 on a negative number is excluded from the digit
					// count.
					if (number[length - 1] == 102)
					{
						length = -1 + length;
					}
					lastIndex = length - 1;
					// The negative exponent mirrors the positive one around 62 instead of 193; the
					// second byte decides whether the leading base-100 digit adds one more decimal
					// place.
					exponent = 2 * (62 - (number[0] & MINUB1MAXVAL)) + ((number[1] & MINUB1MAXVAL) >= 92 ? 0 : 1);
					digitCount = 2 * lastIndex - ((number[1] & MINUB1MAXVAL) <= 91 ? 0 : 1) - LnxqFirstDigit[number[lastIndex]];
				}
				else
				{
					lastIndex = length - 1;
					// Example: first byte 194, second byte 50 gives exponent 2*(194-193)+1 = 3; a
					// second byte of 5 would give 2. digitCount counts two decimals per digit
					// byte, drops one for a single-digit leading byte, and subtracts
					// LnxqFirstDigit of the last byte.
					exponent = 2 * ((number[0] & MINUB1MAXVAL) - 193) + ((number[1] & MINUB1MAXVAL) <= 10 ? 0 : 1);
					digitCount = 2 * lastIndex - ((number[1] & MINUB1MAXVAL) >= 11 ? 0 : 1) - LnxqFirstDigit[number[lastIndex]];
				}
				// Fixed notation is kept only if it fits. For exponent >= 0 the integer part needs
				// exponent+1 columns, so with available 10, exponent 12 falls back to scientific.
				// For negative exponents it is kept down to -5, whenever all digits and leading
				// zeros fit, or when available <= 6.
				if (useFixed != 0)
				{
					if (exponent >= 0)
					{
						useFixed = exponent < available ? 1 : 0;
					}
					else
					{
						useFixed = exponent >= -5 || digitCount - exponent <= available || available <= 6 ? 1 : 0;
					}
				}
				if (useFixed != 0)
				{
					if (exponent >= 0)
					{
						// When there is room after the integer digits, one column is kept for the
						// decimal point.
						maxDigits = available > exponent + 1 ? available - 1 : available;
					}
					else
					{
						// Example: exponent -3 leaves available-3 columns, because the point and
						// two leading zeros come before the digits.
						maxDigits = available + exponent;
					}
					if (maxDigits < digitCount)
					{
						number = lnxfpr(number, maxDigits);
						continue;
					}
					retry = 0;
					if (exponent >= 0)
					{
						// Fractional layout. leadingHalf is set for an even exponent, so the first
						// byte gives only its low digit. pairsBefore and pairsAfter count
						// characters and are cleared to even values by the mask. Example: exponent
						// 2 gives leadingHalf 1 and pairsBefore 2, so three integer digits come
						// from 1.5 bytes.
						if (digitCount > exponent + 1)
						{
							padding = available - (digitCount + 1);
							hasPoint = 1;
							pointInPair = 0;
							leadingHalf = (exponent & 1) > 0 ? 0 : 1;
							trailingHalf = (digitCount - exponent & 1) > 0 ? 0 : 1;
							mask = int.MaxValue;
							pairsBefore = (exponent + 1) & (mask - 1);
							pairsAfter = (digitCount - (exponent + 1)) & (mask - 1);
							start = padding;
						}
						else
						{
							// Integer layout with fewer digits than integer places. The trailing
							// zeros are written directly at their final columns, after the sign
							// and digits, before the shared digit pass runs.
							padding = available - (exponent + 1);
							zeroCount = exponent + 1 - digitCount;
							hasPoint = 0;
							leadingHalf = (exponent & 1) > 0 ? 0 : 1;
							// trailingHalf is set when zeroCount is odd: the last digit byte then
							// contributes only its high digit, and its low digit is the first of
							// the zeros.
							trailingHalf = (zeroCount & 1) <= 0 ? 0 : 1;
							pairsBefore = digitCount - (leadingHalf == 0 ? 0 : 1) - (trailingHalf == 0 ? 0 : 1);
							pairsAfter = 0;
							if (zeroCount != 0)
							{
								pos = padding + (negative == 0 ? 0 : 1) + digitCount;
								index = 0;
								for (; index < zeroCount; index = 1 + index)
								{
									buffer[pos + index] = chars[0];
								}
							}
							start = padding;
						}
					}
					else
					{
						// Purely fractional layout. The sign, point and leading zeros are written
						// here, and negative is cleared so the shared pass does not write the sign
						// again.
						padding = available - (digitCount - exponent);
						leadingZeros = -(exponent + 1);
						hasPoint = 0;
						leadingHalf = (leadingZeros & 1) <= 0 ? 0 : 1;
						trailingHalf = (leadingZeros + digitCount & 1) <= 0 ? 0 : 1;
						pairsBefore = 0;
						pairsAfter = digitCount - (leadingHalf == 0 ? 0 : 1) - (trailingHalf == 0 ? 0 : 1);
						pos = padding;
						if (negative != 0)
						{
							buffer[pos] = chars[11];
							pos = 1 + pos;
							negative = 0;
						}
						buffer[pos] = decimalPoint;
						pos = 1 + pos;
						if (leadingZeros != 0)
						{
							index = 0;
							for (; index < leadingZeros; index = 1 + index)
							{
								buffer[pos + index] = chars[0];
							}
							pos += leadingZeros;
						}
						start = pos;
					}
					// Left padding uses chars[12] for every column before the number.
					if (padding != 0)
					{
						index = 0;
						for (; index < padding; index = 1 + index)
						{
							buffer[index] = chars[12];
						}
					}
				}
				else
				{
					// Scientific mode reserves the point and a four-character exponent suffix,
					// plus one more column when the exponent needs three digits; fewer than two
					// mantissa digits is an error.
					maxDigits = available - (exponent <= 99 && exponent >= -99 ? 5 : 6);
					if (maxDigits < 2)
					{
						error = new java.sql.SQLException(oracle.core.lmx.CoreException.getMessage((sbyte)13));
						throw error;
					}
					if (maxDigits < digitCount)
					{
						number = lnxfpr(number, maxDigits);
						continue;
					}
					retry = 0;
					// pointInPair is set for an odd exponent, so the point goes between the two
					// digits of the first byte; otherwise the first byte gives one digit and the
					// point follows it.
					if (digitCount == 1)
					{
						zeroCount = maxDigits - 1;
						hasPoint = 1;
						pointInPair = (exponent & 1) <= 0 ? 0 : 1;
						leadingHalf = pointInPair ^ 1;
						trailingHalf = 0;
						pairsBefore = 0;
						pairsAfter = 0;
					}
					else
					{
						zeroCount = maxDigits - digitCount;
						hasPoint = 1;
						pointInPair = (exponent & 1) <= 0 ? 0 : 1;
						leadingHalf = pointInPair ^ 1;
						trailingHalf = pointInPair == ((digitCount & 1) <= 0 ? 0 : 1) ? 1 : 0;
						pairsBefore = 0;
						pairsAfter = digitCount - (leadingHalf == 0 ? 2 : 1) - (trailingHalf == 0 ? 0 : 1);
					}
					// pos skips the sign, the point and the digits so that zero fill and the
					// suffix can be written first. The mantissa is zero-padded to maxDigits, so
					// the text fills the buffer exactly and start is 0.
					pos = (negative == 0 ? 0 : 1) + 1 + digitCount;
					if (zeroCount != 0)
					{
						index = 0;
						for (; index < zeroCount; index = 1 + index)
						{
							buffer[pos + index] = chars[0];
						}
						pos += zeroCount;
					}
					if (exponent < 0)
					{
						exponent = -exponent;
						buffer[pos] = chars[41];
						buffer[pos + 1] = chars[11];
					}
					else
					{
						buffer[pos] = chars[41];
						buffer[pos + 1] = chars[10];
					}
					// Component tables are indexed by value+1, the stored form of a base-100
					// digit. Example: exponent 7 indexes 8, giving the two digits of 07. Exponent
					// 130 writes chars[1], then indexes 31, giving the digits of 30.
					if (exponent > 99)
					{
						buffer[pos + 2] = chars[1];
						scratch[0] = (sbyte)(exponent - 99);
						buffer[pos + 3] = chars[LnxqComponents_P[scratch[0] & MINUB1MAXVAL][0]];
						buffer[pos + 4] = chars[LnxqComponents_P[scratch[0] & MINUB1MAXVAL][1]];
					}
					else
					{
						scratch[0] = (sbyte)(exponent + 1);
						buffer[pos + 2] = chars[LnxqComponents_P[scratch[0] & MINUB1MAXVAL][0]];
						buffer[pos + 3] = chars[LnxqComponents_P[scratch[0] & MINUB1MAXVAL][1]];
					}
					start = 0;
				}
				// Shared digit pass. Byte 1 onward is read through the chosen components table,
				// where [0] is the high decimal digit and [1] the low one, interleaving the point
				// where hasPoint asks.
				byteIndex = 1;
				pos = start;
				if (negative != 0)
				{
					buffer[pos] = chars[11];
					pos = 1 + pos;
				}
				if (leadingHalf != 0)
				{
					buffer[pos] = chars[components[number[byteIndex]][1]];
					pos = 1 + pos;
					byteIndex = 1 + byteIndex;
				}
				if (pairsBefore != 0)
				{
					end = pos + pairsBefore;
					while (pos < end)
					{
						buffer[pos] = chars[components[number[byteIndex]][0]];
						pos = 1 + pos;
						buffer[pos] = chars[components[number[byteIndex]][1]];
						pos = 1 + pos;
						byteIndex = 1 + byteIndex;
					}
				}
				if (hasPoint != 0)
				{
					if (pointInPair != 0)
					{
						buffer[pos] = chars[components[number[byteIndex]][0]];
						pos = 1 + pos;
						buffer[pos] = decimalPoint;
						pos = 1 + pos;
						buffer[pos] = chars[components[number[byteIndex]][1]];
						pos = 1 + pos;
						byteIndex = 1 + byteIndex;
					}
					else
					{
						buffer[pos] = decimalPoint;
						pos = 1 + pos;
					}
				}
				if (pairsAfter != 0)
				{
					end = pos + pairsAfter;
					while (pos < end)
					{
						buffer[pos] = chars[components[number[byteIndex]][0]];
						pos = 1 + pos;
						buffer[pos] = chars[components[number[byteIndex]][1]];
						pos = 1 + pos;
						byteIndex = 1 + byteIndex;
					}
				}
				if (trailingHalf != 0)
				{
					buffer[pos] = chars[components[number[byteIndex]][0]];
					pos = 1 + pos;
					byteIndex = 1 + byteIndex;
				}
			}
			return new System.String(buffer);
		}

		/// <summary>
		/// Converts a number in lnx format to a double
		/// </summary>
		public virtual double lnxnur(sbyte[] number)
		{
			double result = 0;
			int pos = 1;
			int truncated = 0;
			int tableLength = factorTable.Length;
			// digits[0] is compared as an exponent against the range covered by factorTable, and
			// the later entries are combined as base-LNXBASE digits.
			sbyte[] digits = NUMBER._fromLnxFmt(number);
			int singleLeading = digits[1] >= 10 ? 0 : 1;
			double maxExponent = factorTable[0][0];
			double minExponent = factorTable[0][0] - (tableLength - LNXDIGS);
			int factorIndex;
			int scale;
			// Exponents outside the table range clamp factorIndex to an end of the table; the
			// remainder goes into scale, which is applied after the digits through powerTable.
			if (digits[0] > maxExponent || digits[0] < minExponent)
			{
				if (digits[0] > maxExponent)
				{
					factorIndex = -1;
					scale = com.ms.vjsharp.util.Utilities.doubleToInt(digits[0] - maxExponent);
				}
				else
				{
					factorIndex = -1 + (tableLength - LNXDIGS);
					scale = com.ms.vjsharp.util.Utilities.doubleToInt(digits[0] - minExponent);
				}
			}
			else
			{
				factorIndex = -1 + com.ms.vjsharp.util.Utilities.doubleToInt(maxExponent - digits[0]);
				scale = 0;
			}
			int remaining = digits.Length - 1;
			// At most 8 digits are used, or 9 counting the entry at index 0 when the leading digit
			// is single. Any more sets truncated so the last used digit is rounded.
			if (singleLeading != 0 ? remaining > 8 : remaining >= 8)
			{
				remaining = 8;
				truncated = 1;
			}
			int chunk;
			double factor;
			// A leading chunk of 1 to 3 digits leaves a multiple of 4 for the loop. Example: 6
			// digits take case 2, then one group of four. Each chunk is built by Horner's rule in
			// base LNXBASE.
			switch (remaining % 4)
			{
				case 3:
					chunk = (digits[1] * LNXBASE + digits[2]) * LNXBASE + digits[3];
					factorIndex = 3 + factorIndex;
					factor = factorTable[factorIndex][1];
					// Factors below one divide by column 2 of the row instead of multiplying by
					// column 1.
					if (factor < 1)
					{
						result = chunk / factorTable[factorIndex][2];
					}
					else
					{
						result = chunk * factorTable[factorIndex][1];
					}
					pos = 3 + pos;
					remaining = -3 + remaining;
					break;
				case 2:
					chunk = digits[1] * LNXBASE + digits[2];
					factorIndex = 2 + factorIndex;
					factor = factorTable[factorIndex][1];
					if (factor < 1)
					{
						result = chunk / factorTable[factorIndex][2];
					}
					else
					{
						result = chunk * factorTable[factorIndex][1];
					}
					pos = 2 + pos;
					remaining = -2 + remaining;
					break;
				case 1:
					chunk = digits[1];
					factorIndex = 1 + factorIndex;
					factor = factorTable[factorIndex][1];
					if (factor < 1)
					{
						result = chunk / factorTable[factorIndex][2];
					}
					else
					{
						result = chunk * factorTable[factorIndex][1];
					}
					pos = 1 + pos;
					remaining = -1 + remaining;
					break;
				default:
					result = 0;
					break;
			}
			while (remaining > 0)
			{
				chunk = ((digits[pos] * LNXBASE + digits[pos + 1]) * LNXBASE + digits[pos + 2]) * LNXBASE + digits[pos + 3];
				factorIndex = 4 + factorIndex;
				factor = factorTable[factorIndex][1];
				if (factor < 1)
				{
					result += chunk / factorTable[factorIndex][2];
				}
				else
				{
					result += chunk * factorTable[factorIndex][1];
				}
				pos = 4 + pos;
				remaining = -4 + remaining;
			}
			if (truncated != 0)
			{
				// With a single leading digit, one unit at the last factor is added when the next
				// digit exceeds 50. Otherwise the last used digit is rounded to tens: 47 becomes
				// 50 and adds 3, while 44 becomes 40 and adds -4.
				if (singleLeading != 0)
				{
					if (digits[pos] > 50)
					{
						chunk = 1;
						result += chunk * factorTable[factorIndex][1];
					}
				}
				else
				{
					pos = -1 + pos;
					if (digits[pos] % 10 >= 5)
					{
						chunk = (digits[pos] / 10 + 1) * 10;
					}
					else
					{
						chunk = digits[pos] / 10 * 10;
					}
					chunk -= digits[pos];
					result += chunk * factorTable[factorIndex][1];
				}
			}
			// The leftover scale is consumed by walking powerTable rows, subtracting each row's
			// power whenever it still fits and multiplying by column 1, or by column 2 for
			// negative scale.
			if (scale != 0)
			{
				int powerIndex = 0;
				while (scale > 0)
				{
					if (com.ms.vjsharp.util.Utilities.doubleToInt(powerTable[powerIndex][0]) <= scale)
					{
						scale -= com.ms.vjsharp.util.Utilities.doubleToInt(powerTable[powerIndex][0]);
						result *= powerTable[powerIndex][1];
					}
					powerIndex = 1 + powerIndex;
				}
				while (scale < 0)
				{
					if (com.ms.vjsharp.util.Utilities.doubleToInt(powerTable[powerIndex][0]) <= -scale)
					{
						scale += com.ms.vjsharp.util.Utilities.doubleToInt(powerTable[powerIndex][0]);
						result *= powerTable[powerIndex][2];
					}
					powerIndex = 1 + powerIndex;
				}
			}
			// The magnitude is built unsigned, and the sign of the input is applied only here.
			return !NUMBER._isPositive(number) ? -result : result;
		}

		/// <summary>
		/// Raise <code>number</code> to power <code>power</code>
		/// </summary>
		/// <param name="number">
		///            number to raise to power </param>
		/// <param name="power">
		///            raising power </param>
		/// <returns> number raised to <code>power</code> </returns>
		/// <exception cref="java.sql.SQLException"> thrown on errors detected while calculating </exception>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual sbyte[] lnxpow(sbyte[] number, int power)
		{
			sbyte[] square;
			sbyte[] result;
			// Non-negative powers start from a copy of number; negative powers start from its
			// reciprocal and use the negated power.
			if (power >= 0)
			{
				square = new sbyte[number.Length];
				Array.Copy(number, 0, square, 0, number.Length);
			}
			else
			{
				int minimum = int.MinValue;
				// int.MinValue cannot be negated, so the code raises to MinValue+1 and divides by
				// number once more.
				if (power == minimum)
				{
					square = lnxpow(number, minimum + 1);
					return lnxdiv(square, number);
				}
				power = -power;
				square = lnxdiv(lnxqone, number);
			}
			result = lnxqone;
			// Binary exponentiation. Example: power 5 (binary 101) multiplies result by x, squares
			// twice to x^4, then multiplies by x^4. The final squaring is skipped once no bits
			// remain.
			while (power > 0)
			{
				if ((power & 1) == 1)
				{
					result = lnxmul(result, square);
				}
				if ((power = power >> 1) > 0)
				{
					square = lnxmul(square, square);
				}
			}
			return result;
		}

		/// <summary>
		/// Divides both lnxnum byte array and int dividor
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		private sbyte[] lnxqIDiv(sbyte[] number, int divisor)
		{
			// The divisor is first converted to lnx format through lnxmin.
			sbyte[] divisorNumber = lnxmin((long) divisor);
			return lnxdiv(number, divisorNumber);
		}

		// <summary>
		// Converts char to its integer representation
		// </summary>
		private static int lnxqctn(char digit)
		{
			// Character.digit returns -1 for a character that is not a decimal digit.
			return java.lang.Character.digit(digit, 10);
		}

		// <summary>
		// Converts an array of hexadecimal digits to a number in lnx format
		// </summary>
		private sbyte[] lnxqh2n(char[] hexDigits)
		{
			int start = 0;
			int count = hexDigits.Length;
			long[] groups = new long[14];
			int firstGroup = 13;
			int lastGroup = 13;
			sbyte[] longDigits = new sbyte[42];
			int longStart = 1;
			// Trailing chars with code 0 are dropped and leading '0' characters are skipped; if
			// nothing remains, the result is zero.
			while (count != 0 && hexDigits[count - 1] == 0)
			{
				count = -1 + count;
			}
			while (count != 0 && hexDigits[start] == '0')
			{
				start = 1 + start;
				count = -1 + count;
			}
			if (count == 0)
			{
				return NUMBER._makeZero();
			}
			groups[lastGroup] = 0L;
			// The first group takes 1 to 3 hex digits so that the rest come in threes. Example: 5
			// digits take 2 first.
			int leading = count % 3 == 0 ? 3 : count % 3;
			for (int shift = 4 * (leading - 1); shift >= 0; shift -= 4)
			{
				groups[lastGroup] = LNXQH2N_DIGIT(hexDigits[start], shift, groups[lastGroup]);
				start = 1 + start;
				count = -1 + count;
			}
			int digitCount;
			sbyte[] result;
			int head;
			sbyte[] target;
			int pos;
			int length;
			int index;
			int copy;
			sbyte[] trimmed;
			// Each three hex digits add 12 bits. Every group is shifted left 12, the carry is
			// added, and carries propagate in base 10^6 from groups[13] toward lower indexes, with
			// a new top group added as needed.
			while (count != 0)
			{
				long carry = 0L;
				carry = LNXQH2N_DIGIT(hexDigits[start], 8, carry);
				carry = LNXQH2N_DIGIT(hexDigits[start + 1], 4, carry);
				carry = LNXQH2N_DIGIT(hexDigits[start + 2], 0, carry);
				index = lastGroup;
				for (; index >= firstGroup; index = -1 + index)
				{
					carry += groups[index] << 12;
					groups[index] = carry % 1000000L;
					carry /= 1000000L;
				}
				if (carry != 0L)
				{
					firstGroup = -1 + firstGroup;
					groups[firstGroup] = carry;
				}
				start = 3 + start;
				count = -3 + count;
			}
			// Each lower group holds three base-100 digits, and the top group holds one to three.
			// Example: top group 12345 counts 3, giving the digits 01 23 45.
			digitCount = 3 * (lastGroup - firstGroup) + 1;
			digitCount += groups[firstGroup] < 100L ? 0 : 1;
			digitCount += groups[firstGroup] < 10000L ? 0 : 1;
			result = new sbyte[LNXM_NUM];
			head = 0;
			result[head] = (sbyte) (digitCount + 192);
			if (digitCount > LNXDIGS)
			{
				target = longDigits;
				pos = longStart;
				length = 21;
			}
			else
			{
				target = result;
				pos = head + 1;
				length = digitCount + 1;
			}
			// Digits are stored as value+1, and only as many of the top group's digits are written
			// as it holds.
			if (digitCount % 3 == 0)
			{
				target[pos] = (sbyte) (groups[firstGroup] / 10000L + 1L);
				pos = 1 + pos;
			}
			if (digitCount % 3 != 1)
			{
				target[pos] = (sbyte) (groups[firstGroup] % 10000L / 100L + 1L);
				pos = 1 + pos;
			}
			target[pos] = (sbyte) (groups[firstGroup] % 100L + 1L);
			pos = 1 + pos;
			index = firstGroup + 1;
			for (; index <= lastGroup; index = 1 + index)
			{
				target[pos] = (sbyte) (groups[index] / 10000L + 1L);
				target[pos + 1] = (sbyte) (groups[index] % 10000L / 100L + 1L);
				target[pos + 2] = (sbyte) (groups[index] % 100L + 1L);
				pos = 3 + pos;
			}
			// Long results are rounded at LNXDIGS digits when the next stored value exceeds 50.
			// Bytes equal to LNXBASE would overflow, so they are dropped before the increment.
			// longDigits[0] is preset to 1 so that a carry past the start becomes a new leading
			// digit; the exponent byte then grows and the length is 2.
			if (digitCount > LNXDIGS)
			{
				pos = longStart + LNXDIGS;
				if (longDigits[pos] > 50)
				{
					longDigits[longStart - 1] = 1;
					pos = -1 + pos;
					while (longDigits[pos] == LNXBASE)
					{
						pos = -1 + pos;
						length = -1 + length;
					}
					longDigits[pos] = (sbyte) (longDigits[pos] + 1);
					if (pos < longStart)
					{
						longStart = -1 + longStart;
						result[head] = (sbyte) (result[head] + 1);
						length = 2;
					}
				}
				for (copy = 0; copy < length; copy = 1 + copy)
				{
					result[head + 1 + copy] = longDigits[longStart + copy];
				}
			}
			// Trailing bytes of 1, which stand for the digit zero, are trimmed before the result
			// is copied to its exact length.
			pos = head + (length - 1);
			while (target[pos] == 1)
			{
				pos = -1 + pos;
				length = -1 + length;
			}
			trimmed = new sbyte[length];
			Array.Copy(result, 0, trimmed, 0, length);
			return trimmed;
		}

		/// <summary>
		/// Evaluates a function by Taylor series: 3 cosine, 4 sine, 5 tangent,
		/// 6 hyperbolic cosine, 7 hyperbolic sine, 8 hyperbolic tangent, 9 exponent.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		private sbyte[] lnxqtra(sbyte[] number, int function)
		{
			sbyte[] pi = NUMBER.pi().shareBytes();
			sbyte[] minusOne = lnxmin(-1L);
			long exponent = 0L;
			sbyte[] term;
			sbyte[] argument;
			sbyte[] argumentSquared;
			// For the trig functions the absolute value is reduced modulo 2π, shifted into (-π,
			// π], and given back the input's sign.
			if (function == 3 || function == 4 || function == 5)
			{
				term = lnxmul(lnxqtwo, pi);
				argument = lnxabs(number);
				argument = lnxmod(argument, term);
				if (lnxcmp(argument, pi) > 0)
				{
					argument = lnxsub(argument, term);
				}
				if (lnxsgn(number) == -1)
				{
					argument = lnxneg(argument);
				}
				argumentSquared = lnxmul(argument, argument);
			}
			else if (function == 9)
			{
				// For the exponential, the input is split into fraction and integer part; integer
				// parts whose first byte lies outside 60..195 return zero or positive infinity at
				// once.
				argument = lnxmod(number, lnxqone);
				term = lnxsub(number, argument);
				if ((term[0] & MINUB1MAXVAL) < 60)
				{
					return NUMBER._makeZero();
				}
				if ((term[0] & MINUB1MAXVAL) > 195)
				{
					return NUMBER._makePosInf();
				}
				exponent = lnxsni(term);
				argumentSquared = lnxmul(argument, argument);
			}
			else
			{
				argument = new sbyte[number.Length];
				Array.Copy(number, 0, argument, 0, number.Length);
				argumentSquared = lnxmul(argument, argument);
			}
			sbyte[] evenPlus = null;
			sbyte[] evenMinus = null;
			int evenIndex;
			int divisor;
			// The even series runs for every function except 4 and 7. evenPlus collects 1 + x^4/4!
			// + ... and evenMinus collects x^2/2! + x^6/6! + ..., so cosine is plus minus minus
			// and hyperbolic cosine is plus plus minus. The divisors run 1*2, 3*4, ....
			switch (function)
			{
				case 4:
					break;
				case 7:
					break;
				default:
					term = lnxqone;
					evenPlus = lnxqone;
					evenMinus = NUMBER._makeZero();
					evenIndex = 0;
					do
					{
						term = lnxmul(argumentSquared, term);
						divisor = (evenIndex + 1) * (evenIndex + 2);
						evenIndex = 2 + evenIndex;
						term = lnxqIDiv(term, divisor);
						evenMinus = lnxadd(evenMinus, term);
						term = lnxmul(argumentSquared, term);
						divisor = (evenIndex + 1) * (evenIndex + 2);
						evenIndex = 2 + evenIndex;
						term = lnxqIDiv(term, divisor);
						evenPlus = lnxadd(evenPlus, term);
					} while ((term[0] & MINUB1MAXVAL) + LNXDIGS >= (evenPlus[0] & MINUB1MAXVAL) && (evenMinus[0] & MINUB1MAXVAL) != MINUB1MAXVAL);
					break;
			}
			sbyte[] oddPlus = null;
			sbyte[] oddMinus = null;
			int oddIndex;
			// The odd series runs for every function except 3 and 6, pairing x + x^5/5! + ...
			// against x^3/3! + ... with divisors 2*3, 4*5, ....
			switch (function)
			{
				case 3:
					break;
				case 6:
					break;
				default:
					term = new sbyte[argument.Length];
					Array.Copy(argument, 0, term, 0, argument.Length);
					oddPlus = new sbyte[argument.Length];
					Array.Copy(argument, 0, oddPlus, 0, argument.Length);
					oddMinus = NUMBER._makeZero();
					oddIndex = 1;
					do
					{
						term = lnxmul(argumentSquared, term);
						divisor = (oddIndex + 1) * (oddIndex + 2);
						oddIndex = 2 + oddIndex;
						term = lnxqIDiv(term, divisor);
						oddMinus = lnxadd(oddMinus, term);
						term = lnxmul(argumentSquared, term);
						divisor = (oddIndex + 1) * (oddIndex + 2);
						oddIndex = 2 + oddIndex;
						term = lnxqIDiv(term, divisor);
						oddPlus = lnxadd(oddPlus, term);
						// This stops the series when the term is zero, or when its exponent byte
						// lies more than LNXDIGS from oddPlus's in the direction that makes it
						// negligible for its sign.
						if ((term[0] & MINUB1MAXVAL) == LNXSGNBT && term.Length == 1 || (term[0] & MINUB1MAXVAL) >= LNXSGNBT && (term[0] & MINUB1MAXVAL) + LNXDIGS < (oddPlus[0] & MINUB1MAXVAL) || (term[0] & MINUB1MAXVAL) < LNXSGNBT && (term[0] & MINUB1MAXVAL) > (oddPlus[0] & MINUB1MAXVAL) + LNXDIGS)
						{
							break;
						}
					} while ((oddMinus[0] & MINUB1MAXVAL) != MINUB1MAXVAL && (oddMinus[0] & MINUB1MAXVAL) != 0);
					break;
			}
			sbyte[] cosine = null;
			sbyte[] sine;
			if (function == 3 || function == 4 || function == 5)
			{
				if (function == 3 || function == 5)
				{
					// Sine and cosine are clamped to [-1, 1], so a sum that drifts slightly past
					// the bound does not escape the valid range; tangent is their quotient.
					cosine = lnxsub(evenPlus, evenMinus);
					if (lnxcmp(cosine, lnxqone) > 0)
					{
						cosine = lnxqone;
					}
					else if (lnxcmp(cosine, minusOne) < 0)
					{
						cosine = minusOne;
					}
				}
				if (function == 3)
				{
					return cosine;
				}
				sine = lnxsub(oddPlus, oddMinus);
				if (lnxcmp(sine, lnxqone) > 0)
				{
					sine = lnxqone;
				}
				else if (lnxcmp(sine, minusOne) < 0)
				{
					sine = minusOne;
				}
				if (function == 4)
				{
					return sine;
				}
				return lnxdiv(sine, cosine);
			}
			if (function == 6)
			{
				return lnxadd(evenPlus, evenMinus);
			}
			if (function == 7)
			{
				return lnxadd(oddPlus, oddMinus);
			}
			// Hyperbolic tangent divides the two sums. For the exponential, cosh plus sinh of the
			// fraction gives e^fraction, which is then multiplied by e raised to the integer part.
			sine = lnxadd(oddPlus, oddMinus);
			cosine = lnxadd(evenPlus, evenMinus);
			if (function == 8)
			{
				return lnxdiv(sine, cosine);
			}
			sbyte[] euler = NUMBER.e().shareBytes();
			sbyte[] result = lnxadd(cosine, sine);
			argument = lnxpow(euler, (int) exponent);
			result = lnxmul(result, argument);
			return result;
		}

		/// <summary>
		/// Evaluates arc cosine (0), arc sine (1) or arc tangent (2) by Newton iteration on the tangent
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		private sbyte[] lnxqtri(sbyte[] number, int function)
		{
			sbyte[] pi = NUMBER.pi().shareBytes();
			sbyte[] halfPi = lnxdiv(pi, lnxqtwo);
			// Arc tangent of positive or negative infinity returns plus or minus π/2 without
			// iterating.
			if (function == 2)
			{
				if (NUMBER._isPosInf(number))
				{
					return halfPi;
				}
				if (NUMBER._isNegInf(number))
				{
					return lnxneg(halfPi);
				}
			}
			sbyte[] argument = lnxabs(number);
			sbyte[] copy;
			sbyte[] angle;
			sbyte[] step;
			int inverted;
			int iteration;
			sbyte[] difference;
			int stepExponent;
			int angleExponent;
			if (function == 1 || function == 0)
			{
				// Arc sine and arc cosine reject |x| > 1 with error 11.
				if (lnxcmp(argument, lnxqone) > 0)
				{
					throw new java.sql.SQLException(oracle.core.lmx.CoreException.getMessage((sbyte)11));
				}
				// For a first byte at or below 183, arc sine returns a copy of x and arc cosine
				// returns π/2 - x.
				if ((argument[0] & MINUB1MAXVAL) <= 183)
				{
					if (function == 1)
					{
						copy = new sbyte[number.Length];
						Array.Copy(number, 0, copy, 0, number.Length);
						return copy;
					}
					return lnxsub(halfPi, number);
				}
				// sqrt((1-|x|)/(1+|x|)) is tan(θ/2) for θ = acos|x|, so its arc tangent, doubled
				// later, gives acos|x|.
				angle = lnxsub(lnxqone, argument);
				step = lnxadd(lnxqone, argument);
				argument = lnxdiv(angle, step);
				argument = lnxsqr(argument);
			}
			// Arguments above one are inverted, and the identity atan(y) = π/2 - atan(1/y) is
			// applied after the loop; inverted keeps the comparison result.
			if ((inverted = lnxcmp(argument, lnxqone)) > 0)
			{
				argument = lnxdiv(lnxqone, argument);
			}
			angle = new sbyte[argument.Length];
			Array.Copy(argument, 0, angle, 0, argument.Length);
			iteration = 1;
			// Newton steps solve tan(angle) = argument, adding (argument - tan) / (1 + tan^2) each
			// time, since 1 + tan^2 is the derivative of tan. The loop stops on a zero step, a
			// step 15 exponent units below the angle, or after 15 iterations.
			while (true)
			{
				step = lnxtan(angle);
				difference = lnxsub(argument, step);
				step = lnxmul(step, step);
				step = lnxadd(step, lnxqone);
				step = lnxdiv(difference, step);
				stepExponent = (step[0] & MINUB1MAXVAL) < LNXSGNBT ? 62 - (step[0] & MINUB1MAXVAL) : (step[0] & MINUB1MAXVAL) - 193;
				angleExponent = (angle[0] & MINUB1MAXVAL) < LNXSGNBT ? 62 - (angle[0] & MINUB1MAXVAL) : (angle[0] & MINUB1MAXVAL) - 193;
				if ((step[0] & MINUB1MAXVAL) == LNXSGNBT && step.Length == 1 || ((stepExponent & MINUB1MAXVAL) + 15 < (angleExponent & MINUB1MAXVAL) || iteration > 15))
				{
					break;
				}
				angle = lnxadd(angle, step);
				iteration = 1 + iteration;
			}
			if (inverted > 0)
			{
				angle = lnxsub(halfPi, angle);
			}
			// A result below zero is clamped to zero and one above π/2 is clamped to π/2.
			if ((angle[0] & MINUB1MAXVAL) < LNXSGNBT)
			{
				angle = NUMBER._makeZero();
			}
			if (lnxcmp(angle, halfPi) > 0)
			{
				angle = halfPi;
			}
			if (function == 1 || function == 0)
			{
				angle = lnxmul(angle, lnxqtwo);
			}
			// Signs are restored per function. Arc sine is ±(π/2 - acos|x|), arc cosine of a
			// negative input is π - angle, and arc tangent is an odd function. Any other function
			// code raises error 11.
			switch (function)
			{
				case 1:
					if (NUMBER._isPositive(number))
					{
						return lnxsub(halfPi, angle);
					}
					return lnxsub(angle, halfPi);
				case 0:
					if (NUMBER._isPositive(number))
					{
						return angle;
					}
					return lnxsub(pi, angle);
				case 2:
					if (NUMBER._isPositive(number))
					{
						return angle;
					}
					return lnxneg(angle);
				default:
					throw new java.sql.SQLException(oracle.core.lmx.CoreException.getMessage((sbyte)11));
			}
		}
	}
}
