/*
 * Names the RTF table control words without the leading backslash, along with the numeric codes
 * that go with the width and padding format words.
 */
namespace genrap.geom.converter.rtf.utils
{
	public class RtfTableControlWords
	{
		/// <summary>
		/// "\trowd" resets row properties, and "\cellx" (CELL_DEF_END) gives each cell's right
		/// edge, so a row definition starts with the first and lists one cellx per cell.
		/// </summary>
		public const string ROW_DEFAULTS = "trowd";
		public const string ROW_END = "row";
		/// <summary>
		/// Same value as RtfControlWords.TABLE_STYLE; AUTOFIT_CELLS and ROW_AUTO_FIT also share
		/// "trautofit".
		/// </summary>
		public const string STYLE = "ts";
		public const string HALF_CELL_SPACING = "trgaph";
		public const string AUTOFIT_CELLS = "trautofit";
		public const string CELL_WIDTH = "clwWidth";
		public const string CELL_WIDTH_FORMAT = "clftsWidth";
		public const string ROW_WIDTH = "trwWidth";
		public const string ROW_WIDTH_FORMAT = "trftsWidth";
		public const string CELL_DEF_END = "cellx";
		public const string CELL_END = "cell";
		public const string IN_TABLE = "intbl";
		/// <summary>
		/// These replace cell and row at nesting levels above 1, with NESTING_LEVEL ("itap") giving
		/// the depth, as RtfHelper.setNestingLevel writes it.
		/// </summary>
		public const string NESTED_CELL_END = "nestcell";
		public const string NESTED_ROW_END = "nestrow";
		public const string NESTED_PROPS = "nesttableprops";
		public const string NESTING_LEVEL = "itap";
		public const string LEFT_EDGE_POS = "trleft";
		public const string ROW_HEIGHT = "trrh";
		public const string ROW_INDEX = "irow";
		public const string ROW_INDEX_BAND = "irowband";
		public const string LAST_ROW = "lastrow";
		public const string REPEAT_HEADER = "trhdr";
		public const string UNSPLITTABLE_ROW = "trkeep";
		/// <summary>
		/// Left pairs with "clpadt" and top with "clpadl", and the format words below use the same
		/// pairing, so change both lists together.
		/// </summary>
		public const string LEFT_CELL_PADDING = "clpadt";
		public const string RIGHT_CELL_PADDING = "clpadr";
		public const string TOP_CELL_PADDING = "clpadl";
		public const string BOTTOM_CELL_PADDING = "clpadb";
		public const string LEFT_CELL_PADDING_FORMAT = "clpadft";
		public const string RIGHT_CELL_PADDING_FORMAT = "clpadfr";
		public const string TOP_CELL_PADDING_FORMAT = "clpadfl";
		public const string BOTTOM_CELL_PADDING_FORMAT = "clpadfb";
		public const string TOP_ROW_PADDING = "trpaddt";
		public const string BOTTOM_ROW_PADDING = "trpaddb";
		public const string TOP_ROW_PADDING_FORMAT = "trpaddft";
		public const string BOTTOM_ROW_PADDING_FORMAT = "trpaddfb";
		public const string CELL_VALIGN_TOP = "clvertalt";
		public const string CELL_VALIGN_CENTER = "clvertalc";
		public const string CELL_VALIGN_BOTTOM = "clvertalb";
		public const string CELL_BG_COLOR = "clcbpat";
		public const string CELL_COLOR_FILL = "clshdng";
		public const string RIGHT_CELL_BORDER = "clbrdrr";
		public const string LEFT_CELL_BORDER = "clbrdrl";
		public const string TOP_CELL_BORDER = "clbrdrt";
		public const string BOTTOM_CELL_BORDER = "clbrdrb";
		public const string CLEAR_BORDERS = "brdrtbl";
		/// <summary>
		/// "clvmgf" marks the first cell of a vertical merge, and "clvmrg" marks each cell merged
		/// into it.
		/// </summary>
		public const string ROWSPAN_BEGIN = "clvmgf";
		public const string ROWSPAN_CONTINUE = "clvmrg";
		public const string ROW_AUTO_FIT = "trautofit";
		public const string ROW_HALIGN_LEFT = "trql";
		public const string ROW_HALIGN_CENTER = "trqc";
		public const string ROW_HALIGN_RIGHT = "trqr";

		public RtfTableControlWords()
		{
		}

		/// <summary>
		/// Parameter values for CELL_WIDTH_FORMAT and ROW_WIDTH_FORMAT; PERCENTAGE widths are in
		/// fiftieths of a percent, as RtfHelper.percentageToRtfPercentage produces.
		/// </summary>
		public class WidthFormat
		{
			public const int PREFER_CELLX = 0;
			public const int AUTO = 1;
			public const int PERCENTAGE = 2;
			public const int TWIPS = 3;
		}


		/// <summary>
		/// Parameter values for the padding format words: 0 defers to HALF_CELL_SPACING, and 3
		/// means twips.
		/// </summary>
		public class PaddingFormat
		{
			public const int PREFER_TRGAPH = 0;
			public const int TWIPS = 3;
		}

	}
}
