/*
 * Performs arithmetic and text parsing on NUMBER byte arrays, where byte 0 carries sign and
 * exponent and later bytes carry base-100 digits, complemented for negatives. lnxdiv does long
 * division on base-10000 limbs and repacks the quotient. lnxfpr and lnxinc edit digit bytes
 * directly to round and to add one, and lnxflo builds on lnxtru and lnxsub. lnxln refines a
 * double-precision logarithm with a series built from lnxexp, lnxdiv, lnxmul and lnxsub, and
 * lnxlog divides two such logarithms. lnxfcn checks text against a parsed format model and hands a
 * normalized string to lnxcpn or lnxqh2n.
 */
namespace oracle.sql
{
	using System;
	using static oracle.sql.NUMBER;
	using java.lang;
	using java.sql;
	using oracle.core.lmx;

	internal partial class LnxLibThin : LnxLib
	{
		/// <summary>
		/// Divides a by b. Special operands are settled first, then both magnitudes are unpacked
		/// into base-10000 limbs and divided by short or estimated long division. The quotient is
		/// rounded to at most 20 digit bytes and repacked, and the sign is applied last.
		/// </summary>
		public virtual sbyte[] lnxdiv(sbyte[] a, sbyte[] b) 
		{
			// scan operands ..
			sbyte[] num = a;

			int maxnum = num.Length;

			int maxnum_1 = maxnum - 1;

			sbyte[] den = b;

			int maxden = den.Length;

			int maxden_1 = maxden - 1;

			int index;

			sbyte[] rslt;

			int[] dividend = new int[LNXM_NUM];

			int[] divisor = new int[10];

			int[] tmparr = new int[13];

			// The top bit of byte 0 is set for positive values, and numpos is then 1.
			int numpos = (num[0] >> 7) == 0 ? 0 : 1;

			int posnum = num[0];

			if (numpos == 0)
			{
				// A negative's exponent byte is complemented so posnum compares like a positive
				// one, and a trailing 102 terminator is dropped from the length used below.
				posnum ^= -1;
				if (num[maxnum_1] == 102)
				{
					maxnum = maxnum_1;
				}
			}

			int denpos = (den[0] >> 7) == 0 ? 0 : 1;

			int posden = den[0];

			if (denpos == 0)
			{
				posden ^= -1;
				if (den[maxden_1] == 102)
				{
					maxden = maxden_1;
				}
			}

			// A one-byte value whose exponent byte is only the sign bit is zero, so dividing by it
			// gives infinity, signed by whether the operand signs agree.
			if ((posden & MINUB1MAXVAL) == LNXSGNBT && maxden == 1)
			{
				if (numpos == denpos)
					return NUMBER._makePosInf();
				else
					return NUMBER._makeNegInf();
			}

			if ((posnum & MINUB1MAXVAL) == LNXSGNBT && maxnum == 1)
				return NUMBER._makeZero();

			// These forms are treated as infinity: the maximum exponent with only two bytes or a
			// 101 digit, or the single byte 0. An infinite numerator gives a signed infinity, and
			// an infinite denominator below gives zero.
			if (((posnum & MINUB1MAXVAL) == MINUB1MAXVAL && (maxnum == 2 || (num[maxnum == 1 ? 0 : 1] == 101))) || (maxnum == 1 && num[0] == 0))
			{
				if (numpos == denpos)
					return NUMBER._makePosInf();
				else
					return NUMBER._makeNegInf();
			}

			if (((posden & MINUB1MAXVAL) == MINUB1MAXVAL && (maxden == 2 || (den[maxden == 1 ? 0 : 1] == 101))) || (maxden == 1 && den[0] == 0))
				return NUMBER._makeZero();

			// fill dividend with base 10000 digits, starting with units ...
			int numtop = maxnum / 2 - 1;

			// numtop is the index of the last dividend limb. Limbs above it are cleared, and index
			// is left at numtop for the fill.
			for (index = LNXM_NUM - 1; index > numtop; index--)
			{
				dividend [index] = 0;
			}

			// Bytes are read from the end. An odd count of digit bytes (even maxnum) leaves the
			// last byte alone as a limb's high half, and the rest pair up; positive bytes 13 and
			// 46 give 13*100+46-101 = 1245.
			int itmp = maxnum - 2;

			if (numpos != 0)
			{
				if ((maxnum & 1) == 0)
				{
					dividend [index] = num [itmp + 1] * LNXBASE - LNXBASE;
					itmp -= 1;
					index -= 1;
				}
				while (itmp > 0)
				{
					dividend [index] = num [itmp] * LNXBASE + num [itmp + 1] - 101;
					itmp -= 2;
					index -= 1;
				}
			}
			else
			{
				// Negative bytes store 101 minus the digit, so 10201 minus the pair recovers the
				// same limb: bytes 89 and 56 give 10201-8956 = 1245.
				if ((maxnum & 1) == 0)
				{
					dividend [index] = 10100 - num [itmp + 1] * LNXBASE;
					itmp -= 1;
					index -= 1;
				}
				while (itmp > 0)
				{
					dividend [index] = 10201 - (num [itmp] * LNXBASE + num [itmp + 1]);
					itmp -= 2;
					index -= 1;
				}
			}

			int itmp2;

			// The divisor is unpacked the same way into divisor[0..itmp], and itmp stays the index
			// of its last limb.
			itmp = maxden / 2 - 1;

			itmp2 = itmp;

			int j = maxden - 2;

			if (denpos != 0)
			{
				if ((maxden & 1) == 0)
				{
					divisor [itmp2] = den [j + 1] * LNXBASE - LNXBASE;
					j = j - 1;
					itmp2 = itmp2 - 1;
				}
				while (j > 0)
				{
					divisor [itmp2] = den [j] * LNXBASE + den [j + 1] - 101;
					j = j - 2;
					itmp2 = itmp2 - 1;
				}
			}
			else
			{
				if ((maxden & 1) == 0)
				{
					divisor [itmp2] = 10100 - den [j + 1] * LNXBASE;
					j = j - 1;
					itmp2 = itmp2 - 1;
				}
				while (j > 0)
				{
					divisor [itmp2] = 10201 - (den [j] * LNXBASE + den [j + 1]);
					j = j - 2;
					itmp2 = itmp2 - 1;
				}
			}

			int quodigit = -1;

			int maxquo;

			int count, tqutnt, res;

			// With at most two digit bytes the divisor is one limb, so short division works: each
			// step divides the remainder, appends a quotient limb and brings down the next
			// dividend limb. It stops when the remainder is zero and every dividend limb is used,
			// or when tmparr holds 12 limbs (13 if the first is zero).
			if (maxden <= 3)
			{
				int quotnt;

				index = 0;

				quotnt = divisor [0];

				int remai = dividend [0];

				do
				{
					tqutnt = remai / quotnt;
					index = index + 1;
					remai = remai - tqutnt * quotnt;
					remai = remai * LNXDIV_LNXBASE_SQUARED + dividend [index];
					quodigit = 1 + quodigit;
					tmparr [quodigit] = tqutnt;
					if (remai == 0 && index >= numtop)
						break;
				}
				 while (quodigit < (10 + (tmparr [0] != 0 ? 1 : 2)));
			}
			else
			{
				// For longer divisors each quotient limb is estimated in double precision from the
				// top two limbs of remainder and divisor. The estimate is subtracted from the
				// lower dividend limbs without carrying, so those limbs may leave 0..9999, while
				// trunc_d carries the top of the remainder forward.
				int hldqt = 0;

				int ii = itmp;

				double trunc_d = dividend [hldqt] * LNXDIV_LNXBASE_SQUARED + dividend [hldqt + 1];

				double trnprec_d = divisor [0] * LNXDIV_LNXBASE_SQUARED + divisor [1];

				do
				{
					tqutnt = com.ms.vjsharp.util.Utilities.doubleToInt(trunc_d / trnprec_d);

					if (tqutnt != 0)
					{
						index = hldqt + 2;
						itmp2 = 2;
						while (index <= ii)
						{
							dividend [index] = dividend [index] - tqutnt * divisor [itmp2];
							index = index + 1;
							itmp2 = itmp2 + 1;
						}
					}

					trunc_d = trunc_d - tqutnt * trnprec_d;

					trunc_d = trunc_d * LNXDIV_LNXBASE_SQUARED + dividend [hldqt + 2];

					// A poor estimate yields a limb of 10000 or more, or below zero. The excess is
					// carried into, or borrowed from, limbs already in tmparr, rippling over runs
					// of 9999 or 0.
					if (tqutnt >= LNXDIV_LNXBASE_SQUARED)
					{
						itmp2 = quodigit;
						while (tmparr [itmp2] == (LNXDIV_LNXBASE_SQUARED - 1))
						{
							tmparr [itmp2] = 0;
							itmp2--;
						}

						tmparr [itmp2]++;
						tqutnt = tqutnt - LNXDIV_LNXBASE_SQUARED;
					}

					if (tqutnt < 0)
					{
						itmp2 = quodigit;
						while (tmparr [itmp2] == 0)
						{
							tmparr [itmp2] = LNXDIV_LNXBASE_SQUARED - 1;
							itmp2--;
						}

						tmparr [itmp2]--;
						tqutnt = LNXDIV_LNXBASE_SQUARED + tqutnt;
					}

					quodigit = 1 + quodigit;
					tmparr [quodigit] = tqutnt;

					// Past the last real dividend limb, the loop ends early once the remainder's
					// top is under 0.1 and every remaining lower limb is zero.
					if (hldqt >= numtop)
					{
						if ((trunc_d < 0 ? -trunc_d : trunc_d) < 0.1)
						{
							index = hldqt + 2;
							while ((index <= ii) && (dividend [index] == 0))
								index = index + 1;
							if (index > ii)
								break;
						}
					}

					hldqt = hldqt + 1;
					ii = ii + 1;
				}
				 while (quodigit < (10 + (tmparr [0] != 0 ? 1 : 2)));
			}

			// A zero leading limb is skipped through count, and trailing zero limbs are trimmed.
			count = 0;

			if (tmparr [0] == 0)
			{
				count = 0 + 1;
			}

			while (tmparr [quodigit] == 0)
			{
				quodigit = quodigit - 1;
			}

			// firstwide and lastwide say whether the first and last limbs need two bytes. For
			// example, limbs 12 and 3400 give 2*1+0+0 = 2 digit bytes, 12 and 34.
			int firstwide = tmparr [count] < LNXBASE ? 0 : 1;
			int lastwide = tmparr [quodigit] % LNXBASE == 0 ? 0 : 1;
			int maxnums_1 = 2 * (quodigit - count) + firstwide + lastwide;
			// An overlong quotient is cut to 20 digit bytes. A two-byte first limb keeps ten limbs
			// and rounds up when the next limb is 5000 or more. Otherwise eleven limbs are kept
			// and the last is rounded to a multiple of 100.
			if (maxnums_1 > LNXDIGS)
			{
				if (firstwide > 0)
				{
					quodigit = count + 9;
					tmparr [quodigit] = tmparr [quodigit] + (tmparr [quodigit + 1] < 5000 ? 0 : 1);
				}
				else
				{
					quodigit = count + 10;
					tmparr [quodigit] = (tmparr [quodigit] + 50) / LNXBASE * LNXBASE;
				}

				// A rounded limb of 10000 carries into the first limb below it that is not 9999.
				// The 10000 and the 9999 limbs then lie past quodigit and are never written; if
				// the carry fills a zero limb 0, count returns to 0.
				if (tmparr [quodigit] == LNXDIV_LNXBASE_SQUARED)
				{
					do
					{
						quodigit = quodigit - 1;
					}
					while (tmparr [quodigit] == (LNXDIV_LNXBASE_SQUARED - 1));

					tmparr [quodigit]++;
				}

				if (tmparr [0] != 0)
				{
					count = 0;
				}

				while (tmparr [quodigit] == 0)
				{
					quodigit = quodigit - 1;
				}

				firstwide = tmparr [count] < LNXBASE ? 0 : 1;
				lastwide = tmparr [quodigit] % LNXBASE == 0 ? 0 : 1;
				maxnums_1 = 2 * (quodigit - count) + firstwide + lastwide;
			}

			// The exponent byte is the difference of the operand exponents re-biased by 193, one
			// lower when the leading limb was zero. Out of range, it becomes a signed infinity or
			// zero.
			res = (posnum & MINUB1MAXVAL) - (posden & MINUB1MAXVAL) - (tmparr [0] != 0 ? 0 : 1) + 193;

			if (res > MINUB1MAXVAL)
			{
				if (numpos == denpos)
					return NUMBER._makePosInf();
				else
					return NUMBER._makeNegInf();
			}
			else
				if (res < LNXSGNBT)
					return NUMBER._makeZero();

			maxquo = maxnums_1 + 1;

			rslt = new sbyte[maxquo];

			index = maxnums_1;

			itmp = quodigit;

			// Bytes are written from the end, each digit plus one: the last limb's high half alone
			// when lastwide is 0, then both halves of every other limb.
			if (lastwide == 0)
			{
				rslt [index] = (sbyte)((tmparr [itmp] / LNXBASE) + 1);
				index = index - 1;
				itmp = itmp - 1;
			}

			while (index > 1)
			{
				tqutnt = tmparr [itmp] / LNXBASE;
				int lowpart = tmparr [itmp] - tqutnt * LNXBASE;
				rslt [index] = (sbyte)(lowpart + 1);
				index = index - 1;
				rslt [index] = (sbyte)(tqutnt + 1);
				index = index - 1;
				itmp = itmp - 1;
			}

			// A narrow first limb takes the single byte at index 1.
			if (firstwide == 0)
			{
				rslt [index] = (sbyte)(tmparr [itmp] + 1);
			}

			rslt [0] = (sbyte)res;

			// For differing signs the bytes are complemented (the exponent bitwise, digits as 102
			// minus the byte) and a 102 terminator is appended. If that would pass LNXDIGS, the
			// array is held to 21 bytes and gets the terminator only when rslt was LNXDIGS long;
			// otherwise it gets one more complemented digit.
			if (numpos != denpos)
			{
				sbyte[] newnums;

				maxquo = maxquo + 1;
				if (maxquo > LNXDIGS)
				{
					newnums = new sbyte[21];

					maxquo = 21;
				}
				else
				{
					newnums = new sbyte[maxquo];
				}

				newnums [0] = (sbyte)(res ^ -1);

				for (j = 0; j < maxquo - 2; j = j + 1)
				{
					newnums [j + 1] = (sbyte)(102 - rslt [j + 1]);
				}

				if (maxquo <= LNXDIGS)
				{
					newnums [maxquo - 1] = 102;
				}
				else
					if (rslt.Length == LNXDIGS)
					{
						newnums [maxquo - 1] = 102;
					}
					else
					{
						newnums [j + 1] = (sbyte)(102 - rslt [j + 1]);
					}

				return newnums;
			}
			else
			{
				return rslt;
			}
		}

