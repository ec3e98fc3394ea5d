/*
 * Rounds, truncates, rescales, shifts and takes square roots of numbers held as sbyte arrays in
 * the NUMBER byte layout: an exponent byte followed by base-100 digit bytes, where negatives use a
 * complemented exponent and may carry a trailing 102 byte. lnxren turns a double or float into
 * that layout through NUMBER._toLnxFmt. lnxrou and lnxtru cut a value at a count of decimal
 * places. lnxsca calls lnxrou when a value has more fractional digits than precout, and reports
 * through overflow[0] whether the integer part exceeds precin. The trigonometric and hyperbolic
 * entry points pass their argument to lnxqtra with a fixed selector, and lnxsub adds the negated
 * second operand.
 */
using System;
using static oracle.sql.NUMBER;

namespace oracle.sql
{
	using NegativeArraySizeException = java.lang.NegativeArraySizeException;
	using Math = java.lang.Math;
	using System_Renamed = java.lang.System;
	using CoreException = oracle.core.lmx.CoreException;
	using Utilities = com.ms.vjsharp.util.Utilities;
	
	internal partial class LnxLibThin:LnxLib
	{
		/// <summary>
		/// Scales a into a range starting at 1 with powerTable rows, tracking a base-100 exponent.
		/// It then peels eight base-100 digits, rounds the last one, propagates carries and drops
		/// trailing zero digits. The exponent and digits go to NUMBER._toLnxFmt together with the
		/// sign.
		/// </summary>
		virtual public sbyte[] lnxren(double a)
		{
			int numDigits = LNXDIGS;
			
			if (LNXDIGS <= - 1)
				throw new NegativeArraySizeException();
			
			sbyte[] productDigits = new sbyte[numDigits];
			int productExp = 0;

			int isPositive;
			if (a < 0)
				isPositive = 0;
			else
				isPositive = 1;

			a = Math.abs(a);
			
			// For magnitudes below one, each row whose reciprocal column is still at least a
			// scales a up and subtracts that row's step from the exponent. A final multiply by
			// ORANUM_FBASE lifts a to one or more.
			if (a < 1)
			{
				for (int loop = 0; loop < 8; loop++)
				{
					if (powerTable[loop][2] >= a)
					{
						productExp -= Utilities.doubleToInt(powerTable[loop][0]);
						a *= powerTable[loop][1];
					}
				}
				
				if (a < 1)
				{
					productExp--;
					a *= ORANUM_FBASE;
				}
			}
			else
			{
				for (int loop = 0; loop < 8; loop++)
				{
					if (powerTable[loop][1] <= a)
					{
						productExp += Utilities.doubleToInt(powerTable[loop][0]);
						a *= powerTable[loop][2];
					}
				}
			}
			
			// Exponents outside -65..62 are rejected with an SQLException carrying the matching
			// core message.
			if (productExp > 62)
			{
				java.sql.SQLException e = new java.sql.SQLException(CoreException.getMessage((sbyte) 3));
				throw e;
			}
			
			if (productExp < - 65)
			{
				java.sql.SQLException e = new java.sql.SQLException(CoreException.getMessage((sbyte) 2));
				throw e;
			}
			
			int iteration;
			
			// A leading digit below ORANUM_FBASE/10 has one decimal, so the eighth digit is
			// rounded from the next full digit. Otherwise the eighth digit is itself rounded to a
			// multiple of ten, which keeps the decimal count constant.
			if (a >= ORANUM_FBASE / 10)
				iteration = 0;
			else
				iteration = 1;
			
			int numP = 8;
			int j = 0;
			
			int digit = (sbyte) Utilities.doubleToInt(a);
			
			for (; j < numP; j++)
			{
				productDigits[j] = (sbyte) digit;
				a = (a - digit) * ORANUM_FBASE;
				digit = (sbyte) Utilities.doubleToInt(a);
			}
			
			j = numP - 1;
			
			if (iteration != 0)
			{
				if (digit >= 50)
					++productDigits[j];
			}
			else
			{
				// Example: a last digit of 47 becomes (47+5)/10*10 = 50.
				productDigits[j] = (sbyte) ((((productDigits[j] & 0xFF) + 5) / 10) * 10);
			}
			
			// A digit that reaches LNXBASE becomes zero and carries into the digit before it. A
			// carry out of the first digit raises the exponent and leaves a single leading 1.
			while (productDigits[j] == LNXBASE)
			{
				if (j == 0)
				{
					productExp++;
					productDigits[j] = 1;
					break;
				}
				
				productDigits[j] = 0;
				++productDigits[--j];
			}
			
			j = numP - 1;
			
			// Trailing zero digits are dropped, but at least one digit is always kept.
			for (; (j != 0 && productDigits[j] == 0); j--)
				--numP;
			
			
			int l = numP + 1;
			
			if (l <= - 1)
				throw new NegativeArraySizeException();
			
			// The exponent followed by the kept digits is the input NUMBER._toLnxFmt takes along
			// with the sign flag.
			sbyte[] productArray = new sbyte[l];
			productArray[0] = (sbyte) productExp;
			System.Array.Copy((Array) productDigits, 0, (Array) productArray, 1, numP);
			
			return NUMBER._toLnxFmt(productArray, isPositive != 0);
		}
		
