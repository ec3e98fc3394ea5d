/*
 * Gives a character's width as a boxed Integer, plus the font's ascent and descent.
 */
namespace genrap.pdfgenerator.intf
{
	using com.ms.vjsharp.cor;
	
	[JavaInterface]
	public interface FontMetric
	{
		java.lang.Integer tryGetWidth(char ch);

		int getAscent();

		int getDescent();
	}
}
