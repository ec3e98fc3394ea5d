/*
 * Turns text into a WeightTextArray by handing it, with tm and charsDir, to
 * ArabicLigaturizer.ligaturize unchanged.
 */
using genrap.geom.fontms;
using genrap.geom.layout.translator.ligaturizer;
using genrap.geom.layout.types;
using RSDoc = genrap.reportschema.document;
namespace genrap.geom.layout.translator
{
	public class TextTranslator
	{
		public static WeightTextArray translate(string txt, FontMS.FontM tm, RSDoc.RSDirection charsDir)
		{
			return ArabicLigaturizer.ligaturize(txt, tm, charsDir);
		}
	}
}