		/// <summary>
		/// Follows the double overload using float arithmetic, but scans only powerTable rows 3
		/// through 7 and does no exponent range check.
		/// </summary>
		virtual public sbyte[] lnxren(float a)
		{
			int numDigits = LNXDIGS;

			if (LNXDIGS <= - 1)
				throw new NegativeArraySizeException();
			
			sbyte[] productDigits = new sbyte[numDigits];
			int productExp = 0;

			int isPositive;
			if (a < 0)
				isPositive = 0;
			else
				isPositive = 1;

			a = Math.abs(a);
			
			if (a < 1)
			{
				for (int loop = 3; loop < 8; loop++)
				{
					if (powerTable[loop][2] >= a)
					{
						productExp -= Utilities.doubleToInt(powerTable[loop][0]);
						a = (float) (a * powerTable[loop][1]);
					}
				}
				
				if (a < 1)
				{
					productExp--;
					a = (float) (a * ORANUM_FBASE);
				}
			}
			else
			{
				for (int loop = 3; loop < 8; loop++)
				{
					if (powerTable[loop][1] <= a)
					{
						productExp += Utilities.doubleToInt(powerTable[loop][0]);
						a = (float) (a * powerTable[loop][2]);
					}
				}
			}
			
			int iteration;
			int numP;
			
			// A two-decimal leading digit keeps four digits and rounds from the next digit. A
			// one-decimal leading digit keeps five digits and rounds the last of them to a
			// multiple of ten.
			if (a >= ORANUM_FBASE / 10)
			{
				iteration = 1;
				numP = 4;
			}
			else
			{
				iteration = 0;
				numP = 5;
			}
			
			int j = 0;
			int digit = (sbyte) Utilities.floatToInt(a);
			
			for (; j < numP; j++)
			{
				productDigits[j] = (sbyte) digit;
				// Casting ORANUM_FBASE to int keeps this product in float arithmetic.
				a = (a - digit) * (int) ORANUM_FBASE;
				digit = (sbyte) Utilities.floatToInt(a);
			}
			
			--j;
			
			if (iteration != 0)
			{
				if (digit >= 50)
					++productDigits[j];
			}
			else
			{
				productDigits[j] = (sbyte) ((((productDigits[j] & 0xFF) + 5) / 10) * 10);
			}
			
			
			while (productDigits[j] == LNXBASE)
			{
				if (j == 0)
				{
					productExp++;
					productDigits[j] = 1;
					break;
				}
				
				productDigits[j] = 0;
				++productDigits[--j];
			}
			
			j = numP - 1;
			
			for (; (j > 0 && productDigits[j] == 0); j--)
				--numP;
			
			
			int l = numP + 1;
			
			if (l <= - 1)
				throw new NegativeArraySizeException();
			
			sbyte[] productArray = new sbyte[l];
			
			productArray[0] = (sbyte) productExp;
			System.Array.Copy((Array) productDigits, 0, (Array) productArray, 1, numP);
			
			return NUMBER._toLnxFmt(productArray, isPositive != 0);
		}
		
		
		/// <summary>
		/// Rounds num to decpl decimal places; a negative decpl rounds left of the point. newExp is
		/// the index of the last digit byte kept, and roundOff marks a cut inside that byte.
		/// Example: a positive exponent byte of 193 with decpl 2 gives 193+1-192 = 2 with roundOff
		/// 0, while decpl 3 gives 3 with roundOff 1.
		/// </summary>
		virtual public sbyte[] lnxrou(sbyte[] num, int decpl)
		{
			int len = num.Length;
			int i = 0;
			
			// A one-byte array is zero when it holds -128, and negative infinity otherwise. The
			// two bytes -1, 101 are positive infinity.
			if (len == 1)
			{
				if (num[i] == -128)
				{
					return NUMBER._makeZero();
				}
				return NUMBER._makeNegInf();
			}
			
			if (len == 2 && num[0] == -1 && num[1] == 101)
				return NUMBER._makePosInf();
			
			// Get the signed exponent and convert to unsigned.
			int exponent = (num[0] >= 0)?num[0]:0x100 + num[0];
			
			bool isPositive = NUMBER._isPositive(num);
			int points = isPositive?1:0;
			int newExp;
			int roundOff;
			int mark;
			int padChar;
			int endChar;
			
			if (isPositive)
			{
				if (decpl >= 0)
				{
					newExp = exponent + ((decpl + 1) >> 1) - 192;
					roundOff = ((decpl & 1) == 0)?0:1;
				}
				else
				{
					decpl = - decpl;
					newExp = exponent - (decpl >> 1) - 192;
					roundOff = ((decpl & 1) == 0)?0:1;
				}
				
				mark = 1;
				padChar = LNXBASE;
				endChar = 1;
			}
			else
			{
				if (decpl >= 0)
				{
					// The exponent byte of a negative is complemented, so it is subtracted around
					// 63. Example: byte 62 with decpl 2 gives 63+1-62 = 2.
					newExp = 63 + ((decpl + 1) >> 1) - exponent;
					roundOff = ((decpl & 1) == 0)?0:1;
				}
				else
				{
					decpl = - decpl;
					newExp = 63 - (decpl >> 1) - exponent;
					roundOff = ((decpl & 1) == 0)?0:1;
				}
				
				// mark is the digit byte trimmed as trailing, padChar is the digit byte a carry
				// runs through, and endChar is the step that moves a digit up in magnitude for
				// this sign.
				mark = 101;
				padChar = 2;
				endChar = - 1;
				// A trailing 102 byte is left out of len, so it does not count as a digit.
				len -= (num[len - 1] != 102)?0:1;
			}
			
			int newlen = len;
			
			if (len <= - 1)
				throw new NegativeArraySizeException();
			
			sbyte[] aNum = new sbyte[newlen];
			System.Array.Copy((Array) num, 0, (Array) aNum, 0, len);
			
			//test for rounding condition.
			if (newExp > len - 1 || (newExp == len - 1 && (roundOff == 0 || LnxqFirstDigit[num[newExp]] == 1)))
			{
				// The cut lies past the stored digits, or sits on the last digit where no
				// digit-level rounding is needed, so num is only set to len.
				return _setLength(num, len);
			}
			
			// A cut before the first digit rounds to zero. So does a cut at the first byte with a
			// half cut or a leading digit below half, and a half cut on a one-decimal leading
			// digit.
			if (newExp >= 0)
			{
				if (newExp == 0 && (roundOff != 0 || (isPositive && num[1] < 51) || (!isPositive && num[1] > 51)))
				{
					return NUMBER._makeZero();
				}
				
				if (newExp == 1 && roundOff != 0 && ((isPositive && num[1] < 6) || (!isPositive && num[1] > 96)))
				{
					return NUMBER._makeZero();
				}
			}
			else
			{
				return NUMBER._makeZero();
			}
			
			// Rounding up at index 0 gives a single digit one step in magnitude with the exponent
			// moved one place. At the extreme exponent byte the result becomes infinity instead.
			if (newExp == 0)
			{
				if ((isPositive && num[0] == -1) || (!isPositive && num[0] == 0))
				{
					if (isPositive)
					{
						return NUMBER._makePosInf();
					}
					else
					{
						return NUMBER._makeNegInf();
					}
				}
				
				aNum[0] = (sbyte) (num[0] + endChar);
				aNum[1] = (sbyte) (mark + endChar);
				return _setLength(aNum, 2);
			}
			int idx = (sbyte) newExp;
			int k = idx;
			int l = idx;

			// A half-byte cut rounds within the digit through the LnxqRound tables. Otherwise the
			// following byte decides whether the kept digit moves up by endChar.
			if (roundOff != 0)
			{
				aNum[k] = ((isPositive == false)?LnxqRound_N[num[l]]
				           :LnxqRound_P[num[l]]);
			}
			else
			{
				// Decide whether to round the last digit
				if ((isPositive && num[l + 1] > 50) || (!isPositive && num[l + 1] < 52))
				{
					aNum[k] = (sbyte) (num[l] + endChar);
				}
				else
				{
					aNum[k] = num[l];
				}
			}

			// Check if rounded off number requires truncation.
			l = (sbyte) (l -1);
			// The kept digit overflowed, so the carry runs back through padChar bytes. Reaching
			// index 0 produces the one-digit carry result. Otherwise the first byte that is not
			// padChar moves up and everything after it is cut.
			if (aNum[k] == (padChar + endChar))
			{
				for (; l > 0 && num[l] == padChar; l = (sbyte) (l -1))
					;
				if (l == 0)
				{
					if ((isPositive && num[0] == -1) || (!isPositive && num[0] == 0))
					{
						if (isPositive)
						{
						return NUMBER._makePosInf();
						}
						else
						{
						return NUMBER._makeNegInf();
						}
					}
					
					aNum[0] = (sbyte) (num[0] + endChar);
					aNum[1] = (sbyte) (mark + endChar);
					return _setLength(aNum, 2);
				}
				
				aNum[l - i] = (sbyte) (num[l] + endChar);

				newlen = (l - i + 1);
            
				l = (sbyte) (l -1);
			}
			else if (aNum[k] == mark)
			{
				// A kept digit that became mark is trimmed together with any mark bytes before it.
				for (; num[l] == mark; l = (sbyte) (l -1))
					;
				
				newlen = (l - i + 1);
			}
			else
			// rounded number with no 'carry'
			{
				// Without carry or trimming, bytes 0 through newExp are kept.
				newlen = (newExp + 1);
			}
			
			return _setLength(aNum, newlen);
		}
		
