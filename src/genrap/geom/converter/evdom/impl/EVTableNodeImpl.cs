/*
 * Presents a report-schema table and its rendered table node as a tree that callers read one step
 * at a time: the table hands out its visible rows, each row hands out its visible cells, and each
 * cell exposes a style and a content node. The constructor computes column visibility once from
 * the selection accessor's whole-column modifiers. Those flags feed the column-width calculation,
 * and the resulting widths then bound the table indent. Row visibility is checked on demand
 * instead of being cached. The table's currentRow is shared state that a RowNode reads both when
 * it is built and on every tryGetNextCell call, so a row's cells must be read before tryGetNextRow
 * is called again. Cells the schema marks as covered, and cells with no rendered content, get
 * their own small node types.
 */
using System.ComponentModel;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

namespace genrap.geom.converter.evdom.impl
{
    using genrap.geom.data.formating;
    using genrap.geom.converter.evdom.impl.types;
    using genrap.geom.converter.evdom.types;
    using genrap.reportschema;
    using genrap.reportschema.document;
    using genrap.reportschema.@base;
    using genrap.geom.converter.evdom.helpers.types;
    using genrap.geom.converter.evdom.intf;
    using genrap.geom.arrays.types;
    using genrap.geom.converter.evdom.helpers.links;
    using genrap.geom.converter.evdom.helpers;
    using genrap.geom.common;
    using genrap.geom.rdom.intf;
    
    
    [JavaFlags(32)]
    [JavaInterfaces("1;genrap/geom/converter/evdom/intf/EVDOM+EVTableNode;")]
    public class EVTableNodeImpl : EVDOM.EVTableNode
    {
        private readonly RDOM.TableNode tableNode;
        private readonly RSTable rsTable;
        private readonly TextMetrics tm;
        private readonly TableSelAccessor tableSelAcc;
        /// <summary>
        /// One flag per column in column order, true when the column is shown; consumed by the
        /// width calculation.
        /// </summary>
        private readonly BoolList cellVisible;
        private readonly Dim contextDim;
        /// <summary>
        /// May be null; cell links are only looked up through it when no parent link was passed in.
        /// </summary>
        private readonly TableLinkAccessor tableLinkAccOrNull;
        /// <summary>
        /// When not null, this link is used for every cell and per-cell lookup is skipped.
        /// </summary>
        private readonly string parentLinkOrNull;
        
        /// <summary>
        /// One width per column, indexed by column number, as computed for the context width and
        /// the visible columns.
        /// </summary>
        private readonly RealWidths realWidths;
        private readonly TableStyle tableStyle;
        
        /// <summary>
        /// Index of the row last returned by tryGetNextRow: -1 before the first call, and -1 again
        /// once the rows run out.
        /// </summary>
        private int currentRow;
        
        public EVTableNodeImpl(RDOM.TableNode tableNode, TextMetrics tm, TableSelAccessor tableSelAcc, Dim contextDim, TableLinkAccessor linkAccOrNull, string parentLinkOrNull) : 
                base()
        {
            this.tableNode = tableNode;
            this.rsTable = tableNode.getRS();
            this.tm = tm;
            this.tableSelAcc = tableSelAcc;
            this.contextDim = contextDim;
            this.tableLinkAccOrNull = linkAccOrNull;
            this.parentLinkOrNull = parentLinkOrNull;
            
            // The order of these three calls matters: getRealWidths reads cellVisible and
            // getTableStyle reads realWidths, so reordering them would read unset fields.
            this.cellVisible = this.calculateCellVisibility();
            this.realWidths = this.getRealWidths();
            this.tableStyle = this.getTableStyle();
            
            this.currentRow = -1;
        }
        
