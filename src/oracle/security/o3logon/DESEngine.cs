/*
 * Implements DES-style encryption of 8-byte blocks, using an 8-byte key array, plus padding and
 * chaining helpers built on it. set turns a key into two 32-word round-key schedules through
 * propVector and SPtrans: keyL in forward round order and keyR in reversed order. Those two fields
 * are the only state shared between calls, so set (directly, or through padBuffer or unpadBuffer)
 * has to run before cryptFinal, cryptFinalRight or cryptUpdateFinal. Every block operation reads 8
 * bytes into two big-endian ints with convByte2Long, runs keyXchg with a schedule, and writes the
 * result back in place with convLong2Byte. cryptUpdate and cryptUpdateLeft ignore the stored
 * schedules and derive a fresh one from their own key argument on every pass.
 */
using System;

namespace oracle.security.o3logon
{
       
    using System;
    
    using com.ms.vjsharp.lang;
    
    using com.ms.vjsharp.cor;
    /// <summary>
    /// The lookup tables are static and are built once in the static constructor. Each instance
    /// holds four fields: keyL, keyR and two flags.
    /// </summary>
    public class DESEngine 
    {
        /// <summary>
        /// Passed as propVector's b argument, this value makes it store round keys in reverse
        /// order; set uses it to build keyR.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(24)]
        internal const sbyte DECRYPT = (sbyte)(1);

        /// <summary>
        /// Any b other than DECRYPT, including this one, keeps the round keys in forward order, as
        /// set does for keyL.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(24)]
        internal const sbyte ENCRYPT = (sbyte)(0);
        /// <summary>
        /// SP1 to SP8 each hold 64 entries. keyXchg indexes each one with a 6-bit field of a
        /// key-mixed half-block and ORs the eight results into one 32-bit round output.
        /// </summary>
        private static readonly int[] SP1;
        private static readonly int[] SP2;
        /// <summary>
        /// Holds 56 bit numbers into the 8-byte key, counted from the most significant bit of byte
        /// 0. propVector copies the key bits into its 56-entry working array in this order.
        /// </summary>
        private static readonly sbyte[] PC1;
        private readonly bool ivCalculate;
        private static readonly int[] SP3;
        /// <summary>
        /// Forward-order schedule of 32 words, two per round, written by set. cryptFinal reads it,
        /// and so do padBuffer and cryptUpdateFinal through cryptFinal.
        /// </summary>
        private int[] keyL;
        /// <summary>
        /// Holds a running left-rotation total for each of the 16 rounds. propVector applies it to
        /// each 28-bit key half, always starting from the unrotated bits.
        /// </summary>
        private static readonly sbyte[] leftTotTable;
        private static readonly int[] SP4;
        private static readonly int[] SP5;
        private static readonly int[] SP6;
        /// <summary>
        /// Single-bit masks, from the most significant bit of a byte downward, indexed by bit
        /// position mod 8.
        /// </summary>
        private static readonly short[] bytebit;
        /// <summary>
        /// Holds 48 indexes into the rotated 56-entry key array. The first 24 pick the bits of a
        /// round's first key word and the last 24 pick those of its second.
        /// </summary>
        private static readonly sbyte[] PC2;
        /// <summary>
        /// Single-bit masks from bit 23 down to bit 0, so PC2's i-th pick lands at bit 23 - i of a
        /// 24-bit word.
        /// </summary>
        private static readonly int[] bigbyte;
        /// <summary>
        /// The keyL schedule in reversed round order, also written by set. cryptFinalRight reads
        /// it, and so does unpadBuffer, so a block run through keyL and then keyR comes back
        /// unchanged.
        /// </summary>
        private int[] keyR;
        private static readonly int[] SP7;
        private static readonly int[] SP8;
        private readonly bool requestForiv;
        private int[] SPtrans(int[] @as)
        {
            int i = 32;
            int[] @out = new int[i];
            int[] @out2 = @as;
            int off = 0;
            int off2 = 0;
            int off3 = 0;
            int off4 = 0;
            // off counts the pairs. off2 and off3 point at the first and second word of the
            // current pair, and off4 points at the next output word.
            while (off < 16)
            {
                int i2 = off3;
                off3++;
                off2 = i2;
                // a's bits 18-23 move up to bits 24-29 and its bits 6-11 move to bits 16-21. b's
                // bits 18-23 move down to bits 8-13.
                @out[off4] = (((@out2[off2] & 16515072) << 6) | ((@out2[off2] & 4032) << 10)) | ((@as[off3] & 16515072) >> 10);
                int[] iArr3 = @out;
                int i3 = off4;
                int[] iArr4 = iArr3;
                // b's bits 6-11 drop into bits 0-5, which completes the even output word.
                iArr4[i3] = iArr4[i3] | ((@as[off3] & 4032) >> 6);
                off4++;
                // For the odd output word, a's bits 12-17 go to bits 24-29 and its bits 0-5 go to
                // bits 16-21. b's bits 12-17 go to bits 8-13, and its bits 0-5 stay at bits 0-5 on
                // the line below.
                @out[off4] = (((@out2[off2] & 258048) << 12) | ((@out2[off2] & 63) << 16)) | ((@as[off3] & 258048) >> 4);
                int[] iArr5 = @out;
                int i4 = off4;
                int[] iArr6 = iArr5;
                iArr6[i4] = iArr6[i4] | (@as[off3] & 63);
                off4++;
                off++;
                // Steps past b, so the next pass starts on the first word of the following pair.
                off3++;
            }
            return @out;
        }

        /// <summary>
        /// Uses vector as the key and stat as the data. It derives both schedules from vector, pads
        /// stat to a whole number of 8-byte blocks, and encrypts each block separately with keyL.
        /// The result is a new array and stat is left unchanged. A 3-byte stat returns 8 bytes, and
        /// an 8-byte stat returns 16, because a full block of padding is added.
        /// </summary>
        public virtual sbyte[] padBuffer(sbyte[] vector, sbyte[] stat, int encrypt)
        {
            set(vector);
            int i = 8;
            sbyte[] workingVector = new sbyte[i];
            // Calculate pad byte and total bytes required.
            int pad = 8 - stat.Length % 8;
            // pad is always between 1 and 8, so at least one byte is added. Length 5 gives pad 3
            // and finalLength 8; length 8 gives pad 8 and finalLength 16. Each added byte holds
            // the pad count, which is how unpadBuffer knows how many bytes to strip.
            int finalLength = stat.Length + pad;
            int i2 = finalLength;
            // Only an int overflow of stat.Length + pad can make this negative. In that case it is
            // reported as NegativeArraySizeException before any allocation.
            if (i2 <= -1)
            {
                throw new java.lang.NegativeArraySizeException();
            }
            sbyte[] padByte = new sbyte[i2];

            // Copy the string in a byte array and fill the remaining byte with pad value
            java.lang.System.arraycopy((object) stat, 0, (object) padByte, 0, stat.Length);
            for (int i3 = stat.Length; i3 < padByte.Length; i3++)
            {
                padByte[i3] = (sbyte)pad;
            }

            // Encrypt string
            for (int i4 = 0; i4 < (padByte.Length / 8); i4++)
            {
                for (int i5 = 0; i5 < 8; i5++)
                {
                    // Copies the block into a scratch buffer because cryptFinal works in place on
                    // the first 8 bytes of whatever array it receives.
                    workingVector[i5] = padByte[(i4 * 8) + i5];
                }
                // Each block is encrypted with keyL on its own, and nothing from one block feeds
                // into the next.
                cryptFinal(workingVector, 1);
                // Overwrites the plaintext block in padByte with its ciphertext, so padByte ends
                // up holding the whole output.
                java.lang.System.arraycopy((object) workingVector, 0, (object) padByte, i4 * 8, 8);
            }
            return padByte;
        }

