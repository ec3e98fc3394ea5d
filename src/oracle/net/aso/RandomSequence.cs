/*
 * Supplies random values: NextBytes fills a buffer from the platform RandomNumberGenerator, while
 * NextShort and NextByte step an integer state that is seeded from java.util.Random on first use.
 */
using System;
using rtc=com.ms.vjsharp.lang;
using System.IO;
using System.Security.Cryptography;
using com.ms.vjsharp.cor;
namespace oracle.net.aso{
	public class RandomSequence
	{
		[JavaFlags(0)]
		internal bool seeded;
		
		[JavaFlags(0)]
		internal int state;
		
		[JavaFlags(0)]
		internal int offset;
		
		[JavaFlags(0)]
		internal int increment;
		
		[JavaFlags(0)]
		internal int multiplier;
		
		public RandomSequence()
		{
			this.multiplier = 971;
			this.increment = 11113;
			this.offset = 104322;
			this.state = 4181;
			this.seeded = false;
		}
		
		/// <summary>
		/// The first call only seeds the state and returns a value from it. Later calls step state,
		/// increment and offset by fixed amounts, pull each back once it reaches its bound, and
		/// then set state = state·multiplier + increment + offset with int wraparound; the result
		/// is the upper 16 bits XOR the lower 16.
		/// </summary>
		public virtual short NextShort()
		{
			if (!this.seeded)
			{
				this.Seed();
			}
			else
			{
				this.state += 7;
				this.increment += 1907;
				this.offset += 73939;
				if (this.state >= 9973)
				{
					this.state -= 9871;
				}
				if (this.increment >= 99991)
				{
					this.increment -= 89989;
				}
				if (this.offset >= 224729)
				{
					this.offset -= 96233;
				}
				this.state = this.state * this.multiplier + this.increment + this.offset;
			}
			return (short)(this.state >> 16 ^ (this.state & 65535));
		}
		
		private void Seed()
		{
			java.util.Random random = new java.util.Random();
			this.state = random.nextInt();
			this.seeded = true;
		}
		
		/// <summary>
		/// A count of zero or less draws no bytes and leaves buffer untouched.
		/// </summary>
		public virtual void NextBytes(sbyte[] buffer, int count)
		{
			byte[] randomBytes = new byte[count > 0 ? count : 0];
			using (RandomNumberGenerator generator = RandomNumberGenerator.Create())
			{
				generator.GetBytes(randomBytes);
			}
			for (int index = 0; index < count; index = 1 + index)
			{
				buffer[index] = (sbyte) randomBytes[index];
			}
		}
		
		public virtual sbyte NextByte()
		{
			return (sbyte)this.NextShort();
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