        /// <summary>
        /// Builds the table style from the schema's alignment, border thickness and background,
        /// with the indent limited to the space the columns leave free. For example, a context
        /// width of 600 with columns summing to 500 leaves 100, so a schema indent of 150 becomes
        /// 100 while an indent of 40 is kept. If the columns are wider than the context, the
        /// leftover is negative and becomes the indent whenever the schema indent is larger.
        /// </summary>
        private TableStyle getTableStyle()
        {
            Length tableWidth = LengthHelper.createLogPx(this.contextDim.getW());
            Length sumOfWidth = LengthHelper.createZero();
            for (int c = 0; c < this.realWidths.size(); c++)
            {
                sumOfWidth = LengthHelper.add(sumOfWidth, this.realWidths.get(c).getWidth());
            }
            
            Length tableFillerWidth = LengthHelper.sub(tableWidth, sumOfWidth);
            Length indent;
            if (LengthHelper.cmp(tableFillerWidth, this.rsTable.getIndent()) < 0)
            {
                indent = tableFillerWidth;
            }
            else
            {
                indent = rsTable.getIndent();
            }
            
            return TableStyle.create(this.rsTable.getHAlign(), indent, null, this.rsTable.getAddBorderThickness(), this.rsTable.getBackgroundStyle());
        }
        
        /*<editor-fold desc="EVTableNode">*/
        
        /*
         * @see genrap.geom.converter.evdom.intf.EVDOM.EVTableNode#getStyle()
         */
        public virtual TableStyle getStyle()
        {
            return this.tableStyle;
        }
        
        /*
         * @see genrap.geom.converter.evdom.intf.EVDOM.EVTableNode#tryGetNextRow()
         */
        public virtual EVDOM.EVTableRowNode tryGetNextRow()
        {
            // Starting from -1 makes the first call find the first shown row. After the last shown
            // row, currentRow becomes -1 and null is returned, so a further call would start again
            // from the top.
            this.currentRow = this.getNextRow(this.currentRow);
            EVDOM.EVTableRowNode rowNode;
            if (this.currentRow == -1)
            {
                rowNode = null;
            }
            else
            {
                rowNode = this.createRowNode();
            }
            return rowNode;
        }
        
        private EVDOM.EVTableRowNode createRowNode()
        {
            // The new row node takes its style from currentRow as it stands now, so it must be
            // created after currentRow is advanced.
            return new EVTableNodeImpl.RowNode(this);
        }
        
        /// <summary>
        /// Re-evaluates each column's visibility from the selection accessor instead of reading the
        /// cached cellVisible flags.
        /// </summary>
        private int countVisibleCols()
        {
            int count = 0;
            for (int i = 0; i < this.tableNode.getNumCols(); i++)
            {
                if (this.isColShown(i))
                {
                    count++;
                }
            }
            
            return count;
        }
        
        private TableRowStyle getTableRowStyle(int currentRow)
        {
            // The height comes from the schema row and may be absent, as tryGetHeight suggests.
            return TableRowStyle.create(this.rsTable.getRows().get(currentRow).tryGetHeight());
        }
        
        /// <summary>
        /// Chooses by the kind of schema cell. A real cell gets the width summed over its colspan,
        /// while a covered cell gets only its own column's width. Any other option raises an error
        /// that carries the option.
        /// </summary>
        private EVDOM.EVTableCellNode getCellNode(int row, int col)
        {
            RSTableRow rsTableRow = this.rsTable.getRows().get(row);
            RSTableCellOption cellOpt = rsTableRow.getCells().get(col);
            EVDOM.EVTableCellNode cellNode;
            if (cellOpt.isTableCell())
            {
                RSTableCell rsTableCell = cellOpt.asTableCell();
                
                Length rowCellSize = this.getCellWidth(rsTableCell.getColspan(), col);
                cellNode = this.getCellNode(rsTableCell, rowCellSize, row, col);
            }
            else if (cellOpt.isCovered())
            {
                Length rowCellSize = this.getCellWidth(1, col);
                cellNode = this.createCoveredCell(rowCellSize, row, col);
            }
            else
            {
                throw ocean.common.Err.errM(cellOpt);
            }
            return cellNode;
        }
        
