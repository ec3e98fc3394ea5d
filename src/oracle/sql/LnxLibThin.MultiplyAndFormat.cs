/*
 * Performs multiplication, remainder, negation, conversion from long and format-model text output
 * on the variable-length sbyte arrays that NUMBER builds and tests. The arrays use a leading
 * exponent byte with the sign in its top bit, followed by mantissa bytes, and negative values may
 * carry a trailing 102 byte, which every method here strips before working on the digits. lnxmod
 * is built from lnxdiv, lnxtru, lnxmul and lnxsub, so its result depends on all four. lnxnfn
 * parses the format string with LnxLibThinFormat, scales the value with lnxsca or lnxfpr, and then
 * writes characters one by one into a local buffer. No method keeps state between calls; each
 * builds new arrays for its result.
 */
using System;
using static oracle.sql.NUMBER;
using oracle.core.lmx;

namespace oracle.sql
{
    internal partial class LnxLibThin : LnxLib
    {
        /// <summary>
        /// Converts a long into the byte format by first splitting it into base-LNXBASE digits and
        /// then passing them to NUMBER._toLnxFmt. For example, a = 12*LNXBASE gives the low-first
        /// digits [0,12]. The top digit index k is 1, the reversed array is [12,0], and the
        /// trailing zero is trimmed, so [1,12] is passed on with the sign flag.
        /// </summary>
        public virtual sbyte[] lnxmin(long a)
        {
            sbyte[] sbyteValue = new sbyte[LNXDIGS];
            sbyte[] sbyteValue2 = new sbyte[LNXDIGS];
            int d = 0;

            // Zero has its own encoding, and the digit loop below would also produce no digits for
            // it.
            if (a == 0)
            {
                return NUMBER._makeZero();
            }

            // The sign is recorded before the loop because the loop reduces a to zero.
            bool zflag = a >= 0;

            int i = 0;
            while (a != 0)
            {
                // In C# the remainder keeps the dividend's sign, so Math.Abs turns each
                // negative-number digit into a magnitude. Taking Abs of the small remainder, not
                // of a, also avoids overflow when a is long.MinValue.
                sbyteValue[i] = (sbyte)Math.Abs(a % LNXBASE);
                a = a / LNXBASE;
                i++;
            }

            // i becomes the index of the most significant digit, and it is also stored as the
            // exponent k.
            i--;
            int k = (sbyte)i;
            int p = k;

            // Reverses the digits into most-significant-first order in sbyteValue2; afterwards d
            // equals k+1.
            while (d <= k)
            {
                sbyteValue2[d] = sbyteValue[p];
                d = (sbyte)(d + 1);
                p--;
            }

            // Walks back from the last digit and lowers d once for each trailing zero digit, so
            // that only significant digits are copied. The walk stops at the first nonzero digit
            // and never reaches index 0.
            while (i > 0)
            {
                int i1 = i;
                i--;
                if (sbyteValue2[i1] != 0)
                {
                    break;
                }
                d = (sbyte)(d - 1);
            }

            int length = d + 1;
            sbyte[] sbyteValue3 = new sbyte[length];
            // Slot 0 holds the exponent and the next d slots hold the trimmed digits; _toLnxFmt
            // does the final encoding together with zflag.
            sbyteValue3[0] = (sbyte)k;
            Array.Copy(sbyteValue2, 0, sbyteValue3, 1, d);
            return NUMBER._toLnxFmt(sbyteValue3, zflag);
        }

        /// <summary>
        /// Computes the remainder as a - b * lnxtru(a / b, 0), so the result takes whatever sign
        /// and precision the four helper calls give; it has no special zero or infinity checks of
        /// its own.
        /// </summary>
        public virtual sbyte[] lnxmod(sbyte[] a, sbyte[] b)
        {
            sbyte[] sbyteValue = lnxdiv(a, b);
            sbyte[] sbyteValue2 = lnxtru(sbyteValue, 0);
            sbyteValue = lnxmul(b, sbyteValue2);
            sbyte[] sbyteValue3 = lnxsub(a, sbyteValue);
            return sbyteValue3;
        }

