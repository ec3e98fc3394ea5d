using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

namespace genrap.rtfimporter.utils {
    
    
    /// <summary>
    /// RTF table-related control words. The underlying string value is the RTF control
    /// word itself without any parameters and without any leading '\'. The
    /// underlying string value corresponds to the control words official name, save
    /// a few exceptions marked by comment.
    /// </summary>
    public class RtfTableControlWords {
        
        /// <summary>
        /// (tr).
        /// </summary>
        public const string ROW_DEFAULTS = "trowd";
        
        /// <summary>
        /// (tr).
        /// </summary>
        public const string ROW_END = "row";
        
        /// <summary>
        /// (tr). The latest \ts control word effects tables.
        /// </summary>
        public const string STYLE = "ts";
        
        /// <summary>
        /// (part of cell). <r>\trgaph</r> changes only half the cell spacing. Note,
        /// however, that the trailing right end of a last cell in a row is also half the cell
        /// spacing. Half the left spacing and half the right spacing are the gap between actual cell
        /// contents.
        /// </summary>
        public const string HALF_CELL_SPACING = "trgaph";
        
        /// <summary>
        /// (tr).
        ///  Autoformat table widths.
        /// </summary>
        public const string AUTOFIT_CELLS = "trautofit";
        
        /// <summary>
        /// (cell). Count from zero indices.
        /// </summary>
        public const string CELL_WIDTH = "clwWidth";
        
        /// <summary>
        /// (cell).
        /// </summary>
        public const string CELL_WIDTH_FORMAT = "clftsWidth";
        
        /// <summary>
        /// (tr).
        /// </summary>
        public const string ROW_WIDTH = "trwWidth";
        
        /// <summary>
        /// (tr).
        /// </summary>
        public const string ROW_WIDTH_FORMAT = "trftsWidth";
        
        /// <summary>
        /// (tr). Note that current practice uses absolute right edge positions
        /// in contrast to the RTF documentation. Since RTF of Words version 8 is parsed
        /// this way this class maintains this behaviour. However, internally cell positions
        /// are calculated relative to the position of the left edge of the row as specified
        /// by the \trleft control word.
        /// </summary>
        public const string CELL_DEF_END = "cellx";
        
        /// <summary>
        /// (cell).
        /// </summary>
        public const string CELL_END = "cell";
        
        /// <summary>
        /// (cell).
        /// </summary>
        public const string IN_TABLE = "intbl";
        
        /// <summary>
        /// (cell). Nested table cell.
        /// </summary>
        public const string NESTED_CELL_END = "nestcell";
        
        /// <summary>
        /// (tr). Nested table cell.
        /// </summary>
        public const string NESTED_ROW_END = "nestrow";
        
        /// <summary>
        /// (tr). Nested table cell.
        /// </summary>
        public const string NESTED_PROPS = "nesttableprops";

        /// <summary>
        /// (tr). <code>\itap</code> indicates the nesting level. The root
        /// table is <code>itap=0</code>. This essentially is the Word 97 way to
        /// specify nesting. Also compare <code>\nestcell</code> and
        /// <code>\nestrow</code>.
        /// </summary>
        public const string NESTING_LEVEL = "itap";
        
        /// <summary>
        /// (tr). Table left edge position. Indicates the absolute left bound of the cells
        /// in this row.
        /// </summary>
        public const string LEFT_EDGE_POS = "trleft";
        
        /// <summary>
        /// (tr). Word 6, Word 2 (Ver 1).
        /// </summary>
        public const string ROW_HEIGHT = "trrh";
        
        /// <summary>
        /// (tr).
        /// </summary>
        public const string ROW_INDEX = "irow";
        
        /// <summary>
        /// (tr).
        /// </summary>
        public const string ROW_INDEX_BAND = "irowband";
        
        /// <summary>
        /// (tr). Indicates last row of the table.
        /// </summary>
        public const string LAST_ROW = "lastrow";
        
        /// <summary>
        /// (tr). Specifies that a row should be repeated at the
        /// top of each new page on which the table continues. Word 6.
        /// </summary>
        public const string REPEAT_HEADER = "trhdr";
        
        /// <summary>
        /// (tr). Specifies that a row should be kept together on one page.
        /// Default: row flows over multiple pages.
        /// </summary>
        public const string UNSPLITTABLE_ROW = "trkeep";
        
