/*
 * Holds the string keys that HTML import matches against: upper-case element names, lower-case
 * attribute and CSS property names, and the keyword values those properties take, plus two font
 * family names and the roman numeral letters. Every member is a compile-time string constant
 * except ONES and FIVES, which are StringArray instances built once when the class loads. The
 * nested BACKGROUNDS class groups the background property names with their values. Several
 * keywords share a spelling, so equal constants compare equal whichever class declares them.
 */
namespace genrap.geom.clipboard.html.importHtml.helpers
{

public class StringResources
{
	/// <summary>
	/// Font family names written exactly as they appear in a font-family list, with spaces and
	/// capitals.
	/// </summary>
	public const string TIMES_NEW_ROMAN = "Times New Roman";
	public const string COURIER_NEW = "Courier New";
	/// <summary>
	/// Roman numeral letters listed by ascending place value: ONES holds 1, 10, 100 and 1000 as i,
	/// x, c and m, and FIVES holds 5, 50 and 500 as v, l and d. For example, 40 at the tens place
	/// is x before l, giving xl. There is no letter for five thousand, so FIVES has one entry fewer
	/// than ONES.
	/// </summary>
	public static readonly genrap.geom.clipboard.html.importHtml.types.StringArray ONES = genrap.geom.clipboard.html.importHtml.types.StringArray.EMPTY.add("i").add("x").add("c").add("m");
	public static readonly genrap.geom.clipboard.html.importHtml.types.StringArray FIVES = genrap.geom.clipboard.html.importHtml.types.StringArray.EMPTY.add("v").add("l").add("d");
	/// <summary>
	/// Element names from here to SUP_TAG are upper case, while the names from SRC onward are lower
	/// case. C# string equality is case-sensitive by default, so a tag name must be upper-cased, or
	/// compared ignoring case, before it can match these.
	/// </summary>
	public const string BODY = "BODY";
	public const string HTML = "HTML";
	public const string DT = "DT";
	public const string DD = "DD";
	public const string TR = "TR";
	public const string TBODY = "TBODY";
	public const string TFOOT = "TFOOT";
	public const string THEAD = "THEAD";
	public const string TD = "TD";
	public const string TH = "TH";
	public const string DIV = "DIV";
	public const string P = "P";
	public const string H1 = "H1";
	public const string H2 = "H2";
	public const string H3 = "H3";
	public const string H4 = "H4";
	public const string H5 = "H5";
	public const string H6 = "H6";
	public const string OL = "OL";
	public const string UL = "UL";
	public const string LI = "LI";
	public const string BR = "BR";
	public const string TABLE = "TABLE";
	public const string BIG = "BIG";
	public const string DL = "DL";
	public const string B = "B";
	public const string STRONG = "STRONG";
	public const string CITE = "CITE";
	public const string I = "I";
	public const string EM = "EM";
	public const string VAR = "VAR";
	public const string DFN = "DFN";
	public const string BASEFONT = "BASEFONT";
	public const string STRIKE = "STRIKE";
	public const string S = "S";
	public const string DEL = "DEL";
	public const string U = "U";
	public const string INS = "INS";
	public const string CODE = "CODE";
	public const string SAMP = "SAMP";
	public const string KBD = "KBD";
	public const string SPAN = "SPAN";
	public const string A = "A";
	public const string IMG = "IMG";
	public const string SCRIPT = "SCRIPT";
	public const string NOSCRIPT = "NOSCRIPT";
	public const string HR = "HR";
	public const string OPTION = "OPTION";
	public const string PRE = "PRE";
	/// <summary>
	/// PX is an upper-case unit name, not an element, even though it sits among the element names.
	/// </summary>
	public const string PX = "PX";
	public const string COLGROUP = "COLGROUP";
	public const string COL = "COL";
	public const string BLOCKQUOTE = "BLOCKQUOTE";
	/// <summary>
	/// The _TAG suffix keeps these element names apart from the lower-case CSS keywords SMALL,
	/// CENTER, FONT and SUB declared further down, which would otherwise need the same member
	/// names.
	/// </summary>
	public const string SMALL_TAG = "SMALL";
	public const string CENTER_TAG = "CENTER";
	public const string FONT_TAG = "FONT";
	public const string SUB_TAG = "SUB";
	public const string SUP_TAG = "SUP";
	public const string SRC = "src";
	public const string WIDTH = "width";
	public const string HEIGHT = "height";
	public const string ALIGN = "align";
	public const string STYLE = "style";
	public const string COLOR = "color";
	public const string TYPE = "type";
	public const string VALUE = "value";
	/// <summary>
	/// Border names in CSS shorthand form: border and border-top to border-left take a combined
	/// value, and style, color and width each have one all-sides name plus four per-side names,
	/// giving twenty names in all.
	/// </summary>
	public const string BORDER = "border";
	public const string BORDER_TOP = "border-top";
	public const string BORDER_RIGHT = "border-right";
	public const string BORDER_BOTTOM = "border-bottom";
	public const string BORDER_LEFT = "border-left";
	public const string BORDER_STYLE = "border-style";
	public const string BORDER_TOP_STYLE = "border-top-style";
	public const string BORDER_RIGHT_STYLE = "border-right-style";
	public const string BORDER_BOTTOM_STYLE = "border-bottom-style";
	public const string BORDER_LEFT_STYLE = "border-left-style";
	public const string BORDER_COLOR = "border-color";
	public const string BORDER_TOP_COLOR = "border-top-color";
	public const string BORDER_RIGHT_COLOR = "border-right-color";
	public const string BORDER_BOTTOM_COLOR = "border-bottom-color";
	public const string BORDER_LEFT_COLOR = "border-left-color";
	public const string BORDER_WIDTH = "border-width";
	public const string BORDER_TOP_WIDTH = "border-top-width";
	public const string BORDER_RIGHT_WIDTH = "border-right-width";
	public const string BORDER_BOTTOM_WIDTH = "border-bottom-width";
	public const string BORDER_LEFT_WIDTH = "border-left-width";
	/// <summary>
	/// List-style property names, with the shorthand last; the values they take appear from DECIMAL
	/// to INSIDE.
	/// </summary>
	public const string LIST_STYLE_POSITION = "list-style-position";
	public const string LIST_STYLE_IMAGE = "list-style-image";
	public const string LIST_STYLE_TYPE = "list-style-type";
	public const string LIST_STYLE = "list-style";
	public const string BACKGROUND = "background";
	public const string BACKGROUND_COLOR = "background-color";
	public const string TEXT_ALIGN = "text-align";
	public const string MARGIN_LEFT = "margin-left";
	public const string MARGIN_RIGHT = "margin-right";
	/// <summary>
	/// Presentational attribute names that are written on an element itself, not inside its style
	/// attribute.
	/// </summary>
	public const string BGCOLOR = "bgcolor";
	public const string BORDERCOLOR = "bordercolor";
	public const string VALIGN = "valign";
	public const string TOP = "top";
	public const string MIDDLE = "middle";
	public const string DIRECTION = "direction";
	public const string MARGIN = "margin";
	public const string MARGIN_TOP = "margin-top";
	public const string MARGIN_BOTTOM = "margin-bottom";
	public const string LINE_HEIGHT = "line-height";
	public const string UNDERLINE = "underline";
	public const string LINE_THROUGH = "line-through";
	public const string JUSTIFY = "justify";
	/// <summary>
	/// Font properties, with FONT as the shorthand that can combine them.
	/// </summary>
	public const string FONT_FAMILY = "font-family";
	public const string FONT_SIZE = "font-size";
	public const string FONT_STYLE = "font-style";
	public const string FONT_VARIANT = "font-variant";
	public const string FONT_WEIGHT = "font-weight";
	public const string FONT = "font";
	/// <summary>
	/// Keywords of vertical-align; TOP and MIDDLE, declared with valign above, are also values of
	/// this property.
	/// </summary>
	public const string VERTICAL_ALIGN = "vertical-align";
	public const string TEXT_TOP = "text-top";
	public const string SUPER = "super";
	public const string BOTTOM = "bottom";
	public const string TEXT_BOTTOM = "text-bottom";
	public const string SUB = "sub";
	/// <summary>
	/// Font-style, font-variant and font-weight keywords; NORMAL is a value of all three.
	/// </summary>
	public const string NORMAL = "normal";
	public const string ITALIC = "italic";
	public const string OBLIQUE = "oblique";
	public const string SMALL_CAPS = "small-caps";
	public const string LIGHTER = "lighter";
	public const string BOLD = "bold";
	public const string BOLDER = "bolder";
	/// <summary>
	/// System font keywords, which the font shorthand accepts in place of an explicit family and
	/// size.
	/// </summary>
	public const string CAPTION = "caption";
	public const string ICON = "icon";
	public const string MENU = "menu";
	public const string MESSAGE_BOX = "message-box";
	public const string SMALL_CAPTION = "small-caption";
	public const string STATUS_BAR = "status-bar";
	public const string LARGER = "larger";
	public const string SMALLER = "smaller";
	public const string SIZE = "size";
	public const string SELECTED = "selected";
	public const string TEXT_DECORATION = "text-decoration";
	public const string TEXT_SHADOW = "text-shadow";
	public const string LETTER_SPACING = "letter-spacing";
	public const string TEXT_INDENT = "text-indent";
	/// <summary>
	/// Body element attributes: link and text set colours, and bottommargin through marginwidth set
	/// page margins.
	/// </summary>
	public const string LINK = "link";
	public const string TEXT = "text";
	public const string BOTTOMMARGIN = "bottommargin";
	public const string LEFTMARGIN = "leftmargin";
	public const string RIGHTMARGIN = "rightmargin";
	public const string TOPMARGIN = "topmargin";
	public const string MARGINHEIGHT = "marginheight";
	public const string MARGINWIDTH = "marginwidth";
	public const string FACE = "face";
	/// <summary>
	/// text-transform and its values; INHERIT and NONE are values of other properties as well.
	/// </summary>
	public const string TEXT_TRANSFORM = "text-transform";
	public const string LOWERCASE = "lowercase";
	public const string UPPERCASE = "uppercase";
	public const string CAPITALIZE = "capitalize";
	public const string INHERIT = "inherit";
	/// <summary>
	/// The ten border-style keywords, from none to double.
	/// </summary>
	public const string NONE = "none";
	public const string HIDDEN = "hidden";
	public const string DOTTED = "dotted";
	public const string DASHED = "dashed";
	public const string SOLID = "solid";
	public const string GROOVE = "groove";
	public const string RIDGE = "ridge";
	public const string INSET = "inset";
	public const string OUTSET = "outset";
	public const string DOUBLE = "double";
	public const string TRANSPARENT = "transparent";
	/// <summary>
	/// Border width keywords; the third one, medium, is MEDIUM among the font sizes below.
	/// </summary>
	public const string THIN = "thin";
	public const string THICK = "thick";
	public const string LEFT = "left";
	public const string RIGHT = "right";
	public const string CENTER = "center";
	public const string _MOZ_BG_INSET = "-moz-bg-inset";
	public const string _MOZ_BG_OUTSET = "-moz-bg-outset";
	public const string _MOZ_USE_TEXT_COLOR = "-moz-use-text-color";
	/// <summary>
	/// The dir attribute and the direction property with their values; RIGHTTOLEFT below is a
	/// separate, unhyphenated spelling.
	/// </summary>
	public const string DIR = "dir";
	public const string RTL = "rtl";
	public const string LTR = "ltr";
	/// <summary>
	/// COMPACT is a list attribute and the next eight are list-style-type values; START gives an
	/// ordered list its first number, and OUTSIDE and INSIDE are list-style-position values.
	/// </summary>
	public const string COMPACT = "compact";
	public const string DECIMAL = "decimal";
	public const string LOWER_ALPHA = "lower-alpha";
	public const string UPPER_ALPHA = "upper-alpha";
	public const string LOWER_ROMAN = "lower-roman";
	public const string UPPER_ROMAN = "upper-roman";
	public const string CIRCLE = "circle";
	public const string SQUARE = "square";
	public const string DISC = "disc";
	public const string START = "start";
	public const string OUTSIDE = "outside";
	public const string INSIDE = "inside";
	/// <summary>
	/// The seven absolute font-size keywords, ordered from smallest to largest, with medium fourth
	/// in the middle.
	/// </summary>
	public const string XX_SMALL = "xx-small";
	public const string X_SMALL = "x-small";
	public const string SMALL = "small";
	public const string MEDIUM = "medium";
	public const string LARGE = "large";
	public const string X_LARGE = "x-large";
	public const string XX_LARGE = "xx-large";
	public const string RIGHTTOLEFT = "righttoleft";
	public const string COLSPAN = "colspan";
	public const string ROWSPAN = "rowspan";
	/// <summary>
	/// The sixteen basic colour keywords of HTML and CSS2, each written as a lower-case name.
	/// </summary>
	public const string BLACK = "black";
	public const string SILVER = "silver";
	public const string GRAY = "gray";
	public const string WHITE = "white";
	public const string MAROON = "maroon";
	public const string RED = "red";
	public const string PURPLE = "purple";
	public const string FUCHSIA = "fuchsia";
	public const string GREEN = "green";
	public const string LIME = "lime";
	public const string OLIVE = "olive";
	public const string YELLOW = "yellow";
	public const string NAVY = "navy";
	public const string BLUE = "blue";
	public const string TEAL = "teal";
	public const string AQUA = "aqua";
	public const string CLASS = "class";

