/*
 * Builds and checks a challenge-response login. getChallenge encrypts fresh random bytes under the
 * expected bytes. getResponse derives a key from user ID, timestamp and encrypted salt, then
 * encrypts the padded timestamp with it. authenticate checks a key derived from user ID and
 * timestamp against the expected bytes. The O3LoginClientHelperE, the seed and the failure counter
 * are static, so every instance shares them; whichever method needs the O3LoginClientHelperE first
 * creates it.
 */
using System;

namespace oracle.security.o3logon
{
    public sealed class O3LoginProtocolHelper
    {
        /// <summary>
        /// Shared count of failed authentications; each mismatch adds one.
        /// </summary>
        private static int sleepCounter = 0;
        /// <summary>
        /// Bytes that authenticate compares against and that getChallenge encrypts under.
        /// </summary>
        private readonly sbyte[] expectedslt;
        /// <summary>
        /// Starts at the class-load time in milliseconds and grows by the current time on every
        /// getChallenge call, so it differs between calls.
        /// </summary>
        private static long seed;
        private const bool fakeAuth = false;
        private static O3LoginClientHelperE oE;
        /// <summary>
        /// Eight-byte buffer that each getChallenge call refills in place with new random bytes.
        /// </summary>
        private readonly sbyte[] slt;
        public sbyte[] getChallenge(sbyte[] seedBytes)
        {
            // The generator is seeded from the caller's bytes, then the shared seed and the
            // expected bytes are mixed in before any output is drawn.
            java.security.SecureRandom secureRandom = new java.security.SecureRandom(seedBytes);
            O3LoginProtocolHelper.seed += System.Convert.ToInt64((long)java.lang.System.currentTimeMillis());
            secureRandom.setSeed(O3LoginProtocolHelper.seed);
            secureRandom.setSeed(this.expectedslt);
            secureRandom.nextBytes(this.slt);
            CryptoManager cryptoManager = new CryptoManager();
            // All eight random bytes are encrypted, and eight is already a whole block, so no
            // padding is needed here.
            sbyte[] result = cryptoManager.encryptConnectionData(this.expectedslt, this.slt, this.slt.Length);
            return result;
        }
        public static sbyte[] getResponse(string _userID, string _timeStamp, sbyte[] encSalt)
        {
            if (O3LoginProtocolHelper.oE == null)
            {
                O3LoginProtocolHelper.oE = new O3LoginClientHelperE();
            }
            // Derives a key from user ID and timestamp, then combines it with encSalt in
            // computeKey to get the key that encrypts the timestamp.
            sbyte[] key = O3LoginProtocolHelper.oE.getInternalKey(_userID, _timeStamp);
            CryptoManager cryptoManager = new CryptoManager();
            sbyte[] array = cryptoManager.computeKey(key, encSalt);
            sbyte[] array2 = com.ms.vjsharp.lang.StringImpl.getBytes(_timeStamp);
            int num;
            // Pads the timestamp to a multiple of 8: a 13-byte timestamp gets num = 3 and becomes
            // 16 bytes; a 16-byte one gets 0.
            if (array2.Length % 8 > 0)
            {
                num = (int)((sbyte)(8 - array2.Length % 8));
            }
            else
            {
                num = 0;
            }
            int new_len = array2.Length + num;
            if (new_len <= -1)
            {
                throw new java.lang.NegativeArraySizeException();
            }
            // The new array starts zero-filled, so the padding bytes after the copied timestamp
            // are zeros.
            sbyte[] array3 = new sbyte[new_len];
            java.lang.System.arraycopy(array2, 0, array3, 0, array2.Length);
            sbyte[] first_batch = cryptoManager.encryptConnectionData(array, array3, array3.Length);
            int new_len2 = first_batch.Length + 1;
            if (new_len2 <= -1)
            {
                throw new java.lang.NegativeArraySizeException();
            }
            sbyte[] array4 = new sbyte[new_len2];
            java.lang.System.arraycopy(first_batch, 0, array4, 0, first_batch.Length);
            // The last byte holds the pad count, for example 3 in the 13-byte case, so the pad
            // length travels with the ciphertext.
            array4[array4.Length - 1] = (sbyte)num;
            return array4;
        }
        /// <summary>
        /// Returns the same key that authenticate derives for this user ID and timestamp.
        /// </summary>
        public sbyte[] getVerifier(string _userID, string _timeStamp)
        {
            if (O3LoginProtocolHelper.oE == null)
            {
                O3LoginProtocolHelper.oE = new O3LoginClientHelperE();
            }
            return O3LoginProtocolHelper.oE.getInternalKey(_userID, _timeStamp);
        }
        public bool authenticate(string _userID, string _timeStamp)
        {
            try
            {
                // The delay is sleepCounter seconds, and the counter is static, so failures from
                // any instance add up. After 3 failures, each call waits 3 seconds. A successful
                // authentication resets it. An interrupt just skips the wait.
                java.lang.Thread.sleep((long)(O3LoginProtocolHelper.sleepCounter * 1000));
            }
            catch (java.lang.InterruptedException)
            {
            }
            if (O3LoginProtocolHelper.oE == null)
            {
                O3LoginProtocolHelper.oE = new O3LoginClientHelperE();
            }
            sbyte[] internalKey = O3LoginProtocolHelper.oE.getInternalKey(_userID, _timeStamp);
            bool result;
            // A length mismatch counts as a failure before any byte is compared.
            if (this.expectedslt.Length != internalKey.Length)
            {
                O3LoginProtocolHelper.sleepCounter++;
                result = false;
                return result;
            }
            // Stops at the first differing byte; only a full match resets the shared counter.
            for (int i = 0; i < internalKey.Length; i++)
            {
                if (internalKey[i] != this.expectedslt[i])
                {
                    O3LoginProtocolHelper.sleepCounter++;
                    result = false;
                    return result;
                }
            }
            O3LoginProtocolHelper.sleepCounter = 0;
            result = true;
            return result;
        }
        public O3LoginProtocolHelper()
        {
            int size = 8;
            this.slt = new sbyte[size];
            this.expectedslt = null;
        }
        /// <summary>
        /// Sets the shared seed from the clock; any failure is rethrown wrapped as an initializer
        /// error.
        /// </summary>
        static O3LoginProtocolHelper()
        {
            try
            {
                O3LoginProtocolHelper.seed = java.lang.System.currentTimeMillis();
            }
            catch (System.Exception thr_)
            {
                java.lang.ExceptionInInitializerError.checkAndThrowException(com.ms.vjsharp.lang.ThrowableWrapper.wrapThrowable(thr_));
            }
        }
        public O3LoginProtocolHelper(sbyte[] expected)
        {
            int size = 8;
            this.slt = new sbyte[size];
            // The array reference is stored as given, so later changes made by the caller show up
            // here.
            this.expectedslt = expected;
        }
        public override string ToString()
        {
            return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }
        public object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
