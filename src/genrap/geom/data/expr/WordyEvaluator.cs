/*
 * Spells an amount as a whole part and a two-digit fraction, each with its description, for
 * example "12 dollars 34 cents". The value and both description texts come from the data accessor,
 * and if any is not a normal value its text is returned as is. A two-character format picks per
 * part digits, words in the chosen language, or nothing. A new instance per call rebuilds the
 * buffer for each part.
 */
using com.ms.vjsharp.lang;


using genrap.geom.arrays.types;
using genrap.geom.data.expr.number_to_words;
using genrap.geom.data.expr.number_to_words.intf;
using genrap.geom.data.types;
using genrap.geom.intf.types;
using genrap.reportschema;
using genrap.reportschema.document;

using ocean.common;

namespace genrap.geom.data.expr
{
	public class WordyEvaluator
	{
		private const string SEPARATOR = " ";
		
		private const char TEXT_FORMAT = 't';
		
		private const char NUMBER_FORMAT = 'n';
		
		private const char NONE_FORMAT = '-';
		
		/// <summary>
		/// "nn": both parts as digits, used for any format that is not two characters long.
		/// </summary>
		private static readonly string DEFAULT_FORMAT = new string(new char[] {NUMBER_FORMAT, NUMBER_FORMAT});
		
		/// <summary>
		/// Pieces of one part in add order; getResult emits them last first.
		/// </summary>
		private StringList/*!*/ buffer;
		
		private readonly DataAccessor data;
		
		public static string createWordy(Wordy wordy, DataAccessor data)
		{
			WordyEvaluator evaluator = new WordyEvaluator(data);
			string result = evaluator.createWordy(wordy);
			
			return result;
		}

		private WordyEvaluator(DataAccessor data)
		{
			this.data = data;
			this.buffer = StringList.EMPTY;
		}

		private string createWordy(Wordy wordy)
		{
			WordyEvaluator self = this;
			
			string format = self.checkFormat(wordy.getFormatText());
			
			WordyLang lang = wordy.getTextLang();
			
			DataString value = this.data.getString(wordy.getValue().getIdent());
			if (!self.isNormal(value.getKind()))
			{
				return value.getVal();
			}
			
			DataString majorText = this.data.getString(wordy.getMajorText().getIdent());
			
			if (!self.isNormal(majorText.getKind()))
			{
				return majorText.getVal();
			}
			
			DataString minorText = this.data.getString(wordy.getMinorText().getIdent());
			
			if (!self.isNormal(minorText.getKind()))
			{
				return minorText.getVal();
			}
			
			TwoLongs pair = RoundAndTruncateHelper.tryConvertToTruncAndFract(value);
			if (null == pair)
			{
				return this.data.getSdd().getError();
			}
			
			long major = pair.getA1();
			long minor = pair.getA2();
			
			// format[0] controls the whole part and format[1] the two fraction digits.
			return self.print(major, minor, majorText.getVal(), minorText.getVal(), format[0], format[1], lang);
		}

		private bool isNormal(DataStringKind kind)
		{
			bool result;
			if (kind.isNormal())
			{
				result = true;
			}
			else if (kind.isInfo() || kind.isErr())
			{
				result = false;
			}
			else
			{
				throw ocean.common.Err.errM(kind);
			}

			return result;
		}

		private string print(long major, long minor, string majorText, string minorText, char majorFormat, char minorFormat, WordyLang lang)
		{
			WordyEvaluator self = this;
			
			string str1 = self.print(major, majorText, majorFormat, lang);
			string str2 = self.print(minor, minorText, minorFormat, lang);
			
			java.lang.StringBuffer sb = new java.lang.StringBuffer(str1);
			
			if (0 < str1.Length && 0 < str2.Length)
			{
				sb.append(WordyEvaluator.SEPARATOR);
			}
			
			sb.append(str2);
			
			string result = sb.ToString();
			
			string result2;
			// When both parts are empty, as with format "--", a single space is returned instead
			// of an empty string.
			if (0 == result.Length)
			{
				result2 = WordyEvaluator.SEPARATOR;
			}
			else
			{
				result2 = result;
			}
			
			return result2;
		}

		private string print(long n, string descr, char format, WordyLang lang)
		{
			WordyEvaluator self = this;
			
			// Reset so pieces of the previous part are not repeated.
			buffer = StringList.EMPTY;
			
			string result;
			if (NONE_FORMAT == format)
			{
				result = "";
			}
			else
			{
				if (NUMBER_FORMAT == format)
				{
					self.add(descr);
					// The description goes in before the number and getResult reverses the order,
					// so 12 with "dollars" prints "12 dollars"; an empty description prints just
					// "12".
					self.add(new java.lang.StringBuffer().append("").append(n).ToString());
				}
				else if (TEXT_FORMAT == format)
				{
					self.add(descr);
					
					NumberToWords converter = NumberToWordsFactory.createConverter(lang);
					
					string numStr = converter.tryConvert(n);
					
					if (null != numStr)
					{
						self.add(numStr);
					}
					else
					{
						// A converter that cannot spell the number falls back to digits.
						self.add(new java.lang.StringBuffer().append("").append(n).ToString());
					}
				}
				
				result = self.getResult();
			}
			
			return result;
		}

		private void add(string/*?*/ strOrNull)
		{
			// Null and empty pieces are dropped so they add no stray separators.
			if (null == strOrNull)
			{
				return;
			}
			else if (0 == strOrNull.Length)
			{
				return;
			}
			
			buffer = buffer.add(strOrNull);
		}
		
		private string getResult()
		{
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			
			for (int i = this.buffer.size() - 1; 0 <= i; --i)
			{
				sb.append(this.buffer.get(i));
				
				if (i > 0)
				{
					sb.append(WordyEvaluator.SEPARATOR);
				}
			}

			string result = sb.ToString();
			
			return result;
		}

		/// <summary>
		/// Case is ignored and each invalid character falls back to 'n' in its position, so "T?"
		/// becomes "tn".
		/// </summary>
		private string checkFormat(string format)
		{
			string result;
			if (WordyEvaluator.DEFAULT_FORMAT.Length != format.Length)
			{
				result = WordyEvaluator.DEFAULT_FORMAT;
			}
			else
			{
				format = ocean.common.StringHelper.toLowerCase(format);

				java.lang.StringBuffer sb = new java.lang.StringBuffer();
				for (int i = 0; i < WordyEvaluator.DEFAULT_FORMAT.Length; ++i)
				{
					char c = format[i];
					if (TEXT_FORMAT == c || NUMBER_FORMAT == c || NONE_FORMAT == c)
					{
						sb.append(c);
					}
					else
					{
						sb.append(WordyEvaluator.DEFAULT_FORMAT[i]);
					}
				}

				result = sb.ToString();
			}
			
			return result;
		}
	}
}