		/// <summary>
		/// Delegates all work to lnxqtra with selector 9.
		/// </summary>
		public virtual sbyte[] lnxexp(sbyte[] a) 
		{
			return lnxqtra(a, 9);
		}

		/// <summary>
		/// Checks number text against flags that parseFormat sets and copies sign, digits, radix
		/// and exponent into NUM_FORM_UNI. That buffer goes to lnxqh2n for hex formats and to
		/// lnxcpn otherwise. A mismatch raises SQLException with message code 14, and codes 12 and
		/// 5 reject certain flags and NLS settings.
		/// </summary>
		public virtual sbyte[] lnxfcn(string number, string format, string nls_params) 
		{
			if (nls_params != null && !(nls_params.Equals("AMERICAN_AMERICAN")))
			{
				SQLException exc = new SQLException(CoreException.getMessage((sbyte) 12));
				throw exc;
			}

			LnxLibThinFormat Format = new LnxLibThinFormat();

			// parse format
			Format.parseFormat(format);

			// default radix . as in 1234.56
			Format.LNXNFRDX = true;

			int maxintdig = Format.lnxnflhd;

			int maxfltdig = Format.lnxnfrhd;

			int maxformlen = Format.lnxnfsiz;

			int minfltdig = Format.lnxnfzld;

			int itmp;

			if (Format.LNXNFFDA || Format.LNXNFFED || Format.LNXNFFRN || Format.LNXNFFTM)
			{
				SQLException exc = new SQLException(CoreException.getMessage((sbyte) 5));
				throw exc;
			}

			if (Format.LNXNFFRC || Format.LNXNFFCH || Format.LNXNFFCT)
			{
				SQLException exc = new SQLException(CoreException.getMessage((sbyte) 12));
				throw exc;
			}

			char[] numberChar = number.ToCharArray();

			int p = 0;

			int offset = numberChar.Length - 1;

			int blanks = 0;

			// Leading spaces are skipped. All-blank text exactly as long as the format gives zero
			// under LNXNFFBL; otherwise text with nothing after the blanks is an error.
			while (p <= offset && java.lang.Character.isSpaceChar(numberChar [p]))
			{
				p++;
				blanks++;
			}

			if (Format.LNXNFFBL && blanks == maxformlen && blanks == numberChar.Length)
			{
				return NUMBER._makeZero();
			}

			if (p > offset)
			{
				SQLException exc = new SQLException(CoreException.getMessage((sbyte) 14));
				throw exc;
			}

			// create a char array of max length going from format, with initial sign
			int maxConvLen = MINUB1MAXVAL;

			// NUM_FORM_UNI receives the normalized text, and slot 0 holds the sign when one is
			// written.
			char[] NUM_FORM_UNI = new char[maxConvLen];

			int num_conv_len = 0;

			// LNXNFFSH demands + or -. LNXNFFPR and LNXNFFPT turn an opening < or ( into '-' and
			// otherwise write '+', and plain formats copy an optional '-'. Under LNXNFFMI or
			// LNXNFFST slot 0 is only reserved, to be filled from the trailing sign.
			if (Format.LNXNFFSH)
			{
				if (numberChar [p] != '-' && numberChar [p] != '+')
				{
					SQLException exc = new SQLException(CoreException.getMessage((sbyte) 14));
					throw exc;
				}
				NUM_FORM_UNI [num_conv_len++] = numberChar [p++];
			}
			else
				if (Format.LNXNFFPR)
				{
					if (numberChar [p] == '<')
					{
						NUM_FORM_UNI [num_conv_len++] = '-';
						p++;
					}
					else
					{
						NUM_FORM_UNI [num_conv_len++] = '+';
					}
				}
				else
					if (Format.LNXNFFPT)
					{
						if (numberChar [p] == '(')
						{
							NUM_FORM_UNI [num_conv_len++] = '-';
							p++;
						}
						else
						{
							NUM_FORM_UNI [num_conv_len++] = '+';
						}
					}
					else
						if (!Format.LNXNFFMI && !Format.LNXNFFST)
						{
							if (numberChar [p] == '-')
							{
								NUM_FORM_UNI [num_conv_len++] = numberChar [p++];
							}
						}
						else
						{
							num_conv_len++;
						}

			// Something must follow the sign.
			if (p > offset)
			{
				SQLException exc = new SQLException(CoreException.getMessage((sbyte) 14));
				throw exc;
			}

			// currency format
			if (Format.LNXNFFDS)
			{
				// number = $123
				if (numberChar [p] != '$')
				{
					SQLException exc = new SQLException(CoreException.getMessage((sbyte) 14));
					throw exc;
				}

				// After the required '$', digits must still follow.
				p++;
				if (p > offset)
				{
					SQLException exc = new SQLException(CoreException.getMessage((sbyte) 14));
					throw exc;
				}
			}
			else
				if (Format.LNXNFFCH)
				{
					SQLException exc = new SQLException(CoreException.getMessage((sbyte) 12));
					throw exc;
				}

			// read in the pure number

			sbyte[] NUM_CONV_INT = new sbyte[LNXMXOUT];

			// NUM_CONV_INT records how many digits preceded each ',', and intdigs counts those
			// entries. fltdigs counts digits in the current part.
			int intdigs = 0;

			int fltdigs = 0;

			int valflag = 0; // index into the format's group sizes

			bool frmt = false; // to check the radix format

			// Digits, plus a-f and A-F for hex formats, are copied. ',' and '.' are recognized
			// only before the radix, and any other character ends the loop unless it starts a
			// scientific exponent.
			while (p <= offset)
			{
				if (java.lang.Character.isDigit(numberChar [p]) || (Format.LNXNFFHX && ((numberChar [p] >= 'a' && numberChar [p] <= 'f') || (numberChar [p] >= 'A' && numberChar [p] <= 'F'))))
				{
					NUM_FORM_UNI [num_conv_len++] = numberChar [p++];
					fltdigs++;
				}
				else
				{
					if (frmt == false)
					{
						if (Format.LNXNFRDX)
						{
							if (numberChar [p] == ',')
							{
								p++;
								NUM_CONV_INT [intdigs++] = (sbyte) fltdigs;
								continue;
							}
							if (numberChar [p] == '.')
							{
								// At the radix, the integer digit count must lie between minfltdig
								// and maxintdig.
								if (fltdigs > maxintdig || fltdigs < minfltdig)
								{
									SQLException exc = new SQLException(CoreException.getMessage((sbyte) 14));
									throw exc;
								}

								// fltdigs becomes the number of unused leading integer positions,
								// and each group value above it must match the digits before the
								// next comma; the group list ends at a zero entry. With 6
								// positions and a group value of 3, '23,456' leaves 1 unused, so 2
								// digits must precede the comma.
								fltdigs = maxintdig - fltdigs;

								intdigs = 0;

								while (Format.lnxnfgps [valflag] != 0)
								{
									itmp = Format.lnxnfgps [valflag] & LNXEXPMX;
									if (itmp > fltdigs)
									{
										if (NUM_CONV_INT[intdigs] != (itmp - fltdigs))
										{
											SQLException exc = new SQLException(CoreException.getMessage((sbyte) 14));
											throw exc;
										}
										intdigs++;
									}
									valflag++;
								}
								fltdigs = 0;
								frmt = true;
								NUM_FORM_UNI [num_conv_len++] = '.';
								p++;
								continue;
							}
						}
						else
						{
							SQLException exc = new SQLException(CoreException.getMessage((sbyte) 12));
							throw exc;
						}
					}

					// Under LNXNFFSN, an E needs a mantissa digit or a radix before it, then an
					// optional sign and at least one digit, all copied as they are.
					if (numberChar [p] == 'E' || numberChar [p] == 'e')
					{
						if (true == Format.LNXNFFSN)
						{
							if (fltdigs <= 0 && false == frmt)
							{
								SQLException exc = new SQLException(CoreException.getMessage((sbyte) 14));
								throw exc;
							}
							NUM_FORM_UNI [num_conv_len++] = numberChar [p++];

							if (p > offset)
							{
								SQLException exc = new SQLException(CoreException.getMessage((sbyte) 14));
								throw exc;
							}

							if (numberChar [p] == '+' || numberChar [p] == '-')
							{
								NUM_FORM_UNI [num_conv_len++] = numberChar [p++];
							}

							// count for at least 1 digit in the exponent part
							int local_count = p;

							while (p <= offset && java.lang.Character.isDigit(numberChar [p]))
							{
								NUM_FORM_UNI [num_conv_len++] = numberChar [p++];
							}

							if (local_count != p)
							{
								continue;
							}

							SQLException expExc = new SQLException(CoreException.getMessage((sbyte) 14));
							throw expExc;
						}
					}
					// end of format and number's exponent match

					if (Format.LNXNFFRC)
					{
						SQLException exc = new SQLException(CoreException.getMessage((sbyte) 12));
						throw exc;
					}

					break;
				}
			}

			// check the integer part's group separators when there was no radix
			if (frmt == false)
			{
				// Without a radix, the same group check runs using the total digit count.
				itmp = maxintdig - fltdigs;

				intdigs = 0;

				while (Format.lnxnfgps [valflag] != 0)
				{
					int grp = Format.lnxnfgps [valflag] & LNXEXPMX;
					if (grp > itmp)
					{
						if (NUM_CONV_INT[intdigs] != (grp - itmp))
						{
							SQLException exc = new SQLException(CoreException.getMessage((sbyte) 14));
							throw exc;
						}
						intdigs++;
					}
					valflag++;
				}
			}

			if (Format.LNXNFFCT)
			{
				SQLException exc = new SQLException(CoreException.getMessage((sbyte) 12));
				throw exc;
			}

			// LNXNFFST requires a trailing + or - in slot 0. LNXNFFMI reads a trailing '-' as
			// negative and any other character as '+', and takes a missing one as '+' unless
			// LNXNFFIL is set. LNXNFFPR and LNXNFFPT consume a closing > or ) only after an
			// opening one.
			if (Format.LNXNFFST)
			{
				if (p > offset)
				{
					SQLException exc = new SQLException(CoreException.getMessage((sbyte) 14));
					throw exc;
				}

				if (numberChar [p] != '-' && numberChar [p] != '+')
				{
					SQLException exc = new SQLException(CoreException.getMessage((sbyte) 14));
					throw exc;
				}
				NUM_FORM_UNI [0] = numberChar [p];
				p++;
			}
			else
				if (Format.LNXNFFMI)
				{
					if (p > offset)
					{
						if (Format.LNXNFFIL || p != numberChar.Length)
						{
							SQLException exc = new SQLException(CoreException.getMessage((sbyte) 14));
							throw exc;
						}
						NUM_FORM_UNI [0] = '+';
					}
					else
					{
						NUM_FORM_UNI [0] = (numberChar [p] != '-') ? '+' : '-';
						p++;
					}
				}
				else
					if (Format.LNXNFFPR)
					{
						if (p <= offset && numberChar [p] == '>' && NUM_FORM_UNI [0] == '-')
						{
							p++;
						}
					}
					else
						if (Format.LNXNFFPT && (p < numberChar.Length) && numberChar [p] == ')' && NUM_FORM_UNI [0] == '-')
						{
							p++;
						}

			// Any leftover text is an error.
			if (p <= offset)
			{
				SQLException exc = new SQLException(CoreException.getMessage((sbyte) 14));
				throw exc;
			}

			// fltdigs now counts fraction digits after a radix, or all digits without one, and
			// must fit the format's limits.
			if (frmt == true)
			{
				if (fltdigs > maxfltdig)
				{
					SQLException exc = new SQLException(CoreException.getMessage((sbyte) 14));
					throw exc;
				}
			}
			else
			{
				// radix not there
				if (fltdigs > maxintdig)
				{
					SQLException exc = new SQLException(CoreException.getMessage((sbyte) 14));
					throw exc;
				}
				if (fltdigs < minfltdig)
				{
					SQLException exc = new SQLException(CoreException.getMessage((sbyte) 14));
					throw exc;
				}
			}

			// check rounding

			if (true == Format.LNXNFF05)
			{
				// Under LNXNFF05, the last digit must be 0 or 5 when the fraction is full or the
				// format has no fraction positions.
				if (frmt && fltdigs == maxfltdig || maxfltdig == 0)
				{
					num_conv_len--;
					if (NUM_FORM_UNI [num_conv_len] != '0' && NUM_FORM_UNI [num_conv_len] != '5')
					{
						SQLException exc = new SQLException(CoreException.getMessage((sbyte) 14));
						throw exc;
					}
					num_conv_len++;
				}
			}

			if (Format.LNXNFFHX == true)
			{
				return lnxqh2n(NUM_FORM_UNI);
			}
			else
			{
				return lnxcpn(com.ms.vjsharp.lang.StringImpl.createString(NUM_FORM_UNI), false, 0, false, 0, nls_params);
			}
		}

