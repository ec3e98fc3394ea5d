/*
 * Produces a public value and a shared secret from generator and prime bytes. The constructors
 * record any supplied arrays, and SelectParameters maps the key length to a table row, copying
 * either the supplied arrays or the defaults. GetPublicKey draws a random private key, turns
 * generator, key and prime into words for BigNumber.k, and returns the big-endian result. It also
 * keeps the key words, prime words and word count in fields that ComputeSharedSecret reads, so
 * GetPublicKey must run first.
 */
using rtc=com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;
namespace oracle.net.aso{
	public class DiffieHellman
	{
		
		/// <summary>
		/// Each row pairs lowerKeyLengths with upperKeyLengths as an inclusive range; rows are
		/// tried in order, so 56 matches row 1 (41–64) before row 2.
		/// </summary>
		private static readonly short[] lowerKeyLengths;
		
		/// <summary>
		/// Length of the supplied array, 0 when it is null; SelectParameters compares it with
		/// primeBits.
		/// </summary>
		private int generatorLength;
		
		private int sharedSecretLength;
		
		/// <summary>
		/// Private-key bit size per row: 80 for row 0, 112 or 512 for the others.
		/// </summary>
		private static readonly short[] privateKeyBitSizes;
		
		private static readonly sbyte[] prime512;
		
		/// <summary>
		/// Written by GeneratePublicKey and read again by DeriveSharedSecret.
		/// </summary>
		private char[] privateKeyWords;
		
		private static readonly short[] upperKeyLengths;
		
		private int publicKeyLength;
		
		private static readonly sbyte[] generator300;
		
		private char[] primeWords;
		
		private sbyte[] prime;
		
		private short primeBits;
		
		private sbyte[] sharedSecret;
		
		private const int WordBufferSize = 65;
		
		private sbyte[] publicKey;
		
		private static readonly short[] primeBitSizes;
		
		private static readonly sbyte[][] defaultPrimes;
		
		/// <summary>
		/// Set to primeBits/16 + 1, so 19 words for 300 bits and 33 for 512.
		/// </summary>
		private int wordCount;
		
		private static readonly sbyte[] generator512;
		
		private sbyte[] suppliedGenerator;
		
		private static readonly sbyte[][] defaultGenerators;
		
		private sbyte[] suppliedPrime;
		
		private int primeLength;
		
		private short privateKeyBits;
		
		private sbyte[] generator;
		
		private static readonly sbyte[] prime300;
		
		[JavaFlags(8)]
		static DiffieHellman()
		{
			DiffieHellman.lowerKeyLengths = new short[] { 40, 41, 56, 128, 256 };
			DiffieHellman.upperKeyLengths = new short[] { 40, 64, 56, 128, 256 };
			DiffieHellman.privateKeyBitSizes = new short[] { 80, 112, 112, 512, 512 };
			DiffieHellman.primeBitSizes = new short[] { 300, 512, 512, 512, 512 };
			DiffieHellman.generator300 = new sbyte[]
			{
				2, 83, -77, -14, -90, -115, 61, -69, 106, -61,
				-103, 9, -64, -41, 4, 5, -14, 91, -126, 97,
				107, 122, -24, -36, 29, 123, 3, -106, 53, -30,
				-37, -17, 67, 102, -6, -48, 76, -63
			};
			DiffieHellman.prime300 = new sbyte[]
			{
				12, 54, -127, -73, 4, 71, 3, -96, 120, 96,
				81, 38, -116, -22, -101, -68, -93, 62, 124, 1,
				-85, 54, -117, 34, 117, -104, 119, 102, 53, -59,
				-128, -43, 36, -46, 80, 99, -72, -13
			};
			DiffieHellman.generator512 = new sbyte[]
			{
				-126, -104, -34, 73, -34, -9, 9, -27, -32, 13,
				-80, -96, -91, -100, -87, -14, 61, -10, -58, -89,
				-23, 74, 68, -93, -31, -121, 46, -11, 76, 31,
				-95, 122, -33, 92, -14, 117, -127, -19, 81, -61,
				38, -18, -117, -31, 4, 3, 30, 103, 80, 83,
				-75, 124, 75, 69, 111, 21, 74, 23, 86, 11,
				90, 21, -107, -91
			};
			DiffieHellman.prime512 = new sbyte[]
			{
				-36, -114, -93, 27, 8, 96, 105, -118, -52, -10,
				-47, -98, -121, 14, 52, -4, 103, -59, 89, 11,
				78, -90, -79, 60, -43, -3, -17, 21, -84, -99,
				95, 63, 33, 76, -36, 7, -52, -121, 74, -77,
				1, -41, 127, 44, 67, 51, 81, 60, -34, 11,
				30, -50, 100, 71, 118, 87, 92, 81, -52, -104,
				-77, -2, -25, -17
			};
			// Rows 1 to 4 share generator512 and prime512.
			DiffieHellman.defaultGenerators = new sbyte[][]
			{
				DiffieHellman.generator300,
				DiffieHellman.generator512,
				DiffieHellman.generator512,
				DiffieHellman.generator512,
				DiffieHellman.generator512
			};
			DiffieHellman.defaultPrimes = new sbyte[][]
			{
				DiffieHellman.prime300,
				DiffieHellman.prime512,
				DiffieHellman.prime512,
				DiffieHellman.prime512,
				DiffieHellman.prime512
			};
		}
		