        /// <summary>
        /// Builds a visible cell node. Its content area is as wide as the spanned columns and twice
        /// as high, converted to logical pixels and then reduced by the cell margin; for example, a
        /// spanned width of 80 gives an 80 by 160 area before margins.
        /// </summary>
        private EVDOM.EVTableCellNode getCellNode(RSTableCell rsTableCell, Length colWidth, int row, int col)
        {
            RSCell cell = rsTableCell.getCell();
            Length twiceColWidth = LengthHelper.mul(colWidth, 2);
            Dim regularDim = Dim.create(LengthHelper.calcLogPx(colWidth), LengthHelper.calcLogPx(twiceColWidth));
            RSMargin cellMargin = this.getCellMargin(cell);
            
            Dim contentDim = ContextDim.getContextDim(regularDim, cellMargin);
            
            string cellParentLink = this.parentLinkOrNull;
            TableLinkAccessor tableLinkAcc = this.tableLinkAccOrNull;
            // The link is resolved from the accessor's per-cell entry against the grandparent of
            // the table node, only when no parent link was given.
            if (cellParentLink == null && tableLinkAcc != null)
            {
                cellParentLink = LinksHelper.tryGetLink(tableNode.getParent().getParent(), tableLinkAcc.tryGetLink(row, col));
            }
            
            // This lookup takes the column first and then the row, unlike the other lookups in
            // this class.
            RDOM.ContentNode contentNodeOrNull = this.tableNode.tryGetCell(col, row);
            
            int colspan = rsTableCell.getColspan();
            // Both spans shrink by the hidden lines they cover, the cell's own line included. For
            // example, a colspan of 3 at column 2 with column 3 hidden becomes 2.
            colspan -= this.countHiddenCols(col, colspan);
            
            int rowspan = rsTableCell.getRowspan();
            rowspan -= this.countHiddenRows(row, rowspan);
            
            ContentSelAccessor contSelAccess = this.tableSelAcc.getContentAccessor(row, col);
            
            BackgroundStyle cellBgStyle;
            EVDOM.EVContentNode contentNode;
            // A cell with rendered content gets a full content node and a background that may come
            // from that content. An empty cell gets a transparent solid fill and an empty content
            // node.
            if (contentNodeOrNull != null)
            {
                cellBgStyle = this.getCellBgColor(contentNodeOrNull, contSelAccess, cell);
                contentNode = new EVContentNodeImpl(contentNodeOrNull, this.tm, contSelAccess, contentDim, cellParentLink);
            }
            else
            {
                cellBgStyle = BackgroundStyle.createSolidFill(Color.createTransparent());
                contentNode = this.createEmptyContentNode();
            }
            
            // The style stores only this column's own width from realWidths, while the content
            // area above used the width summed over the span.
            TableCellStyle cellStyle = TableCellStyle.createVisible(VisibleCell.create(this.getCellBorders(row, col), this.realWidths.get(col).getWidth(), colspan, rowspan, cell.getVAlign(), cellMargin, cellBgStyle));
            return this.createCellNode(contentNode, cellStyle);
        }
        
        private EVDOM.EVTableCellNode createCellNode(EVDOM.EVContentNode evContentNode, TableCellStyle cellStyle)
        {
            return new EVTableNodeImpl.CellNode(this, cellStyle, evContentNode);
        }
        
        private EVDOM.EVTableCellNode createCoveredCell(Length colWidth, int row, int col)
        {
            return new EVTableNodeImpl.CoveredCellNode(this, row, col, colWidth);
        }
        
        /// <summary>
        /// Both border arrays are indexed by row first and then column. Left and top borders are
        /// taken at the cell's own position, while right and bottom borders come from the next
        /// shown column and row, which skips the lines of hidden columns or rows in between.
        /// </summary>
        private TableCellBorders getCellBorders(int row, int col)
        {
            RSBorderLinesArray horizBorders = this.rsTable.getHorizBorders();
            RSBorderLinesArray vertBorders = this.rsTable.getVertBorders();
            
            return TableCellBorders.create(vertBorders.get(row).get(col), horizBorders.get(row).get(col), this.getRightBorder(vertBorders, row, col), this.getBottomBorder(horizBorders, row, col));
        }
        
        private RSBorderLine getBottomBorder(RSBorderLinesArray hBorders, int row, int col)
        {
            int nextRow = this.getNextRow(row);
            int bottomBorderRow = row + 1;
            if (nextRow != -1)
            {
                bottomBorderRow = nextRow;
            }
            return hBorders.get(bottomBorderRow).get(col);
        }
        
        /// <summary>
        /// Same rule for columns: the next shown column's vertical line, or col + 1 when no later
        /// column is shown.
        /// </summary>
        private RSBorderLine getRightBorder(RSBorderLinesArray vBorders, int row, int col)
        {
            int nextCell = this.getNextCell(col);
            int rightBorderCell = col + 1;
            if (nextCell != -1)
            {
                rightBorderCell = nextCell;
            }
            return vBorders.get(row).get(rightBorderCell);
        }
        