		/// <summary>
		/// Truncates to zero decimals with lnxtru and subtracts one if that changed a value that is
		/// not positive, so -2.5 becomes -2 and then -3.
		/// </summary>
		public virtual sbyte[] lnxflo(sbyte[] a) 
		{
			sbyte[] t = lnxtru(a, 0);

			if (Datum.compareBytes(t, a) != 0)
			{
				if (!(NUMBER._isPositive(a)))
					t = lnxsub(t, lnxqone);
			}

			return t;
		}

		/// <summary>
		/// Rounds a to b significant decimal digits. b becomes a digit position counted from the
		/// exponent byte: one more if the leading byte holds two decimal digits, two more if it
		/// holds one. lastbyte is the last byte kept, and halfdigit says whether it stays whole
		/// (rounded on the next byte) or is cut to its tens digit through the LnxqRound tables.
		/// </summary>
		public virtual sbyte[] lnxfpr(sbyte[] a, int b) 
		{
			int num_len = a.Length;

			if (NUMBER._isZero(a))
				return NUMBER._makeZero();

			if (NUMBER._isNegInf(a))
				return NUMBER._makeNegInf();

			if (NUMBER._isPosInf(a))
				return NUMBER._makePosInf();

			// A negative precision gives zero.
			if (b < 0)
				return NUMBER._makeZero();

			bool positive = NUMBER._isPositive(a);

			int lastbyte, halfdigit, lowdigit, topdigit, step;

			// Both signs share the code through lowdigit (the byte for digit 0), topdigit (the
			// byte for digit 99) and step (the direction that grows the magnitude). A negative's
			// 102 terminator is left out of num_len.
			if (positive)
			{
				b += (a [1] & MINUB1MAXVAL) >= 11 ? 1 : 2;
				lastbyte = b >> 1;
				halfdigit = (b & 1) == 1 ? 1 : 0;
				lowdigit = 1;
				topdigit = LNXBASE;
				step = 1;
			}
			else
			{
				b += (a [1] & MINUB1MAXVAL) <= 91 ? 1 : 2;
				lastbyte = b >> 1;
				halfdigit = (b & 1) == 1 ? 1 : 0;
				lowdigit = 101;
				topdigit = 2;
				step = -1;
				num_len -= (a [num_len - 1] & MINUB1MAXVAL) != 102 ? 0 : 1;
			}

			sbyte[] rslt = new sbyte[num_len];

			java.lang.System.arraycopy((object) a, 0, (object) rslt, 0, num_len);

			// precision already covers all digits
			if (lastbyte > num_len - 1 || lastbyte == num_len - 1 && (halfdigit != 0 || LnxqFirstDigit [a [lastbyte]] == 1))
				return _setLength(a, num_len);

			// When lastbyte is 0, not even the leading byte is kept. The result is zero unless its
			// high half rounds up (leading digit 50 or more), and then it becomes one unit at the
			// next higher exponent.
			if (lastbyte == 0)
			{
				if (halfdigit == 0)
					return NUMBER._makeZero();

				if (positive ? a [1] < 51 : a [1] > 51)
					return NUMBER._makeZero();
			}

			// Keeping only the tens of the leading byte rounds to zero when that byte's digit is
			// under 5.
			if (lastbyte == 1 && halfdigit == 0)
			{
				if (positive ? a [1] < 6 : a [1] > 96)
					return NUMBER._makeZero();
			}

			if (lastbyte == 0)
			{
				if (NUMBER._isInf(a))
				{
					if (positive)
						return NUMBER._makePosInf();
					return NUMBER._makeNegInf();
				}
				rslt [0] = (sbyte)(a [0] + step);
				rslt [1] = (sbyte)(lowdigit + step);
				return _setLength(rslt, 2);
			}

			int k = lastbyte;

			int l = lastbyte;

			if (halfdigit != 0)
			{
				if (positive ? a [k + 1] > 50 : a [k + 1] < 52)
					rslt [l] = (sbyte)(a [k] + step);
				else
					rslt [l] = a [k];
			}
			else
			{
				rslt [l] = positive ? LnxqRound_P [a [k]] : LnxqRound_N [a [k]];
			}

			k = k - 1;

			int newlen;

			// When the kept byte overflows, the carry passes over bytes holding 99, and if none is
			// left the result is one unit at the next exponent. For example, 9.9959 (bytes 10,
			// 100, 60) with b=3 gives lastbyte 2 and halfdigit 1. Then 60>50 overflows byte 2, and
			// byte 1 rises to 11, giving 10.
			if (rslt [l] == topdigit + step)
			{
				// carry into the higher digits
				while (k > 0 && a [k] == topdigit)
					k = k - 1;

				if (k == 0)
				{
					if (NUMBER._isInf(a))
					{
						if (positive)
							return NUMBER._makePosInf();
						return NUMBER._makeNegInf();
					}
					rslt [0] = (sbyte)(a [0] + step);
					rslt [1] = (sbyte)(lowdigit + step);
					return _setLength(rslt, 2);
				}

				rslt [k] = (sbyte)(a [k] + step);
				newlen = k + 1;
			}
			else
				if (rslt [l] == lowdigit)
				{
					// strip trailing zero digits
					while (a [k] == lowdigit)
						k = k - 1;
					newlen = k + 1;
				}
				else
				{
					// Otherwise the result simply ends at lastbyte.
					newlen = lastbyte + 1;
				}

			return _setLength(rslt, newlen);
		}

