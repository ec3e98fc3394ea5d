/*
 * Turns a word into weighted text by direction. Left-to-right text passes through as one piece of
 * weight 1. Right-to-left text is shaped by ArabicForms and grouped by TextWeighter. Any other
 * direction raises an error.
 */
using ocean.common;
using genrap.reportschema.document;
using genrap.geom.layout.types;
using genrap.geom.geom_doc;
namespace genrap.geom.layout.translator.ligaturizer
{
	public class ArabicLigaturizer
	{
		public static WeightTextArray ligaturize(string word, genrap.geom.fontms.FontMS.FontM tm, RSDirection charsDir)
		{
			WeightTextArray retArr;
			if (charsDir.isLeftToRight())
			{
				retArr = new WeightTextArray().add(WeightText.create(word, 1));
			}
			else if (charsDir.isRightToLeft())
			{
				retArr = TextWeighter.weight(ArabicForms.form(word, tm), tm);
			}
			else
			{
				throw Err.errM(charsDir);
			}
			return retArr;
		}
	}
}