        /// <summary>
        /// Returns the first shown row after from, or -1 when there is none; passing -1 scans from
        /// row 0.
        /// </summary>
        private int getNextRow(int from)
        {
            for (int row = from + 1; row < this.tableNode.getNumRows(); row++)
            {
                if (this.isRowShown(row))
                {
                    return row;
                }
            }
            
            return -1;
        }
        
        /// <summary>
        /// Returns the first shown column after from, or -1. It drives both cell iteration and the
        /// choice of right border.
        /// </summary>
        private int getNextCell(int from)
        {
            for (int col = from + 1; col < this.tableNode.getNumCols(); col++)
            {
                if (this.isColShown(col))
                {
                    return col;
                }
            }
            
            return -1;
        }
        
        /// <summary>
        /// Adds the width of column ix to the widths of the shown columns among the next colspan -
        /// 1 columns. Column ix is counted whether or not it is shown. For example, widths 50, 30
        /// and 20 with colspan 3 at ix 0 and column 1 hidden give 70.
        /// </summary>
        private Length getCellWidth(int colspan, int ix)
        {
            Length colWidth = this.realWidths.get(ix).getWidth();
            int loop_to = ix + colspan - 1;
            int i;
            for (i = ix + 1; i <= loop_to; i++)
            {
                if (this.isColShown(i))
                {
                    colWidth = LengthHelper.add(colWidth, this.realWidths.get(i).getWidth());
                }
            }
            
            return colWidth;
        }
        
        /// <summary>
        /// Wraps each computed width in a RealWidth in column order, assigning each add result back
        /// to ret.
        /// </summary>
        private RealWidths getRealWidths()
        {
            RealWidths ret = RealWidths.EMPTY;
            
            LengthArray cellWidths = ColumnWidths.calcCellWidths(this.rsTable, this.contextDim.getW(), this.cellVisible);
            
            for (int c = 0; c < cellWidths.size(); c++)
            {
                Length current = cellWidths.get(c);
                ret = ret.add(RealWidth.create(current));
            }
            
            return ret;
        }
        
        private EVDOM.EVContentNode createEmptyContentNode()
        {
            return new EVTableNodeImpl.EmptyContentNode(this);
        }
        
        /// <summary>
        /// Counts hidden rows from rowIx through rowIx + rowspan - 1, the cell's own row included.
        /// </summary>
        private int countHiddenRows(int rowIx, int rowspan)
        {
            int count = 0;
            for (int i = 0; i < rowspan; i++)
            {
                if (!this.isRowShown(rowIx + i))
                {
                    count++;
                }
            }
            
            return count;
        }
        
        /// <summary>
        /// Here rowspan holds the colspan passed by getCellNode; counts hidden columns from colIx
        /// through colIx + rowspan - 1.
        /// </summary>
        private int countHiddenCols(int colIx, int rowspan)
        {
            int count = 0;
            for (int i = 0; i < rowspan; i++)
            {
                if (!this.isColShown(colIx + i))
                {
                    count++;
                }
            }
            
            return count;
        }
        
        /// <summary>
        /// Evaluates each column against the current selection values, true meaning shown.
        /// </summary>
        private BoolList calculateCellVisibility()
        {
            bool res;
            
            BoolList ret = BoolList.EMPTY;
            for (int col = 0; col < tableNode.getNumCols(); col++)
            {
                res = !tableNode.isHidden(this.tableSelAcc.getWholeColModifiers(tableNode.getRS(), col), this.tableSelAcc.getSelValues());
                ret = ret.add(res);
            }
            
            return ret;
        }
        
        /// <summary>
        /// Recomputed on every call from the whole-row modifiers and the selection values.
        /// </summary>
        private bool isRowShown(int row)
        {
            return !tableNode.isHidden(this.tableSelAcc.getWholeRowModifiers(tableNode.getRS(), row), this.tableSelAcc.getSelValues());
        }
        
        private bool isColShown(int col)
        {
            return !tableNode.isHidden(this.tableSelAcc.getWholeColModifiers(tableNode.getRS(), col), this.tableSelAcc.getSelValues());
        }
        
        /// <summary>
        /// A margin set on the cell takes precedence; otherwise the table's margin applies.
        /// </summary>
        private RSMargin getCellMargin(RSCell rsCell)
        {
            RSMargin cellMarginOrNull = rsCell.tryGetMargin();
            RSMargin margin;
            if ((object) cellMarginOrNull != null)
            {
                margin = cellMarginOrNull;
            }
            else
            {
                margin = this.rsTable.getMargin();
            }
            return margin;
        }
        