        /// <summary>
        /// Multiplies two encoded numbers by long multiplication on int groups built from pairs of
        /// mantissa bytes. The partial products are accumulated into tempPrd, then the result is
        /// normalized, trimmed, rounded to 20 mantissa bytes, range-checked and re-encoded with the
        /// product's sign.
        /// </summary>
        public virtual sbyte[] lnxmul(sbyte[] a, sbyte[] b)
        {
            sbyte[] sbyteValue = a;
            int aLen = sbyteValue.Length;

            sbyte[] sbyteValue2 = b;
            int bLen = sbyteValue2.Length;

            sbyte[] product = new sbyte[LNXM_NUM];

            int[] da = new int[10];
            int[] db = new int[10];

            int k = 0;

            // tempPrd is a scratch area wide enough for the full unrounded product;
            // headPosInTempPrd marks where the first mantissa byte of the result starts.
            sbyte[] tempPrd = new sbyte[41];

            int headPosInTempPrd = 0;
            int localSum = 0;

            // A set top bit on the exponent byte marks a positive value. For negatives the
            // exponent is complemented so that both signs can be compared the same way, and the
            // trailing 102 byte is left out of the length.
            bool aIsPositive = (((sbyteValue[0] & 0xFF) >> 7) != 0);
            int aExp = sbyteValue[0];
            if (!aIsPositive)
            {
                aExp = (sbyte)(aExp ^ -1);
                if ((sbyteValue[aLen - 1] & 0xFF) == 102)
                {
                    aLen--;
                }
            }

            bool bIsPositive = (((sbyteValue2[0] & 0xFF) >> 7) != 0);
            int bExp = sbyteValue2[0];
            if (!bIsPositive)
            {
                bExp = (sbyte)(bExp ^ -1);
                if ((sbyteValue2[bLen - 1] & 0xFF) == 102)
                {
                    bLen--;
                }
            }

            // A lone exponent byte whose negation equals LNXSGNBT is treated as zero, and zero
            // times anything returns zero right away.
            if (-aExp == LNXSGNBT && aLen == 1)
            {
                product = NUMBER._makeZero();
                return product;
            }

            if (-bExp == LNXSGNBT && bLen == 1)
            {
                product = NUMBER._makeZero();
                return product;
            }

            // An exponent of 0xFF with no mantissa, or with a first mantissa byte of 101, is
            // treated as infinity. The result is an infinity whose sign is positive when the
            // operand signs match.
            if ((aExp & 0xFF) == 0xFF)
            {
                if (aLen == 1 || (sbyteValue[1] & 0xFF) == 101)
                {
                    product = aIsPositive == bIsPositive ? NUMBER._makePosInf() : NUMBER._makeNegInf();
                    return product;
                }
            }

            if ((bExp & 0xFF) == 0xFF)
            {
                if (bLen == 1 || (sbyteValue2[1] & 0xFF) == 101)
                {
                    product = aIsPositive == bIsPositive ? NUMBER._makePosInf() : NUMBER._makeNegInf();
                    return product;
                }
            }

            // Swaps the operands so that a is never longer than b; the column loops below rely on
            // a having the fewer groups.
            if (aLen > bLen)
            {
                sbyte[] tempLnx = sbyteValue;
                sbyteValue = sbyteValue2;
                sbyteValue2 = tempLnx;

                int tempLen = aLen;
                aLen = bLen;
                bLen = tempLen;

                bool tempSign = aIsPositive;
                aIsPositive = bIsPositive;
                bIsPositive = tempSign;
            }

            // ia is the index of a's last group. ja starts at the last mantissa byte's predecessor
            // and moves two bytes per group, from the least significant end.
            int ia = aLen / 2 - 1;
            int diga = ia;
            int ja = aLen - 2;

            if (aIsPositive)
            {
                // With an even total length the mantissa has an odd byte count, so the last byte
                // forms a group alone as (byte-1)*LNXBASE, taking the high position of that group.
                if ((aLen & 1) == 0)
                {
                    da[diga] = sbyteValue[ja + 1] * LNXBASE - LNXBASE;
                    ja -= 1;
                    diga--;
                }
                while (ja > 0)
                {
                    // Packs two adjacent mantissa bytes into one group: the earlier byte is the
                    // high part and the later byte is the low part.
                    da[diga] = sbyteValue[ja] * LNXBASE + sbyteValue[ja + 1] - 101;
                    ja -= 2;
                    diga--;
                }
            }
            else
            {
                // The negative branch builds the same groups from the complemented digit bytes.
                // The constants 10100 and 10201 mirror the positive formulas, so da holds
                // magnitudes whatever the sign.
                if ((aLen & 1) == 0)
                {
                    da[diga] = 10100 - sbyteValue[ja + 1] * LNXBASE;
                    ja -= 1;
                    diga--;
                }
                while (ja > 0)
                {
                    da[diga] = 10201 - (sbyteValue[ja] * LNXBASE + sbyteValue[ja + 1]);
                    ja -= 2;
                    diga--;
                }
            }

            // Builds b's groups into db in the same way that a's were built into da.
            int ib = bLen / 2 - 1;
            int digb = ib;
            int jb = bLen - 2;

            if (bIsPositive)
            {
                if ((bLen & 1) == 0)
                {
                    db[digb] = sbyteValue2[jb + 1] * LNXBASE - LNXBASE;
                    jb -= 1;
                    digb--;
                }
                while (jb > 0)
                {
                    db[digb] = sbyteValue2[jb] * LNXBASE + sbyteValue2[jb + 1] - 101;
                    jb -= 2;
                    digb--;
                }
            }
            else
            {
                if ((bLen & 1) == 0)
                {
                    db[digb] = 10100 - sbyteValue2[jb + 1] * LNXBASE;
                    jb -= 1;
                    digb--;
                }
                while (jb > 0)
                {
                    db[digb] = 10201 - (sbyteValue2[jb] * LNXBASE + sbyteValue2[jb + 1]);
                    jb -= 2;
                    digb--;
                }
            }

            int digProdLen;

            // The leading groups decide whether the product gains a leading digit position. When
            // da[0]*db[0] is below 1,000,000, the exponent sum is lowered by one more and the byte
            // count is one smaller.
            if (da[0] * db[0] < 1000000)
            {
                // k is a working exponent held as a short. It is masked with 0xFFFF later, so
                // values outside the byte range show up in the overflow and underflow checks.
                k = (short)((aExp & 0xFF) + (bExp & 0xFF) - 193);
                digProdLen = (aLen & ~1) + (bLen & ~1);
            }
            else
            {
                k = (short)((aExp & 0xFF) + (bExp & 0xFF) - 192);
                digProdLen = (aLen & ~1) + (bLen & ~1) + 1;
            }

            // Index 0 of tempPrd is kept free, so a normalization step can move the head back one
            // byte if the top column produces an extra digit.
            headPosInTempPrd = 1;

            int digitPos = digProdLen;

            // When a has only one group, each of b's groups is multiplied by da[0] from the low
            // end upward. digitPos moves down two places per column, and the final call writes
            // whatever sum is still left.
            if (aLen <= 3)
            {
                localSum = da[0] * db[ib];
                localSum = LnxmulSetDigit1(tempPrd, digitPos, localSum);
                digitPos -= 2;

                digb = ib - 1;
                while (digb >= 0)
                {
                    localSum += da[0] * db[digb];
                    localSum = LnxmulSetDigit1(tempPrd, digitPos, localSum);
                    digitPos -= 2;
                    digb--;
                }

                LnxmulSetDigit2(tempPrd, digitPos, localSum);
                digitPos -= 2;
            }
            else
            {
                // For the general case the lowest column holds the single product of the two last
                // groups. Each later column's sum then replaces localSum, and that value is
                // carried into the next column.
                localSum = da[ia] * db[ib];
                localSum = LnxmulSetDigit1(tempPrd, digitPos, localSum);
                digitPos -= 2;

                digb = ib - 1;
                // In this first phase, the columns at the low end involve fewer than all of a's
                // groups. The switch falls through so that column ib-digb+1 adds that many terms,
                // offsets ib-digb down to 0.
                while (digb > (ib - (aLen / 2 - 1)))
                {
                    switch (ib - digb + 1)
                    {
                        case 9:
                            localSum = LnxmulSetSum(da, db, ia, digb, 8, localSum);
                            goto case 8;
                        case 8:
                            localSum = LnxmulSetSum(da, db, ia, digb, 7, localSum);
                            goto case 7;
                        case 7:
                            localSum = LnxmulSetSum(da, db, ia, digb, 6, localSum);
                            goto case 6;
                        case 6:
                            localSum = LnxmulSetSum(da, db, ia, digb, 5, localSum);
                            goto case 5;
                        case 5:
                            localSum = LnxmulSetSum(da, db, ia, digb, 4, localSum);
                            goto case 4;
                        case 4:
                            localSum = LnxmulSetSum(da, db, ia, digb, 3, localSum);
                            goto case 3;
                        case 3:
                            localSum = LnxmulSetSum(da, db, ia, digb, 2, localSum);
                            goto case 2;
                        case 2:
                            localSum = LnxmulSetSum(da, db, ia, digb, 1, localSum);
                            break;
                    }
                    localSum = LnxmulSetSum(da, db, ia, digb, 0, localSum);
                    localSum = LnxmulSetDigit1(tempPrd, digitPos, localSum);
                    digitPos -= 2;
                    digb--;
                }

                // In the middle columns every group of a meets one group of b, so all aLen/2 terms
                // are added. The default case stores the digit and moves to the next column.
                while (digb >= 0)
                {
                    switch (aLen / 2)
                    {
                        case 10:
                            localSum = LnxmulSetSum(da, db, ia, digb, 9, localSum);
                            goto case 9;
                        case 9:
                            localSum = LnxmulSetSum(da, db, ia, digb, 8, localSum);
                            goto case 8;
                        case 8:
                            localSum = LnxmulSetSum(da, db, ia, digb, 7, localSum);
                            goto case 7;
                        case 7:
                            localSum = LnxmulSetSum(da, db, ia, digb, 6, localSum);
                            goto case 6;
                        case 6:
                            localSum = LnxmulSetSum(da, db, ia, digb, 5, localSum);
                            goto case 5;
                        case 5:
                            localSum = LnxmulSetSum(da, db, ia, digb, 4, localSum);
                            goto case 4;
                        case 4:
                            localSum = LnxmulSetSum(da, db, ia, digb, 3, localSum);
                            goto case 3;
                        case 3:
                            localSum = LnxmulSetSum(da, db, ia, digb, 2, localSum);
                            goto case 2;
                        case 2:
                            localSum = LnxmulSetSum(da, db, ia, digb, 1, localSum);
                            goto default;
                        default:
                            localSum = LnxmulSetSum(da, db, ia, digb, 0, localSum);
                            localSum = LnxmulSetDigit1(tempPrd, digitPos, localSum);
                            digitPos -= 2;
                            digb--;
                            break;
                    }
                }

                // In the high-end columns only b's first group remains, so each step adds xa+1
                // terms against db[0] as xa shrinks.
                int xa = ia - 1;
                while (xa > 0)
                {
                    switch (xa + 1)
                    {
                        case 9:
                            localSum = LnxmulSetSum(da, db, xa, 0, 8, localSum);
                            goto case 8;
                        case 8:
                            localSum = LnxmulSetSum(da, db, xa, 0, 7, localSum);
                            goto case 7;
                        case 7:
                            localSum = LnxmulSetSum(da, db, xa, 0, 6, localSum);
                            goto case 6;
                        case 6:
                            localSum = LnxmulSetSum(da, db, xa, 0, 5, localSum);
                            goto case 5;
                        case 5:
                            localSum = LnxmulSetSum(da, db, xa, 0, 4, localSum);
                            goto case 4;
                        case 4:
                            localSum = LnxmulSetSum(da, db, xa, 0, 3, localSum);
                            goto case 3;
                        case 3:
                            localSum = LnxmulSetSum(da, db, xa, 0, 2, localSum);
                            goto case 2;
                        case 2:
                            localSum = LnxmulSetSum(da, db, xa, 0, 1, localSum);
                            break;
                    }
                    localSum = LnxmulSetSum(da, db, xa, 0, 0, localSum);
                    localSum = LnxmulSetDigit1(tempPrd, digitPos, localSum);
                    digitPos -= 2;
                    xa--;
                }

                // The topmost column is da[0]*db[0]; what is left of the sum after it is written
                // by LnxmulSetDigit2 below that column.
                localSum += da[0] * db[0];
                localSum = LnxmulSetDigit1(tempPrd, digitPos, localSum);
                digitPos -= 2;

                LnxmulSetDigit2(tempPrd, digitPos, localSum);
                digitPos -= 2;
            }

            // With an even length, a nonzero top byte means the product spilled into index 0. The
            // head therefore moves to 0, and the exponent and length each grow by one.
            if ((digProdLen & 1) == 0 && tempPrd[digitPos] != 1)
            {
                k = (short)(k + 1);
                digProdLen += 1;
                headPosInTempPrd -= 1;
            }
            // Trailing bytes of 1 are removed; in this method's digit bytes, 1 stands for a zero
            // digit.
            while (tempPrd[headPosInTempPrd + digProdLen - 2] == 1)
            {
                digProdLen--;
            }

            // Results longer than 21 bytes, an exponent plus 20 mantissa bytes, are cut to 20
            // mantissa bytes. They round half up when the first dropped byte is above 50.
            if (digProdLen > 21)
            {
                digitPos = headPosInTempPrd + 19;
                digProdLen = 21;
                if (tempPrd[digitPos + 1] > 50)
                {
                    // Carry propagation: bytes that already hold LNXBASE cannot be raised, so they
                    // are dropped from the end. The first lower byte is then incremented.
                    while (tempPrd[digitPos] == LNXBASE)
                    {
                        digitPos--;
                        digProdLen--;
                    }
                    tempPrd[digitPos]++;
                }
                else
                {
                    // Without rounding up, the shortened result may now end in zero digits, so
                    // they are trimmed again.
                    while (tempPrd[headPosInTempPrd + digProdLen - 2] == 1)
                    {
                        digProdLen--;
                    }
                }
            }

            // An exponent above MINUB1MAXVAL overflows to an infinity with the product's sign. One
            // below LNXSGNBT underflows to zero.
            if ((k & 0xFFFF) > MINUB1MAXVAL)
            {
                return aIsPositive == bIsPositive ? NUMBER._makePosInf() : NUMBER._makeNegInf();
            }

            if ((k & 0xFFFF) < LNXSGNBT)
            {
                return NUMBER._makeZero();
            }

            // Operands of different signs give a negative result: the exponent is complemented,
            // each digit byte becomes 102 minus itself, and one extra byte holds the trailing 102.
            if (aIsPositive != bIsPositive)
            {
                digProdLen++;
                product = new sbyte[digProdLen];
                product[0] = (sbyte)(k ^ -1);

                for (localSum = 0; localSum < digProdLen - 1; localSum++)
                {
                    product[localSum + 1] = (sbyte)(102 - tempPrd[headPosInTempPrd + localSum]);
                }

                product[digProdLen - 1] = 102;
            }
            else
            {
                // A positive product copies the exponent and digit bytes straight from tempPrd.
                product = new sbyte[digProdLen];
                product[0] = (sbyte)k;

                for (localSum = 0; localSum < digProdLen - 1; localSum++)
                {
                    product[localSum + 1] = tempPrd[headPosInTempPrd + localSum];
                }
            }

            return product;
        }