		/// <summary>
		/// checkdigits is the base-100 exponent, taken from the low seven bits of the exponent byte
		/// less 0x41 and complemented first for negatives. Example: byte 0xC1 gives 0, so a
		/// three-byte value counts 2*(3-0) = 6 fractional decimals, one fewer when the last stored
		/// byte ends in 1.
		/// </summary>
		virtual public sbyte[] lnxsca(sbyte[] num, int precin, int precout, bool[] overflow)
		{
			int len;
			len = num.Length;
			
			// Any one-byte input returns zero and clears overflow.
			if (len == 1)
			{
				overflow[0] = false;
				return NUMBER._makeZero();
			}
            
			int checkdigits;
			int thedigit;
			int lastdigit;
			if (NUMBER._isPositive(num))
			{
				checkdigits = (sbyte) ((num[0] & 0x7F) - 0x41);
				thedigit = num[1];
				lastdigit = num[len - 1];
			}
			else
			{
				len -= 1;
				checkdigits = (sbyte) (((num[0] ^ 0xFF) & 0x7F) - 0x41);
				thedigit = LnxqNegate[num[1]];
				lastdigit = LnxqNegate[num[len - 1]];
			}
            
			// should we round off first?
			if ((2 * (len - checkdigits)) -((lastdigit % 10 == 1)?1:0) > precout)
			{
				sbyte[] newnum = lnxrou(num, precout);
				if (NUMBER._isPositive(newnum))
				{
					checkdigits = (sbyte) ((newnum[0] & 0x7F) - 0x41);
					thedigit = (newnum.Length == 1)?1:newnum[1];
				}
				else
				{
					checkdigits = (sbyte) (((newnum[0] ^ 0xFF) & 0x7F) - 0x41);
					thedigit = LnxqNegate[newnum[1]];
				}
				// Integer decimals are 2*(checkdigits+1), less one when the leading stored byte is
				// below 11. Example: checkdigits 1 with a leading byte of 13 gives 4, which
				// overflows a precin of 3.
				overflow[0] = ((2 * (checkdigits + 1) -((thedigit >= 11)?0:1) > precin)?true:false);
				return newnum;
			}
			else
			{
				int size = num.Length;
				int copylen = size;
				
				if (size <= - 1)
					throw new NegativeArraySizeException();
				
				sbyte[] newnum = new sbyte[copylen];
				System.Array.Copy((Array) num, 0, (Array) newnum, 0, size);
				overflow[0] = ((2 * (checkdigits + 1) -((thedigit >= 11)?0:1) > precin)?true:false);
				return newnum;
			}
		}

