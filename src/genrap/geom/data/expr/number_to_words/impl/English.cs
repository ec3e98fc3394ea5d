/*
 * Spells a long in English words, splitting it into three-digit groups from the lowest up and
 * naming each group with its scale word.
 */
using com.ms.vjsharp.lang;

using genrap.geom.data.expr.number_to_words.intf;

namespace genrap.geom.data.expr.number_to_words.impl
{
	public class English : NumberToWords
	{
		/// <summary>
		/// Each name starts with a space so parts join by plain concatenation, and tryConvert trims
		/// the leading space at the end. Index 0 is empty so a zero adds nothing.
		/// </summary>
		private static readonly genrap.geom.arrays.types.StringList majorNames = 
			genrap.geom.arrays.types.StringList.EMPTY
				.add("")
				.add(" thousand")
				.add(" million")
				.add(" billion")
				.add(" trillion")
				.add(" quadrillion")
				.add(" quintillion")
				;
		
		private static readonly genrap.geom.arrays.types.StringList tensNames = 
			genrap.geom.arrays.types.StringList.EMPTY
				.add("")
				.add(" ten")
				.add(" twenty")
				.add(" thirty")
				.add(" forty")
				.add(" fifty")
				.add(" sixty")
				.add(" seventy")
				.add(" eighty")
				.add(" ninety")
				;
		
		private static readonly genrap.geom.arrays.types.StringList numNames = 
			genrap.geom.arrays.types.StringList.EMPTY
				.add("")
				.add(" one")
				.add(" two")
				.add(" three")
				.add(" four")
				.add(" five")
				.add(" six")
				.add(" seven")
				.add(" eight")
				.add(" nine")
				.add(" ten")
				.add(" eleven")
				.add(" twelve")
				.add(" thirteen")
				.add(" fourteen")
				.add(" fifteen")
				.add(" sixteen")
				.add(" seventeen")
				.add(" eighteen")
				.add(" nineteen")
				;
		
		private static string convertLessThanOneThousand(int number)
		{
			string soFar;
			// 115 takes this branch, " fifteen" then " one hundred fifteen"; 342 gives " two",
			// then " forty two", then " three hundred forty two".
			if (number % 100 < 20)
			{
				soFar = numNames.get(number % 100);
				number /= 100;
			}
			else
			{
				soFar = numNames.get(number % 10);
				number /= 10;

				string tensName = tensNames.get(number % 10);
				soFar =  tensName + soFar;
				number /= 10;
			}
			
			string result;
			if (number == 0)
			{
				result = soFar;
			}
			else
			{
				string numName = numNames.get(number);
				soFar =  numName + " hundred" + soFar;
				
				result = soFar;
			}
			
			return result;
		}
		
		public virtual string/*?*/ tryConvert(long number)
		{
			string result;
			if (number == 0)
			{
				result = "zero";
			}
			else
			{
				string soFar = "";
				
				if (number < 0)
				{
					number = -number;
					// Negating long.MinValue stays negative, so null is returned and the caller
					// prints digits.
					if (number < 0)
					{
						return null;
					}
					soFar = "negative";
				}
				
				
				string sb = "";
				for (int i = 0; ; ++i)
				{
					int curr = (int)(number % 1000);
					if (0 != curr)
					{
						string tmp = convertLessThanOneThousand(curr);
						// Zero groups are skipped and commas join groups, so 1002003 becomes "one
						// million, two thousand, three".
						sb = tmp + English.majorNames.get(i) + ((0 != sb.Length) ? "," : "") + sb;
					}
					
					number /= 1000;
					
					if (number <= 0)
					{
						break;
					}
				}
				
				result = ocean.common.StringHelper.trim(soFar + sb);
			}
			
			return result;
		}
	}
}