        /// <summary>
        /// Zero stays zero and the two infinities swap; any other value is copied and handed to
        /// _negateNumber.
        /// </summary>
        public virtual sbyte[] lnxneg(sbyte[] a)
        {
            if (NUMBER._isZero(a))
            {
                return NUMBER._makeZero();
            }
            else if (NUMBER._isPosInf(a))
            {
                return NUMBER._makeNegInf();
            }
            else if (NUMBER._isNegInf(a))
            {
                return NUMBER._makePosInf();
            }
            else
            {
                int lenA = a.Length;
                // A negative input's trailing 102 byte is left out of the copy, so the length
                // passed on covers only the exponent and digits.
                if (!NUMBER._isPositive(a) && a[lenA - 1] == 102)
                {
                    lenA--;
                }
                sbyte[] result = new sbyte[lenA];
                Array.Copy(a, 0, result, 0, lenA);
                _negateNumber(result);
                return _setLength(result, lenA);
            }
        }

        /// <summary>
        /// Formats a with the number format model b and returns the text. Fill mode (LNXNFFIL) pads
        /// the result to resultSize with spaces. Unsupported models, values that do not fit and
        /// infinities raise SQLException.
        /// </summary>
        public virtual string lnxnfn(sbyte[] a, string b, string c)
        {
            int leftDigits = 0;
            int rightDigits = 0;
            int resultSize = 0;
            int zeroFill = 0;
            int zeroTrim = 0;
            int exp = 0;
            int fracDigits = 0;
            int intDigits = 0;
            int mantLen = 0;
            int outPos = 0;
            int lr = 0;
            int groupIdx = 0;
            int groupPos = 0;
            int zeroCount = 0;
            int j1 = 0;
            int position = 0;
            int trailZeros = 0;
            int digit = 0;
            sbyte[] nfout = null;
            bool[] overflow = new bool[1];
            int isPositive = 1;
            int firstDigitOne = 1;
            int expNegative = 0;
            int idx;
            sbyte[] scaled;
            char[] nfgout;
            string valnfst;

            // The parsed format supplies the digit counts, zero-fill counts, group positions and
            // every LNXNF* flag that is read below.
            LnxLibThinFormat nfFormat = new LnxLibThinFormat();

            nfFormat.parseFormat(b);
            leftDigits = nfFormat.lnxnflhd; // Digits to left of decimal point
            rightDigits = nfFormat.lnxnfrhd; // Digits to right
            resultSize = nfFormat.lnxnfsiz; // Result length
            zeroFill = nfFormat.lnxnfzld;
            zeroTrim = nfFormat.lnxnfztr;

            // Roman and hex models both end in the same exception, so neither is supported here.
            if (nfFormat.LNXNFFRN || nfFormat.LNXNFFHX)        // Roman or hex
            {
                if (nfFormat.LNXNFFRN)
                {
                    throw new java.sql.SQLException(CoreException.getMessage(1));
                }
                else
                {
                    throw new java.sql.SQLException(CoreException.getMessage(1));
                }
            }

            // When LNXNFFTM is set, the digit counts come from the value itself rather than from
            // the model. expDigits is the decimal exponent of the first digit and sigDigits is the
            // count of significant decimal digits.
            if (nfFormat.LNXNFFTM)
            {
                int lena2 = a.Length;
                int lastPos;
                int expDigits;
                int sigDigits;
                int totalLen;
                if (!NUMBER._isZero(a))
                {
                    if (NUMBER._isPositive(a))
                    {
                        lastPos = lena2 - 1;
                        // Two decimal places per exponent step, plus one when the first mantissa
                        // byte holds a two-digit value. For example, a[0]=194 and a[1]=2 give
                        // 2*1+0 = 2.
                        expDigits = 2 * ((a[0] & 0xFF) - 193) + ((a[1] & 0xFF) <= 10 ? 0 : 1);
                        // Each mantissa byte counts as two digits. One is taken off when the first
                        // byte holds a one-digit value, and the LnxqFirstDigit entry for the last
                        // byte is subtracted as well.
                        sigDigits = 2 * lastPos - ((a[1] & 0xFF) >= 11 ? 0 : 1) - LnxqFirstDigit[a[lastPos]];
                        totalLen = 0;
                    }
                    else
                    {
                        if ((a[lena2 - 1] & 0xFF) == 102)
                        {
                            lena2--;
                        }

                        lastPos = lena2 - 1;
                        // The negative formulas read the complemented exponent and reversed digit
                        // bytes, after the trailing 102 has been dropped from lena2.
                        expDigits = 2 * (62 - a[0]) + ((a[1] & 0xFF) >= 92 ? 0 : 1);
                        sigDigits = 2 * lastPos - ((a[1] & 0xFF) <= 91 ? 0 : 1) - LnxqFirstDigit[a[lastPos]];
                        totalLen = 1;
                    }
                }
                else
                {
                    expDigits = 0;
                    sigDigits = 1;
                    totalLen = 0;
                }

                // The plain-text length is the integer digits, or the digits plus a decimal point,
                // or the leading fraction zeros plus the digits plus a point. A negative value
                // starts at 1 to allow for its sign.
                if (expDigits >= 0)
                {
                    totalLen += sigDigits <= (expDigits + 1) ? expDigits + 1 : sigDigits + 1;
                }
                else
                {
                    totalLen += -(expDigits + 1) + sigDigits + 1;
                }

                // Output that would not fit in the 64-character buffer falls back to scientific
                // notation.
                if (!nfFormat.LNXNFFSN && totalLen > 64)
                {
                    nfFormat.LNXNFFSN = true;
                }

                // Scientific form keeps one digit before the point and the rest after it.
                if (nfFormat.LNXNFFSN)
                {
                    leftDigits = 1;
                    rightDigits = sigDigits - 1;
                    resultSize = sigDigits <= 1 ? 7 : sigDigits + 7;
                }
                else
                {
                    // Fixed form splits the significant digits at the decimal exponent. One extra
                    // character is added for the sign, and another for the point when there are
                    // fraction digits.
                    leftDigits = (expDigits + 1 <= 0 ? 0 : expDigits + 1);
                    rightDigits = sigDigits - (expDigits + 1) <= 0 ? 0 : sigDigits - (expDigits + 1);
                    resultSize = (rightDigits != 0 ? (leftDigits + rightDigits + 2) : (leftDigits + 1));
                }

                // No fraction digits means no decimal point is printed later.
                if (rightDigits == 0)
                {
                    nfFormat.LNXNFNRD = true;
                }
            }

            // Exponent bytes below LNXSGNBT mark a negative input; this flag is only used to sign
            // a zero result.
            bool nonNeg;
            if ((a[0] & 0xFF) < LNXSGNBT)
                nonNeg = false;
            else
                nonNeg = true;

            // Scientific output is limited to a total digit count through lnxfpr. Fixed output
            // goes through lnxsca, which reports through the one-element overflow array when the
            // value needs more integer digits than the model allows.
            if (nfFormat.LNXNFFSN)
            {
                scaled = lnxfpr(a, rightDigits + leftDigits);
            }
            else
            {
                scaled = lnxsca(a, leftDigits, rightDigits, overflow);
                if (overflow[0])
                {
                    throw new java.sql.SQLException(CoreException.getMessage(4));
                }
            }

            // Every character is written into this fixed 64-slot buffer, and outPos is the next
            // free slot.
            int sizenfout = 64;

            nfgout = new char[sizenfout];
            outPos = 0;

            if (NUMBER._isZero(scaled))
            {
                // With the blank-zero flag, a zero becomes all spaces in fill mode, or null
                // otherwise.
                if (nfFormat.LNXNFFBL)
                {
                    if (nfFormat.LNXNFFIL)
                    {
                        int sizeResult = resultSize;
                        nfgout = new char[sizeResult];
                        for (idx = 0; idx < resultSize; idx++)
                        {
                            nfgout[idx] = ' ';
                        }
                        return new string(nfgout);
                    }
                    else
                    {
                        return null;
                    }
                }

                // A zero has no mantissa to print; it gets a single '0' before the point only when
                // the model has integer positions and no zero trim count.
                isPositive = (nonNeg ? 1 : 0);
                expNegative = 0;
                fracDigits = 0;
                mantLen = 0;
                exp = fracDigits;
                intDigits = (leftDigits <= 0 || zeroTrim != 0 ? 0 : 1);
            }
            else
            {
                // Infinities cannot be written as digits and are rejected as a formatting error.
                if (NUMBER._isNegInf(scaled) || NUMBER._isPosInf(scaled))
                {
                    throw new java.sql.SQLException(CoreException.getMessage(4));
                }

                mantLen = scaled.Length - 1;
                isPositive = ((scaled[0] & LNXSGNBT) == 0 ? 0 : 1);
                // Negative values are turned into a positive copy in nfout, with digits 102 minus
                // each byte and the exponent complemented, so the digit loops below need to handle
                // only one form.
                if (isPositive == 0)
                {
                    if (scaled[mantLen] == 102)
                    {
                        mantLen--;
                    }
                    nfout = new sbyte[mantLen + 1];
                    for (idx = 1; idx <= mantLen; idx++)
                    {
                        nfout[idx] = (sbyte)(102 - scaled[idx]);
                    }
                    nfout[0] = (sbyte)(scaled[0] ^ -1);
                }
                else
                {
                    nfout = scaled;
                }

                // flag1 is set when the last byte's low decimal digit is zero, so that byte adds
                // only one significant digit.
                int flag1 = ((nfout[mantLen] & 0xFF) % 10 == 1 ? 1 : 0);
                exp = 2 * ((nfout[0] & 0xFF) - 0xC0);
                lr = 1;

                // firstDigitOne marks a first byte that holds a one-digit value. The digit loops
                // toggle it, so that each byte gives its high digit and then its low digit, with
                // j1 keeping the high digit already printed.
                firstDigitOne = ((nfout[lr] & 0xFF) < 11 ? 1 : 0);
                if (firstDigitOne != 0)
                {
                    j1 = ((nfout[lr] & 0xFF) - 1) / 10;
                }

                if (nfFormat.LNXNFFSN)
                {
                    // In scientific form intDigits is set to 1 inside this expression, and every
                    // other significant digit goes after the point.
                    fracDigits = 2 * mantLen - (firstDigitOne == 0 ? 0 : 1) - (flag1 == 0 ? 0 : 1) - (intDigits = 1);
                    // Turns the byte-pair exponent into the decimal exponent of the first digit.
                    // The sign is kept apart so that exp can be printed as a magnitude.
                    exp -= (firstDigitOne == 0 ? 0 : 1) + 1;

                    expNegative = (exp < 0 ? 1 : 0);

                    if (expNegative != 0)
                        exp = -exp;

                    // The exponent gets a leading '1' later only when it is above 99, so fill mode
                    // writes a space here for the shorter exponents.
                    if (exp < LNXBASE && nfFormat.LNXNFFIL)
                    {
                        nfgout[outPos] = ' ';
                        outPos++;
                    }
                }
                else
                {
                    fracDigits = 2 * mantLen - exp - (flag1 == 0 ? 0 : 1);
                    intDigits = exp - (firstDigitOne == 0 ? 0 : 1);
                    // LNXNFF05 rounds the last printed digit to 0 or 5. This happens only when
                    // that digit is the last fraction place of the model, or when the model has no
                    // fraction.
                    if (nfFormat.LNXNFF05)
                    {
                        if (rightDigits == 0 || fracDigits == rightDigits)
                        {
                            int nfIndex = lr + mantLen - 1;
                            int roundDigit;
                            // If the last byte's low digit is significant, roundDigit is that
                            // digit, worked out from the byte as digit+1. A digit of 0 to 2
                            // becomes 0, and 3 to 7 becomes 5; for example, 3 becomes 5.
                            if (flag1 == 0)
                            {
                                roundDigit = (nfout[nfIndex] & 0xFF) % 10;
                                if (roundDigit == 0)
                                {
                                    roundDigit = 9;
                                }
                                else
                                {
                                    roundDigit--;
                                }

                                if (roundDigit <= 2)
                                {
                                    nfout[nfIndex] = (sbyte)((nfout[nfIndex] & 0xFF) - roundDigit);
                                }
                                else if (roundDigit <= 7)
                                {
                                    nfout[nfIndex] = (sbyte)((nfout[nfIndex] & 0xFF) + (5 - roundDigit));
                                }
                            }
                            else
                            {
                                // Otherwise the significant digit is the byte's high digit: 0 to 2
                                // clears the byte to 1 and 3 to 7 sets it to 51.
                                roundDigit = (nfout[nfIndex] & 0xFF) / 10;

                                if (roundDigit <= 2)
                                {
                                    nfout[nfIndex] = 1;
                                }
                                else if (roundDigit <= 7)
                                {
                                    nfout[nfIndex] = 51;
                                }
                            }

                            // Digits 8 and 9 round up through lnxrou at one place fewer. Every
                            // derived count is then recomputed from the new array, and the result
                            // fails if rounding added an integer digit the model has no room for.
                            if (roundDigit > 7)
                            {
                                lr--;
                                nfout = lnxrou(nfout, fracDigits - 1);
                                mantLen = nfout.Length - 1;

                                flag1 = ((nfout[mantLen] & 0xFF) % 10 == 1 ? 1 : 0);
                                exp = 2 * ((nfout[lr] & 0xFF) - 0xC0);
                                lr++;

                                firstDigitOne = ((nfout[lr] & 0xFF) < 11 ? 1 : 0);
                                if (firstDigitOne != 0)
                                {
                                    j1 = ((nfout[lr] & 0xFF) - 1) / 10;
                                }

                                fracDigits = 2 * mantLen - exp - (flag1 == 0 ? 0 : 1);
                                intDigits = exp - (firstDigitOne == 0 ? 0 : 1);
                                if (intDigits > leftDigits)
                                {
                                    throw new java.sql.SQLException(CoreException.getMessage(4));
                                }
                            }
                        }
                    }
                }
            }

            // position counts the model's integer positions left unused by the digits or forced
            // zeros. Fill mode turns them into leading spaces.
            position = leftDigits - (zeroFill <= intDigits ? intDigits : zeroFill);

            if (position != 0 && nfFormat.LNXNFFIL)
            {
                int padEnd = position + outPos;
                for (idx = 0; idx < padEnd; idx++, outPos++)
                {
                    nfgout[idx] = ' ';
                }
            }
            // A sign written at the front is used only when the model has no trailing minus and no
            // trailing sign. A plain space for positive values is written only in fill mode.
            if (!nfFormat.LNXNFFMI && !nfFormat.LNXNFFST)
            {
                int signChar;
                if (isPositive != 0)
                {
                    signChar = nfFormat.LNXNFFSH ? 43 : 32;
                }
                else
                {
                    // Negative values take '<' with LNXNFFPR, LNXMXOUT with LNXNFFPT, and '-'
                    // otherwise.
                    signChar = (nfFormat.LNXNFFPR
                            ? 60
                            : (nfFormat.LNXNFFPT
                                ? LNXMXOUT
                                : 45));
                }
                if (nfFormat.LNXNFFIL || signChar != 32)
                {
                    nfgout[outPos] = (char)signChar;
                    outPos++;
                }
            }

            // The currency text is "USD" for the ISO flag and "$" otherwise. It is written before
            // the digits, after them, or as the decimal mark, according to the flags below.
            if (nfFormat.LNXNFFIC)             // 'C' for ISO currency symbol.
            {
                valnfst = "USD";
            }
            else if (nfFormat.LNXNFFUN)        // 'U' for universal currency symbol.
            {
                valnfst = "$";
            }
            else
            {
                valnfst = "$";
            }

            if (nfFormat.LNXNFFDS)
            {
                nfgout[outPos] = '$';
                outPos++;
            }
            else if (nfFormat.LNXNFFCH)
            {
                for (idx = 0; idx < valnfst.Length; idx++)
                {
                    nfgout[outPos] = valnfst[idx];
                    outPos++;
                }
            }

            // Finds the first group separator position past the leading unused positions. The
            // lnxnfgps list ends at an entry that is zero after masking with LNXEXPMX.
            for (groupIdx = 0; ((groupPos = nfFormat.lnxnfgps[groupIdx] & LNXEXPMX) != 0); groupIdx++)
            {
                if (groupPos > position)
                {
                    break;
                }
            }

            // Leading zeros required by the model come first, with a ',' each time the running
            // position reaches the next group position.
            if ((zeroCount = (zeroFill - (intDigits <= 0 ? 0 : intDigits))) > 0)
            {
                for (; zeroCount > 0; zeroCount--)
                {
                    nfgout[outPos] = '0';
                    outPos++;
                    position++;
                    while (position == groupPos)
                    {
                        nfgout[outPos] = ',';
                        outPos++;
                        groupIdx++;
                        groupPos = nfFormat.lnxnfgps[groupIdx] & LNXEXPMX;
                    }
                }
            }
            if (intDigits > 0)
            {
                // Integer digits are read from the mantissa, alternating between each byte's high
                // and low digit.
                while (intDigits > 0 && mantLen != 0)
                {
                    if (firstDigitOne != 0)
                    {
                        digit = (nfout[lr] & 0xFF) - 1 - j1 * 10;
                        lr++;
                        mantLen--;
                    }
                    else
                    {
                        digit = ((nfout[lr] & 0xFF) - 1) / 10;
                        j1 = digit;
                    }

                    nfgout[outPos] = lnx_chars[digit];
                    outPos++;
                    position++;
                    while (position == groupPos)
                    {
                        nfgout[outPos] = ',';
                        outPos++;
                        groupIdx++;
                        groupPos = nfFormat.lnxnfgps[groupIdx] & LNXEXPMX;
                    }
                    intDigits--;
                    firstDigitOne ^= 1;
                }

                // Integer positions beyond the stored digits are zeros, as in a value whose low
                // digits were trimmed.
                for (; intDigits > 0; intDigits--)
                {
                    nfgout[outPos] = '0';
                    outPos++;
                    position++;
                    while (position == groupPos)
                    {
                        nfgout[outPos] = ',';
                        outPos++;
                        groupIdx++;
                        groupPos = nfFormat.lnxnfgps[groupIdx] & LNXEXPMX;
                    }
                }
            }

            // The decimal mark is '.', or the currency text when the model puts currency at the
            // radix.
            if (!nfFormat.LNXNFNRD)
            {
                if (nfFormat.LNXNFRDX)
                {
                    nfgout[outPos] = '.';
                    outPos++;
                }
                else if (nfFormat.LNXNFFRC)
                {
                    for (idx = 0; idx < valnfst.Length; idx++)
                    {
                        nfgout[outPos] = valnfst[idx];
                        outPos++;
                    }
                }
                else
                {
                    nfgout[outPos] = '.';
                    outPos++;
                }
            }

            position = 0;
            // trailZeros pads the fraction to the model's zero-trim count when the value has fewer
            // fraction digits, and is never below 0.
            if ((trailZeros = zeroTrim - (fracDigits <= 0 ? 0 : fracDigits)) < 0) trailZeros = 0;

            // Here intDigits can only be negative, meaning a value below one. Its magnitude is the
            // number of zeros between the point and the first significant digit, and those zeros
            // use up fraction positions.
            if (intDigits != 0)
            {
                intDigits = -intDigits;
                fracDigits -= intDigits;
                while (intDigits != 0)
                {
                    nfgout[outPos] = '0';
                    outPos++;
                    intDigits--;
                }
            }
            // Fraction digits continue from where the integer loop stopped, until the mantissa or
            // the allowed fraction count runs out.
            while (mantLen != 0 && fracDigits != 0)
            {
                if (firstDigitOne != 0)
                {
                    digit = (nfout[lr] & 0xFF) - 1 - j1 * 10;
                    lr++;
                    mantLen--;
                }
                else
                {
                    digit = ((nfout[lr] & 0xFF) - 1) / 10;
                    j1 = digit;
                }
                nfgout[outPos] = lnx_chars[digit];
                outPos++;
                fracDigits--;
                firstDigitOne ^= 1;
            }
            while (trailZeros != 0)
            {
                nfgout[outPos] = '0';
                outPos++;
                trailZeros--;
            }

            // Scientific output adds 'E', the exponent sign and at least two exponent digits.
            // Exponents above 99 get a leading '1' and are reduced by LNXBASE before the last two
            // digits are written.
            if (nfFormat.LNXNFFSN)
            {
                nfgout[outPos] = 'E';
                outPos++;
                nfgout[outPos] = (expNegative == 0 ? '+' : '-');
                outPos++;
                if (exp > 99)
                {
                    nfgout[outPos] = '1';
                    outPos++;
                    exp -= LNXBASE;
                }
                nfgout[outPos] = lnx_chars[exp / 10];
                outPos++;
                nfgout[outPos] = lnx_chars[exp % 10];
                outPos++;
            }

            // A trailing currency symbol follows the number.
            if (nfFormat.LNXNFFCT)
            {
                for (idx = 0; idx < valnfst.Length; idx++)
                {
                    nfgout[outPos] = valnfst[idx];
                    outPos++;
                }
            }

            // Trailing sign markers: '+' for positives with LNXNFFST, or a space in fill mode so
            // positives line up with bracketed or minus-suffixed negatives. Negatives close with
            // '>', ')' or '-'.
            if (isPositive != 0)
            {
                if (nfFormat.LNXNFFST)
                {
                    nfgout[outPos] = '+';
                    outPos++;
                }
                else if ((nfFormat.LNXNFFPR ||
                         nfFormat.LNXNFFMI ||
                         nfFormat.LNXNFFPT) && nfFormat.LNXNFFIL)
                {
                    nfgout[outPos] = ' ';
                    outPos++;
                }
            }
            else
            {
                if (nfFormat.LNXNFFPR)
                {
                    nfgout[outPos] = '>';
                    outPos++;
                }
                else if (nfFormat.LNXNFFPT)
                {
                    nfgout[outPos] = ')';
                    outPos++;
                }
                else if (nfFormat.LNXNFFMI || nfFormat.LNXNFFST)
                {
                    nfgout[outPos] = '-';
                    outPos++;
                }
            }

            int outLen = outPos;

            // In fill mode any gap between the built text and resultSize is filled with leading
            // spaces, so the number is right-aligned.
            if (nfFormat.LNXNFFIL && outLen != resultSize)
            {
                zeroCount = resultSize - outLen;

                char[] padding = new char[zeroCount];
                for (idx = 0; idx < zeroCount; idx++) padding[idx] = ' ';
                java.lang.StringBuffer returnStr = new java.lang.StringBuffer();
                returnStr.append(padding);
                returnStr.append(nfgout, 0, outLen);
                return returnStr.ToString();
            }
            else
                return new string(nfgout, 0, outLen);
        }
    }
}