		/// <summary>
		/// Returns 0, 1 or -1 by testing zero before the sign.
		/// </summary>
		int lnxsgn(sbyte[] a)
		{		
			
			if (NUMBER._isZero(a))
				return 0;
			
			if (NUMBER._isPositive(a))
				return 1;

			return - 1;
		}
		
		/// <summary>
		/// Shifts the decimal point by shift places. n changes by shift/2 for every shift, and an
		/// odd shift also regroups each digit pair through the LnxqComponents and LnxqDigit tables,
		/// moving one decimal between neighbouring bytes.
		/// </summary>
		virtual public sbyte[] lnxshift(sbyte[] operand, int shift)
		{
			sbyte[] operandinput = operand;
			int un = operandinput.Length;
			int buffer_size = LNXM_NUM;
			
			if (LNXM_NUM <= - 1)
				throw new NegativeArraySizeException();
			
			sbyte[] buffer = new sbyte[buffer_size];
			int max_digits = buffer.Length;

			int j = 0;
			
			if (LNXM_NUM <= - 1)
				throw new NegativeArraySizeException();
			
			sbyte[] rarray2 = new sbyte[LNXM_NUM];

			int i = 0;
			
			int u = (un == 1)?0:1;
			
			// Check for zero or infinity, or shift = zero.
			if (((operandinput[0] & 0xFF) == LNXSGNBT && un == 1) || (un == 2 && (operandinput[0] & 0xFF) == 0xFF && operandinput[u] == 101) || (un == 1 && operandinput[0] == 0))
			{
				// Zero and the infinity patterns are returned as copies, unshifted.
				int indlen = un;
				
				if (un <= - 1)
					throw new NegativeArraySizeException();
				
				sbyte[] indarray = new sbyte[indlen];
				
				for (u = 0; u < un; u++)
					indarray[u] = operandinput[u];
				
				return indarray;
			}
			// Set pointers and compute exponent.
			
			int isPositive = operandinput[0] >> 7 == 0?0:1;
			
			// n is the exponent byte read unsigned for positives, and its complement for
			// negatives.
			int n = (isPositive == 1)?operandinput[0] & 0xFF:0xFF - operandinput[0] & 0xFF;
			
			int q = un;
			
			if ((shift & 1) > 0)
			{
				sbyte[][] componentsUsed, thedigitUsed;
				int specialNum;
				
				if (isPositive != 1)
				{
					if (operandinput[q - 1] == 102)
						q -= 1;
					componentsUsed = LnxqComponents_N;
					thedigitUsed = LnxqDigit_N;
					specialNum = 101;
				}
				else
				{
					componentsUsed = LnxqComponents_P;
					thedigitUsed = LnxqDigit_P;
					specialNum = 1;
				}
				
				// When the leading digit's first component is nonzero, the odd shift spills into a
				// new leading byte. The exponent gains one extra step and digits are rebuilt from
				// the back. An extra trailing byte is added unless the operand already exceeds
				// LNXDIGS, in which case the dropped half-digit rounds the result.
				if (componentsUsed[operandinput[1]][0] != 0)
				{
					n = (shift < 0)?n - (- shift/2):n +(shift/2 + 1);
					j = q - 2;
					i = q - 1;

					bool haveRoundingToDo;
					if (q > LNXDIGS)
					{
						haveRoundingToDo = (componentsUsed[operandinput[j+1]][1] >= 5) ? true : false;
					}
					else
					{
						buffer[i+1] = thedigitUsed[componentsUsed[operandinput[j+1]][1]][0];
						q++;
						haveRoundingToDo = false;
					}
					while (j > 0)
					{
						buffer[i] = thedigitUsed[componentsUsed[operandinput[j]][1]][componentsUsed[operandinput[j+1]][0]];
						j--;
						i--;
					}
					buffer[1] = thedigitUsed[0][componentsUsed[operandinput[j+1]][0]];

					if (haveRoundingToDo)
					// Round up by 1 because we've lost extra digit.
					{
						// Rounding walks back over digits already at the top value, shortening q,
						// then moves one digit up in magnitude.
						int lastdigit = (isPositive == 1)?LNXBASE:2;
						int adder = (isPositive == 1)?1:- 1;
						
						i = LNXDIGS;
						for (; buffer[i] == lastdigit; i--)
							q--;
						buffer[i] = (sbyte) (buffer[i] + adder);
					}
				}
				else
				{
					// Half-byte shift right.
					n = (shift < 0)?n - (- shift/2 + 1):n + (shift/2);
					j = 1;
					
					for (i = 1; i < (q - 1); i++)
					{
						buffer[i] = thedigitUsed[componentsUsed[operandinput[j]][1]][componentsUsed[operandinput[j+1]][0]];
						j++;
					}
					
					buffer[i] = thedigitUsed[componentsUsed[operandinput[j]][1]][0];
				}
				// Remove trailing zero, if any.
				while (buffer[q - 1] == specialNum)
					q -= 1;
				
				// Restore value of 101 if operand was negative.
				
				if (isPositive != 1)
				{
					// Negatives get their trailing 102 byte back after trailing zeros are trimmed.
					q += 1;
					buffer[q - 1] = 102;
				}
			}
			else
			{
				// Full-byte shift.
				n = (shift < 0)?n - -shift/2:n + shift/2;
				
				u = 1;
				for (; u < q; u++)
					buffer[u] = operandinput[u];
			}
			// Test for overflow or underflow and create the final array.
			
			if (n > 0xFF)
			{
				// An exponent beyond one byte becomes infinity of the operand's sign: byte 0 for
				// negatives, -1, 101 for positives.
				sbyte[] indarray;
				if (isPositive != 1)
				{
					int retlen = 1;
					if (1 <= - 1)
						throw new NegativeArraySizeException();
					
					indarray = new sbyte[retlen];
					indarray[0] = 0;
				}
				else
				{
					int retlen = 2;
					if (2 <= - 1)
						throw new NegativeArraySizeException();
					
					indarray = new sbyte[retlen];
					indarray[0] = unchecked((sbyte) 0xFF);
					indarray[1] = 101;
				}
				return indarray;
			}
			
			if (n < 0x80)
			{
				// An exponent below 0x80 underflows to the one-byte zero pattern.
				int retlen = 1;
				if (1 <= - 1)
					throw new NegativeArraySizeException();
				
				sbyte[] indarray = new sbyte[retlen];
				
				indarray[0] = unchecked((sbyte) 0x80);
				return indarray;
			}
			
			// The exponent byte is rebuilt, and complemented again for negatives.
			buffer[0] = (isPositive == 1)?(sbyte) n:(sbyte) (0xFF - n);
			
			int resultlen = q;
			if (q <= - 1)
				throw new NegativeArraySizeException();
			
			sbyte[] result = new sbyte[resultlen];
			for (u = 0; u < q; u++)
				result[u] = buffer[u];
			
			return result;
		}
		
