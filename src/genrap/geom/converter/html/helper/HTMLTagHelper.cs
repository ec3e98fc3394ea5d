/*
 * Builds HTMLTag values for the HTML converter and writes font formatting as nested tags through
 * an HTMLWriter. Factory methods create named tags of four kinds (text, empty, begin, end) with an
 * empty parameter list, and addTextParam attaches attributes. beginWrapRSFont opens span, i, b, s,
 * u and sub or sup in that order, and endWrapRSFont closes them in reverse order. The two calls
 * must surround the content with the same font so the markup stays balanced. Image, link and
 * paragraph helpers combine these tags with pixel sizes and style classes.
 */
using genrap.geom.converter.html.external;
using genrap.geom.converter.html.types;
using genrap.renderschema;
using genrap.reportschema.@base;
using genrap.geom.common;
using genrap.reportschema.document;

namespace genrap.geom.converter.html.helper
{
	public class HTMLTagHelper
	{
		
		public static HTMLTag createTextHTMLTag(string name, string text)
		{
			return HTMLTag.create(name, HTMLTagParams.EMPTY, HTMLTagKind.createText(text));
		}
		
		public static HTMLTag createEmptyHTMLTag(string name)
		{
			return HTMLTag.create(name, HTMLTagParams.EMPTY, HTMLTagKind.createEmpty());
		}
		
		public static HTMLTag createBeginHTMLTag(string name)
		{
			return HTMLTag.create(name, HTMLTagParams.EMPTY, HTMLTagKind.createBegin());
		}
		
		public static HTMLTag createEndHTMLTag(string name)
		{
			return HTMLTag.create(name, HTMLTagParams.EMPTY, HTMLTagKind.createEnd());
		}
		
		/// <summary>
		/// Returns whatever setParams returns, so callers must keep the returned tag rather than
		/// the one passed in, as the chained assignments in createImageTag do.
		/// </summary>
		public static HTMLTag addTextParam(HTMLTag tag, string name, string value)
		{
			HTMLTagParams pars = tag.getParams().add(HTMLTagParam.create(name, HTMLTagParamValue.createText(value)));
			return tag.setParams(pars);
		}
		
		/// <summary>
		/// The length is converted to whole pixels by LengthHelper.calcPx and formatted as a bare
		/// number with no "px" unit.
		/// </summary>
		public static string asHtmlPxString(Length length)
		{
			return LengthHelper.calcPx(length).ToString();
		}
		
		//
		// NESTED TAGS FROM RSFONT
		//
		public static void wrapRSFont(HTMLWriter writer, StyleTagDefs styleDefs, RSFont font, string text)
		{
			// The text goes through writeTextElem, so it is escaped and may get non-breaking
			// spaces between the opening and closing wrappers.
			beginWrapRSFont(writer, styleDefs, font);
			writer.writeTextElem(text);
			endWrapRSFont(writer, styleDefs, font);
		}
		
		public static void endWrapRSFont(HTMLWriter writer, StyleTagDefs styleDefs, RSFont font)
		{
			// Closes in exact reverse of beginWrapRSFont: span, i, b, s, u, sub opened becomes
			// sub, u, s, b, i, span closed. Each wrapper reads the font again, so the closing set
			// matches the opening set only if the same font is passed.
			wrapSubSup(writer, font.getSubSup(), false);
			wrapUnderline(writer, font.getUnderline(), false);
			wrapStrike(writer, font.getStrike(), false);
			wrapBold(writer, font, false);
			wrapItalic(writer, font, false);
			wrapSpan(writer, styleDefs, font, false);
		}
		
		public static void beginWrapRSFont(HTMLWriter writer, StyleTagDefs styleDefs, RSFont font)
		{
			// The span is always emitted and carries the font's CSS, while the other tags are
			// emitted only when the font has that property.
			wrapSpan(writer, styleDefs, font, true);
			wrapItalic(writer, font, true);
			wrapBold(writer, font, true);
			wrapStrike(writer, font.getStrike(), true);
			wrapUnderline(writer, font.getUnderline(), true);
			wrapSubSup(writer, font.getSubSup(), true);
		}
		
		private static void wrapSpan(HTMLWriter writer, StyleTagDefs styleDefs, RSFont font, bool start)
		{
			HTMLTag tag;
			if (start)
			{
				tag = createBeginHTMLTag("span");
				CSSParams pars = StylesHelper.getSpanStyle(font);
				// Only the opening span gets the style class built from the font; the closing span
				// needs none.
				tag = StyleFormatter.addStyleClass(tag, "style", pars, styleDefs);
			}
			else
			{
				tag = createEndHTMLTag("span");
			}
			writer.writeTag(tag);
		}
		
