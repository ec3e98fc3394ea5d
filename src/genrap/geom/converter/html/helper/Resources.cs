/*
 * Holds the string and character constants an HTML writer needs: tag names, attribute names, CSS
 * property names and keyword values, punctuation for building markup, entity escapes and doctype
 * headers. Nested classes group names by the tag or style block they belong to. _Pars classes hold
 * attributes, STYLE_Args hold properties inside a style attribute, and _Vals hold allowed values,
 * so callers write paths such as Resources.TD_Pars.VALIGN_Vals.TOP. No member holds state, and
 * every value is fixed when the type loads.
 */
using System;

namespace genrap.geom.converter.html.helper
{
	public class Resources
	{
		/// <summary>
		/// Carriage return plus line feed, so output uses Windows-style line breaks whatever
		/// platform runs the code.
		/// </summary>
		public const String END_OF_LINE = "\r\n";
		public static readonly String XHTML_DOCTYPE = "<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Strict//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-strict.dtd\">";
		/// <summary>
		/// Same public identifier as XHTML_DOCTYPE, but without the DTD system identifier.
		/// </summary>
		public static readonly String HTML_DOCTYPE = "<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Strict//EN\">";
		public const String HTML = "html";
		public const String HEAD = "head";
		public const String TITLE = "title";
		public const String BODY = "body";
		public const String P = "p";
		public const String STYLE = "style";
		public const String CLASS = "class";
		/// <summary>
		/// Single characters for assembling tags and attributes by hand, for example LT + name +
		/// SPACE + attribute + EQ + QUOTE + value + QUOTE + GT.
		/// </summary>
		public const char LT = '<';
		public const char EQ = '=';
		public const char GT = '>';
		public const char SLASH = '/';
		public const char AMP = '&';
		public const char SPACE = ' ';
		public const char APOSTR = '\'';
		public const char QUOTE = '\"';
		public const char COLON = ':';
		public const char SEMI_COLON = ';';
		/// <summary>
		/// Non-breaking space, which HTML renderers do not collapse the way they collapse runs of
		/// SPACE.
		/// </summary>
		public const char NBSP = '\u00A0';
		/// <summary>
		/// The leading empty string makes the expression string concatenation; adding the four
		/// chars alone would produce their integer sum. The result is four non-breaking spaces used
		/// as a visible tab.
		/// </summary>
		public static readonly String NBSP_TAB = "" + NBSP + NBSP + NBSP + NBSP;
		public const String COMMA_AND_SPACE = ", ";
		public const char OPEN_BRACKET = '{';
		public const char CLOSED_BRACKET = '}';
		/// <summary>
		/// Entity escapes for the three characters that would otherwise be read as markup: LT, GT
		/// and AMP.
		/// </summary>
		public const String HTML_LT = "&lt;";
		public const String HTML_GT = "&gt;";
		public const String HTML_AMP = "&amp;";
		/// <summary>
		/// Inline formatting tag names for bold, italic, underline, strikethrough, superscript and
		/// subscript.
		/// </summary>
		public const String B = "b";
		public const String I = "i";
		public const String U = "u";
		public const String S = "s";
		public const String SUP = "sup";
		public const String SUB = "sub";
		public const String BR = "br";
		/// <summary>
		/// HTAB is a single space, not a tab character; TAB below holds the real tab.
		/// </summary>
		public const String HTAB = " ";
		public const String HR = "hr";
		public const String FONT = "font";
		public const String IMG = "img";
		public const String ALT = "alt";
		public const String IMG_SRC = "src";
		/// <summary>
		/// The anchor tag is named a, and its target goes in the href attribute.
		/// </summary>
		public const String LINK = "a";
		public const String LINK_URI = "href";
		public const String DIV = "div";
		public const String TABLE = "table";
		public const String TR = "tr";
		public const String TD = "td";
		public const String SPAN = "span";
		/// <summary>
		/// Unit suffixes for CSS lengths, such as 12 followed by pt giving 12pt.
		/// </summary>
		public const String POINT = "pt";
		public const String PIXEL = "px";
		public const String PERCENTAGE = "%";
		public const String TAB = "\t";
	
		// P Tag
		public class P_Pars
		{
			public const String STYLE = "style";
	
			// STYLE tag
			public class STYLE_Args
			{
				public const String FONT = "font";
				public const String WIDTH = "width";
				public const String HEIGHT = "height";
				public const String TEXT_ALIGN = "text-align";
				public const String LINE_HEIGHT = "line-height";
				public const String TEXT_INDENT = "text-indent";
	
				public class TEXT_ALIGN_Vals
				{
					public const String LEFT = "left";
					public const String CENTER = "center";
					public const String RIGHT = "right";
					public const String JUSTIFY = "justify";
				}
			}
		}
		// FONT Tag
		public class FONT_Pars
		{
			public const String SIZE = "size";
			public const String BGCOLOR = "bgcolor";
			public const String COLOR = "color";
		}
		// DIV Tag
		public class DIV_Pars
		{
			public const String ALIGN = "align";
			/// <summary>
			/// Values for the align attribute of div; unlike the p text-align values, there is no
			/// justify.
			/// </summary>
			public class ALIGN_Vals
			{
				public const String LEFT = "left";
				public const String CENTER = "center";
				public const String RIGHT = "right";
			}
		}
		// TABLE Tag
		public class TABLE_Pars
		{
			public const String STYLE = "style";
			public const String CELLSPACING = "cellspacing";
			public const String CELLPADDING = "cellpadding";
			// STYLE tag
			public class STYLE_Args
			{
				public const String BORDER = "border";
				public const String BORDER_COLLAPSE = "border-collapse";
				public const String WIDTH = "width";
				public const String MARGIN_LEFT = "margin-left";
				public const String MARGIN_RIGHT = "margin-right";

