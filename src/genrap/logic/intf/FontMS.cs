/*
 * Declares font lookup. getFontMetrics picks a FontM by font name plus bold and italic flags. The
 * nested FontM then reports that font's name, scale, ascent and descent, and for each single
 * character its width and whether it can be displayed.
 */
using genrap.logic.intf;
using com.ms.vjsharp.cor;

namespace genrap.logic.intf
{
	[com.ms.vjsharp.cor.JavaInterface]
	
	public interface FontMS
	{

		FontMS.FontM getFontMetrics(string font, bool bold, bool italic);

		
		[JavaFlags(0x609)]
		[com.ms.vjsharp.cor.JavaInterface]
		public interface FontM
		{

			int getScale();

			int getAscent();

			int getDescent();

			int getWidth(char ch);

			string getFontName();

			bool canDisplay(char ch);

		}
	}
}