		public virtual sbyte[] ComputeSharedSecret(sbyte[] peerPublicKey, int peerKeyLength)
		{
			this.DeriveSharedSecret(peerPublicKey, peerKeyLength);
			return this.sharedSecret;
		}
		
		private void GeneratePublicKey()
		{
			char[] generatorWords = new char[WordBufferSize];
			char[] publicKeyWords = new char[WordBufferSize];
			sbyte[] privateKey = new sbyte[128];
			// For row 0, 80 private bits give 10 bytes, and 300 prime bits give 38 bytes and 19
			// words.
			int privateKeyBytes = (short)(this.privateKeyBits + 7) / 8;
			int primeBytes = (short)(this.primeBits + 7) / 8;
			this.publicKeyLength = (short)primeBytes;
			this.wordCount = this.primeBits / 16 + 1;
			int length = this.publicKeyLength;
			if (length <= -1)
			{
				throw new java.lang.NegativeArraySizeException();
			}
			this.publicKey = new sbyte[length];
			RandomSequence random = new RandomSequence();
			random.NextBytes(privateKey, privateKeyBytes);
			// Clears the top 8·privateKeyBytes − privateKeyBits bits of the first byte; for every
			// tabled size this is 0, so the byte stays whole.
			privateKey[0] = (sbyte)(privateKey[0] & (255 >> (8 * privateKeyBytes - this.privateKeyBits)));
			// The generator is read over primeBytes bytes, the size SelectParameters gives both
			// arrays.
			BigNumber.FromBytes(generatorWords, this.wordCount, this.generator, primeBytes);
			BigNumber.FromBytes(this.privateKeyWords, this.wordCount, privateKey, privateKeyBytes);
			BigNumber.FromBytes(this.primeWords, this.wordCount, this.prime, primeBytes);
			BigNumber.k(publicKeyWords, generatorWords, this.privateKeyWords, this.primeWords, this.wordCount);
			BigNumber.ToBytes(this.publicKey, this.publicKeyLength, publicKeyWords, this.wordCount);
		}
		
		public DiffieHellman(sbyte[] generatorBytes, sbyte[] primeBytes, int keyLength)
		{
			this.primeWords = new char[WordBufferSize];
			this.privateKeyWords = new char[WordBufferSize];
			this.Initialize(generatorBytes, primeBytes, keyLength);
		}
		