		/// <summary>
		/// Like lnxsnh, lnxtan and lnxtnh, passes num to lnxqtra with a fixed selector.
		/// </summary>
		virtual public sbyte[] lnxsin(sbyte[] num)
		{
			LnxLibThin newLib = this;

			return newLib.lnxqtra(num, 4);
		}

		virtual public sbyte[] lnxsnh(sbyte[] num)
		{
			LnxLibThin newLib = this;

			return newLib.lnxqtra(num, 7);
		}
		
		/// <summary>
		/// NUMBER._fromLnxFmt yields the exponent followed by the digits. Up to exp+1 digits are
		/// folded in base LNXBASE, and missing integer digits are filled by extra multiplies, so
		/// fractional digits are dropped. Example: exp 2 with the single digit 5 gives
		/// 5*LNXBASE*LNXBASE. A negative exp gives 0.
		/// </summary>
		virtual public long lnxsni(sbyte[] operand)
		{
			long retval = 0;
			sbyte[] decOp;
			
			decOp = NUMBER._fromLnxFmt(operand);
			
			int exp = decOp[0];
			int len = (sbyte) (decOp.Length - 1);
			int bound = (len <= (exp + 1))?len:(exp + 1);
			
			for (int j = 0; j < bound; j++)
			{
				retval = (retval * LNXBASE + decOp[j + 1]);
			}
			for (int j = exp - len; j >= 0; j--)
			{
				retval *= LNXBASE;
			}
            
			return ((NUMBER._isPositive(operand))?retval:- retval);
		}
		