		private static void wrapSubSup(HTMLWriter writer, SubSup bp, bool start)
		{
			// None writes nothing, and any value that is neither none, sub nor sup throws as a
			// schema error.
			if (bp.isNone())
			{
			}
			else if (bp.isSub())
			{
				writer.writeTag(start ? createBeginHTMLTag("sub") : createEndHTMLTag("sub"));
			}
			else if (bp.isSup())
			{
				writer.writeTag(start ? createBeginHTMLTag("sup") : createEndHTMLTag("sup"));
			}
			else
			{
				throw GeomErr.err("inconsistent schema");
			}
		}
		
		private static void wrapUnderline(HTMLWriter writer, Underline underline, bool start)
		{
			if (underline.isNone())
			{}
			else if (underline.isSingle() || underline.isDouble() || underline.isStrong() || underline.isDotted() || underline.isDashed())
			{
				writer.writeTag(start ? createBeginHTMLTag("u") : createEndHTMLTag("u"));
			}
			else
			{
				throw GeomErr.err("inconsistent schema");
			}
		}
		
		private static void wrapStrike(HTMLWriter writer, Strike strike, bool start)
		{
			if (strike.isNone())
			{
			}
			else if (strike.isSingle() || strike.isDouble())
			{
				writer.writeTag(start ? createBeginHTMLTag("s") : createEndHTMLTag("s"));
			}
			else
			{
				throw GeomErr.err("inconsistent schema");
			}
		}
		
		private static void wrapBold(HTMLWriter writer, RSFont font, bool start)
		{
			if (font.getBold())
			{
				writer.writeTag(start ? createBeginHTMLTag("b") : createEndHTMLTag("b"));
			}
		}
		
		private static void wrapItalic(HTMLWriter writer, RSFont font, bool start)
		{
			if (font.getItalic())
			{
				writer.writeTag(start ? createBeginHTMLTag("i") : createEndHTMLTag("i"));
			}
		}
		
		public static HTMLTag createImageTag(string imgLink)
		{
			HTMLTag tag = createEmptyHTMLTag("img");
			// An empty alt attribute is always added before src.
			tag = addTextParam(tag, "alt", "");
			return addTextParam(tag, "src", imgLink);
		}
		
		public static HTMLTag createImageTag(RSImage image, string imgLink)
		{
			HTMLTag tag = createImageTag(imgLink);
			// Sizes are converted to pixels, and each is written as a plain number string.
			long hSize = LengthHelper.calcPx(image.getHorizontalSize());
			long vSize = LengthHelper.calcPx(image.getVerticalSize());
			tag = addTextParam(tag, "width", "" + hSize);
			tag = addTextParam(tag, "height", "" + vSize);
			return tag;
		}
		
		public static HTMLTag createImageTag(ImageDesc vImage, string imgLink)
		{
			HTMLTag tag = createImageTag(imgLink);
			// ImageDesc width and height are written unchanged, with no pixel conversion here.
			tag = addTextParam(tag, "width", "" + vImage.getWidth());
			tag = addTextParam(tag, "height", "" + vImage.getHeight());
			return tag;
		}
		
		public static HTMLTag createLinkTag(string linkURI)
		{
			// Opens an a element only, so the caller must write the matching end tag.
			HTMLTag tag = createBeginHTMLTag("a");
			return addTextParam(tag, "href", linkURI);
		}
		
		public static HTMLTag addPStyle(HTMLTag tag, StyleTagDefs styleDefs, RSTextAlign textAlign, RSParBorder border,
				RSLineSpacing spacing, RSTextIndent indent, RSMargin margin, BackgroundStyle style, URIGenerator uriGen)
		{
			// StylesHelper turns all paragraph properties into one CSS list, which is then
			// attached as a style class.
			CSSParams pars = StylesHelper.getPStyle(textAlign, border, spacing, indent, margin, style, uriGen);
			tag = StyleFormatter.addStyleClass(tag, "style", pars, styleDefs);
			return tag;
		}
		
		public static HTMLTag addPNbspStyle(HTMLTag tag, StyleTagDefs styleDefs)
		{
			tag = StyleFormatter.addStyleClass(tag, "style", StylesHelper.createDefaultPStyle(), styleDefs);
			return tag;
		}
	}
}
