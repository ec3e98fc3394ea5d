/*
 * Chooses the number-to-words converter for a wordy language, a new one per call; only Polish,
 * English, French and German are handled and any other language throws.
 */
using genrap.geom.data.expr.number_to_words.intf;
using genrap.geom.data.expr.number_to_words.impl;
using genrap.reportschema.document;

using ocean.common;

namespace genrap.geom.data.expr.number_to_words
{
	public class NumberToWordsFactory
	{
		public static NumberToWords createConverter(WordyLang lang)
		{
			NumberToWords result;
			if (lang.isPl())
			{
				result = new Polish();
			}
			else if (lang.isEn())
			{
				result = new English();
			}
			else if (lang.isFr())
			{
				result = new French();
			}
			else if (lang.isDe())
			{
				result = new German();
			}
			else
			{
				throw ocean.common.Err.errM(lang);
			}
			
			return result;
		}
	}
}
