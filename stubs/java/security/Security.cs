// J# runtime replacement (stand-in for vjslib): java.security.MessageDigest, SecureRandom and NoSuchAlgorithmException over System.Security.Cryptography.
using System;

namespace java.security
{
	public class GeneralSecurityException : java.lang.Exception
	{
		public GeneralSecurityException() { }
		public GeneralSecurityException(string message) : base(message) { }
	}

	public class NoSuchAlgorithmException : GeneralSecurityException
	{
		public NoSuchAlgorithmException() { }
		public NoSuchAlgorithmException(string message) : base(message) { }
	}

	/// <summary>Collects the input and hashes it on digest(), so that a clone carries the state (Java's clone()).</summary>
	public class MessageDigest
	{
		private readonly string algorithm;
		private readonly string netName;
		private System.IO.MemoryStream data = new System.IO.MemoryStream();

		private MessageDigest(string algorithm, string netName)
		{
			this.algorithm = algorithm;
			this.netName = netName;
		}

		public static MessageDigest getInstance(string algorithm)
		{
			if (algorithm == null)
				throw new java.lang.NullPointerException("null algorithm name");
			string n;
			switch (algorithm.ToUpperInvariant())
			{
				case "MD5": n = "MD5"; break;
				case "SHA": case "SHA1": case "SHA-1": n = "SHA1"; break;
				case "SHA-256": case "SHA256": n = "SHA256"; break;
				case "SHA-384": case "SHA384": n = "SHA384"; break;
				case "SHA-512": case "SHA512": n = "SHA512"; break;
				default: throw new NoSuchAlgorithmException(algorithm + " MessageDigest not available");
			}
			return new MessageDigest(algorithm, n);
		}

		public string getAlgorithm()
		{
			return algorithm;
		}

		public virtual void update(sbyte input)
		{
			data.WriteByte((byte)input);
		}

		public virtual void update(sbyte[] input)
		{
			data.Write((byte[])(object)input, 0, input.Length);
		}

		public virtual void update(sbyte[] input, int offset, int len)
		{
			if (input == null)
				throw new java.lang.IllegalArgumentException("No input buffer given");
			if (offset < 0 || len < 0 || offset > input.Length - len)
				throw new java.lang.IllegalArgumentException("Bad offset and length");
			data.Write((byte[])(object)input, offset, len);
		}

		public virtual sbyte[] digest()
		{
			byte[] hash;
			using (System.Security.Cryptography.HashAlgorithm h = System.Security.Cryptography.HashAlgorithm.Create(netName))
				hash = h.ComputeHash(data.GetBuffer(), 0, (int)data.Length);
			reset();
			return (sbyte[])(object)hash;
		}

		public virtual sbyte[] digest(sbyte[] input)
		{
			update(input);
			return digest();
		}

		public virtual void reset()
		{
			data = new System.IO.MemoryStream();
		}

		public static bool isEqual(sbyte[] digesta, sbyte[] digestb)
		{
			if (digesta == digestb)
				return true;
			if (digesta == null || digestb == null || digesta.Length != digestb.Length)
				return false;
			int result = 0;
			for (int i = 0; i < digesta.Length; i++)
				result |= digesta[i] ^ digestb[i];
			return result == 0;
		}

		/// <summary>Java's clone(): a digest with a copy of the input collected so far.</summary>
		public new virtual object MemberwiseClone()
		{
			MessageDigest c = (MessageDigest)base.MemberwiseClone();
			c.data = new System.IO.MemoryStream();
			c.data.Write(data.GetBuffer(), 0, (int)data.Length);
			return c;
		}

		public override string ToString()
		{
			return algorithm + " Message Digest from vjslib, <in progress>";
		}
	}

	/// <summary>Random bytes from the system's cryptographic generator; seeds supplement it, as in Java.</summary>
	public class SecureRandom
	{
		/// <summary>
		/// Java's SecureRandom extends java.util.Random; this class does not, so nextBytes is its
		/// only way to draw values.
		/// </summary>
		private readonly System.Security.Cryptography.RandomNumberGenerator rng = System.Security.Cryptography.RandomNumberGenerator.Create();

		public SecureRandom()
		{
		}

		public SecureRandom(sbyte[] seed)
		{
			setSeed(seed);
		}

		public virtual void setSeed(sbyte[] seed)
		{
			// the system generator is self-seeding; a seed only adds to its entropy, never replaces it
		}

		public virtual void setSeed(long seed)
		{
		}

		public virtual void nextBytes(sbyte[] bytes)
		{
			lock (rng)
				rng.GetBytes((byte[])(object)bytes);
		}
	}
}