        /// <summary>
        /// Runs the first 8 bytes of Array through the cipher in the decrypting direction, in
        /// place, itr times. The reversed-order schedule comes from passwd, and keyL and keyR are
        /// ignored. A null or empty Array returns at once, and an itr of 0 or less leaves Array
        /// unchanged. Otherwise both Array and passwd need at least 8 bytes, because the
        /// conversions and the key-bit lookups read indexes 0 to 7.
        /// </summary>
        public virtual void cryptUpdate(sbyte[] passwd, sbyte[] Array, int itr)
        {
            if (Array == null || Array.Length == 0)
            {
                return;
            }

            int[] result;
            int i = 2;
            result = new int[i];
            // The working buffer
            sbyte[] workArr;
            // workArr refers to the same array as Array, so each pass reads the previous pass's
            // output and the caller sees the final bytes.
            workArr = Array;
            for (int i2 = 0; i2 < itr; ++i2)
            {
                convByte2Long(workArr, result);
                // The schedule is rebuilt by propVector on every pass, so the cost grows with itr.
                // cryptUpdateLeft is the same method except that it passes 0 here.
                keyXchg(result, propVector(passwd, 1));
                convLong2Byte(result, workArr);
            }
        }

        /// <summary>
        /// Writes two ints into bytes 0-7 big-endian, high byte first, as the inverse of
        /// convByte2Long. For example, 0x01020304 becomes bytes 01 02 03 04. Bytes past index 7 in
        /// a longer array are left untouched.
        /// </summary>
        private void convLong2Byte(int[] array, sbyte[] arrayByte)
        {
            int index = 0;

            // The & 0xff keeps only the selected byte, discarding the sign bits that >> copies in
            // from a negative int before the cast.
            arrayByte[index] = (sbyte)((array[0] >> 24) & 0xff);
            index++;
            arrayByte[index] = (sbyte)((array[0] >> 16) & 0xff);
            index++;
            arrayByte[index] = (sbyte)((array[0] >> 8) & 0xff);
            index++;
            arrayByte[index] = (sbyte)(array[0] & 0xff);
            index++;
            // Store the 2nd four bytes.

            arrayByte[index] = (sbyte)((array[1] >> 24) & 0xff);
            index++;
            arrayByte[index] = (sbyte)((array[1] >> 16) & 0xff);
            index++;
            arrayByte[index] = (sbyte)((array[1] >> 8) & 0xff);
            index++;
            arrayByte[index] = (sbyte)(array[1] & 0xff);
        }

        /// <summary>
        /// Both schedules stay null here. If cryptFinal, cryptFinalRight or cryptUpdateFinal runs
        /// before set, keyXchg throws on its first read of the null schedule.
        /// </summary>
        public DESEngine()
        {
            requestForiv = false;
            ivCalculate = false;
        }

        /*
         * DOES block encrypt/decrypt
         */

        public virtual void cryptFinal(sbyte[] passwd, int itr)
        {
            // Encrypts the first 8 bytes of passwd in place with keyL from the latest set call;
            // passwd is the data block here, not a key. Null or empty input returns unchanged, and
            // input of 1 to 7 bytes throws inside convByte2Long.
            if (passwd == null || passwd.Length == 0)
                return;

            int[] result;
            int i = 2;
            result = new int[i];

            sbyte[] workArr; /* the working buffer */
            workArr = passwd;
            // With itr 2 the block is encrypted twice under the same schedule, and with itr 0 it
            // is left unchanged.
            for (int i2 = 0; i2 < itr; ++i2)
            {
                convByte2Long(workArr, result);
                keyXchg(result, keyL);
                convLong2Byte(result, workArr);
            }
        }

        private void printByteArray(sbyte number)
        {
            java.io.PrintStream System_out;
            System_out = java.lang.System.@out;
            {
                int tmpByteVar0;
                tmpByteVar0 = (sbyte)((number & (0xf0)) >> 4);
                tmpByteVar0 = (sbyte)(tmpByteVar0 & 0xf);
                System_out.print((char)(sbyte)((tmpByteVar0 >= 10) ? ((int)tmpByteVar0 - 10 + 'A') : (int)tmpByteVar0 + '0'));
            }
            System_out = java.lang.System.@out;
            {
                int tmpByteVar1;
                tmpByteVar1 = (sbyte)((number) & 0xf);
                tmpByteVar1 = (sbyte)(tmpByteVar1 & 0xf);
                System_out.print((char)(sbyte)((tmpByteVar1 >= 10) ? ((int)tmpByteVar1 - 10 + 'A') : (int)tmpByteVar1 + '0'));
            }
            java.lang.System.@out.print(" ");
        }

        private sbyte getDigit(sbyte c)
        {
            c &= 0xf;
            return (sbyte)((c < 10) ? c + '0' : c - 10 + 'A');
        }

        /*
         * Unpads input data and returns the original byte
         */

        public virtual sbyte[] unpadBuffer(sbyte[] vector, sbyte[] Array)
        {
            set(vector);
            // Uses vector as the key and Array as padBuffer-style output. It decrypts each whole
            // 8-byte block with keyR, then drops as many trailing bytes as the last decrypted byte
            // says. For example, 16 bytes whose last decrypted byte is 8 give back the first 8
            // bytes.
            int i = 8;
            sbyte[] workingVector = new sbyte[i];
            // Only whole 8-byte blocks are decrypted. Any bytes past the last whole block keep the
            // zero that array creation gives them in byteArray.
            int i2 = Array.Length;
            if (i2 <= -1)
            {
                throw new java.lang.NegativeArraySizeException();
            }
            sbyte[] byteArray = new sbyte[i2];

            // Decrypt seed

            for (int i3 = 0; i3 < (Array.Length / 8); i3++)
            {
                for (int j = 0; j < 8; j++)
                {
                    workingVector[j] = Array[(i3 * 8) + j];
                }
                // cryptFinalRight uses keyR, the reversed schedule, so this undoes the cryptFinal
                // step that padBuffer applied under the same key.
                cryptFinalRight(workingVector, 1);
                java.lang.System.arraycopy((object) workingVector, 0, (object) byteArray, i3 * 8, 8);
            }
            // The last decrypted byte is the pad count, so 16 bytes ending in 8 give i4 = 8. An
            // empty Array makes this read index -1, which throws.
            int i4 = byteArray.Length - byteArray[byteArray.Length - 1];
            // A pad byte larger than the buffer, such as 8 bytes ending in 9, gives i4 = -1 and
            // throws here.
            if (i4 <= -1)
            {
                throw new java.lang.NegativeArraySizeException();
            }
            sbyte[] Arry = new sbyte[i4];

            // Copies only the leading i4 bytes, so the pad bytes stay behind in byteArray.
            java.lang.System.arraycopy((object) byteArray, 0, (object) Arry, 0, Arry.Length);

            return Arry;
        }