		/// <summary>
		/// Adds one by editing a copy of a. neg is the exponent byte with the sign bit and 65
		/// removed, so fup = neg+1 indexes the byte holding units.
		/// </summary>
		public virtual sbyte[] lnxinc(sbyte[] a) 
		{
			int num_len = a.Length;

			sbyte[] num = new sbyte[LNXM_NUM];

			java.lang.System.arraycopy((object) a, 0, (object) num, 0, num_len);

			int fno = 0;

			int neg = (sbyte)((num [0] & ~LNXSGNBT) - 65);

			// Only exponents from 0 to LNXDIGS-2 are handled in place; any other value yields the
			// fixed pair 0xC1, 2.
			if (neg >= 0 && neg <= LNXDIGS - 2)
			{
				int fup = (sbyte)(neg + 1);

				int lasttg = (sbyte)(num_len - 1);

				if (fup <= lasttg)
				{
					// A units digit below 99 is simply incremented.
					if (num [fup] < LNXBASE)
					{
						num [fup] = (sbyte)(num [fup] + 1);
					}
					//end if num[fup] < LNXBASE
					else
					{
						// Byte 0 is zeroed as a sentinel so the backward scan over 99 digits stops
						// there. If the carry reaches it, the exponent grows by one and byte 1
						// becomes digit 1; the exponent byte is then rebuilt and the length ends
						// at the incremented byte.
						num [fno] = 0;

						do
							fup = (sbyte)(fup - 1);
						while (num [fup] == LNXBASE);

						if (fup > fno)
						{
							num [fup] = (sbyte)(num [fup] + 1);
						}
						else
						{
							neg = neg + 1;

							fup = (sbyte)(fup + 1);

							num [fup] = (sbyte) 2;
						}

						num [fno] = (sbyte)(neg + LNXSGNBT + 64 + 1);

						num_len = fup - fno + 1;
					}
				}

				else
				{
					// The units byte lies past the stored digits, so it is set to digit 1 and the
					// gap is filled with zero digits.
					num [fup] = (sbyte) 2;

					fup = (sbyte)(fup - 1);

					for (; fup > lasttg; fup = (sbyte)(fup - 1))
						num [fup] = (sbyte) 1;

					num_len = neg + 2;
				}
			}
			else
			{
				num [0] = unchecked((sbyte) 0xC1);

				num [1] = (sbyte) 2;

				num_len = 2;
			}

			sbyte[] holder;

			int maxrslt = num_len;

			holder = new sbyte[maxrslt];

			java.lang.System.arraycopy((object) num, 0, (object) holder, 0, num_len);

			return holder;
		}