		/// <summary>
		/// Computes the root digit by digit in base LNXBASE. Negative input returns negative
		/// infinity, while positive infinity and zero return themselves. A floating-point seed
		/// gives the first three root digits, and long division against twice the partial root
		/// gives the rest.
		/// </summary>
		virtual public sbyte[] lnxsqr(sbyte[] num)
		{
			int len = num.Length;
			
			int size = 29;
			if (size <= - 1)
				throw new NegativeArraySizeException();
			
			int[] m = new int[size];

			
			int sizer = 29;
			if (sizer <= - 1)
				throw new NegativeArraySizeException();
			
			int[] rarray = new int[sizer];
			
			if (!NUMBER._isPositive(num))
				return NUMBER._makeNegInf();
			
			if (NUMBER._isPosInf(num))
				return NUMBER._makePosInf();
			
			if (NUMBER._isZero(num))
				return NUMBER._makeZero();

			// This is the unbiased exponent. Its parity picks three or four seed digits so the
			// root's exponent comes out whole. Example: byte 194 gives 1, which is odd after
			// adding 0x80, so four digits are used.
			int newExp = (num[0] & 0xFF) - 193;
			
			for (int i = 1; i < len; i++)
			{
				// Stored digit bytes are one above their value.
				m[i] = num[i] - 1;
			}

			int j = 1;
			int end = j + LNXDIGS + 3;
			
			int seed;
			
			if (((newExp + 0x80) & 1) != 0)
			{
				seed = (((m[j] * LNXBASE + m[j + 1]) * LNXBASE + m[j + 2]) * LNXBASE + m[j + 3]);
				j += 3;
			}
			else
			{
				seed = (m[j] * LNXBASE + m[j + 1]) * LNXBASE + m[j + 2];
				j += 2;
			}
			
			// The floating-point square root times ORANUM_FBASE holds three root digits.
			// Subtracting each digit times r while bringing in two more input digits leaves seed
			// as that extended seed minus r squared.
			int r = Utilities.doubleToInt(Math.sqrt(seed) * ORANUM_FBASE);
			rarray[1] = r/LNXDIV_LNXBASE_SQUARED;
			rarray[2] = r/LNXBASE % LNXBASE;
			rarray[3] = r % LNXBASE;
			
			seed -= rarray[1] * r;
			seed = seed * LNXBASE + m[j + 1];
			seed -= rarray[2] * r;
			seed = seed * LNXBASE + m[j + 2];
			seed -= rarray[3] * r;
			
			j += 3;
			// Twice the root is the divisor for each later digit. Cross terms 2*q*digit and q*q
			// are subtracted from later input positions rather than remultiplying the whole root.
			r *= 2;
			
			int diglim = 3;
			
			int k = diglim + 1;
			int minIndex;

			while (j < end)
			{
				seed = seed * LNXBASE + m[j];
				int q = seed/r;
				
				seed -= q * r;
				
				rarray[k] = q;
				
				minIndex = diglim + (end - j) >= k?k:diglim + (end - j);
				
				if (q != 0)
				{
					int count = j + 1;

					for (int l = diglim + 1; l < minIndex; l++)
					{
						m[count] -= 2 * q * rarray[l];
						count++;
					}
					
					if (count < end)
					{
						m[count] -= q * q;
					}
				}
				else if (seed == 0)
				{
					// With a zero quotient and zero remainder, the loop stops once every remaining
					// input digit is zero, since the root is exact.
					int count = j + 1;
					
					for (; count < end && m[count] == 0; count++)
						;
					
					if (count == end)
						break;
				}
				
				j++;
				k++;
			}
			
			// Normalize rarray by adding or substracting as necessary.
			
			minIndex = k;
			k--;
			// Quotients are estimates, so digits can leave 0..99. rarray[0] is cleared to receive
			// a carry from the top digit.
			rarray[0] = 0;
			
			for (; k > 0; k--)
			{
				while (rarray[k] > 99)
				{
					rarray[k] -= LNXBASE;
					rarray[k - 1] += 1;
				}
				
				while (rarray[k] < 0)
				{
					rarray[k] += LNXBASE;
					rarray[k - 1] -= 1;
				}
			}
			
			// The parity bit is removed before halving. Example: 1 gives (1-1)/2+1 = 1, and -1
			// gives (-2)/2+1 = 0.
			newExp = (newExp-((newExp + 0x80) & 1))/2 + 1;
			
			// Leading zero slots move the start right and lower the exponent. Going below -65
			// returns zero.
			while (rarray[k] == 0)
			{
				k++;
				newExp--;
				
				if (newExp < - 65)
				{
					return NUMBER._makeZero();
				}
			}
			// minIndex steps back to the last nonzero digit.
			while (rarray[--minIndex] == 0) {}
			
			int m1 = minIndex - k + 2;

			// m1 counts the exponent byte plus the digits. Beyond 21 bytes the root is rounded at
			// LNXDIGS digits, carrying back through 99s. A carry into the leading slot raises the
			// exponent, and going beyond 62 returns positive infinity.
			if (m1 > 21)
			{
				minIndex = k + LNXDIGS;
            
				if (rarray[minIndex] >= 50)
				{
					while (rarray[--minIndex] == 99) {}
					rarray[minIndex] = rarray[minIndex] + 1;
				}
				else
				{
					while (rarray[--minIndex] == 0) {}
				}
				
				if (minIndex < k)
				{
					k = minIndex;
					newExp++;
					
					if (newExp > 62)
					{
						return NUMBER._makePosInf();
					}
				}
				m1 = (minIndex - k + 2);
			}
			
			int x1 = m1;
			
			if (m1 <= - 1)
				throw new NegativeArraySizeException();
			
			sbyte[] retarray = new sbyte[x1];
			retarray[0] = (sbyte) (newExp - 0x3F);
			
			for (j = k; j <= minIndex; j++)
			{
				// Digits are stored one above their value, matching the input decoding.
				retarray[j - (k - 1)] = (sbyte) (rarray[j] + 1);
			}
			
			return retarray;
		}
		