        // DES Engine functions

        private void dispose()
        {
            keyL = null;
            keyR = null;
        }

        /// <summary>
        /// Runs one 64-bit block through the cipher. arg1 holds the block as two ints from
        /// convByte2Long and receives the result, and arg2 is a 32-word schedule from propVector.
        /// The code is the same for both directions: only the order of the round keys in arg2
        /// decides whether this encrypts or decrypts. Each of the 8 loop passes does two rounds and
        /// uses four schedule words, so all 32 words are consumed.
        /// </summary>
        private void keyXchg(int[] arg1, int[] arg2)
        {
            int i = 0;
            // rTot starts from the first four bytes of the block and lTot from the last four.
            int rTot = arg1[0];
            int lTot = arg1[1];
            // Each masked swap exchanges selected bits between the halves: tmp marks where the
            // shifted rTot and lTot differ, and XORing tmp into lTot and tmp << 4 into rTot swaps
            // those bits. The >> here is arithmetic, but the mask clears every bit that sign
            // extension can fill, so the result is the same as an unsigned shift. This swap, the
            // three after it and the rotations below rearrange the block before the rounds.
            int tmp = ((int) (((uint) (rTot >> 4)) ^ lTot)) & 0xf0f0f0f;
            lTot ^= tmp;
            rTot ^= tmp << 4;
            tmp = ((int) (((uint) (rTot >> 16)) ^ lTot)) & 0xffff;
            lTot ^= tmp;
            rTot ^= tmp << 16;
            // From this swap on, lTot is the shifted side and is compared against rTot.
            tmp = ((int) (((uint) (lTot >> 2)) ^ rTot)) & 0x33333333;
            rTot ^= tmp;
            lTot ^= tmp << 2;
            tmp = ((int) (((uint) (lTot >> 8)) ^ rTot)) & 0xff00ff;
            rTot ^= tmp;
            lTot ^= tmp << 8;
            // Rotates lTot left by one bit, so 0x80000001 becomes 0x00000003.
            lTot = (lTot << 1) | ((int) (((uint) lTot) >> 31) & 0x1);
            // Exchanges the bits at odd positions, the ones selected by 0xaaaaaaaa, between the
            // two halves.
            tmp = ((int) (((uint) (rTot ^ lTot)) & 0xaaaaaaaa));
            rTot ^= tmp;
            lTot ^= tmp;
            // Rotates rTot left by one bit, matching the rotation of lTot above.
            rTot = (rTot << 1) | ((int) (((uint) rTot) >> 31) & 0x1);
            for (int j = 0; j < 8; j++)
            {
                // First round of the pass. lTot rotated right by 4 and XORed with the next key
                // word gives four 6-bit indexes at bit offsets 0, 8, 16 and 24, for SP4, SP2, SP5
                // and SP7. The unrotated lTot XORed with the following key word gives the indexes
                // for SP3, SP6, SP8 and SP1. The eight looked-up words are ORed together and XORed
                // into rTot.
                tmp = (lTot << 28) | ((int) (((uint) lTot) >> 4));
                tmp ^= arg2[i];
                i++;
                int i2 = SP4[tmp & 0x3f];
                // The (uint) cast comes after the >>, so the shift itself is arithmetic. & 0x3f
                // keeps only the low 6 bits, which sign extension never reaches at shifts of 24 or
                // less.
                i2 |= SP2[(int) (((uint) (tmp >> 8))) & 0x3f];
                i2 |= SP5[(int) (((uint) (tmp >> 16))) & 0x3f];
                i2 |= SP7[(int) (((uint) (tmp >> 24))) & 0x3f];
                tmp = lTot ^ arg2[i];
                i++;
                i2 |= SP3[tmp & 0x3f];
                i2 |= SP6[(int) (((uint) (tmp >> 8))) & 0x3f];
                i2 |= SP8[(int) (((uint) (tmp >> 16))) & 0x3f];
                i2 |= SP1[(int) (((uint) (tmp >> 24))) & 0x3f];
                // Only rTot changes in this round, so lTot is still intact to serve as input to
                // the next round.
                rTot ^= i2;
                // Second round of the pass: the same lookups, now driven by rTot and the next two
                // key words, with the result XORed into lTot.
                tmp = (rTot << 28) | ((int) (((uint) rTot) >> 4));
                tmp ^= arg2[i];
                i++;
                i2 = SP4[tmp & 0x3f];
                i2 |= SP2[(int) (((uint) (tmp >> 8))) & 0x3f];
                i2 |= SP5[(int) (((uint) (tmp >> 16))) & 0x3f];
                i2 |= SP7[(int) (((uint) (tmp >> 24))) & 0x3f];
                tmp = rTot ^ arg2[i];
                i++;
                i2 |= SP3[tmp & 0x3f];
                i2 |= SP6[(int) (((uint) (tmp >> 8))) & 0x3f];
                i2 |= SP8[(int) (((uint) (tmp >> 16))) & 0x3f];
                i2 |= SP1[(int) (((uint) (tmp >> 24))) & 0x3f];
                lTot ^= i2;
            }
            // Undoes the rotations and swaps from before the loop in reverse order, using right
            // rotations and unsigned shifts.
            lTot = (lTot << 31) | ((int) (((uint) lTot) >> 1));
            tmp = ((int) (((uint) (rTot ^ lTot)) & 0xaaaaaaaa));
            rTot ^= tmp;
            lTot ^= tmp;
            // Rotates rTot right by one bit, reversing the earlier left rotation.
            rTot = (rTot << 31) | ((int) (((uint) rTot) >> 1));
            tmp = ((int) (((uint) (((int) (((uint) (rTot)) >> 8))) ^ lTot)) & 0xff00ff);
            lTot ^= tmp;
            rTot ^= tmp << 8;
            tmp = ((int) (((uint) (((int) (((uint) (rTot)) >> 2))) ^ lTot)) & 0x33333333);
            lTot ^= tmp;
            rTot ^= tmp << 2;
            tmp = ((int) (((uint) (((int) (((uint) (lTot)) >> 16))) ^ rTot)) & 0xffff);
            rTot ^= tmp;
            lTot ^= tmp << 16;
            tmp = ((int) (((uint) (((int) (((uint) (lTot)) >> 4))) ^ rTot)) & 0xf0f0f0f);
            rTot ^= tmp;
            lTot ^= tmp << 4;
            // lTot goes into the first word and rTot into the second, the reverse of how the
            // halves were read.
            arg1[0] = lTot;
            arg1[1] = rTot;
        }