		/// <summary>
		/// Returns -inf for values not above zero and +inf for +inf. The exponent is removed (x
		/// gets exponent byte 0xC1, and exp keeps the offset from 193), and r = log(x) from doubles
		/// is refined. The refinement sums y - y²/2 + y³/3 - ... with y = x / lnxexp(r) - 1, then
		/// adds back the removed exponent.
		/// </summary>
		public virtual sbyte[] lnxln(sbyte[] a) 
		{
			if (lnxsgn(a) <= 0)
				return NUMBER._makeNegInf();

			if (NUMBER._isPosInf(a))
				return NUMBER._makePosInf();

			int maxlen = a.Length;

			sbyte[] x = new sbyte[maxlen];

			java.lang.System.arraycopy((object) a, 0, (object) x, 0, a.Length);

			int exp = (x [0] & MINUB1MAXVAL) - 193;

			x [0] = unchecked((sbyte) 0xC1);

			double tx = lnxnur(x);

			double resultDouble = java.lang.Math.log(tx);

			sbyte[] result = NUMBER.toBytes(resultDouble);

			sbyte[] rr = lnxexp(result);

			sbyte[] y = lnxdiv(x, rr);

			y = lnxsub(y, lnxqone);

			int maxy = y.Length;

			sbyte[] resy;

			resy = new sbyte[maxy];

			java.lang.System.arraycopy((object) y, 0, (object) resy, 0, y.Length);

			sbyte[] temp = lnxmul(y, y);

			int i = 1;
			// Terms are added in pairs while the latest power of y has an exponent byte above 172.
			while ((temp [0] & MINUB1MAXVAL) > 172)
			{
				i = 1 + i;
				rr = lnxqIDiv(temp, i);
				resy = lnxsub(resy, rr);

				temp = lnxmul(y, temp);
				i = 1 + i;
				rr = lnxqIDiv(temp, i);
				resy = lnxadd(resy, rr);

				temp = lnxmul(y, temp);
			}

			// Each removed exponent step is a factor of 100, hence exp*2 times ln 10.
			exp *= 2;

			sbyte[] z = NUMBER.ln10().shareBytes();

			y = lnxmin(exp);

			rr = lnxmul(y, z);

			rr = lnxadd(rr, result);

			return lnxadd(rr, resy);
		}

		/// <summary>
		/// Computes the logarithm as ln(num)/ln(base), and a base not above zero as a double gives
		/// -inf. Base 10 uses the stored ln 10 instead of computing it.
		/// </summary>
		public virtual sbyte[] lnxlog(sbyte[] num, sbyte[] logBase) 
		{
			double baseDouble = NUMBER.toDouble(logBase);
			if (baseDouble > 0)
			{
				sbyte[] numerator, denominator;
				if (baseDouble == 10.0)
				{
					// Handle the base 10 logarithm as a special case using
					// the stored value of ln(10).
					numerator = lnxln(num);
					denominator = NUMBER.ln10().shareBytes();
					return lnxdiv(numerator, denominator);
				}
				
				numerator = lnxln(num);
				denominator = lnxln(logBase);
				return lnxdiv(numerator, denominator);
			}
			else
				return NUMBER._makeNegInf();
		}
	}
}