        /// <summary>
        /// (cell). Left cell padding. Word 6.
        /// </summary>
        public const string LEFT_CELL_PADDING = "clpadt";
        
        /// <summary>
        /// (cell). Right cell padding. Word 6.
        /// </summary>
        public const string RIGHT_CELL_PADDING = "clpadr";
        
        /// <summary>
        /// (cell). Top cell padding. Word 6.
        /// </summary>
        public const string TOP_CELL_PADDING = "clpadl";
        
        /// <summary>
        /// (cell). Bottom cell padding. Word 6.
        /// </summary>
        public const string BOTTOM_CELL_PADDING = "clpadb";
        
        /// <summary>
        /// (cell). Left cell padding.
        /// </summary>
        public const string LEFT_CELL_PADDING_FORMAT = "clpadft";
        
        /// <summary>
        /// (cell). Right cell padding.
        /// </summary>
        public const string RIGHT_CELL_PADDING_FORMAT = "clpadfr";
        
        /// <summary>
        /// (cell). Top cell padding.
        /// </summary>
        public const string TOP_CELL_PADDING_FORMAT = "clpadfl";
        
        /// <summary>
        /// (cell). Bottom cell padding.
        /// </summary>
        public const string BOTTOM_CELL_PADDING_FORMAT = "clpadfb";

        /// <summary>
        /// (tr). Top row padding. The default value is 15 (0.75 points) if the table has any
        /// border. The default value is 0 (0.0 points) if the table has no borders.
        /// </summary>
        public const string TOP_ROW_PADDING = "trpaddt";

        /// <summary>
        /// (tr).
        /// </summary>
        public const string BOTTOM_ROW_PADDING = "trpaddb";
        
        /// <summary>
        /// (tr).
        /// </summary>
        public const string LEFT_ROW_PADDING = "trpaddl";
        
        /// <summary>
        /// (tr).
        /// </summary>
        public const string RIGHT_ROW_PADDING = "trpaddr";
        
        /// <summary>
        /// (tr).
        /// </summary>
        public const string TOP_ROW_PADDING_FORMAT = "trpaddft";
        
        /// <summary>
        /// (tr).
        /// </summary>
        public const string BOTTOM_ROW_PADDING_FORMAT = "trpaddfb";
        
        /// <summary>
        /// (tr).
        /// </summary>
        public const string LEFT_ROW_PADDING_FORMAT = "trpaddfl";
        
        /// <summary>
        /// (tr).
        /// </summary>
        public const string RIGHT_ROW_PADDING_FORMAT = "trpaddfr";
        
        /// <summary>
        /// (cell).
        /// </summary>
        public const string CELL_VALIGN_TOP = "clvertalt";
        
        /// <summary>
        /// (cell).
        /// </summary>
        public const string CELL_VALIGN_CENTER = "clvertalc";
        
        /// <summary>
        /// (cell).
        /// </summary>
        public const string CELL_VALIGN_BOTTOM = "clvertalb";
        
        /// <summary>
        /// (cell).
        /// </summary>
        public const string RIGHT_CELL_BORDER = "clbrdrr";
        
        /// <summary>
        /// (cell).
        /// </summary>
        public const string LEFT_CELL_BORDER = "clbrdrl";
        
        /// <summary>
        /// (cell).
        /// </summary>
        public const string TOP_CELL_BORDER = "clbrdrt";
        
        /// <summary>
        /// (cell).
        /// </summary>
        public const string BOTTOM_CELL_BORDER = "clbrdrb";
        
        /// <summary>
        /// (tr/cell?). Word 6.
        /// </summary>
        public const string CLEAR_BORDERS = "brdrtbl";
        
        /// <summary>
        /// (cell). Word 6.
        /// </summary>
        public const string CELL_BG_SECONDARY_COLOR_PART = "clshdng";
        
        /// <summary>
        /// (cell).
        /// </summary>
        public const string CELL_BG_PRIMARY_COLOR = "clcfpat";
        
        /// <summary>
        /// (cell).
        /// </summary>
        public const string CELL_BG_SECONDARY_COLOR = "clcbpat";

        /// <summary>
        /// (cell).
        /// Don't apply table-row background shading (only applies to SOME table formats).
        /// </summary>
        public const string CELL_BG_NONE = "clshdrawnil";
        
        /// <summary>
        /// (tr/cell?).
        /// Don't use RTF table support. Word 6. Compare <code>\tabellfcs</code>.
        /// </summary>
        public const string NO_NEST_TABLES = "nonesttables";
        