		/// <summary>
		/// Takes the first matching row. The supplied arrays are used only if each holds at least
		/// primeBits bits (38 bytes for row 0, since 304 ≥ 300), and only their leading bytes are
		/// copied. No match leaves generator and prime unset.
		/// </summary>
		private void SelectParameters(int keyLength)
		{
			for (int index = 0; index < DiffieHellman.lowerKeyLengths.Length; index = 1 + index)
			{
				if (keyLength >= (int) DiffieHellman.lowerKeyLengths[index] && keyLength <= (int) DiffieHellman.upperKeyLengths[index])
				{
					this.privateKeyBits = DiffieHellman.privateKeyBitSizes[index];
					this.primeBits = DiffieHellman.primeBitSizes[index];
					int generatorSize = (this.primeBits + 7) / 8;
					if (generatorSize <= -1)
					{
						throw new java.lang.NegativeArraySizeException();
					}
					this.generator = new sbyte[generatorSize];
					int primeSize = (this.primeBits + 7) / 8;
					if (primeSize <= -1)
					{
						throw new java.lang.NegativeArraySizeException();
					}
					this.prime = new sbyte[primeSize];
					if (this.generatorLength * 8 >= this.primeBits && this.primeLength * 8 >= this.primeBits)
					{
						java.lang.System.arraycopy(this.suppliedGenerator, 0, this.generator, 0, this.generator.Length);
						java.lang.System.arraycopy(this.suppliedPrime, 0, this.prime, 0, this.prime.Length);
						break;
					}
					java.lang.System.arraycopy(DiffieHellman.defaultGenerators[index], 0, this.generator, 0, this.generator.Length);
					java.lang.System.arraycopy(DiffieHellman.defaultPrimes[index], 0, this.prime, 0, this.prime.Length);
					break;
				}
			}
		}
		
		[JavaFlags(0)]
		internal DiffieHellman(int keyLength)
		{
			this.primeWords = new char[WordBufferSize];
			this.privateKeyWords = new char[WordBufferSize];
			this.Initialize(null, null, keyLength);
		}
		
		/// <summary>
		/// Both arrays given: they are kept as they are with these sizes, and no table is used.
		/// Otherwise the row for key length 40 applies, and since a null array counts as length 0,
		/// the defaults are taken.
		/// </summary>
		public DiffieHellman(sbyte[] generatorBytes, sbyte[] primeBytes, short privateKeySize, short primeSize)
		{
			this.primeWords = new char[WordBufferSize];
			this.privateKeyWords = new char[WordBufferSize];
			if (generatorBytes != null && primeBytes != null)
			{
				this.generator = generatorBytes;
				this.prime = primeBytes;
				this.primeBits = primeSize;
				this.privateKeyBits = privateKeySize;
				return;
			}
			this.Initialize(generatorBytes, primeBytes, 40);
		}
		
		private void FillRandom(sbyte[] buffer, int count)
		{
			RandomSequence random = new RandomSequence();
			random.NextBytes(buffer, count);
		}
		
		/// <summary>
		/// Reads the peer key into wordCount words and pairs it with the stored private-key and
		/// prime words. The secret array is sized from publicKeyLength, which stays 0 until
		/// GetPublicKey runs.
		/// </summary>
		private void DeriveSharedSecret(sbyte[] peerPublicKey, int peerKeyLength)
		{
			char[] peerWords = new char[WordBufferSize];
			char[] secretWords = new char[WordBufferSize];
			this.sharedSecretLength = this.publicKeyLength;
			int length = this.sharedSecretLength;
			if (length <= -1)
			{
				throw new java.lang.NegativeArraySizeException();
			}
			this.sharedSecret = new sbyte[length];
			BigNumber.FromBytes(peerWords, this.wordCount, peerPublicKey, peerKeyLength);
			BigNumber.k(secretWords, peerWords, this.privateKeyWords, this.primeWords, this.wordCount);
			BigNumber.ToBytes(this.sharedSecret, this.sharedSecretLength, secretWords, this.wordCount);
		}
		
		private void Initialize(sbyte[] generatorBytes, sbyte[] primeBytes, int keyLength)
		{
			this.suppliedGenerator = generatorBytes;
			if (generatorBytes != null)
			{
				this.generatorLength = generatorBytes.Length;
			}
			else
			{
				this.generatorLength = 0;
			}
			this.suppliedPrime = primeBytes;
			if (primeBytes != null)
			{
				this.primeLength = primeBytes.Length;
			}
			else
			{
				this.primeLength = 0;
			}
			this.SelectParameters(keyLength);
		}
		
		/// <summary>
		/// Each call draws a new private key and replaces the one the next shared secret will use.
		/// </summary>
		public virtual sbyte[] GetPublicKey()
		{
			this.GeneratePublicKey();
			return this.publicKey;
		}
		
		[JavaFlags(4227072)]
		public override string ToString()
		{
			return (string) rtc.ObjectImpl.jloToString(this);
		}
		
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227076)]
		public virtual object MemberwiseClone()
		{
			rtc.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
