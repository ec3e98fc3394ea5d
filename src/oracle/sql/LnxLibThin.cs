/*
 * Implements Oracle NUMBER arithmetic and text-to-number conversion directly on byte arrays. Byte
 * 0 holds the exponent, and the remaining bytes hold base-LNXBASE digit bytes. Negative values are
 * stored with a complemented exponent byte and digits mapped through the LnxqNegate table, and may
 * carry a trailing 102 byte. Each routine strips that trailing byte, works on the bare digits, and
 * then calls _setLength, which adds the byte back to a negative result where there is room.
 * Trigonometric and hyperbolic entry points pass a selector code to the shared lnxqtri or lnxqtra
 * routines, and lnxbex and lnxatan2 are built from the other public operations.
 */
using System;
using static oracle.sql.NUMBER;

namespace oracle.sql
{

	using CoreException = oracle.core.lmx.CoreException;
	using Locale = java.util.Locale;
	
	using DecimalFormatSymbols = java.text.DecimalFormatSymbols;
	using SQLException = java.sql.SQLException;
	using Character = java.lang.Character;
	using Math = java.lang.Math;
	
	internal partial class LnxLibThin : LnxLib
	{
		/// <summary>
		/// Two-dimensional digit tables read through digitPtr, indexed by a pair of decimal digits.
		/// One table is for positive results and the other for negative ones.
		/// </summary>
		private static sbyte[][] LnxqDigit_P;
		private static sbyte[][] LnxqDigit_N;