	[com.ms.vjsharp.cor.JavaFlags(4227077)]
	[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	public virtual object MemberwiseClone()
	{
		// Calls the runtime's ObjectImpl.clone on this instance, then returns the shallow copy
		// from the base MemberwiseClone; the attribute lists CloneNotSupportedException as the
		// exception it can throw.
		com.ms.vjsharp.lang.ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}

	[com.ms.vjsharp.cor.JavaFlags(4227073)]
	public override string ToString()
	{
		// The text form comes from the runtime helper jloToString, not from Object.ToString.
		return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
	}

	public StringResources()
	{
	}

	/// <summary>
	/// Background property names end in _PROP; every other member is a value of the property whose
	/// group it follows.
	/// </summary>
	[com.ms.vjsharp.cor.JavaFlags(41)]
	public class BACKGROUNDS
	{
		/// <summary>
		/// Same text as the outer BACKGROUND_COLOR, so either constant matches this property.
		/// </summary>
		public const string BACKGROUND_COLOR_PROP = "background-color";
		public const string BACKGROUND_IMAGE_PROP = "background-image";
		public const string BACKGROUND_REPEAT_PROP = "background-repeat";
		/// <summary>
		/// background-repeat values: repeat tiles in both directions, repeat-x and repeat-y along
		/// one axis each, and no-repeat not at all.
		/// </summary>
		public const string BACKGROUND_REPEAT = "repeat";
		public const string BACKGROUND_NO_REPEAT = "no-repeat";
		public const string BACKGROUND_REPEAT_X = "repeat-x";
		public const string BACKGROUND_REPEAT_Y = "repeat-y";
		public const string BACKGROUND_ATTACHMENT_PROP = "background-attachment";
		public const string BACKGROUND_ATTACHMENT_FIXED = "fixed";
		public const string BACKGROUND_ATTACHMENT_SCROLL = "scroll";
		public const string BACKGROUND_POSITION_PROP = "background-position";
		/// <summary>
		/// Single-keyword positions come first, then nine two-keyword pairs, each written with the
		/// vertical part first and joined by one space, as in "top left".
		/// </summary>
		public const string BACKGROUND_POSITION_TOP = "top";
		public const string BACKGROUND_POSITION_CENTER = "center";
		public const string BACKGROUND_POSITION_BOTTOM = "bottom";
		public const string BACKGROUND_POSITION_LEFT = "left";
		public const string BACKGROUND_POSITION_RIGHT = "right";
		public const string BACKGROUND_POSITION_TOP_LEFT = "top left";
		public const string BACKGROUND_POSITION_TOP_CENTER = "top center";
		public const string BACKGROUND_POSITION_TOP_RIGHT = "top right";
		public const string BACKGROUND_POSITION_CENTER_LEFT = "center left";
		public const string BACKGROUND_POSITION_CENTER_CENTER = "center center";
		public const string BACKGROUND_POSITION_CENTER_RIGHT = "center right";
		public const string BACKGROUND_POSITION_BOTTOM_LEFT = "bottom left";
		public const string BACKGROUND_POSITION_BOTTOM_CENTER = "bottom center";
		public const string BACKGROUND_POSITION_BOTTOM_RIGHT = "bottom right";
		public const string BACKGROUND_SIZE_PROP = "background-size";
		/// <summary>
		/// background-origin values naming the box from which an image is positioned.
		/// </summary>
		public const string BACKGROUND_ORIGIN_PROP = "background-origin";
		public const string BACKGROUND_ORIGIN_BORDER = "border";
		public const string BACKGROUND_ORIGIN_PADDING = "padding";
		public const string BACKGROUND_ORIGIN_CONTENT = "content";

		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		[com.ms.vjsharp.cor.JavaFlags(4227073)]
		public override string ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}

		public BACKGROUNDS()
		{
		}
	}
}
}
