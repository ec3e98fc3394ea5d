/*
 * Supplies two converter behaviors for CharacterSet. The strict one throws UTFDataFormatException
 * on a failed conversion or when a converted character is U+FFFD. The lenient one ignores both.
 */
using System;
using java.io;
using CharacterSet = oracle.sql.CharacterSet;
namespace oracle.sql
{
	internal sealed class StrictConverterBehavior : CharacterSet.CharacterConverterBehavior
	{
		public override void onFailConversion()
		{
			throw new UTFDataFormatException();
		}
    
		public override void onFailConversion(char t)
		{
			if (t == '\uFFFD')
			{
				throw new UTFDataFormatException();
			}
		}
    
		internal StrictConverterBehavior(System.String s) : base(s)
		{
		}
	}

	internal sealed class LenientConverterBehavior : CharacterSet.CharacterConverterBehavior
	{
		public override void onFailConversion()
		{
		}
    
		public override void onFailConversion(char t)
		{
		}
    
		internal LenientConverterBehavior(System.String s) : base(s)
		{
		}
	}
}
