using System;
using System.Text;

using genrap.geom.clipboard.html.importHtml.helpers;

namespace genrap.geom.clipboard.html.importHtml.to_simplifiedhtml
{
	/// <summary> Klasa posiada metody do konwersji encji text√≥w na liczby. Dzieki tej klasie na wyjsciu jest sam sformatowany tekst.
	/// 
	/// </summary>
	public class HTMLEntityConverter
	{
		
		/// <summary> Konwertuje na liczbe encje ze standardu np. nbsp - 160 i zamienia na odpowiedni znak</summary>
		/// <param name="s">- konwertowana encja.
		/// 
		/// </param>
		/// <returns> przekonwertowany znak tj. z &amp;nbsp - &amp;160
		/// </returns>
		public static System.String convert(System.String s)
		{
			/* getDecimal */
			int i = HTMLEntityConverter.getDecimal(s);
			// A zero code stands for an unknown entity or a number that failed to parse, so such
			// an entity yields an empty string and drops out of the text.
			if (i != 0)
			{
				char ch = (char) i;
				return new System.Text.StringBuilder().Append("").Append(ch).ToString();
			}
			else
				return "";
		}
		
		/// <summary> Z ciagu tekstowego pochodzacego z atrybutu jest konwertowany on na liczbe i krakterr ze znaki o danym indeksie jest zwracany
		/// 
		/// </summary>
		/// <param name="s">- teks zawierajacy indeks
		/// </param>
		/// <returns> odpowiedni kod liczbowy znaku
		/// </returns>
		private static int getDecimal(System.String s)
		{
			/* length */
			if (s.Length > 1 && /* charAt */s[0] == '&')
			{
				/* length */
				if (s.Length > 3 && /* charAt */s[1] == '#')
				{
					/* charAt */
					if (s[2] == 'x')
					{
						/* length */
						s = /* substring */s.Substring(3, (s.Length - 1) - (3));
						
						// For "&#x41;" the substring drops the leading "&#x" and the final
						// character, which is taken to be the ';', leaving "41" to parse as hex.
						java.lang.Integer value = ocean.common.IntegerHelper.tryParseHex(s);
						int i = (value != null)? value.intValue():0;
						
						return i;
					}
					else
					{
						
						/* length */
						s = /* substring */s.Substring(2, (s.Length - 1) - (2));
						
						java.lang.Integer value_1 = ocean.common.IntegerHelper.tryParse(s);
						int i = (value_1 != null)? value_1.intValue():0;
						
						return i;
					}
				}
				else
				{
					/* length */
					s = /* substring */s.Substring(1, (s.Length - 1) - (1));
					return EntityResources.map(s);
				}
			}
			else
				return 0;
		}
		
		/// <summary>
		/// Decodes every entity in the text except "&amp;nbsp;", which is kept as written, and
		/// collapses each run of plain spaces to one space.
		/// </summary>
		public static System.String correctText(System.String s)
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			System.String code;
			int end_of_entity;
			int j = 0;
			bool header = false;
			/* length */
			while (j < s.Length)
			{
				/* charAt */
				if (s[j] == '&')
				{
					end_of_entity = findEndOfEntity(s, j + 1);
					// The substring runs from the '&' to the end index inclusive, and Math.Min
					// keeps that end inside the string.
					code = /* substring */s.Substring(j, Math.Min(end_of_entity + 1, s.Length) - (j));
					/* equals */
					if (!code.Equals("&nbsp;"))
						/* append */sb.Append(HTMLEntityConverter.convert(code));
					else
						/* append */sb.Append("&nbsp;");
					j = end_of_entity + 1;
					// Clearing the flag keeps a space that directly follows an entity.
					header = false;
				}
				else if (s[j] == ' ' && !header)
				{
					
					/* append */sb.Append(s[j]);
					j++;
					// The flag marks that a space was just written, so further spaces in the same
					// run are skipped by the last branch. For example, "a   b" becomes "a b".
					header = true;
				}
				else if (!(s[j] == ' '))
				{
					
					/* append */sb.Append(s[j]);
					j++;
					header = false;
				}
				else
				{
					j++;
				}
			}
			return sb.ToString();
		}
		
		/// <summary>
		/// Returns the index of the first ';' at or after j. When there is none, it returns the
		/// last index of the string, or j itself when j is already past that index.
		/// </summary>
		private static int findEndOfEntity(System.String s, int j)
		{
			/* charAt */
			while (j < s.Length - 1 && s[j] != ';')
			{
				j++;
			}
			int end_of_entity = j;
			return end_of_entity;
		}
	}
}
