/*
 * Keeps an immutable list of styles that are unique by their elements and style type taken
 * together. addElem returns a new sheet when the style is new and this same sheet otherwise, so
 * callers must keep the returned value. getIndexOfElem returns the zero-based position, or 0 when
 * no style matches.
 */
using genrap.geom.converter.rtf.types;
namespace genrap.geom.converter.rtf.utils
{
	public class RtfStyleSheet
	{
		private readonly RtfStyles styles;

		public RtfStyleSheet()
		{
			styles = RtfStyles.EMPTY;
		}

		public RtfStyleSheet(RtfStyles styles)
		{
			this.styles = styles;
		}

		public virtual int getIndexOfElem(RtfStyle style)
		{
			int a;
			for (a = 0; a < styles.size(); a++)
			{
				// A style with the same elements but a different type counts as a separate entry.
				if (styles.get(a).getElems().eq(style.getElems())
					&& styles.get(a).getStyleType().eq(style.getStyleType()))
				{
					int b = a;
					return b;
				}
			}
			int c = 0;
			return c;
		}

		public virtual RtfStyle get(int i)
		{
			return styles.get(i);
		}

		public virtual RtfStyleSheet addElem(RtfStyle style)
		{
			bool flag = false;
            int num;
			for (num = 0; num < styles.size(); num++)
			{
				if (styles.get(num).getElems().eq(style.getElems()) && styles.get(num).getStyleType().eq(style.getStyleType()))
				{
					flag = true;
					break;
				}
			}
			RtfStyleSheet result;
			if (!flag)
			{
				result = new RtfStyleSheet(styles.add(style));
			}
			else
			{
				result = this;
			}
			return result;
		}

		public virtual int size()
		{
			int result = styles.size();
			return result;
		}
	}
}