		virtual public sbyte[] lnxsub(sbyte[] op1, sbyte[] op2)
		{
			return lnxadd(op1, lnxneg(op2));
		}
		
		virtual public sbyte[] lnxtan(sbyte[] num)
		{
			LnxLibThin newLib = this;

			return newLib.lnxqtra(num, 5);
		}

		virtual public sbyte[] lnxtnh(sbyte[] num)
		{
			LnxLibThin newLib = this;

			return newLib.lnxqtra(num, 8);
		}
		
		/// <summary>
		/// Truncates with the same newExp and roundOff arithmetic as lnxrou, but never carries. A
		/// half-byte cut drops the kept digit's last decimal through the LnxqTruncate tables, and
		/// newExp 0 or below gives zero.
		/// </summary>
		virtual public sbyte[] lnxtru(sbyte[] num, int decpl)
		{
			sbyte[] aNum;
			int len;

			len = num.Length;
			
			if (NUMBER._isZero(num))
			{
				return NUMBER._makeZero();
			}
			
			if (NUMBER._isNegInf(num))
			{
				return NUMBER._makeNegInf();
			}
			
			if (NUMBER._isPosInf(num))
			{
				return NUMBER._makePosInf();
			}
			
			// Get the signed exponent and convert to unsigned.
			int exponent = (num[0] >= 0)?num[0]:0x100 + num[0];
			bool isPositive = NUMBER._isPositive(num);
			int points = isPositive?1:0;
			int newExp;
			int roundOff;
			int mark;
			
			if (isPositive)
			{
				if (decpl >= 0)
				{
					newExp = exponent + ((decpl + 1) >> 1) - 192;
					roundOff = ((decpl & 1) == 1)?1:0;
				}
				else
				{
					decpl = - decpl;
					newExp = exponent - (decpl >> 1) - 192;
					roundOff = ((decpl & 1) == 1)?1:0;
				}
				
				mark = 1;
			}
			else
			{
				if (decpl >= 0)
				{
					newExp = 63 + ((decpl + 1) >> 1) - exponent;
					roundOff = ((decpl & 1) == 1)?1:0;
				}
				else
				{
					decpl = - decpl;
					newExp = 63 - (decpl >> 1) - exponent;
					roundOff = ((decpl & 1) == 1)?1:0;
				}
				mark = 101;
				len -= (num[len - 1] != 102)?0:1;
			}
			
			int newlen = len;
			if (len <= - 1)
				throw new NegativeArraySizeException();
			
			aNum = new sbyte[newlen];
			System.Array.Copy((Array) num, 0, (Array) aNum, 0, len);
			
			//test for rounding condition.
			if (newExp > len - 1 || (newExp == len - 1 && (roundOff == 0 || LnxqFirstDigit[num[newExp]] == 1)))
			{
				return _setLength(num, len);
			}
			
			if (newExp > 0)
			{
				// A half cut on a leading stored digit below 11, which has only one decimal,
				// leaves nothing, so the result is zero.
				if (newExp == 1 && roundOff != 0 &&
					((isPositive && num[1] < 11) || (!isPositive && num[1] > 91)))
				{
					return NUMBER._makeZero();
				}
			}
			else
			{
				return NUMBER._makeZero();
			}
	
			int idx = (sbyte) newExp;
			int k = idx;
			int l = idx;
			if (roundOff != 0)
				aNum[k] = (sbyte) ((!isPositive)?LnxqTruncate_N[num[l]]
				           :LnxqTruncate_P[num[l]]);
			else
				aNum[k] = num[l];
			l = (sbyte) (l - 1);
			int m2;
			// A kept digit that became mark is trimmed along with any mark bytes before it;
			// otherwise bytes 0 through newExp stay.
			if (aNum[k] == mark)
			{
				for (; num[l] == mark; l = (sbyte) (l - 1))
					;
				m2 = (l + 1);
			}
			else
			{
				m2=(newExp + 1);
			}
			return _setLength(aNum, m2);
		}
		
		public override System.String ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
		
		public new virtual System.Object MemberwiseClone()
		{
			// The value ObjectImpl.clone returns is discarded, and the returned object comes from
			// base.MemberwiseClone.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