        /// <summary>
        /// A background colour supplied by the rendered content for this selection overrides the
        /// schema cell's background style and is turned into a solid fill.
        /// </summary>
        private BackgroundStyle getCellBgColor(RDOM.ContentNode cellContent, ContentSelAccessor contSelAccess, RSCell rsCell)
        {
            Color cellContentBgColorOrNull = cellContent.tryGetBgColor(contSelAccess);
            BackgroundStyle bgStyle;
            if ((object) cellContentBgColorOrNull != null)
            {
                bgStyle = BackgroundStyle.createSolidFill(cellContentBgColorOrNull);
            }
            else
            {
                bgStyle = rsCell.getBackgroundStyle();
            }
            return bgStyle;
        }
        
        /*</editor-fold>*/
        /*<editor-fold desc="auto generated object methods">*/
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
            // ObjectImpl.clone(this) runs first, then the runtime's shallow copy is returned.
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        
        [JavaFlags(4227073)]
        public override string ToString()
        {
            return ObjectImpl.jloToString(this);
        }
        /*</editor-fold>*/
        [JavaFlags(32)]
        [JavaInterfaces("1;genrap/geom/converter/evdom/intf/EVDOM+EVTableRowNode;")]
        [InnerAttribute()]
        public class RowNode : EVDOM.EVTableRowNode
        {
            /*<editor-fold desc="instance fields">*/
            [JavaFlags(32770)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            private EVTableNodeImpl owner;
            /// <summary>
            /// Fixed at construction from the owner's currentRow at that moment.
            /// </summary>
            private readonly TableRowStyle style;
            
            /// <summary>
            /// Column last returned by tryGetNextCell; -1 before the first call and after the last
            /// shown column.
            /// </summary>
            private int currentCell;
            /*</editor-fold>*/
            
            /*<editor-fold desc="EVTableRowNode">*/
            /*
             * @see genrap.geom.converter.evdom.intf.EVDOM.EVTableRowNode#getStyle()
             */
            public virtual TableRowStyle getStyle()
            {
                return this.style;
            }
            
            /*
             * @see genrap.geom.converter.evdom.intf.EVDOM.EVTableRowNode#tryGetNextCell()
             */
            public virtual EVDOM.EVTableCellNode tryGetNextCell()
            {
                // The owner's currentRow is read when this method is called, not stored per row,
                // so all of this row's cells must be read before the table moves on to another
                // row.
                this.currentCell = this.owner.getNextCell(this.currentCell);
                EVDOM.EVTableCellNode cellNode;
                if (this.currentCell == -1)
                {
                    cellNode = null;
                }
                else
                {
                    cellNode = this.owner.getCellNode(this.owner.currentRow, this.currentCell);
                }
                return cellNode;
            }
            
            /// <summary>
            /// Equals the number of cells tryGetNextCell yields, since both walk the shown columns,
            /// covered ones included.
            /// </summary>
            public virtual int getCellCount()
            {
                int count = this.owner.countVisibleCols();
                return count;
            }
            /*</editor-fold>*/
            /*<editor-fold desc="instance methods">*/
            public virtual void reset()
            {
                // Lets the same row be walked again from its first shown column.
                this.currentCell = -1;
            }
            /*</editor-fold>*/
            
            public RowNode(EVTableNodeImpl owner) : 
                    base()
            {
                this.owner = owner;
                if (owner == null)
                    ObjectImpl.getClass(owner);
                this.style = this.owner.getTableRowStyle(this.owner.currentRow);
                
                this.currentCell = -1;
            }
            /*<editor-fold desc="auto generated object methods">*/
            [JavaFlags(4227077)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            [JavaFlags(4227073)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }
            /*</editor-fold>*/
        }
        [JavaFlags(32)]
        [InnerAttribute()]
        [JavaInterfaces("1;genrap/geom/converter/evdom/intf/EVDOM+EVTableCellNode;")]
        public class CellNode : EVDOM.EVTableCellNode
        {
            [JavaFlags(16)]
            public readonly EVDOM.EVContentNode contentNode;
            [JavaFlags(16)]
            public readonly TableCellStyle cellStyle;
            [JavaFlags(32770)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            private EVTableNodeImpl owner;
            
            /*<editor-fold desc="EVTableCell">*/
            /*
             * @see genrap.geom.converter.evdom.intf.EVDOM.EVTableCell#getStyle()
             */
            public virtual TableCellStyle getStyle()
            {
                // Fixed when the cell node is built by getCellNode.
                return this.cellStyle;
            }
            
            public virtual bool isCovered()
            {
                // Always false, so getContent can be called on this node.
                return false;
            }
            
            public virtual EVDOM.EVContentNode getContent()
            {
                return this.contentNode;
            }
            /*</editor-fold>*/
            
            public CellNode(EVTableNodeImpl owner, TableCellStyle cellStyle, EVDOM.EVContentNode contentNode) : 
                    base()
            {
                this.owner = owner;
                if (owner == null)
                    ObjectImpl.getClass(owner);
                this.cellStyle = cellStyle;
                this.contentNode = contentNode;
            }
            /*<editor-fold desc="auto generated object methods">*/
            [JavaFlags(4227077)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            [JavaFlags(4227073)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }
            /*</editor-fold>*/
        }
        [JavaFlags(32)]
        [InnerAttribute()]
        [JavaInterfaces("1;genrap/geom/converter/evdom/intf/EVDOM+EVTableCellNode;")]
        public class CoveredCellNode : EVDOM.EVTableCellNode
        {
            /*<editor-fold desc="instance fields">*/
            [JavaFlags(16)]
            public readonly int col;
            [JavaFlags(16)]
            public readonly int row;
            [JavaFlags(16)]
            public readonly Length colWidth;
            [JavaFlags(32770)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            private EVTableNodeImpl owner;
            /*</editor-fold>*/
            
            /*<editor-fold desc="EVTableCell">*/
            /*
             * @see genrap.geom.converter.evdom.intf.EVDOM.EVTableCell#getStyle()
             */
            public virtual TableCellStyle getStyle()
            {
                // Rebuilt on each call from the owner's borders at this position and the
                // single-column width fixed at creation.
                return TableCellStyle.createCovered(CoveredCell.create(this.owner.getCellBorders(this.row, this.col), this.colWidth));
            }
            
            public virtual bool isCovered()
            {
                // Always true; callers must not ask this node for content.
                return true;
            }
            
            public virtual EVDOM.EVContentNode getContent()
            {
                // Covered cells have no content, so this always raises an error; check isCovered
                // first.
                throw ocean.common.Err.err();
            }
            /*</editor-fold>*/
            
            public CoveredCellNode(EVTableNodeImpl owner, int row, int col, Length colWidth) : 
                    base()
            {
                this.owner = owner;
                if (owner == null)
                    ObjectImpl.getClass(owner);
                this.row = row;
                this.col = col;
                this.colWidth = colWidth;
            }
            /*<editor-fold desc="auto generated object methods">*/
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [JavaFlags(4227077)]
            public virtual object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            [JavaFlags(4227073)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }
            /*</editor-fold>*/
        }
        [JavaFlags(32)]
        [InnerAttribute()]
        [JavaInterfaces("1;genrap/geom/converter/evdom/intf/EVDOM+EVContentNode;")]
        public class EmptyContentNode : EVDOM.EVContentNode
        {
            /*<editor-fold desc="instance fields">*/
            [JavaFlags(32770)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            private EVTableNodeImpl owner;
            /*</editor-fold>*/
            
            /*<editor-fold desc="EVContentNode">*/
            /*
             * @see genrap.geom.converter.evdom.intf.EVDOM.EVContentNode#tryGetNext()
             */
            public virtual EVDOM.EVContentElemNode tryGetNext()
            {
                // Has no elements, so the first call already reports the end.
                return null;
            }
            
            public virtual bool isEmpty()
            {
                // Always true, marking the cell as having no rendered content.
                return true;
            }
            /*</editor-fold>*/
            
            public EmptyContentNode(EVTableNodeImpl owner) : 
                    base()
            {
                this.owner = owner;
                if (owner == null)
                    ObjectImpl.getClass(owner);
            }
            /*<editor-fold desc="auto generated object methods">*/
            [JavaFlags(4227077)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            [JavaFlags(4227073)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }
            /*</editor-fold>*/
        }
    }
}
