/*
 * Names RTF control words as plain strings without the leading backslash, which
 * RtfGroupAccumulator adds when it writes a control element, so "b" is emitted as "\b ". A few
 * entries are not bare words: they carry a backslash or a leading space, or they are ordinary
 * text, so they cannot go through addControlWord unchanged.
 */
namespace genrap.geom.converter.rtf.utils
{
	public class RtfControlWords
	{
		/// <summary>
		/// A single backslash character, escaped in the C# literal.
		/// </summary>
		public const string SLASH = "\\";
		public const string START = "rtf1";
		public const string ANSI_CODE = "ansi";
		public const string DEFAULT_FONT = "deff1";
		public const string FONT_TABLE = "fonttbl";
		public const string COLOR_TABLE = "colortbl";
		public const string FONT = "f";
		public const string PARAGRAPH_START = "pard";
		public const string PARAGRAPH_END = "par";
		public const string BOLD = "b";
		public const string FONT_SIZE = "fs";
		public const string ITALIC = "i";
		public const string SINGLE_STRIKE = "strike";
		public const string DOUBLE_STRIKE = "striked";
		public const string SINGLE_UNDERLINE = "ul";
		public const string DOUBLE_UNDERLINE = "uldb";
		public const string STRONG_UNDERLINE = "ulth";
		public const string DOTTED_UNDERLINE = "uld";
		public const string DASHED_UNDERLINE = "uldash";
		public const string RED_COLOR = "red";
		public const string BLUE_COLOR = "blue";
		public const string GREEN_COLOR = "green";
		/// <summary>
		/// Both "chcbpat" and "cb" set a character background and take a color-table index as
		/// parameter.
		/// </summary>
		public const string BG_COLOR = "chcbpat";
		public const string BG_COLOR2 = "cb";
		public const string FONT_COLOR = "cf";
		public const string PAPER_WIDTH = "paperw";
		public const string PAPER_HEIGHT = "paperh";
		public const string MARGIN_LEFT = "margl";
		public const string MARGIN_RIGHT = "margr";
		public const string MARGIN_TOP = "margt";
		public const string MARGIN_BOTTOM = "margb";
		public const string LANDSCAPE = "landscape";
		public const string PICTURE = "pict";
		public const string PICTURE_WIDTH = "picwgoal";
		public const string PICTURE_HEIGHT = "pichgoal";
		public const string PICTURE_SCALE_X = "picscalex";
		public const string PICTURE_SCALE_Y = "picscaley";
		public const string PNG_TYPE = "pngblip";
		public const string WMF_TYPE = "wmetafile";
		public const string UNICODE = "u";
		public const string ANSI_CODE_PAGE = "ansicpg";
		public const string ANSI_CODE_LENGTH = "uc";
		public const string TAB_POSITION = "tx";
		public const string TAB = "tab";
		public const string LEFT_ALIGNMENT = "ql";
		public const string CENTER_ALIGNMENT = "qc";
		public const string RIGHT_ALIGNMENT = "qr";
		public const string JUSTIFY_ALIGNMENT = "qj";
		public const string FIRST_LINE_INDENT = "fi";
		public const string LEFT_INDENT = "li";
		public const string RIGHT_INDENT = "ri";
		public const string SPACE_BEFORE = "sb";
		public const string SPACE_AFTER = "sa";
		/// <summary>
		/// "sl" gives line spacing in twips, and "slmult" with 1 makes that value a multiple of
		/// single spacing instead of an exact height.
		/// </summary>
		public const string LINES_SPACE = "sl";
		public const string LINES_SPACING_MULTIPLE = "slmult";
		public const string DEFAULT_TAB = "deftab";
		public const string PLAIN_TEXT = "plain";
		public const string RIGHT_TO_LEFT = "rtlpar";
		public const string BORDER_LEFT = "brdrl";
		public const string BORDER_RIGHT = "brdrr";
		public const string BORDER_BOTTOM = "brdrb";
		public const string BORDER_BETWEEN = "brdrbtw";
		public const string BORDER_TOP = "brdrt";
		public const string BORDER_WIDTH = "brdrw";
		public const string BORDER_STYLE_SINGLE_THICKNESS = "brdrs";
		public const string BORDER_STYLE_DOTTED = "brdrdot";
		public const string BORDER_STYLE_DASHED = "brdrdash";
		public const string BORDER_STYLE_DOT_DASH = "brdrdashd";
		public const string BORDER_MARGIN = "brsp";
		public const string BORDER_COLOR = "brdrcf";
		public const string PAGE_BREAK = "page";
		public const string BREAK = "line";
		public const string PAGE_NUMBER = "chpgn";
		public const string HEADER = "header";
		public const string FOOTER = "footer";
		public const string HEADER_FIRST = "headerf";
		public const string FOOTER_FIRST = "footerf";
		public const string SPECIAL_FIRST_PAGE = "titlepg";
		public const string FIELD = "field";
		public const string FIELD_DEST = "fldinst";
		public const string FIELD_LOCK = "fldlock";
		/// <summary>
		/// These three are field-instruction text rather than control words: HYPERLINK_REF already
		/// holds its backslash and NUMBER_OF_PAGES starts with a space, so addControlWord would
		/// give them an extra backslash and a trailing space.
		/// </summary>
		public const string HYPERLINK = "HYPERLINK";
		public const string HYPERLINK_REF = "\\l";
		public const string RTLCH = "rtlch";
		public const string LTRCH = "ltrch";
		public const string NUMBER_OF_PAGES = " NUMPAGES";
		public const string ANCHOR_START = "bkmkstart";
		public const string ANCHOR_END = "bkmkend";
		public const string STYLE_SHEET = "stylesheet";
		public const string STYLE_SHEET_AUTO = "sautoupd";
		public const string CHARACTER_STYLE = "cs";
		public const string PARAGRAPH_STYLE = "s";
		public const string SECTION_STYLE = "ds";
		/// <summary>
		/// Same value as RtfTableControlWords.STYLE.
		/// </summary>
		public const string TABLE_STYLE = "ts";
		/// <summary>
		/// Ordinary text ending in a space, not a control word.
		/// </summary>
		public const string CHARACTER_STYLE_NAME = "GenRap Style ";
		public const string STYLE_ADDITIVE = "additive";
		public const string STYLE_NEXT = "snext";
		public const string SUPERSCRIPT = "super";
		public const string SUBSCRIPT = "sub";
		public const string NO_SUPER_AND_SUBSCRIPT = "nosupersub";
		public const string SHADOW = "shad";
		/// <summary>
		/// "expnd" measures extra character spacing in quarter points, "expndtw" in twips.
		/// </summary>
		public const string DENSITY_POINTS = "expnd";
		public const string DENSITY_TWIPS = "expndtw";
		/// <summary>
		/// A control symbol rather than a letter word; RtfGroupAccumulator appends a space after
		/// it, as it does after every name other than "*".
		/// </summary>
		public const string NON_BREAKING_SPACE = "~";
		public const string HEADER_FROM_TOP = "headery";
		public const string FOOTER_FROM_BOTTOM = "footery";
		public const string FIELD_DIRTY = "flddirty";
		public const string FIELD_DEFAULT_VALUE = "fldrslt";
		/// <summary>
		/// The accumulator writes this as "\*" with no following space, so the next control word
		/// follows directly, as in "\*\fldinst".
		/// </summary>
		public const string OPTIONAL = "*";
		public const string NO_AUTO_TAB = "notabind";
		public const string GENERATOR = "generator";
		/// <summary>
		/// "shppict" holds the picture for readers that support it, and "nonshppict" holds an
		/// alternative for other readers.
		/// </summary>
		public const string MAIN_IMAGE = "shppict";
		public const string ALTERNATIVE_IMAGE = "nonshppict";
		public const string PARAGRAPH_BACKGROUND_COLOR = "cbpat";

		public RtfControlWords()
		{
		}
	}
}
