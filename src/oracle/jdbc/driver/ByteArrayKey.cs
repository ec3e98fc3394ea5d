/*
 * Wraps a byte array so it can serve as a hash key, with equality based on array contents rather
 * than reference.
 */
using System;
namespace oracle.jdbc.driver
{
	public class ByteArrayKey
	{
		private sbyte[] theBytes;
		
		public ByteArrayKey(sbyte[] bytes)
		{
			theBytes = bytes;
		}
		
		public override bool Equals(System.Object obj)
		{
			if (obj == this)
			{
				return true;
			}
			if (!(obj is ByteArrayKey))
			{
				return false;
			}
			sbyte[] theOtherBytes = ((ByteArrayKey) obj).theBytes;
			// Arrays of different lengths are never equal. Arrays of the same length are compared
			// byte by byte.
			if (theBytes.Length != theOtherBytes.Length)
			{
				return false;
			}
			
			for (int i = 0; i < theBytes.Length; i++)
			{
				if (theBytes[i] != theOtherBytes[i])
				{
					return false;
				}
			}
			return true;
		}
		
		public override int GetHashCode()
		{
			int sum = 0;
			for (int i = 0; i < theBytes.Length; i++)
			{
				// The hash is the sum of the signed bytes, so {1,-1} and {} both give 0. Equal
				// arrays always give equal sums.
				sum += theBytes[i];
			}
			return sum;
		}
	}
}