        /// <summary>
        /// (tr).
        /// </summary>
        public const string ROW_HALIGN_LEFT = "trql";
        
        /// <summary>
        /// (tr).
        /// </summary>
        public const string ROW_HALIGN_CENTER = "trqc";
        
        /// <summary>
        /// (tr).
        /// </summary>
        public const string ROW_HALIGN_RIGHT = "trqr";

        /// <summary>
        /// (cell). Word 2.
        /// </summary>
        public const string ROW_SPAN_BEGIN = "clvmgf";
        
        /// <summary>
        /// (cell). Word 2.
        /// </summary>
        public const string ROW_SPAN_CONTINUE = "clvmrg";
        
        #region Cloneable

        /// <summary>
        /// Cloning goes through the J# runtime first so Java clone semantics apply, including a
        /// CloneNotSupportedException for objects that do not support cloning; only then is a
        /// shallow member copy made and returned.
        /// </summary>
        [JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone() {
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		
		#endregion
		
		#region Object

		/// <summary>
		/// The text comes from the J# runtime's Java-style object string, not from any of the
		/// constants above.
		/// </summary>
		[JavaFlags(4227073)]
		public override string ToString() {
			return ObjectImpl.jloToString(this);
		}
		
		#endregion
        
        #region Inner types

        /// <summary>
        /// The width format values are the numeric parameters that follow the row and cell width
        /// format control words (trftsWidth, clftsWidth), and they say how the matching width value
        /// should be read.
        /// </summary>
        [InnerAttribute, JavaFlags(33)]
        public class WidthFormat {
            
            /// <summary>
            /// Zero means the width value carries no weight and the cell's right edge from cellx
            /// decides the width.
            /// </summary>
            public const int PREFER_CELLX = 0;
            
            /// <summary>
            /// One leaves the width to automatic layout, so any accompanying width value is not
            /// used as a fixed size.
            /// </summary>
            public const int AUTO = 1;
            
            /// <summary>
            /// With two, the width value is read as a percentage and is not converted from twips.
            /// </summary>
            public const int PERCENTAGE = 2;
            
            /// <summary>
            /// Only with three is the width value a length in twips that can be converted with
            /// TwipsHelper.
            /// </summary>
            public const int TWIPS = 3;
            
            #region Constructors

            /// <summary>
            /// This field holds the outer instance passed to the constructor; every nested-type
            /// instance is tied to one outer instance.
            /// </summary>
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never), JavaFlags(32770)]
            private RtfTableControlWords mh;

            /// <summary>
            /// A null outer instance makes the constructor throw a NullReferenceException on
            /// a.GetType(), but only after the field has already been assigned.
            /// </summary>
            public WidthFormat(RtfTableControlWords a) {
                mh = a;
                if (a == null)
                    a.GetType();
            }

            #endregion
            #region Cloneable

            [JavaFlags(4227077)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual object MemberwiseClone() {
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			
			#endregion
			#region Object

			[JavaFlags(4227073)]
			public override string ToString() {
				return ObjectImpl.jloToString(this);
			}
			
			#endregion
		}
        
        /// <summary>
        /// The padding format values are the numeric parameters of the cell and row padding format
        /// control words, such as clpadft and trpaddfl.
        /// </summary>
        [InnerAttribute, JavaFlags(33)]
        public class PaddingFormat {
            
            /// <summary>
            /// Zero means the padding value is ignored and the spacing implied by trgaph applies.
            /// </summary>
            public const int PREFER_TRGAPH = 0;
            
            /// <summary>
            /// Three means the padding value is in twips; the values one and two have no constant
            /// here.
            /// </summary>
            public const int TWIPS = 3;
            
            #region Constructors

            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never), JavaFlags(32770)]
            private RtfTableControlWords mi;
            
            /// <summary>
            /// As with WidthFormat, a null outer instance makes the constructor throw after the
            /// field has been assigned.
            /// </summary>
            public PaddingFormat(RtfTableControlWords a) {
                mi = a;
                if (a == null)
                    a.GetType();
            }

            #endregion
            #region Cloneable

            [JavaFlags(4227077)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual object MemberwiseClone() {
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			
			#endregion
			#region Object

			[JavaFlags(4227073)]
			public override string ToString() {
				return ObjectImpl.jloToString(this);
			}
			
			#endregion
		}

		#endregion
	}
}
