/*
 * Adapts a FontMS to the FontMSFunc interface used by the tree functions. getFontMetrics asks the
 * wrapped FontMS for metrics and wraps the result in a new FontM on each call, and every FontM
 * method forwards to it unchanged.
 */
using seeshell.intf;
using genrap.logic.intf;

namespace genrap.ui.compLib.dotnet.seeshell.helpers
{
	public class FontMSImpl: FontMSFunc
	{
			private FontMS fm;

			public FontMSImpl(FontMS fm)
			{
				this.fm = fm;
			}

			public FontMSFunc.FontMFunc getFontMetrics(string font, bool bold, bool italic)
			{
			    FontMS.FontM ms = fm.getFontMetrics(font,bold,italic);
				return new FontM(ms);
			}

			//////////////////////////////////////

			private class FontM : FontMSFunc.FontMFunc
			{
				private readonly FontMS.FontM f;

				public FontM(FontMS.FontM f)
				{
					this.f = f;
				}

				public int getScale()
				{
					return this.f.getScale();
				}

				public int getAscent()
				{
					return this.f.getAscent();
				}

				public int getDescent()
				{
					return this.f.getDescent();
				}

				public double getWidth(char c)
				{
					return this.f.getWidth(c);
				}

				public string getFontName()
				{
					return this.f.getFontName();
				}

			}
	}
}