        /// <summary>
        /// Reads the first 8 bytes of array as two big-endian ints: bytes 0-3 go into arrayLong[0]
        /// and bytes 4-7 into arrayLong[1]. For example, bytes 01 02 03 04 give 0x01020304. array
        /// must hold at least 8 bytes and arrayLong at least 2.
        /// </summary>
        private void convByte2Long(sbyte[] array, int[] arrayLong)
        {
            int index = 0;

            // Store the first four bytes.
            arrayLong[0] = (array[index] & 0xff) << 24;
            index++;
            // Each byte is masked with 0xff before shifting because an sbyte widens with sign
            // extension. Without the mask, a byte of -1 would OR ones into every higher bit of the
            // int.
            arrayLong[0] |= (array[index] & 0xff) << 16;
            index++;
            arrayLong[0] |= (array[index] & 0xff) << 8;
            index++;
            arrayLong[0] |= (array[index] & 0xff);
            index++;

            // Store the 2nd four bytes.
            arrayLong[1] = (array[index] & 0xff) << 24;
            index++;
            arrayLong[1] |= (array[index] & 0xff) << 16;
            index++;
            arrayLong[1] |= (array[index] & 0xff) << 8;
            index++;
            arrayLong[1] |= (array[index] & 0xff);
        }

        /// <summary>
        /// Derives both schedules from the first 8 bytes of a: keyL in forward order and keyR in
        /// reversed order. Every call replaces both fields, so the latest key applies to all later
        /// cryptFinal, cryptFinalRight and cryptUpdateFinal calls. a must hold at least 8 bytes.
        /// </summary>
        public virtual void set(sbyte[] a)
        {
            DESEngine DESEngine_this = this;
            keyL = DESEngine_this.propVector(a, 0);
            keyR = DESEngine_this.propVector(a, 1);
        }

        private void initializeLeftSegment(sbyte[] passwd)
        {
            DESEngine DESEngine_this = this;
            keyL = DESEngine_this.propVector(passwd, 0);
        }

        /// <summary>
        /// Same as cryptUpdate except that the schedule from passwd is in forward order, so this
        /// encrypts the first 8 bytes of Array in place. Given the same key and itr, cryptUpdate
        /// reverses it.
        /// </summary>
        public virtual void cryptUpdateLeft(sbyte[] passwd, sbyte[] Array, int itr)
        {
            if (Array == null || Array.Length == 0)
            {
                return;
            }

            int[] result;
            int i = 2;
            result = new int[i];
            // The working buffer
            sbyte[] workArr;
            workArr = Array;
            for (int i2 = 0; i2 < itr; ++i2)
            {
                convByte2Long(workArr, result);
                keyXchg(result, propVector(passwd, 0));
                convLong2Byte(result, workArr);
            }
        }

        /// <summary>
        /// Counterpart of cryptFinal that uses keyR, so it decrypts the first 8 bytes of passwd in
        /// place, itr times. Null or empty input returns unchanged.
        /// </summary>
        public virtual void cryptFinalRight(sbyte[] passwd, int itr)
        {
            if (passwd == null || passwd.Length == 0)
                return;

            int[] result;
            int i = 2;
            result = new int[i];

            sbyte[] workArr; /* the working buffer */
            workArr = passwd;
            for (int i2 = 0; i2 < itr; ++i2)
            {
                convByte2Long(workArr, result);
                keyXchg(result, keyR);
                convLong2Byte(result, workArr);
            }
        }

        private void resetLeft()
        {
            keyL = null;
        }

        /// <summary>
        /// Chains the blocks of vector under keyL. A running 8-byte value starts at zero; each
        /// block is XORed into it and the result is encrypted in place, so every output block
        /// depends on all earlier ones. With zerolength false the method returns every output
        /// block, and with true it returns only the last one. An empty vector gives an empty array
        /// when zerolength is false and 8 zero bytes when it is true.
        /// </summary>
        public virtual sbyte[] cryptUpdateFinal(sbyte[] vector, bool zerolength)
        {
            int i = 8;
            sbyte[] workingVector = new sbyte[i];
            int i2 = vector.Length;
            if (i2 <= -1)
            {
                throw new java.lang.NegativeArraySizeException();
            }
            // Bytes past the last whole block are left out of the chain and stay zero in this
            // output.
            sbyte[] byteArray = new sbyte[i2];

            /*
             * Encrypt Decrypt xor
             */
            for (int j = 0; j < (vector.Length / 8); j++)
            {
                for (int i3 = 0; i3 < 8; i3++)
                {
                    sbyte[] tempWorkingVector1 = workingVector;
                    int tempI0 = i3;
                    sbyte[] tempWokingVector1 = tempWorkingVector1;
                    // This is an XOR into workingVector, not an assignment. From the second block
                    // on, workingVector holds the previous ciphertext, which is what links the
                    // blocks. For block 0 it holds zeros, so the XOR gives the plaintext itself.
                    tempWokingVector1[tempI0] = (sbyte)(tempWokingVector1[tempI0] ^ vector[(j * 8) + i3]);
                }

                // cryptFinal overwrites workingVector with the ciphertext, which the next block is
                // then XORed with.
                cryptFinal(workingVector, 1);

                if (zerolength == false)
                {
                    java.lang.System.arraycopy((object) workingVector, 0, (object) byteArray, j * 8, 8);
                }
            }
            // At this point workingVector holds the last block's ciphertext, or all zeros if
            // vector was shorter than 8 bytes. It is returned as the same buffer the loop used.
            if (zerolength == true)
                return workingVector;
            return byteArray;
        }

        /// <summary>
        /// Builds a 32-word round-key schedule from the first 8 bytes of a. PC1 picks 56 key bits
        /// into tmpKeyL. For each of the 16 rounds, the two 28-bit halves are rotated left by that
        /// round's total from leftTotTable, and PC2 picks 48 of the rotated bits into two 24-bit
        /// words. SPtrans then repacks all the pairs.
        /// </summary>
        private int[] propVector(sbyte[] a, short b)
        {
            int i = 56;
            sbyte[] tmpKeyL = new sbyte[i];
            int i2 = 56;
            sbyte[] tmpKeyR = new sbyte[i2];
            int i3 = 32;
            int[] res = new int[i3];

            int i4;
            int j;
            int k;
            for (i4 = 0; i4 < 56; i4++)
            {
                // PC1 gives a bit number from 0 to 63. j >> 3 selects the byte and bytebit[j % 8]
                // the bit within it, so j = 9 reads a[1] & 64.
                j = PC1[i4];
                k = j % 8;
                tmpKeyL[i4] = (sbyte)((a[j>>3] & bytebit[k]) == 0 ? (int)0 : 1);
            }

            for (int l = 0; l < 16; l++)
            {
                int n;
                int  _jpacker;
                // For DECRYPT, round 0 goes to slots 30-31 and round 15 to slots 0-1. keyXchg
                // always reads from slot 0 upward, so it applies the rounds backwards.
                if (b == DECRYPT)
                    n = (16 - 1 - l) << 1;
                else
                    n = l << 1;
                _jpacker = n + 1;
                res[n] = res[_jpacker] = 0;
                for (i4 = 0; i4 < 28; i4++)
                {
                    // Rotates the first half, entries 0-27, left by the running total, wrapping
                    // within that half. With a shift of 1, entry 0 takes tmpKeyL[1] and entry 27
                    // takes tmpKeyL[0]. Each round rotates from the unrotated tmpKeyL, which is
                    // why leftTotTable holds running totals rather than per-round steps.
                    j = i4 + leftTotTable[l]; // ex left[0] or left[1]
                    if (j < 28)
                    {
                        tmpKeyR[i4] = tmpKeyL[j];
                    }
                    else
                    {
                        tmpKeyR[i4] = tmpKeyL[j - 28];
                    }
                }

                for (i4 = 28; i4 < 56; i4++)
                {
                    // The second half, entries 28-55, wraps within itself. With a shift of 1,
                    // entry 55 computes j = 56 and takes tmpKeyL[28].
                    j = i4 + leftTotTable[l];
                    if (j < 56)
                    {
                        tmpKeyR[i4] = tmpKeyL[j];
                    }
                    else
                    {
                        tmpKeyR[i4] = tmpKeyL[j - 28];
                    }
                }

                // PC2 entries 0-23 set bits of res[n] and entries 24-47 set bits of res[n + 1].
                // bigbyte[i5] puts the i5-th pick at bit 23 - i5, so each word uses only its low
                // 24 bits, which is the layout SPtrans expects.
                for (int i5 = 0; i5 < 24; i5++)
                {
                    if (tmpKeyR[PC2[i5]] != 0)
                    {
                        res[n] = res[n] | bigbyte[i5];
                    }

                    if (tmpKeyR[PC2[i5 + 24]] != 0)
                    {
                        res[_jpacker] = res[_jpacker] | bigbyte[i5];
                    }
                }
            }
            // SPtrans returns a new array, and res itself is not kept.
            return SPtrans(res);
        }

