/*
 * Converts the HTML tags hr, option, pre and blockquote into simplified HTML nodes. The pre and
 * blockquote walkers share one order. They start from TagWalkerUtils.newStyle, preset a font or a
 * margin, and fold that style into the context. Then they let TextStyleWalker read the tag's CSS
 * over the preset style. Last, they walk the children with TextTagWalker and wrap the result with
 * TagWalkerUtils.map. A tag without children gives SimplifiedHTMLNode.EMPTY.
 */
using System;
using genrap.convertschema;
using genrap.geom.clipboard.html.importHtml.types;
using genrap.geom.clipboard.html.importHtml.to_simplifiedhtml.types;
using genrap.reportschema.@base;

namespace genrap.geom.clipboard.html.importHtml.to_simplifiedhtml {
	public class TextTagWalkerRest {
		/// <summary>
		/// Returns SimplifiedHTMLNode.EMPTY whatever the attributes are; the loop only passes each
		/// lower-cased name and value through walkHRAttrs.
		/// </summary>
		public static SimplifiedHTMLNode walkHRTag(Tag tag, Context context)
		{
			SimplifiedHTMLNode node = SimplifiedHTMLNode.EMPTY;

			{
				SimplifiedHTMLTextStyle style = TagWalkerUtils.newStyle();
				
				for(int i = 0; i < tag.getAttrs().size(); i++) {
					Attr attr = tag.getAttrs().get(i);
					String name = attr.getName().ToLower();
					String value = attr.getValue().ToLower();
					style = walkHRAttrs(
						style,name,value);
				}
			}
			return node;
		}

		/// <summary>
		/// Names are compared exactly, so the caller lower-cases them first; each branch returns
		/// the style as it was passed in.
		/// </summary>
		private static SimplifiedHTMLTextStyle walkHRAttrs(
				SimplifiedHTMLTextStyle style,
				String name,
				String value
				)
		{
			if(name.Equals("align"))
			{
			}
			else if(name.Equals("color"))
			{
			}
			else if(name.Equals("size"))
			{
			}
			else if(name.Equals("style"))
			{
			}
			else if(name.Equals("width"))
			{
			}
			return style;
		}

		public static SimplifiedHTMLNode walkOptionTag(Tag tag,
				Context context,
				Resources resources
				)
		{
			SimplifiedHTMLNode node = SimplifiedHTMLNode.EMPTY;
			SimplifiedHTMLTextStyle style = TagWalkerUtils.newStyle();
			bool selected = false;

			// Only the presence of a selected attribute counts, not its value, so selected="false"
			// still marks the option.
			for(int i = 0; i < tag.getAttrs().size(); i++) {
				Attr attr = tag.getAttrs().get(i);
				String name = attr.getName().ToLower();
				if(name.Equals("selected"))
				{
					selected = true;
				}

			}

			// An unselected option, or a selected one with no children, yields EMPTY. A selected
			// option gets the default style from newStyle applied over its children.
			if(selected && tag.getChildren().size() > 0)
			{
				node = TextTagWalker.walk(tag.getChildren(),context, resources);
				node = TagWalkerUtils.map(style, node, true);
			}

			return node;
		}

		public static SimplifiedHTMLNode walkPreTag(Tag tag,
				Context context,
				Resources resources
				)
		{
			SimplifiedHTMLNode node = SimplifiedHTMLNode.EMPTY;
			SimplifiedHTMLTextStyle style = TagWalkerUtils.newStyle();

			// The monospaced font is set before the tag's CSS is read, and walkTagStyle receives
			// this style as its starting point.
			style =	style.setFontName("Courier New");

			// The updated context, which carries the preset style, is the one handed to both
			// walkTagStyle and the child walk.
			context = TagWalkerUtils.updateContext(style,context);
			style = TextStyleWalker.walkTagStyle(tag.getStyle(), context, style, resources);

			if(tag.getChildren().size() > 0)
			{
				node = TextTagWalker.walk(tag.getChildren(),context, resources);
				node = TagWalkerUtils.map(style, node, true);
			}

			return node;
		}

		public static SimplifiedHTMLNode walkBlockquoteTag(Tag tag,
				Context context,
				Resources resources
				)
		{
			SimplifiedHTMLNode node = SimplifiedHTMLNode.EMPTY;
			SimplifiedHTMLTextStyle style = TagWalkerUtils.newStyle();
			// The first two margin arguments are 40px and the last two are null.
			style = style.setMargin(SimplifiedHTMLMargin.create(
				LengthHelper.createPx(40),
				LengthHelper.createPx(40),
				null,
				null
			));
			context = TagWalkerUtils.updateContext(style,context);
			style = TextStyleWalker.walkTagStyle(tag.getStyle(), context, style, resources);
			if(tag.getChildren().size() > 0)
			{
				node = TextTagWalker.walk(tag.getChildren(),context, resources);
				node = TagWalkerUtils.map(style, node, true);
			}
			return node;
		}
	}
}