				public class BORDER_Vals
				{
					public const String NONE = "none";
				}
	
				public class BORDER_COLLAPSE_Vals
				{
					public const String COLLAPSE = "collapse";
				}
			}
		}
		// TR Tag
		public class TR_Pars 
		{
			public const String HEIGHT = "height";
		}
		// TD Tag
		public class TD_Pars
		{
			/// <summary>
			/// valign, width, rowspan and colspan are plain cell attributes; background colour,
			/// per-side borders and padding go inside the style attribute.
			/// </summary>
			public const String VALIGN = "valign";
			public const String WIDTH = "width";
			public const String ROWSPAN = "rowspan";
			public const String COLSPAN = "colspan";
			public const String STYLE = "style";
			public class VALIGN_Vals
			{
				public const String TOP = "top";
				public const String BOTTOM = "bottom";
				public const String MIDDLE = "middle";
			}
			// STYLE tag
			public class STYLE_Args
			{
				public const String BG_COLOR = "background-color";
				public const String BORDER_TOP = "border-top";
				public const String BORDER_RIGHT = "border-right";
				public const String BORDER_BOTTOM = "border-bottom";
				public const String BORDER_LEFT = "border-left";
				public const String PADDING = "padding";
				public const String WIDTH = "width";
				public class BORDER_STYLE_Vals
				{
					public const String SOLID = "solid";
					public const String DOTTED = "dotted";
					public const String DASHED = "dashed";
					/// <summary>
					/// Aliases DASHED, since CSS defines no dot-dash border style, so a dot-dash
					/// request is written as dashed.
					/// </summary>
					public static readonly String DOTDASH = DASHED;
				}
			}
		}
		// SPAN Tag
		public class SPAN_Pars
		{
			public const String STYLE = "style";
			// STYLE
			public class STYLE_Args
			{
				public const String FONT = "font";
				public const String FONT_FAMILY = "font-family";
				public const String FONT_SIZE = "font-size";
				public const String COLOR = "color";
				public const String BACKGROUND = "background";
				public const String LETTER_SPACING = "letter-spacing";
			}
		}
	
		// CSS Definitions
		public class CSS_DEF
		{
			public const String MARGIN = "margin";
			public const String PAGE_BREAK_BEFORE = "page-break-before";
			public const String ALWAYS = "always";
			public const String STYLE = "style";
			public const String FONT_SIZE = "font-size";
			public const String FONT_FAMILY = "font-family";
			public const String MARGIN_TOP = "margin-top";
			public const String MARGIN_BOTTOM = "margin-bottom";
			public const String MARGIN_LEFT = "margin-left";
			public const String MARGIN_RIGHT = "margin-right";
			public const String PAGE_WIDTH = "width";
			public const String TEXT_DECORATION = "text-decoration";
			public const String NONE = "none";
			public const String UNDERLINE = "underline";
			public const String LINK = "a";
			public const String LINK_VISITED = "a:visited";
			public const String LINK_ACTIVE = "a:active";
			public const String LINK_HOVER = "a:hover";
			public const String LINK_LINK = "a:link";
		}
		// Backgrounds
		public class BACKGROUNDS
		{
			// Background color
			public const String BACKGROUND_COLOR_PROP = "background-color";
			// Backround image
			public const String BACKGROUND_IMAGE_PROP = "background-image";
			// Background repeat
			public const String BACKGROUND_REPEAT_PROP = "background-repeat";
			public const String BACKGROUND_REPEAT = "repeat";
			public const String BACKGROUND_NO_REPEAT = "no-repeat";
			public const String BACKGROUND_REPEAT_X = "repeat-x";
			public const String BACKGROUND_REPEAT_Y = "repeat-y";
			// Background attachment
			public const String BACKGROUND_ATTACHMENT_PROP = "background-attachment";
			public const String BACKGROUND_ATTACHMENT_FIXED = "fixed";
			public const String BACKGROUND_ATTACHMENT_SCROLL = "scroll";
			// Background position
			public const String BACKGROUND_POSITION_PROP = "background-position";
			/// <summary>
			/// Two-keyword position values, vertical first and horizontal second.
			/// </summary>
			public const String BACKGROUND_POSITION_TOP_LEFT = "top left";
			public const String BACKGROUND_POSITION_TOP_CENTER = "top center";
			public const String BACKGROUND_POSITION_TOP_RIGHT = "top right";
			public const String BACKGROUND_POSITION_CENTER_LEFT = "center left";
			public const String BACKGROUND_POSITION_CENTER_CENTER = "center center";
			public const String BACKGROUND_POSITION_CENTER_RIGHT = "center right";
			public const String BACKGROUND_POSITION_BOTTOM_LEFT = "bottom left";
			public const String BACKGROUND_POSITION_BOTTOM_CENTER = "bottom center";
			public const String BACKGROUND_POSITION_BOTTOM_RIGHT = "bottom right";
			// Background size
			public const String BACKGROUND_SIZE_PROP = "background-size";
			// Background origin
			public const String BACKGROUND_ORIGIN_PROP = "background-origin";
			/// <summary>
			/// Boxes that background-origin can measure from: border, padding or content.
			/// </summary>
			public const String BACKGROUND_ORIGIN_BORDER = "border";
			public const String BACKGROUND_ORIGIN_PADDING = "padding";
			public const String BACKGROUND_ORIGIN_CONTENT = "content";
		}

	}
}