		/// <summary>
		/// Fills the inherited masks and constants and the lnx_chars table of characters recognised
		/// in number formats.
		/// </summary>
		internal LnxLibThin()
		{
			LNXQNOSGN = LNXEXPMX;
			LNXNFT_COMMA = ',';
			LNXBYTEMASK = MINUB1MAXVAL;
			LNXSHORTMASK = 0xFFFF;
			lnx_chars = new char[]{'0', '1', '2', '3', '4', '5', '6', '7', '8', '9', '+', '-', ' ', '.', ',', '$', '<', '>', '(', ')', '#', '~', 'a', 'b', 'c', 'd', 'e', 'f', 'g', 'i', 'l', 'm', 'p', 'r', 's', 't', 'v', 'A', 'B', 'C', 'D', 'E', 'F', 'I', 'L', 'M', 'P', 'R', 'S', 'T'};
		}
		/// <summary>
		/// Adds the value of one hex character, shifted left by shiftcount bits, to retval. For
		/// example, 'c' with shiftcount 4 and retval 0 gives 12 &lt;&lt; 4 = 192. Any character
		/// outside a-f and A-F is taken as a decimal digit, and no further check is made.
		/// </summary>
		private long LNXQH2N_DIGIT(char ch, int shiftcount, long retval)
		{
			int A = 'A';
			int a = 'a';
			int f = 'f';
			int F = 'F';
			int zero = '0';
			if (ch >= a && ch <= f)
			{
				return retval + ((ch - a + 10) << shiftcount);
			}
			else if (ch >= A && ch <= F)
			{
				return retval + ((ch - A + 10) << shiftcount);
			}
			else
			{
				return retval + ((ch - zero) << shiftcount);
			}
		}
		/// <summary>
		/// Splits xy into two base-LNXBASE digits, each stored plus one, in the two bytes just
		/// before rp. The low digit goes to rp-1 and the next digit to rp-2. It returns xy /
		/// LNXDIV_LNXBASE_SQUARED as the carry for the next position.
		/// </summary>
		private static int LnxmulSetDigit1(sbyte[] r, int rp, int xy)
		{
	
			int anxy = xy / LNXBASE;
			int xxyy = xy / LNXDIV_LNXBASE_SQUARED;
	
			rp -= 2;
			r[rp + 1] = (sbyte) (xy - (anxy * LNXBASE) + 1);
			r[rp] = (sbyte) (anxy - (xxyy * LNXBASE) + 1);
			return xxyy;
		}
		/// <summary>
		/// Like LnxmulSetDigit1, but for a value that fits in two digits, so no carry is returned.
		/// </summary>
		private static void LnxmulSetDigit2(sbyte[] r, int rp, int xy)
		{
			int xyp = xy / LNXBASE;
			rp -= 2;
			r[rp] = (sbyte) (xyp + 1);
			r[rp + 1] = (sbyte) (xy - (xyp * LNXBASE) + 1);
		}
		/// <summary>
		/// Adds one cross-product term to the running sum p. The x index steps down while the y
		/// index steps up, pairing digits whose positions sum to a constant.
		/// </summary>
		private static int LnxmulSetSum(int[] x, int[] y, int xp, int yp, int loop, int p)
		{
			return (p + x[xp - loop]*y[yp + loop]);
		}
		/// <summary>
		/// Flips the sign in place. Every digit byte after index 0 goes through the LnxqNegate
		/// table, and the exponent byte is bitwise complemented.
		/// </summary>
		private static void _negateNumber(sbyte[] op)
		{
			int i;
			for (i = op.Length - 1; i > 0; i--)
				op[i] = LnxqNegate[(int) op[i]];
			op[0] = (sbyte) (op[0] ^ unchecked(0xffffffff));
		}
		/// <summary>
		/// Returns a copy of the first len bytes. A negative value gets one extra byte set to 102
		/// when len is at most LNXDIGS and the last copied byte is not already 102. Positive values
		/// never receive it.
		/// </summary>
		private static sbyte[] _setLength(sbyte[] num, int len)
		{
			sbyte[] resbytes;
			if (NUMBER._isPositive(num))
			{
				resbytes = new sbyte[len];
			}
			else if (len <= LNXDIGS && num[len - 1] != 102)
			{
				resbytes = new sbyte[len + 1];
				resbytes[len] = 102;
			}
			else
				resbytes = new sbyte[len];
	
			Array.Copy(num, 0, resbytes, 0, len);
			return resbytes;
		}
		/// <summary>
		/// Picks the digit byte for the decimal pair (x, y) from the positive or negative table
		/// according to sign.
		/// </summary>
		private static sbyte digitPtr(int x, int y, bool sign)
		{
			return !sign ? LnxqDigit_P[x][y] : LnxqDigit_N[x][y];
		}
		/// <summary>
		/// Positive input is copied unchanged, and negative infinity maps to the shared
		/// positive-infinity bytes. Any other negative value loses its trailing 102, is negated
		/// byte by byte, and is resized to a positive layout.
		/// </summary>
		public virtual sbyte[] lnxabs(sbyte[] op)
		{
			int opLength = op.Length;
			sbyte[] res = new sbyte[opLength];
			if (NUMBER._isPositive(op))
			{
				Array.Copy(op, 0, res, 0, op.Length);
				return res;
			}
			if (NUMBER._isNegInf(op))
				return (NUMBER.posInf().shareBytes());
			int resLength = op.Length;

			if (op[resLength - 1] == 102)
				resLength--;

			Array.Copy(op, 0, res, 0, resLength);
			_negateNumber(res);

			return _setLength(res, resLength);
		}
		/// <summary>
		/// Selector 0 of lnxqtri. asin and atan below use selectors 1 and 2.
		/// </summary>
		public virtual sbyte[] lnxacos(sbyte[] x)
		{
			LnxLibThin _this = this;
			return _this.lnxqtri(x, 0);
		}
		/// <summary>
		/// Adds two numbers digit by digit from right to left. The result is split into three
		/// regions: lead is digits found only in the operand with the larger exponent, overlap is
		/// digits present in both, and trail is digits present only in the operand that extends
		/// further right. r is a scratch buffer whose index 0 receives the exponent.
		/// </summary>
		public virtual sbyte[] lnxadd(sbyte[] x, sbyte[] y)
		{
			int xlen = x.Length;
			int xp = 0;
			int ylen = y.Length;
			int yp = 0;
			const int rbufsiz = 41;
			sbyte[] r = new sbyte[rbufsiz];
			int rp = 0;
			int lead = 0;
			int overlap = 0;
			int trail = 0;
			int rstart = rp + 1;
			int xovp = 0;
			int yovp = 0;
			int leadp, leadsrc, trailp, trailsrc, rprec, rend, rpos, rstop, rdig, tblidx, retlen;
			int lcarry, leadsum, leadone, leadcar, rexp;
			sbyte[][] lnxtbl;

			// xexp and yexp undo the sign encoding of the exponent byte, so both are compared on
			// one scale whatever the sign.
			int xsgn = NUMBER._isPositive(x) ? 1 : 0;
			int xexp = x[0] >= 0 ? MINUB1MAXVAL - x[0] : 256 + x[0];
			if (xsgn == 0 && x[xlen - 1] == 102)
				xlen--;
			int xprec = xlen - 1;
			int ysgn = NUMBER._isPositive(y) ? 1 : 0;
			int yexp = y[0] >= 0 ? MINUB1MAXVAL - y[0] : 256 + y[0];
			if (ysgn == 0 && y[ylen - 1] == 102)
				ylen--;
			int yprec = ylen - 1;

			// An operand at the top exponent with no digits, or with 101 as its first digit, is
			// treated as infinity. The result is infinity of that operand's sign.
			if (xexp == MINUB1MAXVAL && (xprec == 0 || x[1] == 101))
			{
				if (xsgn != 0)
					return NUMBER._makePosInf();
				return NUMBER._makeNegInf();
			}
			if (yexp == MINUB1MAXVAL && (yprec == 0 || y[1] == 101))
			{
				if (ysgn != 0)
					return NUMBER._makePosInf();
				return NUMBER._makeNegInf();
			}
			// Adding zero returns a copy of the other operand.
			if (xexp == LNXSGNBT && xprec == 0)
			{
				r = new sbyte[(ylen)];
				Array.Copy(y, 0, r, 0, ylen);
				return _setLength(r, ylen);
			}
			if (yexp == LNXSGNBT && yprec == 0)
			{
				r = new sbyte[(xlen)];
				Array.Copy(x, 0, r, 0, xlen);
				return _setLength(r, xlen);
			}
			int ex = xexp - yexp;
			// With equal signs the magnitudes add, and the table, the filler digit leadone and the
			// carry step leadcar come from the shared sign.
			if (xsgn == ysgn)
			{
				leadsum = xsgn;
				if (leadsum != 0)
				{
					lnxtbl = LnxqAdd_PPP;
					leadone = 1;
					leadcar = 1;
				}
				else
				{
					lnxtbl = LnxqAdd_NNN;
					leadone = 101;
					leadcar = -1;
				}
			}
			else
			{
				// With opposite signs the larger magnitude decides the result sign. For equal
				// exponents, digit pairs summing to 102 count as equal, and the first pair that
				// differs or the longer precision decides. Exactly cancelling operands return
				// zero.
				int cmp = ex;
				if (cmp == 0)
				{
					int xi = xp + 1;
					int yi = yp + 1;
					int xlast = xp + ((xprec >= yprec) ? yprec : xprec);
					for (; xi <= xlast && x[xi] + y[yi] == 102; xi++, yi++)
					{
					}
					if (xi <= xlast)
						cmp = xsgn == 0 ? 102 - (x[xi] + y[yi]) : x[xi] + y[yi] - 102;
					else
						cmp = xprec - yprec;
				}
				if (cmp == 0)
					return NUMBER._makeZero();

				leadsum = cmp <= 0 ? ysgn : xsgn;
				if (leadsum != 0)
				{
					lnxtbl = LnxqAdd_PNP;
					leadone = 1;
					leadcar = -1;
				}
				else
				{
					lnxtbl = LnxqAdd_PNN;
					leadone = 101;
					leadcar = 1;
				}
			}

			// Example where x has the larger exponent: xprec 3, yprec 2, ex 1. Since 1 + 2 <= 3,
			// lead is 1, overlap 2, trail 0 and rprec 3. With xprec 2, yprec 3 and ex 4, the third
			// branch gives lead 2, overlap -2 (two gap bytes) and trail 3, so rprec is 7.
			if (ex >= 0)
			{
				rexp = xexp;
				if (ex + yprec <= xprec)
				{
					lead = ex;
					overlap = yprec;
					trail = xprec - (ex + yprec);
					leadp = xp + lead;
					leadsrc = 1;
					xovp = leadp + overlap;
					yovp = yp + yprec;
					trailp = xp + xprec;
					trailsrc = 1;
					rprec = xprec;
					// lcarry starts as 1 when trailing digits come from an operand whose sign
					// differs from the result sign. That borrow is then carried into the next
					// position.
					lcarry = (trail == 0 || xsgn == leadsum) ? 0 : 1;
				}
				else if (ex < xprec)
				{
					lead = ex;
					overlap = xprec - ex;
					trail = yprec - overlap;
					leadp = xp + lead;
					leadsrc = 1;
					xovp = xp + xprec;
					yovp = yp + overlap;
					trailp = yp + yprec;
					trailsrc = 2;
					rprec = ex + yprec;
					lcarry = ysgn == leadsum ? 0 : 1;
				}
				else
				{
					lead = xprec;
					overlap = -(ex - xprec);
					trail = yprec;
					leadp = xp + xprec;
					leadsrc = 1;
					trailp = yp + yprec;
					trailsrc = 2;
					rprec = ex + yprec;
					lcarry = ysgn == leadsum ? 0 : 1;
				}
			}
			else
			{
				// Mirror image of the branch above, with y as the operand holding the larger
				// exponent.
				rexp = yexp;
				ex = -ex;
				if (ex + xprec <= yprec)
				{
					lead = ex;
					overlap = xprec;
					trail = yprec - (ex + xprec);
					leadp = yp + lead;
					leadsrc = 2;
					xovp = xp + xprec;
					yovp = leadp + overlap;
					trailp = yp + yprec;
					trailsrc = 2;
					rprec = yprec;
					lcarry = (trail == 0 || ysgn == leadsum) ? 0 : 1;
				}
				else if (ex < yprec)
				{
					lead = ex;
					overlap = yprec - ex;
					trail = xprec - overlap;
					leadp = yp + lead;
					leadsrc = 2;
					xovp = xp + overlap;
					yovp = yp + yprec;
					trailp = xp + xprec;
					trailsrc = 1;
					rprec = ex + xprec;
					lcarry = xsgn == leadsum ? 0 : 1;
				}
				else
				{
					lead = yprec;
					overlap = -(ex - yprec);
					trail = xprec;
					leadp = yp + yprec;
					leadsrc = 2;
					trailp = xp + xprec;
					trailsrc = 1;
					rprec = ex + xprec;
					lcarry = xsgn == leadsum ? 0 : 1;
				}
			}
			// When the smaller operand lies entirely beyond LNXDIGS positions it cannot affect the
			// result. In that case only the lead digits are kept and no carry remains.
			if (rprec > LNXDIGS)
			{
				if (ex > LNXDIGS)
				{
					overlap = 0;
					trail = 0;
					rprec = lead;
					lcarry = 0;
				}
				else
					rstart = 1;
			}
			rend = rstart + (rprec - 1);
			rpos = rend;

			// Trailing digits are copied from one operand, and leadcar is added to each one after
			// the first while a borrow is pending.
			if (trail != 0)
			{
				rstop = rpos - trail;
				r[rpos] = trailsrc == 1 ? x[trailp] : y[trailp];
				trailp--;
				rpos--;
				if (lcarry != 0)
				{
					for (; rpos > rstop; rpos--)
					{
						r[rpos] = (sbyte) ((trailsrc == 1 ? x[trailp] : y[trailp]) + leadcar);
						trailp--;
					}
				}
				else
				{
					for (; rpos > rstop; rpos--)
					{
						r[rpos] = trailsrc == 1 ? x[trailp] : y[trailp];
						trailp--;
					}
				}
			}

			// Overlapping bytes are combined through lnxtbl. Entry [0] is the result byte and
			// entry [1] is fed into the next lookup, and its low bit gives the carry left after
			// the loop.
			if (overlap > 0)
			{
				rstop = rpos - overlap;
				tblidx = lcarry == 0 ? 0 : 1;
				do
				{
					tblidx = x[xovp] + y[yovp] + lnxtbl[tblidx][1];
					r[rpos] = lnxtbl[tblidx][0];
					xovp--;
					yovp--;
					rpos--;
				} while (rpos > rstop);
				lcarry = ((lnxtbl[tblidx][1] & 1) == 0 ? 0 : 1);
			}
			else
			{
				// A negative overlap is a gap between the two operands. It is filled with rdig,
				// which is leadone without a carry and otherwise the value the carry turns the gap
				// into.
				rdig = lcarry == 0 ? leadone : (leadcar != 1 ? LNXBASE : 2);
				rstop = rpos + overlap;
				for (; rpos > rstop; rpos--)
					r[rpos] = (sbyte) (rdig);
			}

			// The carry ripples through the lead digits only while each digit equals rdig, which
			// is replaced by repl. After that the rest of the lead digits are copied unchanged.
			if (lead != 0)
			{
				rstop = rpos - lead;
				if (lcarry != 0)
				{
					rdig = ((leadcar != 1) ? 1 : LNXBASE) + (leadsum != 0 ? 0 : 1);
					int repl = ((leadcar != 1) ? LNXBASE : 1) + (leadsum != 0 ? 0 : 1);
					do
					{
						if (leadsrc == 1)
						{
							lcarry = (x[leadp] == rdig) ? 1 : 0;
							r[rpos] = (sbyte) ((lcarry == 0 ? x[leadp] + leadcar : repl));
						}
						else
						{
							lcarry = (y[leadp] == rdig) ? 1 : 0;
							r[rpos] = (sbyte) ((lcarry == 0 ? y[leadp] + leadcar : repl));
						}
						leadp--;
						rpos--;
					} while (lcarry != 0 && rpos > rstop);
				}
				for (; rpos > rstop; rpos--)
				{
					r[rpos] = leadsrc == 1 ? x[leadp] : y[leadp];
					leadp--;
				}
			}

			// A carry out of the top digit adds a new leading byte and raises the exponent. At the
			// top exponent this overflows to signed infinity.
			if (lcarry != 0)
			{
				if (rexp == MINUB1MAXVAL)
				{
					if (leadsum != 0)
						return NUMBER._makePosInf();
					return NUMBER._makeNegInf();
				}
				rstart -= 1;
				r[rstart] = (sbyte) (((leadsum == 0) ? LNXBASE : 2));
				rexp += 1;
				rprec += 1;
			}
			// Leading filler digits are dropped, and each one lowers the exponent. Falling below
			// LNXSGNBT underflows to zero.
			if (r[rstart] == leadone)
			{
				do
				{
					rstart += 1;
					rexp -= 1;
					rprec -= 1;
				} while (r[rstart] == leadone);
				if (rexp < LNXSGNBT)
					return NUMBER._makeZero();
			}
			// Results longer than LNXDIGS are cut to LNXDIGS digits. When the first dropped digit
			// exceeds 50, after negating it for negative results, the last kept digit is rounded,
			// and a run of maximal digits carries leftward.
			if (rprec > LNXDIGS)
			{
				rend = rstart + (LNXDIGS - 1);
				rprec = LNXDIGS;
				if ((leadsum == 0 ? LnxqNegate[r[rend + 1]] : r[rend + 1]) > 50)
				{
					rdig = leadsum == 0 ? 2 : LNXBASE;
					if (lcarry == 0)
						r[rstart - 1] = (sbyte) leadone;
					for (; r[rend] == rdig; rend--, rprec--)
					{
					}
					if (rend < rstart)
					{
						if (rexp == MINUB1MAXVAL)
						{
							if (leadsum != 0)
								return NUMBER._makePosInf();
							return NUMBER._makeNegInf();
						}
						rstart -= 1;
						rexp += 1;
						rprec = 1;
					}
					r[rend] = (sbyte) (r[rend] + (leadsum == 0 ? -1 : 1));
				}
			}
			// Trailing filler digits carry no value and are trimmed.
			for (; r[rend] == leadone; rend--, rprec--)
			{
			}
			// Digits are moved back to start at index 1 through a temporary buffer, because the
			// source and target ranges in r may overlap.
			if (rstart != 1)
			{
				sbyte[] lrslt = new sbyte[rbufsiz];
				Array.Copy(r, rstart, lrslt, 1, rprec);
				Array.Copy(lrslt, 1, r, 1, rprec);
			}
			retlen = rprec + 1;
			if (leadsum == 0 && retlen <= LNXDIGS)
			{
				r[retlen] = 102;
				retlen += 1;
			}
			// Re-encodes the exponent for the result sign.
			r[rp] = (sbyte) (leadsum == 0 ? MINUB1MAXVAL - rexp : rexp - 256);
			return _setLength(r, retlen);
		}
		public virtual sbyte[] lnxasin(sbyte[] x)
		{
			LnxLibThin _this = this;
			return _this.lnxqtri(x, 1);
		}
		public virtual sbyte[] lnxatan(sbyte[] x)
		{
			LnxLibThin _this = this;
			return _this.lnxqtri(x, 2);
		}
		/// <summary>
		/// Both arguments zero raises an SQLException. Otherwise the result is atan(y/x), with pi
		/// added for positive y or subtracted otherwise when x is not positive.
		/// </summary>
		public virtual sbyte[] lnxatan2(sbyte[] y, sbyte[] x)
		{
			if (NUMBER._isZero(y) && NUMBER._isZero(x))
			{
				SQLException t = new SQLException(CoreException.getMessage((sbyte) 11));
				throw t;
			}
			sbyte[] retval = lnxdiv(y, x);
			retval = lnxatan(retval);
			if (NUMBER._isPositive(x))
				return (retval);
			sbyte[] pi;
			pi = NUMBER.pi().shareBytes();
			if (NUMBER._isPositive(y))
				return lnxadd(retval, pi);
			else
				return lnxsub(retval, pi);
		}
		/// <summary>
		/// Raises b to the power e through exp(e * ln b). Zero to the zero gives one, and zero to
		/// any other power gives zero.
		/// </summary>
		public virtual sbyte[] lnxbex(sbyte[] b, sbyte[] e)
		{
			LnxLibThin _this = this;
			switch (_this.lnxsgn(b))
			{
				case 1:
				{
					sbyte[] retval = lnxln(b);
					retval = lnxmul(e, retval);
					return lnxexp(retval);
				}	
	
				case 0:
					if (NUMBER._isZero(e))
					{
						sbyte[] retval = new sbyte[(lnxqone.Length)];
						Array.Copy(lnxqone, 0, retval, 0, lnxqone.Length);
						return retval;
					}
					else
						return NUMBER._makeZero();
	
				// A negative base is allowed only with an integer exponent: |b|^e is negated when
				// e mod 2 is not zero. A non-integer exponent gives positive infinity.
				case -1:
				{
					NUMBER num = new NUMBER(e);
					if (num.isInt())
					{
						sbyte[] retval = lnxneg(b);
						retval = lnxln(retval);
						retval = lnxmul(e, retval);
						retval = lnxexp(retval);
						if (NUMBER._isZero(lnxmod(e, lnxqtwo)) == false)
							retval = lnxneg(retval);
	
						return retval;
					}
					else
						return NUMBER._makePosInf();
				}	
	
			}
			// Reached only if lnxsgn returns something other than -1, 0 or 1.
			return null;
		}
		/// <summary>
		/// Truncates to zero decimal places, and adds one when truncation changed a positive value.
		/// </summary>
		public virtual sbyte[] lnxceil(sbyte[] x)
		{
			sbyte[] ret;
			ret = lnxtru(x, 0);
			if (Datum.compareBytes(ret, x) != 0 && NUMBER._isPositive(x))
				ret = lnxadd(ret, lnxqone);
			return ret;
		}
		private int lnxcmp(sbyte[] x, sbyte[] y)
		{
			return Datum.compareBytes(x, y);
		}
		public virtual sbyte[] lnxcos(sbyte[] x)
		{
			LnxLibThin _this = this;
			return _this.lnxqtra(x, 3);
		}
		/// <summary>
		/// Parses a decimal string, with optional sign, fraction and exponent, into NUMBER bytes.
		/// Precision and scale, when given, limit the kept digits, and the rest are rounded
		/// half-up.
		/// </summary>
		public virtual sbyte[] lnxcpn(string nftstr, bool prec_specified, int precision, bool scale_specified, int scale, string locale_string)
		{
			int fstart = 0;
			int exptmp = 0;
			int sflag = 0;
			int eflag = 0;
			int tdigits = 0;
			int idigits = 0;
			int fdigits = 0;
			int efdigits = 0;
			int expdigs = 0;
			int esigdigs = 0;
			int hasdot = 0;
			int midpair = 0;
			int leadhalf = 0;
			int trailhalf = 0;
			int fixedup = 0;
			int fpos, fptr, intstart, tlen, rdigs, rbytes, digslimit, totdigs, maxdigs, rounded;
			Locale nls_locale;
			// A locale string containing an underscore is split into language and country. A
			// lookup that fails falls back to the default locale, which supplies the decimal
			// separator and minus sign.
			if (locale_string != null)
			{
				int indexOfUnderscore = System.Array.IndexOf(locale_string.ToCharArray(), '_');
	
				oracle.gss.util.NLSLocale nlsInstance = oracle.gss.util.NLSLocale.getInstance();
				if (indexOfUnderscore == - 1)
				{
					nls_locale = nlsInstance.getJavaLocale(locale_string);
				}
				else
				{
					string language = locale_string.Substring(0, (indexOfUnderscore) - (0));
					string country = locale_string.Substring(indexOfUnderscore + 1);
					nls_locale = nlsInstance.getJavaLocale(language, country);
				}
	
				if (nls_locale == null)
					nls_locale = Locale.getDefault();
			}
			else
				nls_locale = Locale.getDefault();

			DecimalFormatSymbols decFormatSymbols = new DecimalFormatSymbols(nls_locale);
			char decSep = decFormatSymbols.getDecimalSeparator();
			char minusSign = decFormatSymbols.getMinusSign();
			char[] ntfstr = nftstr.ToCharArray();
			fpos = 0;
			int fpend = ntfstr.Length - 1;
			for (; fpos <= fpend && Character.isSpaceChar(ntfstr[fpos]); fpos++)
				;
			if (fpos <= fpend)
			{
				if (ntfstr[fpos] == minusSign || ntfstr[fpos] == '+')
				{
					sflag = (ntfstr[fpos] == minusSign)?1:0;
					fpos++;
				}
			}
			// fptr marks where the digits start, including leading zeros. tdigits counts every
			// integer digit, and idigits counts those after the leading zeros.
			for (fptr = fpos; fpos <= fpend && ntfstr[fpos] == '0'; fpos++)
				;
			intstart = fpos;
			for (; fpos <= fpend && Character.isDigit(ntfstr[fpos]); fpos++)
				;
			tdigits = fpos - fptr;
			idigits = fpos - intstart;
			if (fpos <= fpend && ntfstr[fpos] == decSep)
			{
				fpos++;
				fstart = fpos;
				for (; fpos <= fpend && Character.isDigit(ntfstr[fpos]); fpos++)
					;
				fdigits = fpos - fstart;
				fptr = fpos;
				// Trailing zeros in the fraction are ignored. For example, "12.500" gives fdigits
				// 3 but efdigits 1.
				do
				{
					fpos--;
				} while (fpos >= fstart && ntfstr[fpos] == '0');
				efdigits = fpos - fstart + 1;
				fpos = fptr;
			}
			// An exponent part is read only when at least one mantissa digit was seen.
			if (tdigits + fdigits != 0)
			{
				if (fpos <= fpend && (ntfstr[fpos] == 'E' || ntfstr[fpos] == 'e'))
				{
					fpos++;
					if (fpos <= fpend)
					{
						if (ntfstr[fpos] == minusSign || ntfstr[fpos] == '+')
						{
							eflag = (ntfstr[fpos] == minusSign)?1:0;
							fpos++;
						}
					}
					for (fptr = fpos; fpos <= fpend && ntfstr[fpos] == '0'; fpos++)
						;
					int expstart = fpos;
					for (; fpos <= fpend && Character.isDigit(ntfstr[fpos]); fpos++)
						exptmp = (exptmp*10) + (ntfstr[fpos] - '0');
					expdigs = fpos - fptr;
					esigdigs = fpos - expstart;
					if (expdigs != 0 && eflag != 0)
						exptmp = - exptmp;
				}
				for (; fpos <= fpend && Character.isSpaceChar(ntfstr[fpos]); fpos++)
					;
			}
			// exptmp becomes the decimal exponent of the first significant digit. rdigs counts the
			// digits to emit before the decimal point and rbytes those after it. For "12.5",
			// exptmp is 1, rdigs 2 and rbytes 1.
			if (idigits != 0)
			{
				if (efdigits != 0)
				{
					exptmp = exptmp + (idigits) - 1;
					rdigs = idigits;
					rbytes = efdigits;
					tlen = intstart;
				}
				else
				{
					exptmp = exptmp + (idigits) - 1;
					fpos = intstart + (idigits - 1);
					for (; ntfstr[fpos] == '0'; fpos--)
						;
					rdigs = fpos - intstart + 1;
					rbytes = 0;
					tlen = intstart;
				}
			}
			else if (efdigits != 0)
			{
				for (fpos = fstart; ntfstr[fpos] == '0'; fpos++)
					;
				exptmp = exptmp - (fpos - fstart + 1);
				rdigs = efdigits - (fpos - fstart);
				rbytes = 0;
				tlen = fpos;
			}
			else
			{
				return NUMBER._makeZero();
			}
			// digslimit is 39 for an even decimal exponent and LNXMXOUT for an odd one.
			digslimit = (exptmp & 1) != 1 ? 39 : LNXMXOUT;
			totdigs = rdigs + rbytes;
	
			if (prec_specified || scale_specified)
			{
				if (scale_specified == false)
				{
					scale = 0;
				}
				maxdigs = exptmp + 1 + scale;
			}
			else
			{
				maxdigs = totdigs;
			}
	
			maxdigs = Math.min(maxdigs, digslimit);
			// No digit survives when maxdigs is negative, or when it is zero and the first digit
			// is below 5, so the result is zero.
			if (maxdigs < 0 || (maxdigs == 0 && ntfstr[tlen] < '5'))
			{
				return NUMBER._makeZero();
			}
			rounded = 0;
			if (maxdigs < totdigs)
			{
				// fpos points at the first dropped digit, one further along when the decimal
				// separator lies before it. Digits below 5 back up over zeros and the separator,
				// and otherwise over nines, marking the value for rounding up.
				fpos = tlen + maxdigs + (maxdigs < rdigs ? 0 : 1);
				if (ntfstr[fpos] < '5')
				{
					do
					{
						fpos--;
						if (fpos < tlen)
							break;
					} while (ntfstr[fpos] == '0' || ntfstr[fpos] == decSep);
				}
				else
				{
					do
					{
						fpos--;
					} while (fpos >= tlen && (ntfstr[fpos] == '9' || ntfstr[fpos] == decSep));
					rounded = 1;
				}
				// When every kept digit was a 9, rounding carries to a new leading 1. The digits
				// become "10" at index 1, and the exponent goes up by one.
				if (fpos < tlen)
				{
					ntfstr[1] = '1';
					ntfstr[2] = '0';
					tlen = 1;
					exptmp += 1;
					hasdot = 0;
					leadhalf = (exptmp & 1) == 1 ? 0 : 1;
					trailhalf = 0;
					rdigs = (exptmp & 1) != 1?0:2;
					rbytes = 0;
					rounded = 0;
					fixedup = 1;
				}
				else if (rbytes != 0)
				{
					if ((fpos - tlen) < rdigs)
					{
						rdigs = fpos - tlen + 1;
						rbytes = 0;
					}
					else
					{
						rbytes = (fpos - tlen) - rdigs;
					}
				}
				else
				{
					rdigs = (fpos - tlen + 1);
				}
			}
	
			// Digits are packed in pairs aligned to even decimal exponents. An even exponent
			// starts with a lone leading digit (leadhalf). A pair can straddle the decimal point
			// (midpair), and an odd leftover digit is padded with 0 (trailhalf). For "12.5", the
			// pairs are 12 and 50.
			if (fixedup == 0)
			{
				if (rbytes != 0)
				{
					hasdot = 1;
					midpair = (exptmp & 1) == (rdigs & 1)?1:0;
					leadhalf = (exptmp & 1) == 1 ? 0 : 1;
					trailhalf = midpair == ((rbytes & 1) != 1?0:1)?0:1;
					rdigs -= leadhalf + midpair;
					rbytes -= midpair + trailhalf;
				}
				else
				{
					hasdot = 0;
					leadhalf = (exptmp & 1) == 1 ? 0 : 1;
					trailhalf = (exptmp & 1) == (rdigs & 1)?1:0;
					rdigs -= leadhalf + trailhalf;
				}
			}
	
			// More than three significant exponent digits, or an exponent above 125, overflow to
			// signed infinity. For negative exponents, the same digit count or a value below -130
			// gives zero.
			if (eflag == 0)
			{
				if (esigdigs > 3 || exptmp > 125)
				{
					if (sflag != 0)
						return NUMBER._makeNegInf();
					else
						return NUMBER._makePosInf();
				}
			}
			if (eflag != 0)
			{
				if (esigdigs > 3 || exptmp < - 130)
				{
					return NUMBER._makeZero();
				}
			}
	
			sbyte[] rslt = new sbyte[(LNXM_NUM)];
			int rp = 1;
			fpos = tlen;
	
			if (leadhalf != 0)
			{
				rslt[rp] = digitPtr(0, lnxqctn(ntfstr[fpos]), sflag != 0);
				rp += 1;
				fpos += 1;
			}
	
			if (rdigs != 0)
			{
				int postfpos = fpos + rdigs;
				for (; fpos < postfpos; fpos += 2)
				{
					rslt[rp] = digitPtr(lnxqctn(ntfstr[fpos]), lnxqctn(ntfstr[fpos + 1]), sflag != 0);
					rp += 1;
				}
			}
	
			if (hasdot != 0)
			{
				if (midpair != 0)
				{
					rslt[rp] = digitPtr(lnxqctn(ntfstr[fpos]), lnxqctn(ntfstr[fpos + 2]), sflag != 0);
					rp += 1;
					fpos += 3;
				}
				else
					fpos += 1;
			}
			if (rbytes != 0)
			{
				int postfpos = fpos + rbytes;
				for (; fpos < postfpos; fpos += 2)
				{
					rslt[rp] = digitPtr(lnxqctn(ntfstr[fpos]), lnxqctn(ntfstr[fpos + 1]), sflag != 0);
					rp += 1;
				}
			}
			if (trailhalf != 0)
			{
				rslt[rp] = digitPtr(lnxqctn(ntfstr[fpos]), 0, sflag != 0);
				rp += 1;
				fpos += 1;
			}
			// Rounding up changes only the last emitted byte, by one or by ten when it holds a
			// padded single digit. The step is negated for negative numbers.
			if (rounded != 0)
			{
				rslt[rp - 1] = (sbyte) (rslt[rp - 1] + ((sflag == 0 ? 1 : - 1) * (trailhalf == 0 ? 1 : 10)));
			}
			sbyte rexpb;
			// Converts the decimal exponent to a base-100 exponent byte: 1 gives 193, -1 and -2
			// give 192, and -3 gives 191. A negative number stores the complement.
			if (exptmp < 0)
				rexpb = (sbyte) (193 - ((1 - exptmp) / 2));
			else
				rexpb = (sbyte) (193 + (exptmp / 2));
	
			int retlen = rp;
	
			rslt[0] = (sbyte)((sflag == 0)?(int) rexpb:((int) rexpb)^ unchecked((int) 0xffffffff));
			return _setLength(rslt, retlen);
		}
		public virtual sbyte[] lnxcsh(sbyte[] x)
		{
			LnxLibThin _this = this;
			return _this.lnxqtra(x, 6);
		}
		/// <summary>
		/// Only positive numbers whose exponent offset dig is 0 to 18 are handled, and all other
		/// input returns zero. dig is the exponent byte with LNXSGNBT masked off, minus 65.
		/// </summary>
		public virtual sbyte[] lnxdec(sbyte[] x)
		{
			int xlen = x.Length;
			sbyte[] res = new sbyte[LNXM_NUM];
			Array.Copy(x, 0, res, 0, xlen);
			int dig;
			sbyte[] dbytes;
			if (NUMBER._isPositive(res))
			{
				dig = (sbyte) ((res[0]&(~(LNXSGNBT)))-65);
				if (dig >= 0 && dig <= 18)
				{
					int rp = dig + 1;
					int last = xlen - 1;
					// When index dig + 1 holds a digit, one is taken from it. If the decremented
					// byte is the last one and drops to 1, it is cut off, and a number left with
					// no digits returns zero.
					if (rp <= last)
					{
						res[rp] = (sbyte) (int) (res[rp]-1);
						if (res[rp] == 1 && rp == last)
						{
							xlen -= 1;
							if (xlen == 1)
								return NUMBER._makeZero();
						}
					}
					else
					{
						// With no digit at index dig + 1, the last digit is decremented and
						// positions up to dig + 1 are filled with LNXBASE. A leading byte of 1 is
						// then dropped by shifting left, which also lowers dig.
						res[last] = (sbyte) (int) (res[last]-1);
						for (; rp > last; rp--)
							res[rp] = LNXBASE;
						if (res[1] == 1)
						{
							for (int i = 1; i <= dig; i++)
								res[i] = res[i + 1];
							dig -= 1;
						}
						xlen = dig + 2;
					}
					res[0] = (sbyte) (dig + LNXSGNBT + 64 + 1);
					dbytes = new sbyte[xlen];
					Array.Copy(res, 0, dbytes, 0, xlen);
					return dbytes;
				}
			}
			return NUMBER._makeZero();
		}
	}
}