        /// <summary>
        /// Fills every lookup table once, before the class is first used. ObjectImpl's class
        /// constructor is forced to run first. Any exception raised while building the tables is
        /// wrapped and passed to ExceptionInInitializerError.checkAndThrowException.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(8)]
        static DESEngine()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(com.ms.vjsharp.lang.ObjectImpl).TypeHandle);
            try
            {
                int i = 8;
                // Each table is built in a local array and assigned to its readonly static field
                // only once it is complete.
                short[] bytebit = new short[i];
                bytebit[0] = (short)(128);
                bytebit[1] = (short)(64);
                bytebit[2] = (short)(32);
                bytebit[3] = (short)(16);
                bytebit[4] = (short)(8);
                bytebit[5] = (short)(4);
                bytebit[6] = (short)(2);
                bytebit[7] = (short)(1);
                DESEngine.bytebit = bytebit;
                int i2 = 24;
                // bigbyte entry i is the single bit 23 - i.
                int[] bigbyte = new int[i2];
                bigbyte[0] = 8388608;
                bigbyte[1] = 4194304;
                bigbyte[2] = 2097152;
                bigbyte[3] = 1048576;
                bigbyte[4] = 524288;
                bigbyte[5] = 262144;
                bigbyte[6] = 131072;
                bigbyte[7] = 65536;
                bigbyte[8] = 32768;
                bigbyte[9] = 16384;
                bigbyte[10] = 8192;
                bigbyte[11] = 4096;
                bigbyte[12] = 2048;
                bigbyte[13] = 1024;
                bigbyte[14] = 512;
                bigbyte[15] = 256;
                bigbyte[16] = 128;
                bigbyte[17] = 64;
                bigbyte[18] = 32;
                bigbyte[19] = 16;
                bigbyte[20] = 8;
                bigbyte[21] = 4;
                bigbyte[22] = 2;
                bigbyte[23] = 1;
                DESEngine.bigbyte = bigbyte;
                int i3 = 56;
                // Each of the 56 entries is a key bit number that propVector reads with bytebit.
                sbyte[] PC1 = new sbyte[i3];
                PC1[0] = (sbyte)(56);
                PC1[1] = (sbyte)(48);
                PC1[2] = (sbyte)(40);
                PC1[3] = (sbyte)(32);
                PC1[4] = (sbyte)(24);
                PC1[5] = (sbyte)(16);
                PC1[6] = (sbyte)(8);
                PC1[7] = (sbyte)(0);
                PC1[8] = (sbyte)(57);
                PC1[9] = (sbyte)(49);
                PC1[10] = (sbyte)(41);
                PC1[11] = (sbyte)(33);
                PC1[12] = (sbyte)(25);
                PC1[13] = (sbyte)(17);
                PC1[14] = (sbyte)(9);
                PC1[15] = (sbyte)(1);
                PC1[16] = (sbyte)(58);
                PC1[17] = (sbyte)(50);
                PC1[18] = (sbyte)(42);
                PC1[19] = (sbyte)(34);
                PC1[20] = (sbyte)(26);
                PC1[21] = (sbyte)(18);
                PC1[22] = (sbyte)(10);
                PC1[23] = (sbyte)(2);
                PC1[24] = (sbyte)(59);
                PC1[25] = (sbyte)(51);
                PC1[26] = (sbyte)(43);
                PC1[27] = (sbyte)(35);
                PC1[28] = (sbyte)(62);
                PC1[29] = (sbyte)(54);
                PC1[30] = (sbyte)(46);
                PC1[31] = (sbyte)(38);
                PC1[32] = (sbyte)(30);
                PC1[33] = (sbyte)(22);
                PC1[34] = (sbyte)(14);
                PC1[35] = (sbyte)(6);
                PC1[36] = (sbyte)(61);
                PC1[37] = (sbyte)(53);
                PC1[38] = (sbyte)(45);
                PC1[39] = (sbyte)(37);
                PC1[40] = (sbyte)(29);
                PC1[41] = (sbyte)(21);
                PC1[42] = (sbyte)(13);
                PC1[43] = (sbyte)(5);
                PC1[44] = (sbyte)(60);
                PC1[45] = (sbyte)(52);
                PC1[46] = (sbyte)(44);
                PC1[47] = (sbyte)(36);
                PC1[48] = (sbyte)(28);
                PC1[49] = (sbyte)(20);
                PC1[50] = (sbyte)(12);
                PC1[51] = (sbyte)(4);
                PC1[52] = (sbyte)(27);
                PC1[53] = (sbyte)(19);
                PC1[54] = (sbyte)(11);
                PC1[55] = (sbyte)(3);
                DESEngine.PC1 = PC1;
                int i4 = 16;
                // Running rotation totals, one per round. The last total is 28, a full turn of a
                // 28-bit half, so round 16 uses the unrotated halves.
                sbyte[] leftTotTable = new sbyte[i4];
                leftTotTable[0] = (sbyte)(1);
                leftTotTable[1] = (sbyte)(2);
                leftTotTable[2] = (sbyte)(4);
                leftTotTable[3] = (sbyte)(6);
                leftTotTable[4] = (sbyte)(8);
                leftTotTable[5] = (sbyte)(10);
                leftTotTable[6] = (sbyte)(12);
                leftTotTable[7] = (sbyte)(14);
                leftTotTable[8] = (sbyte)(15);
                leftTotTable[9] = (sbyte)(17);
                leftTotTable[10] = (sbyte)(19);
                leftTotTable[11] = (sbyte)(21);
                leftTotTable[12] = (sbyte)(23);
                leftTotTable[13] = (sbyte)(25);
                leftTotTable[14] = (sbyte)(27);
                leftTotTable[15] = (sbyte)(28);
                DESEngine.leftTotTable = leftTotTable;
                int i5 = 48;
                sbyte[] pc2 = new sbyte[i5];

                pc2[0] = (sbyte)(13);
                pc2[1] = (sbyte)(16);
                pc2[2] = (sbyte)(10);
                pc2[3] = (sbyte)(23);
                // pc2[4] is never assigned and keeps the default value 0, so PC2's fifth pick is
                // entry 0 of the rotated key.
                pc2[5] = (sbyte)(4);
                pc2[6] = (sbyte)(2);
                pc2[7] = (sbyte)(27);
                pc2[8] = (sbyte)(14);
                pc2[9] = (sbyte)(5);
                pc2[10] = (sbyte)(20);
                pc2[11] = (sbyte)(9);
                pc2[12] = (sbyte)(22);
                pc2[13] = (sbyte)(18);
                pc2[14] = (sbyte)(11);
                pc2[15] = (sbyte)(3);
                pc2[16] = (sbyte)(25);
                pc2[17] = (sbyte)(7);
                pc2[18] = (sbyte)(15);
                pc2[19] = (sbyte)(6);
                pc2[20] = (sbyte)(26);
                pc2[21] = (sbyte)(19);
                pc2[22] = (sbyte)(12);
                pc2[23] = (sbyte)(1);
                pc2[24] = (sbyte)(40);
                pc2[25] = (sbyte)(51);
                pc2[26] = (sbyte)(30);
                pc2[27] = (sbyte)(36);
                pc2[28] = (sbyte)(46);
                pc2[29] = (sbyte)(54);
                pc2[30] = (sbyte)(29);
                pc2[31] = (sbyte)(39);
                pc2[32] = (sbyte)(50);
                pc2[33] = (sbyte)(44);
                pc2[34] = (sbyte)(32);
                pc2[35] = (sbyte)(47);
                pc2[36] = (sbyte)(43);
                pc2[37] = (sbyte)(48);
                pc2[38] = (sbyte)(38);
                pc2[39] = (sbyte)(55);
                pc2[40] = (sbyte)(33);
                pc2[41] = (sbyte)(52);
                pc2[42] = (sbyte)(45);
                pc2[43] = (sbyte)(41);
                pc2[44] = (sbyte)(49);
                pc2[45] = (sbyte)(35);
                pc2[46] = (sbyte)(28);
                pc2[47] = (sbyte)(31);
                DESEngine.PC2 = pc2; // gets permuted Choice 2

                int i6 = 64;
                // Each SP table has 64 entries, one for every 6-bit index that keyXchg can form.
                int[] SP7 = new int[i6];

                SP7[0] = 16843776;
                SP7[1] = 0;
                SP7[2] = 65536;
                SP7[3] = 16843780;
                SP7[4] = 16842756;
                SP7[5] = 66564;
                SP7[6] = 4;
                SP7[7] = 65536;
                SP7[8] = 1024;
                SP7[9] = 16843776;
                SP7[10] = 16843780;
                SP7[11] = 1024;
                SP7[12] = 16778244;
                SP7[13] = 16842756;
                SP7[14] = 16777216;
                SP7[15] = 4;
                SP7[16] = 1028;
                SP7[17] = 16778240;
                SP7[18] = 16778240;
                SP7[19] = 66560;
                SP7[20] = 66560;
                SP7[21] = 16842752;
                SP7[22] = 16842752;
                SP7[23] = 16778244;
                SP7[24] = 65540;
                SP7[25] = 16777220;
                SP7[26] = 16777220;
                SP7[27] = 65540;
                SP7[28] = 0;
                SP7[29] = 1028;
                SP7[30] = 66564;
                SP7[31] = 16777216;
                SP7[32] = 65536;
                SP7[33] = 16843780;
                SP7[34] = 4;
                SP7[35] = 16842752;
                SP7[36] = 16843776;
                SP7[37] = 16777216;
                SP7[38] = 16777216;
                SP7[39] = 1024;
                SP7[40] = 16842756;
                SP7[41] = 65536;
                SP7[42] = 66560;
                SP7[43] = 16777220;
                SP7[44] = 1024;
                SP7[45] = 4;
                SP7[46] = 16778244;
                SP7[47] = 66564;
                SP7[48] = 16843780;
                SP7[49] = 65540;
                SP7[50] = 16842752;
                SP7[51] = 16778244;
                SP7[52] = 16777220;
                SP7[53] = 1028;
                SP7[54] = 66564;
                SP7[55] = 16843776;
                SP7[56] = 1028;
                SP7[57] = 16778240;
                SP7[58] = 16778240;
                SP7[59] = 0;
                SP7[60] = 65540;
                SP7[61] = 66560;
                SP7[62] = 0;
                SP7[63] = 16842756;
                DESEngine.SP7 = SP7;
                int i7 = 64;
                int[] SP1 = new int[i7];

                SP1[0] = -2146402272;
                SP1[1] = -2147450880;
                SP1[2] = 32768;
                SP1[3] = 1081376;
                SP1[4] = 1048576;
                SP1[5] = 32;
                SP1[6] = -2146435040;
                SP1[7] = -2147450848;
                SP1[8] = -2147483616;
                SP1[9] = -2146402272;
                SP1[10] = -2146402304;
                SP1[11] = int.MinValue;
                SP1[12] = -2147450880;
                SP1[13] = 1048576;
                SP1[14] = 32;
                SP1[15] = -2146435040;
                SP1[16] = 1081344;
                SP1[17] = 1048608;
                SP1[18] = -2147450848;
                SP1[19] = 0;
                SP1[20] = int.MinValue;
                SP1[21] = 32768;
                SP1[22] = 1081376;
                SP1[23] = -2146435072;
                SP1[24] = 1048608;
                SP1[25] = -2147483616;
                SP1[26] = 0;
                SP1[27] = 1081344;
                SP1[28] = 32800;
                SP1[29] = -2146402304;
                SP1[30] = -2146435072;
                SP1[31] = 32800;
                SP1[32] = 0;
                SP1[33] = 1081376;
                SP1[34] = -2146435040;
                SP1[35] = 1048576;
                SP1[36] = -2147450848;
                SP1[37] = -2146435072;
                SP1[38] = -2146402304;
                SP1[39] = 32768;
                SP1[40] = -2146435072;
                SP1[41] = -2147450880;
                SP1[42] = 32;
                SP1[43] = -2146402272;
                SP1[44] = 1081376;
                SP1[45] = 32;
                SP1[46] = 32768;
                SP1[47] = int.MinValue;
                SP1[48] = 32800;
                SP1[49] = -2146402304;
                SP1[50] = 1048576;
                SP1[51] = -2147483616;
                SP1[52] = 1048608;
                SP1[53] = -2147450848;
                SP1[54] = -2147483616;
                SP1[55] = 1048608;
                SP1[56] = 1081344;
                SP1[57] = 0;
                SP1[58] = -2147450880;
                SP1[59] = 32800;
                SP1[60] = int.MinValue;
                SP1[61] = -2146435040;
                SP1[62] = -2146402272;
                SP1[63] = 1081344;
                DESEngine.SP1 = SP1;
                int i8 = 64;
                int[] SP5 = new int[i8];

                SP5[0] = 520;
                SP5[1] = 134349312;
                SP5[2] = 0;
                SP5[3] = 134348808;
                SP5[4] = 134218240;
                SP5[5] = 0;
                SP5[6] = 131592;
                SP5[7] = 134218240;
                SP5[8] = 131080;
                SP5[9] = 134217736;
                SP5[10] = 134217736;
                SP5[11] = 131072;
                SP5[12] = 134349320;
                SP5[13] = 131080;
                SP5[14] = 134348800;
                SP5[15] = 520;
                SP5[16] = 134217728;
                SP5[17] = 8;
                SP5[18] = 134349312;
                SP5[19] = 512;
                SP5[20] = 131584;
                SP5[21] = 134348800;
                SP5[22] = 134348808;
                SP5[23] = 131592;
                SP5[24] = 134218248;
                SP5[25] = 131584;
                SP5[26] = 131072;
                SP5[27] = 134218248;
                SP5[28] = 8;
                SP5[29] = 134349320;
                SP5[30] = 512;
                SP5[31] = 134217728;
                SP5[32] = 134349312;
                SP5[33] = 134217728;
                SP5[34] = 131080;
                SP5[35] = 520;
                SP5[36] = 131072;
                SP5[37] = 134349312;
                SP5[38] = 134218240;
                SP5[39] = 0;
                SP5[40] = 512;
                SP5[41] = 131080;
                SP5[42] = 134349320;
                SP5[43] = 134218240;
                SP5[44] = 134217736;
                SP5[45] = 512;
                SP5[46] = 0;
                SP5[47] = 134348808;
                SP5[48] = 134218248;
                SP5[49] = 131072;
                SP5[50] = 134217728;
                SP5[51] = 134349320;
                SP5[52] = 8;
                SP5[53] = 131592;
                SP5[54] = 131584;
                SP5[55] = 134217736;
                SP5[56] = 134348800;
                SP5[57] = 134218248;
                SP5[58] = 520;
                SP5[59] = 134348800;
                SP5[60] = 131592;
                SP5[61] = 8;
                SP5[62] = 134348808;
                SP5[63] = 131584;
                DESEngine.SP5 = SP5;
                int i9 = 64;
                int[] SP8 = new int[i9];

                SP8[0] = 8396801;
                SP8[1] = 8321;
                SP8[2] = 8321;
                SP8[3] = 128;
                SP8[4] = 8396928;
                SP8[5] = 8388737;
                SP8[6] = 8388609;
                SP8[7] = 8193;
                SP8[8] = 0;
                SP8[9] = 8396800;
                SP8[10] = 8396800;
                SP8[11] = 8396929;
                SP8[12] = 129;
                SP8[13] = 0;
                SP8[14] = 8388736;
                SP8[15] = 8388609;
                SP8[16] = 1;
                SP8[17] = 8192;
                SP8[18] = 8388608;
                SP8[19] = 8396801;
                SP8[20] = 128;
                SP8[21] = 8388608;
                SP8[22] = 8193;
                SP8[23] = 8320;
                SP8[24] = 8388737;
                SP8[25] = 1;
                SP8[26] = 8320;
                SP8[27] = 8388736;
                SP8[28] = 8192;
                SP8[29] = 8396928;
                SP8[30] = 8396929;
                SP8[31] = 129;
                SP8[32] = 8388736;
                SP8[33] = 8388609;
                SP8[34] = 8396800;
                SP8[35] = 8396929;
                SP8[36] = 129;
                SP8[37] = 0;
                SP8[38] = 0;
                SP8[39] = 8396800;
                SP8[40] = 8320;
                SP8[41] = 8388736;
                SP8[42] = 8388737;
                SP8[43] = 1;
                SP8[44] = 8396801;
                SP8[45] = 8321;
                SP8[46] = 8321;
                SP8[47] = 128;
                SP8[48] = 8396929;
                SP8[49] = 129;
                SP8[50] = 1;
                SP8[51] = 8192;
                SP8[52] = 8388609;
                SP8[53] = 8193;
                SP8[54] = 8396928;
                SP8[55] = 8388737;
                SP8[56] = 8193;
                SP8[57] = 8320;
                SP8[58] = 8388608;
                SP8[59] = 8396801;
                SP8[60] = 128;
                SP8[61] = 8388608;
                SP8[62] = 8192;
                SP8[63] = 8396928;
                DESEngine.SP8 = SP8;
                int i10 = 64;
                int[] SP2 = new int[i10];

                SP2[0] = 256;
                SP2[1] = 34078976;
                SP2[2] = 34078720;
                SP2[3] = 1107296512;
                SP2[4] = 524288;
                SP2[5] = 256;
                SP2[6] = 1073741824;
                SP2[7] = 34078720;
                SP2[8] = 1074266368;
                SP2[9] = 524288;
                SP2[10] = 33554688;
                SP2[11] = 1074266368;
                SP2[12] = 1107296512;
                SP2[13] = 1107820544;
                SP2[14] = 524544;
                SP2[15] = 1073741824;
                SP2[16] = 33554432;
                SP2[17] = 1074266112;
                SP2[18] = 1074266112;
                SP2[19] = 0;
                SP2[20] = 1073742080;
                SP2[21] = 1107820800;
                SP2[22] = 1107820800;
                SP2[23] = 33554688;
                SP2[24] = 1107820544;
                SP2[25] = 1073742080;
                SP2[26] = 0;
                SP2[27] = 1107296256;
                SP2[28] = 34078976;
                SP2[29] = 33554432;
                SP2[30] = 1107296256;
                SP2[31] = 524544;
                SP2[32] = 524288;
                SP2[33] = 1107296512;
                SP2[34] = 256;
                SP2[35] = 33554432;
                SP2[36] = 1073741824;
                SP2[37] = 34078720;
                SP2[38] = 1107296512;
                SP2[39] = 1074266368;
                SP2[40] = 33554688;
                SP2[41] = 1073741824;
                SP2[42] = 1107820544;
                SP2[43] = 34078976;
                SP2[44] = 1074266368;
                SP2[45] = 256;
                SP2[46] = 33554432;
                SP2[47] = 1107820544;
                SP2[48] = 1107820800;
                SP2[49] = 524544;
                SP2[50] = 1107296256;
                SP2[51] = 1107820800;
                SP2[52] = 34078720;
                SP2[53] = 0;
                SP2[54] = 1074266112;
                SP2[55] = 1107296256;
                SP2[56] = 524544;
                SP2[57] = 33554688;
                SP2[58] = 1073742080;
                SP2[59] = 524288;
                SP2[60] = 0;
                SP2[61] = 1074266112;
                SP2[62] = 34078976;
                SP2[63] = 1073742080;
                DESEngine.SP2 = SP2;
                int i11 = 64;
                int[] SP6 = new int[i11];

                SP6[0] = 536870928;
                SP6[1] = 541065216;
                SP6[2] = 16384;
                SP6[3] = 541081616;
                SP6[4] = 541065216;
                SP6[5] = 16;
                SP6[6] = 541081616;
                SP6[7] = 4194304;
                SP6[8] = 536887296;
                SP6[9] = 4210704;
                SP6[10] = 4194304;
                SP6[11] = 536870928;
                SP6[12] = 4194320;
                SP6[13] = 536887296;
                SP6[14] = 536870912;
                SP6[15] = 16400;
                SP6[16] = 0;
                SP6[17] = 4194320;
                SP6[18] = 536887312;
                SP6[19] = 16384;
                SP6[20] = 4210688;
                SP6[21] = 536887312;
                SP6[22] = 16;
                SP6[23] = 541065232;
                SP6[24] = 541065232;
                SP6[25] = 0;
                SP6[26] = 4210704;
                SP6[27] = 541081600;
                SP6[28] = 16400;
                SP6[29] = 4210688;
                SP6[30] = 541081600;
                SP6[31] = 536870912;
                SP6[32] = 536887296;
                SP6[33] = 16;
                SP6[34] = 541065232;
                SP6[35] = 4210688;
                SP6[36] = 541081616;
                SP6[37] = 4194304;
                SP6[38] = 16400;
                SP6[39] = 536870928;
                SP6[40] = 4194304;
                SP6[41] = 536887296;
                SP6[42] = 536870912;
                SP6[43] = 16400;
                SP6[44] = 536870928;
                SP6[45] = 541081616;
                SP6[46] = 4210688;
                SP6[47] = 541065216;
                SP6[48] = 4210704;
                SP6[49] = 541081600;
                SP6[50] = 0;
                SP6[51] = 541065232;
                SP6[52] = 16;
                SP6[53] = 16384;
                SP6[54] = 541065216;
                SP6[55] = 4210704;
                SP6[56] = 16384;
                SP6[57] = 4194320;
                SP6[58] = 536887312;
                SP6[59] = 0;
                SP6[60] = 541081600;
                SP6[61] = 536870912;
                SP6[62] = 4194320;
                SP6[63] = 536887312;
                DESEngine.SP6 = SP6;
                int i12 = 64;
                int[] SP4 = new int[i12];

                SP4[0] = 2097152;
                SP4[1] = 69206018;
                SP4[2] = 67110914;
                SP4[3] = 0;
                SP4[4] = 2048;
                SP4[5] = 67110914;
                SP4[6] = 2099202;
                SP4[7] = 69208064;
                SP4[8] = 69208066;
                SP4[9] = 2097152;
                SP4[10] = 0;
                SP4[11] = 67108866;
                SP4[12] = 2;
                SP4[13] = 67108864;
                SP4[14] = 69206018;
                SP4[15] = 2050;
                SP4[16] = 67110912;
                SP4[17] = 2099202;
                SP4[18] = 2097154;
                SP4[19] = 67110912;
                SP4[20] = 67108866;
                SP4[21] = 69206016;
                SP4[22] = 69208064;
                SP4[23] = 2097154;
                SP4[24] = 69206016;
                SP4[25] = 2048;
                SP4[26] = 2050;
                SP4[27] = 69208066;
                SP4[28] = 2099200;
                SP4[29] = 2;
                SP4[30] = 67108864;
                SP4[31] = 2099200;
                SP4[32] = 67108864;
                SP4[33] = 2099200;
                SP4[34] = 2097152;
                SP4[35] = 67110914;
                SP4[36] = 67110914;
                SP4[37] = 69206018;
                SP4[38] = 69206018;
                SP4[39] = 2;
                SP4[40] = 2097154;
                SP4[41] = 67108864;
                SP4[42] = 67110912;
                SP4[43] = 2097152;
                SP4[44] = 69208064;
                SP4[45] = 2050;
                SP4[46] = 2099202;
                SP4[47] = 69208064;
                SP4[48] = 2050;
                SP4[49] = 67108866;
                SP4[50] = 69208066;
                SP4[51] = 69206016;
                SP4[52] = 2099200;
                SP4[53] = 0;
                SP4[54] = 2;
                SP4[55] = 69208066;
                SP4[56] = 0;
                SP4[57] = 2099202;
                SP4[58] = 69206016;
                SP4[59] = 2048;
                SP4[60] = 67108866;
                SP4[61] = 67110912;
                SP4[62] = 2048;
                SP4[63] = 2097154;
                DESEngine.SP4 = SP4;
                int i13 = 64;
                int[] SP3 = new int[i13];

                SP3[0] = 268439616;
                SP3[1] = 4096;
                SP3[2] = 262144;
                SP3[3] = 268701760;
                SP3[4] = 268435456;
                SP3[5] = 268439616;
                SP3[6] = 64;
                SP3[7] = 268435456;
                SP3[8] = 262208;
                SP3[9] = 268697600;
                SP3[10] = 268701760;
                SP3[11] = 266240;
                SP3[12] = 268701696;
                SP3[13] = 266304;
                SP3[14] = 4096;
                SP3[15] = 64;
                SP3[16] = 268697600;
                SP3[17] = 268435520;
                SP3[18] = 268439552;
                SP3[19] = 4160;
                SP3[20] = 266240;
                SP3[21] = 262208;
                SP3[22] = 268697664;
                SP3[23] = 268701696;
                SP3[24] = 4160;
                SP3[25] = 0;
                SP3[26] = 0;
                SP3[27] = 268697664;
                SP3[28] = 268435520;
                SP3[29] = 268439552;
                SP3[30] = 266304;
                SP3[31] = 262144;
                SP3[32] = 266304;
                SP3[33] = 262144;
                SP3[34] = 268701696;
                SP3[35] = 4096;
                SP3[36] = 64;
                SP3[37] = 268697664;
                SP3[38] = 4096;
                SP3[39] = 266304;
                SP3[40] = 268439552;
                SP3[41] = 64;
                SP3[42] = 268435520;
                SP3[43] = 268697600;
                SP3[44] = 268697664;
                SP3[45] = 268435456;
                SP3[46] = 262144;
                SP3[47] = 268439616;
                SP3[48] = 0;
                SP3[49] = 268701760;
                SP3[50] = 262208;
                SP3[51] = 268435520;
                SP3[52] = 268697600;
                SP3[53] = 268439552;
                SP3[54] = 268439616;
                SP3[55] = 0;
                SP3[56] = 268701760;
                SP3[57] = 266240;
                SP3[58] = 266240;
                SP3[59] = 4160;
                SP3[60] = 4160;
                SP3[61] = 262208;
                SP3[62] = 268435456;
                SP3[63] = 268701696;
                DESEngine.SP3 = SP3;
            }
            catch (System.Exception __e)
            {
                // The wrapping lets a platform exception pass through the initializer-error path
                // that checkAndThrowException handles.
                java.lang.ExceptionInInitializerError.checkAndThrowException(com.ms.vjsharp.lang.ThrowableWrapper.wrapThrowable(__e));
            }
        }

        private void reset()
        {
            keyR = null;
        }

        private void setInitialVector(sbyte[] a)
        {
            DESEngine DESEngine_this = this;
            keyR = DESEngine_this.propVector(a, 1);
        }

        /// <summary>
        /// Builds the text through ObjectImpl.jloToString rather than object.ToString.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(4227072)]
        public override string ToString()
        {
            return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }

        /// <summary>
        /// ObjectImpl.clone(this) runs first and its result is discarded; the attribute records
        /// that CloneNotSupportedException may propagate from it. The returned copy comes from
        /// base.MemberwiseClone, a shallow copy, so the clone shares the keyL and keyR arrays until
        /// either object calls set.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227076)]
        public virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }

}
