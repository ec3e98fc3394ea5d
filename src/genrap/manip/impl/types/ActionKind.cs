/*
 * Wraps one of 28 manipulation action payloads in a tagged value whose readonly variant field
 * records which payload type the readonly value field holds. Instances are built through the
 * static create methods, which pair a payload with its fixed variant number. The mk methods first
 * build the payload from raw arguments through that payload type's create and then wrap it.
 * Readers test the kind with an is method and extract it with the matching as method, which
 * re-checks the variant before casting. ToString, equality and the cached hash code all dispatch
 * on the same variant numbers, so a change to the numbering must be made in the factories, the is
 * tests and these methods together.
 */
namespace genrap.manip.impl.types {
    /// <summary>
    /// The attribute names ImmObject, in the runtime's slash-separated notation, as the implemented
    /// interface, matching the base type declared below.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ActionKind : schema.runtime.datatypes.ImmObject {

        /// <summary>
        /// Fixed constant that GetHashCode mixes in when there is no payload, and that it stores in
        /// place of a computed hash of zero.
        /// </summary>
        private const int TYPE_HASH = -449904886;
        /// <summary>
        /// Lazily computed hash code. Zero means it has not been computed yet, which is why
        /// GetHashCode never stores zero here.
        /// </summary>
        private int hash;

        /// <summary>
        /// Discriminator from 0 to 27, set only through the create methods. Each is method compares
        /// it against one of these numbers.
        /// </summary>
        private readonly int variant;
        /// <summary>
        /// Typed as object so one field can hold any of the 28 action types. Its runtime type must
        /// agree with the variant, or the casts in the as methods fail.
        /// </summary>
        private readonly object value;

        /// <summary>
        /// The constructor is private, so every instance comes from a create method, which keeps
        /// the variant and the payload type in agreement.
        /// </summary>
        private ActionKind(int variant, object value) {
            // Zero marks the hash cache as empty until the first GetHashCode call.
            this.hash = 0;
            // Checks through ensure that the payload is not null, before any field is set.
            schema.runtime.err.SchemaException.ensure((value != null ? 1 : 0) != 0);
            this.variant = variant;
            this.value = value;
        }

        /// <summary>
        /// Each create method fixes the variant number for one payload type. This one uses 0, and
        /// the following ones count up by one through 27 in declaration order. The payload goes
        /// straight to the private constructor, so its non-null check applies.
        /// </summary>
        public static ActionKind createGridHeadersCut(GridHeadersCutAction value) {
            return new ActionKind(0, value);
        }

        public static ActionKind createGridFillEmptyCells(GridFillEmptyCellsAction value) {
            return new ActionKind(1, value);
        }

        public static ActionKind createInsertContentElem(InsertContentElemAction value) {
            return new ActionKind(2, value);
        }

        public static ActionKind createInsertParElem(InsertParElemAction value) {
            return new ActionKind(3, value);
        }

        public static ActionKind createJoinPar(JoinParAction value) {
            return new ActionKind(4, value);
        }

        public static ActionKind createParOptimizer(ParOptimizerAction value) {
            return new ActionKind(5, value);
        }

        public static ActionKind createRemoveContentElems(RemoveContentElemsAction value) {
            return new ActionKind(6, value);
        }

        public static ActionKind createRemoveParElems(RemoveParElemsAction value) {
            return new ActionKind(7, value);
        }

        public static ActionKind createSplitPar(SplitParAction value) {
            return new ActionKind(8, value);
        }

        public static ActionKind createSplitTextInPar(SplitTextInParAction value) {
            return new ActionKind(9, value);
        }

        public static ActionKind createTableColsCut(TableColsCutAction value) {
            return new ActionKind(10, value);
        }

        public static ActionKind createTableCellsCut(TableCellsCutAction value) {
            return new ActionKind(11, value);
        }

        public static ActionKind createTableRowsCut(TableRowsCutAction value) {
            return new ActionKind(12, value);
        }

        public static ActionKind createTableRowSplit(TableRowSplitAction value) {
            return new ActionKind(13, value);
        }

        public static ActionKind createTableCellsMerge(TableCellsMergeAction value) {
            return new ActionKind(14, value);
        }

        public static ActionKind createTableCellSplit(TableCellSplitAction value) {
            return new ActionKind(15, value);
        }

        /// <summary>
        /// Variant 16. The grid kinds (0, 1, 16, 18 to 21 and 24) are interleaved with the table
        /// kinds (10 to 15, 17, 22 and 23), so no single number range picks out one family.
        /// </summary>
        public static ActionKind createGridPaste(GridPasteAction value) {
            return new ActionKind(16, value);
        }

        public static ActionKind createTablePaste(TablePasteAction value) {
            return new ActionKind(17, value);
        }

        public static ActionKind createGridColMove(GridColMoveAction value) {
            return new ActionKind(18, value);
        }

        public static ActionKind createGridColsCut(GridColsCutAction value) {
            return new ActionKind(19, value);
        }

        public static ActionKind createGridGroupBy(GridGroupByAction value) {
            return new ActionKind(20, value);
        }

        public static ActionKind createGridUngroup(GridUngroupAction value) {
            return new ActionKind(21, value);
        }

        public static ActionKind createTableRowsAdd(TableRowsAddAction value) {
            return new ActionKind(22, value);
        }

        public static ActionKind createTableColsAdd(TableColsAddAction value) {
            return new ActionKind(23, value);
        }

        public static ActionKind createGridColsAdd(GridColsAddAction value) {
            return new ActionKind(24, value);
        }

        /// <summary>
        /// The factory and accessor names say ChangeHeadersPresence, but the payload type is
        /// PageHeadersPresenceAction. Variant 25 is what ties them together.
        /// </summary>
        public static ActionKind createChangeHeadersPresence(PageHeadersPresenceAction value) {
            return new ActionKind(25, value);
        }

        public static ActionKind createInsertDetailRow(InsertDetailRowAction value) {
            return new ActionKind(26, value);
        }

        /// <summary>
        /// Variant 27, the last number, takes a ReplaceContentElem payload. isReplaceContentElem
        /// and asReplaceContentElem test and read that same number.
        /// </summary>
        public static ActionKind createReplaceContentElem(ReplaceContentElem value) {
            return new ActionKind(27, value);
        }

        /// <summary>
        /// Each mk method forwards its arguments unchanged, in the same order, to the payload
        /// type's static create, then wraps the result with the matching create method. A payload
        /// built here therefore always carries the right variant.
        /// </summary>
        public static ActionKind mkGridHeadersCut(genrap.reportschema.document.RSGrid gr, bool isHeader, bool isPage, int pos) {
            return createGridHeadersCut(GridHeadersCutAction.create(gr, isHeader, isPage, pos));
        }

        /// <summary>
        /// Takes the position, a column range and five booleans, and forwards all eight to
        /// GridFillEmptyCellsAction.create in the same order without checking them here.
        /// </summary>
        public static ActionKind mkGridFillEmptyCells(int pos, int ixCB, int ixCE, bool isHead, bool isPageHead, bool isDetail, bool isFoot, bool isPageFoot) {
            return createGridFillEmptyCells(GridFillEmptyCellsAction.create(pos, ixCB, ixCE, isHead, isPageHead, isDetail, isFoot, isPageFoot));
        }

        public static ActionKind mkInsertContentElem(int pos, genrap.reportschema.document.RSContentElem elem) {
            return createInsertContentElem(InsertContentElemAction.create(pos, elem));
        }

        public static ActionKind mkInsertParElem(int pos, int parPos) {
            return createInsertParElem(InsertParElemAction.create(pos, parPos));
        }

        public static ActionKind mkJoinPar(int pos, int parLen) {
            return createJoinPar(JoinParAction.create(pos, parLen));
        }

        /// <summary>
        /// Passes the paragraph object itself along with the three integers. ActionKind keeps only
        /// the resulting payload, not these arguments.
        /// </summary>
        public static ActionKind mkParOptimizer(genrap.reportschema.document.RSPar par, int pos, int l, int max) {
            return createParOptimizer(ParOptimizerAction.create(par, pos, l, max));
        }

        /// <summary>
        /// beforeOrNull and afterOrNull are passed on exactly as given. Any handling of null
        /// happens inside RemoveContentElemsAction.create, not here.
        /// </summary>
        public static ActionKind mkRemoveContentElems(int elemsCount, genrap.reportschema.document.RSContentElem beforeOrNull, genrap.reportschema.document.RSContentElem afterOrNull, int from, int to) {
            return createRemoveContentElems(RemoveContentElemsAction.create(elemsCount, beforeOrNull, afterOrNull, from, to));
        }

        /// <summary>
        /// The argument order differs from mkRemoveContentElems: the element collection, position
        /// and range come first and the neighbouring elements last. They reach
        /// RemoveParElemsAction.create in that same order.
        /// </summary>
        public static ActionKind mkRemoveParElems(genrap.reportschema.document.RSParElems elems, int pos, int from, int to, genrap.reportschema.document.RSContentElem beforeOrNull, genrap.reportschema.document.RSContentElem afterOrNull) {
            return createRemoveParElems(RemoveParElemsAction.create(elems, pos, from, to, beforeOrNull, afterOrNull));
        }

        public static ActionKind mkSplitPar(int pos, int parPos) {
            return createSplitPar(SplitParAction.create(pos, parPos));
        }

        public static ActionKind mkSplitTextInPar(int pos, int parPos, int cPos) {
            return createSplitTextInPar(SplitTextInParAction.create(pos, parPos, cPos));
        }

        public static ActionKind mkTableColsCut(int pos, int ixCB, int ixCE, genrap.reportschema.document.RSTable table) {
            return createTableColsCut(TableColsCutAction.create(pos, ixCB, ixCE, table));
        }

        /// <summary>
        /// The order here is column begin, row begin, column end, row end. mkTableCellsMerge and
        /// mkTablePaste instead take both column bounds before both row bounds, and each passes its
        /// arguments unchanged to its own payload's create.
        /// </summary>
        public static ActionKind mkTableCellsCut(int pos, int ixCB, int ixRB, int ixCE, int ixRE) {
            return createTableCellsCut(TableCellsCutAction.create(pos, ixCB, ixRB, ixCE, ixRE));
        }

        public static ActionKind mkTableRowsCut(int pos, int ixRB, int ixRE, genrap.reportschema.document.RSTable table) {
            return createTableRowsCut(TableRowsCutAction.create(pos, ixRB, ixRE, table));
        }

        public static ActionKind mkTableRowSplit(int pos, int row) {
            return createTableRowSplit(TableRowSplitAction.create(pos, row));
        }

        /// <summary>
        /// Column bounds come before row bounds, and the table is passed last.
        /// </summary>
        public static ActionKind mkTableCellsMerge(int pos, int ixCB, int ixCE, int ixRB, int ixRE, genrap.reportschema.document.RSTable table) {
            return createTableCellsMerge(TableCellsMergeAction.create(pos, ixCB, ixCE, ixRB, ixRE, table));
        }

        public static ActionKind mkTableCellSplit(int pos, int ixCB, int ixRB, int rows, int cols, genrap.reportschema.document.RSTable table) {
            return createTableCellSplit(TableCellSplitAction.create(pos, ixCB, ixRB, rows, cols, table));
        }

        public static ActionKind mkGridPaste(int pos, int col, int newCols) {
            return createGridPaste(GridPasteAction.create(pos, col, newCols));
        }

        /// <summary>
        /// Uses the same column-then-row order as mkTableCellsMerge, with the cross flag placed
        /// just before the table.
        /// </summary>
        public static ActionKind mkTablePaste(int pos, int ixCB, int ixCE, int ixRB, int ixRE, bool cross, genrap.reportschema.document.RSTable table) {
            return createTablePaste(TablePasteAction.create(pos, ixCB, ixCE, ixRB, ixRE, cross, table));
        }

        public static ActionKind mkGridColMove(int pos, int fromCol, int toCol) {
            return createGridColMove(GridColMoveAction.create(pos, fromCol, toCol));
        }

        public static ActionKind mkGridColsCut(int pos, genrap.reportschema.document.RSGrid grid, int ixCB, int ixCE, int colCount) {
            return createGridColsCut(GridColsCutAction.create(pos, grid, ixCB, ixCE, colCount));
        }

        public static ActionKind mkGridGroupBy(int pos) {
            return createGridGroupBy(GridGroupByAction.create(pos));
        }

        /// <summary>
        /// Takes a content element pointer from the selection types rather than a document object.
        /// </summary>
        public static ActionKind mkGridUngroup(int pos, genrap.reportschema.selAndPtrs.RSContentElemPtr ptr) {
            return createGridUngroup(GridUngroupAction.create(pos, ptr));
        }

        /// <summary>
        /// Unlike mkTableColsAdd, this takes no table. Both pass the begin index, the count and the
        /// insert-side flag in that order.
        /// </summary>
        public static ActionKind mkTableRowsAdd(int pos, int ixRB, int rowCount, bool isInsertedUnder) {
            return createTableRowsAdd(TableRowsAddAction.create(pos, ixRB, rowCount, isInsertedUnder));
        }

        public static ActionKind mkTableColsAdd(int pos, int ixCB, int colCount, bool isInsertedAfter, genrap.reportschema.document.RSTable table) {
            return createTableColsAdd(TableColsAddAction.create(pos, ixCB, colCount, isInsertedAfter, table));
        }

        /// <summary>
        /// The grid counterpart of mkTableColsAdd, with the same first four arguments and no table.
        /// </summary>
        public static ActionKind mkGridColsAdd(int pos, int ixCB, int colCount, bool isInsertedAfter) {
            return createGridColsAdd(GridColsAddAction.create(pos, ixCB, colCount, isInsertedAfter));
        }

        /// <summary>
        /// Unlike most mk methods, this takes no position. It hands a whole ReportSchema and a page
        /// count to PageHeadersPresenceAction.create.
        /// </summary>
        public static ActionKind mkChangeHeadersPresence(genrap.reportschema.document.ReportSchema newRS, int pagesCount) {
            return createChangeHeadersPresence(PageHeadersPresenceAction.create(newRS, pagesCount));
        }

        public static ActionKind mkInsertDetailRow(int pos) {
            return createInsertDetailRow(InsertDetailRowAction.create(pos));
        }

        /// <summary>
        /// Wraps its payload with variant 27 through createReplaceContentElem.
        /// </summary>
        public static ActionKind mkReplaceContentElem(int pos) {
            return createReplaceContentElem(ReplaceContentElem.create(pos));
        }

        /// <summary>
        /// Each is method compares variant with the number its create method assigns. Since every
        /// instance carries one of 0 to 27, exactly one is method returns true for any instance.
        /// </summary>
        public virtual bool isGridHeadersCut() {
            return (this.variant == 0 ? 1 : 0) != 0;
        }

        /// <summary>
        /// Each as method passes the result of its is test to ensure before the cast, so the
        /// variant check always runs first. Callers normally test with the matching is method, or
        /// dispatch on the variant, before calling it.
        /// </summary>
        public virtual GridHeadersCutAction asGridHeadersCut() {
            schema.runtime.err.SchemaException.ensure((this.isGridHeadersCut() ? 1 : 0) != 0);
            // The cast relies on the constructor pairing: only createGridHeadersCut stores variant
            // 0, and it accepts only a GridHeadersCutAction.
            return (GridHeadersCutAction)this.value;
        }

        public virtual bool isGridFillEmptyCells() {
            return (this.variant == 1 ? 1 : 0) != 0;
        }

        public virtual GridFillEmptyCellsAction asGridFillEmptyCells() {
            schema.runtime.err.SchemaException.ensure((this.isGridFillEmptyCells() ? 1 : 0) != 0);
            return (GridFillEmptyCellsAction)this.value;
        }

        public virtual bool isInsertContentElem() {
            return (this.variant == 2 ? 1 : 0) != 0;
        }

        public virtual InsertContentElemAction asInsertContentElem() {
            schema.runtime.err.SchemaException.ensure((this.isInsertContentElem() ? 1 : 0) != 0);
            return (InsertContentElemAction)this.value;
        }

        public virtual bool isInsertParElem() {
            return (this.variant == 3 ? 1 : 0) != 0;
        }

        public virtual InsertParElemAction asInsertParElem() {
            schema.runtime.err.SchemaException.ensure((this.isInsertParElem() ? 1 : 0) != 0);
            return (InsertParElemAction)this.value;
        }

        public virtual bool isJoinPar() {
            return (this.variant == 4 ? 1 : 0) != 0;
        }

        public virtual JoinParAction asJoinPar() {
            schema.runtime.err.SchemaException.ensure((this.isJoinPar() ? 1 : 0) != 0);
            return (JoinParAction)this.value;
        }

        public virtual bool isParOptimizer() {
            return (this.variant == 5 ? 1 : 0) != 0;
        }

        public virtual ParOptimizerAction asParOptimizer() {
            schema.runtime.err.SchemaException.ensure((this.isParOptimizer() ? 1 : 0) != 0);
            return (ParOptimizerAction)this.value;
        }

        public virtual bool isRemoveContentElems() {
            return (this.variant == 6 ? 1 : 0) != 0;
        }

        public virtual RemoveContentElemsAction asRemoveContentElems() {
            schema.runtime.err.SchemaException.ensure((this.isRemoveContentElems() ? 1 : 0) != 0);
            return (RemoveContentElemsAction)this.value;
        }

        public virtual bool isRemoveParElems() {
            return (this.variant == 7 ? 1 : 0) != 0;
        }

        public virtual RemoveParElemsAction asRemoveParElems() {
            schema.runtime.err.SchemaException.ensure((this.isRemoveParElems() ? 1 : 0) != 0);
            return (RemoveParElemsAction)this.value;
        }

        public virtual bool isSplitPar() {
            return (this.variant == 8 ? 1 : 0) != 0;
        }

        public virtual SplitParAction asSplitPar() {
            schema.runtime.err.SchemaException.ensure((this.isSplitPar() ? 1 : 0) != 0);
            return (SplitParAction)this.value;
        }

        public virtual bool isSplitTextInPar() {
            return (this.variant == 9 ? 1 : 0) != 0;
        }

        public virtual SplitTextInParAction asSplitTextInPar() {
            schema.runtime.err.SchemaException.ensure((this.isSplitTextInPar() ? 1 : 0) != 0);
            return (SplitTextInParAction)this.value;
        }

        /// <summary>
        /// Variant 10. The neighbouring table kinds are not ordered by rows and columns: cells are
        /// 11 and rows are 12.
        /// </summary>
        public virtual bool isTableColsCut() {
            return (this.variant == 10 ? 1 : 0) != 0;
        }

        public virtual TableColsCutAction asTableColsCut() {
            schema.runtime.err.SchemaException.ensure((this.isTableColsCut() ? 1 : 0) != 0);
            return (TableColsCutAction)this.value;
        }

        public virtual bool isTableCellsCut() {
            return (this.variant == 11 ? 1 : 0) != 0;
        }

        public virtual TableCellsCutAction asTableCellsCut() {
            schema.runtime.err.SchemaException.ensure((this.isTableCellsCut() ? 1 : 0) != 0);
            return (TableCellsCutAction)this.value;
        }

        public virtual bool isTableRowsCut() {
            return (this.variant == 12 ? 1 : 0) != 0;
        }

        public virtual TableRowsCutAction asTableRowsCut() {
            schema.runtime.err.SchemaException.ensure((this.isTableRowsCut() ? 1 : 0) != 0);
            return (TableRowsCutAction)this.value;
        }

        public virtual bool isTableRowSplit() {
            return (this.variant == 13 ? 1 : 0) != 0;
        }

        public virtual TableRowSplitAction asTableRowSplit() {
            schema.runtime.err.SchemaException.ensure((this.isTableRowSplit() ? 1 : 0) != 0);
            return (TableRowSplitAction)this.value;
        }

        public virtual bool isTableCellsMerge() {
            return (this.variant == 14 ? 1 : 0) != 0;
        }

        public virtual TableCellsMergeAction asTableCellsMerge() {
            schema.runtime.err.SchemaException.ensure((this.isTableCellsMerge() ? 1 : 0) != 0);
            return (TableCellsMergeAction)this.value;
        }

        public virtual bool isTableCellSplit() {
            return (this.variant == 15 ? 1 : 0) != 0;
        }

        public virtual TableCellSplitAction asTableCellSplit() {
            schema.runtime.err.SchemaException.ensure((this.isTableCellSplit() ? 1 : 0) != 0);
            return (TableCellSplitAction)this.value;
        }

        public virtual bool isGridPaste() {
            return (this.variant == 16 ? 1 : 0) != 0;
        }

        public virtual GridPasteAction asGridPaste() {
            schema.runtime.err.SchemaException.ensure((this.isGridPaste() ? 1 : 0) != 0);
            return (GridPasteAction)this.value;
        }

        public virtual bool isTablePaste() {
            return (this.variant == 17 ? 1 : 0) != 0;
        }

        public virtual TablePasteAction asTablePaste() {
            schema.runtime.err.SchemaException.ensure((this.isTablePaste() ? 1 : 0) != 0);
            return (TablePasteAction)this.value;
        }

        public virtual bool isGridColMove() {
            return (this.variant == 18 ? 1 : 0) != 0;
        }

        public virtual GridColMoveAction asGridColMove() {
            schema.runtime.err.SchemaException.ensure((this.isGridColMove() ? 1 : 0) != 0);
            return (GridColMoveAction)this.value;
        }

        public virtual bool isGridColsCut() {
            return (this.variant == 19 ? 1 : 0) != 0;
        }

        public virtual GridColsCutAction asGridColsCut() {
            schema.runtime.err.SchemaException.ensure((this.isGridColsCut() ? 1 : 0) != 0);
            return (GridColsCutAction)this.value;
        }

        public virtual bool isGridGroupBy() {
            return (this.variant == 20 ? 1 : 0) != 0;
        }

        public virtual GridGroupByAction asGridGroupBy() {
            schema.runtime.err.SchemaException.ensure((this.isGridGroupBy() ? 1 : 0) != 0);
            return (GridGroupByAction)this.value;
        }

        public virtual bool isGridUngroup() {
            return (this.variant == 21 ? 1 : 0) != 0;
        }

        public virtual GridUngroupAction asGridUngroup() {
            schema.runtime.err.SchemaException.ensure((this.isGridUngroup() ? 1 : 0) != 0);
            return (GridUngroupAction)this.value;
        }

        /// <summary>
        /// Variant 22. The next two numbers, 23 and 24, are the table and grid column additions.
        /// </summary>
        public virtual bool isTableRowsAdd() {
            return (this.variant == 22 ? 1 : 0) != 0;
        }

        public virtual TableRowsAddAction asTableRowsAdd() {
            schema.runtime.err.SchemaException.ensure((this.isTableRowsAdd() ? 1 : 0) != 0);
            return (TableRowsAddAction)this.value;
        }

        public virtual bool isTableColsAdd() {
            return (this.variant == 23 ? 1 : 0) != 0;
        }

        public virtual TableColsAddAction asTableColsAdd() {
            schema.runtime.err.SchemaException.ensure((this.isTableColsAdd() ? 1 : 0) != 0);
            return (TableColsAddAction)this.value;
        }

        public virtual bool isGridColsAdd() {
            return (this.variant == 24 ? 1 : 0) != 0;
        }

        public virtual GridColsAddAction asGridColsAdd() {
            schema.runtime.err.SchemaException.ensure((this.isGridColsAdd() ? 1 : 0) != 0);
            return (GridColsAddAction)this.value;
        }

        public virtual bool isChangeHeadersPresence() {
            return (this.variant == 25 ? 1 : 0) != 0;
        }

        /// <summary>
        /// Returns PageHeadersPresenceAction, the type that createChangeHeadersPresence stores
        /// under variant 25.
        /// </summary>
        public virtual PageHeadersPresenceAction asChangeHeadersPresence() {
            schema.runtime.err.SchemaException.ensure((this.isChangeHeadersPresence() ? 1 : 0) != 0);
            return (PageHeadersPresenceAction)this.value;
        }

        public virtual bool isInsertDetailRow() {
            return (this.variant == 26 ? 1 : 0) != 0;
        }

        public virtual InsertDetailRowAction asInsertDetailRow() {
            schema.runtime.err.SchemaException.ensure((this.isInsertDetailRow() ? 1 : 0) != 0);
            return (InsertDetailRowAction)this.value;
        }

        public virtual bool isReplaceContentElem() {
            return (this.variant == 27 ? 1 : 0) != 0;
        }

        /// <summary>
        /// The last accessor. Variant 27 holds a ReplaceContentElem, a type without the Action
        /// suffix used by the others.
        /// </summary>
        public virtual ReplaceContentElem asReplaceContentElem() {
            schema.runtime.err.SchemaException.ensure((this.isReplaceContentElem() ? 1 : 0) != 0);
            return (ReplaceContentElem)this.value;
        }

        /// <summary>
        /// Dispatches on the variant in the create numbering order, from 0 to 27. Every known
        /// variant lands in an empty branch, so for any instance built by the factories the call
        /// only runs the tests. A variant outside that range reaches the exception returned by
        /// Err.errM.
        /// </summary>
        public virtual void match() {
            // Tests stop at the first match. Because the variant numbers are distinct, the order
            // of tests affects only how many comparisons run.
            if (this.isGridHeadersCut()) {
            } else if (this.isGridFillEmptyCells()) {
            } else if (this.isInsertContentElem()) {
            } else if (this.isInsertParElem()) {
            } else if (this.isJoinPar()) {
            } else if (this.isParOptimizer()) {
            } else if (this.isRemoveContentElems()) {
            } else if (this.isRemoveParElems()) {
            } else if (this.isSplitPar()) {
            } else if (this.isSplitTextInPar()) {
            } else if (this.isTableColsCut()) {
            } else if (this.isTableCellsCut()) {
            } else if (this.isTableRowsCut()) {
            } else if (this.isTableRowSplit()) {
            } else if (this.isTableCellsMerge()) {
            } else if (this.isTableCellSplit()) {
            } else if (this.isGridPaste()) {
            } else if (this.isTablePaste()) {
            } else if (this.isGridColMove()) {
            } else if (this.isGridColsCut()) {
            } else if (this.isGridGroupBy()) {
            } else if (this.isGridUngroup()) {
            } else if (this.isTableRowsAdd()) {
            } else if (this.isTableColsAdd()) {
            } else if (this.isGridColsAdd()) {
            } else if (this.isChangeHeadersPresence()) {
            } else if (this.isInsertDetailRow()) {
            } else if (this.isReplaceContentElem()) {
            } else
                throw ocean.common.Err.errM((object)this);
        }

        /// <summary>
        /// Same dispatch as match, but each branch also calls the matching as method and discards
        /// the payload. As a result, the ensure check and the cast for the instance's own variant
        /// both run.
        /// </summary>
        public virtual void matchUnpack() {
            // Variant 0 is tested first. The order follows the numbering and does not change which
            // branch is taken.
            if (this.isGridHeadersCut()) {
                this.asGridHeadersCut();
            } else if (this.isGridFillEmptyCells()) {
                this.asGridFillEmptyCells();
            } else if (this.isInsertContentElem()) {
                this.asInsertContentElem();
            } else if (this.isInsertParElem()) {
                this.asInsertParElem();
            } else if (this.isJoinPar()) {
                this.asJoinPar();
            } else if (this.isParOptimizer()) {
                this.asParOptimizer();
            } else if (this.isRemoveContentElems()) {
                this.asRemoveContentElems();
            } else if (this.isRemoveParElems()) {
                this.asRemoveParElems();
            } else if (this.isSplitPar()) {
                this.asSplitPar();
            } else if (this.isSplitTextInPar()) {
                this.asSplitTextInPar();
            } else if (this.isTableColsCut()) {
                this.asTableColsCut();
            } else if (this.isTableCellsCut()) {
                this.asTableCellsCut();
            } else if (this.isTableRowsCut()) {
                this.asTableRowsCut();
            } else if (this.isTableRowSplit()) {
                this.asTableRowSplit();
            } else if (this.isTableCellsMerge()) {
                this.asTableCellsMerge();
            } else if (this.isTableCellSplit()) {
                this.asTableCellSplit();
            } else if (this.isGridPaste()) {
                this.asGridPaste();
            } else if (this.isTablePaste()) {
                this.asTablePaste();
            } else if (this.isGridColMove()) {
                this.asGridColMove();
            } else if (this.isGridColsCut()) {
                this.asGridColsCut();
            } else if (this.isGridGroupBy()) {
                this.asGridGroupBy();
            } else if (this.isGridUngroup()) {
                this.asGridUngroup();
            } else if (this.isTableRowsAdd()) {
                this.asTableRowsAdd();
            } else if (this.isTableColsAdd()) {
                this.asTableColsAdd();
            } else if (this.isGridColsAdd()) {
                this.asGridColsAdd();
            } else if (this.isChangeHeadersPresence()) {
                this.asChangeHeadersPresence();
            } else if (this.isInsertDetailRow()) {
                this.asInsertDetailRow();
            } else if (this.isReplaceContentElem()) {
                // Variant 27. Any variant not tested above falls through to the Err.errM exception
                // below.
                this.asReplaceContentElem();
            } else
                throw ocean.common.Err.errM((object)this);
        }

        /// <summary>
        /// Builds "label(payload)". The label is the factory name without its create prefix and
        /// with a lowercase first letter. For example, an instance from createJoinPar prints as
        /// "joinPar(", then the JoinParAction text, then ")".
        /// </summary>
        public override string ToString() {
            if (this.isGridHeadersCut()) {
                // The payload is appended through StringBuffer.append(object), so the text inside
                // the parentheses comes from the payload type's own string form.
                return new java.lang.StringBuffer().append("gridHeadersCut(").append((object)this.asGridHeadersCut()).append(")").ToString();
            }

            if (this.isGridFillEmptyCells()) {
                return new java.lang.StringBuffer().append("gridFillEmptyCells(").append((object)this.asGridFillEmptyCells()).append(")").ToString();
            }

            if (this.isInsertContentElem()) {
                return new java.lang.StringBuffer().append("insertContentElem(").append((object)this.asInsertContentElem()).append(")").ToString();
            }

            if (this.isInsertParElem()) {
                return new java.lang.StringBuffer().append("insertParElem(").append((object)this.asInsertParElem()).append(")").ToString();
            }

            if (this.isJoinPar()) {
                return new java.lang.StringBuffer().append("joinPar(").append((object)this.asJoinPar()).append(")").ToString();
            }

            if (this.isParOptimizer()) {
                return new java.lang.StringBuffer().append("parOptimizer(").append((object)this.asParOptimizer()).append(")").ToString();
            }

            if (this.isRemoveContentElems()) {
                return new java.lang.StringBuffer().append("removeContentElems(").append((object)this.asRemoveContentElems()).append(")").ToString();
            }

            if (this.isRemoveParElems()) {
                return new java.lang.StringBuffer().append("removeParElems(").append((object)this.asRemoveParElems()).append(")").ToString();
            }

            if (this.isSplitPar()) {
                return new java.lang.StringBuffer().append("splitPar(").append((object)this.asSplitPar()).append(")").ToString();
            }

            if (this.isSplitTextInPar()) {
                return new java.lang.StringBuffer().append("splitTextInPar(").append((object)this.asSplitTextInPar()).append(")").ToString();
            }

            if (this.isTableColsCut()) {
                return new java.lang.StringBuffer().append("tableColsCut(").append((object)this.asTableColsCut()).append(")").ToString();
            }

            if (this.isTableCellsCut()) {
                return new java.lang.StringBuffer().append("tableCellsCut(").append((object)this.asTableCellsCut()).append(")").ToString();
            }

            if (this.isTableRowsCut()) {
                return new java.lang.StringBuffer().append("tableRowsCut(").append((object)this.asTableRowsCut()).append(")").ToString();
            }

            if (this.isTableRowSplit()) {
                return new java.lang.StringBuffer().append("tableRowSplit(").append((object)this.asTableRowSplit()).append(")").ToString();
            }

            if (this.isTableCellsMerge()) {
                return new java.lang.StringBuffer().append("tableCellsMerge(").append((object)this.asTableCellsMerge()).append(")").ToString();
            }

            if (this.isTableCellSplit()) {
                return new java.lang.StringBuffer().append("tableCellSplit(").append((object)this.asTableCellSplit()).append(")").ToString();
            }

            // Variant 16 is printed as gridPaste.
            if (this.isGridPaste()) {
                return new java.lang.StringBuffer().append("gridPaste(").append((object)this.asGridPaste()).append(")").ToString();
            }

            if (this.isTablePaste()) {
                return new java.lang.StringBuffer().append("tablePaste(").append((object)this.asTablePaste()).append(")").ToString();
            }

            if (this.isGridColMove()) {
                return new java.lang.StringBuffer().append("gridColMove(").append((object)this.asGridColMove()).append(")").ToString();
            }

            if (this.isGridColsCut()) {
                return new java.lang.StringBuffer().append("gridColsCut(").append((object)this.asGridColsCut()).append(")").ToString();
            }

            if (this.isGridGroupBy()) {
                return new java.lang.StringBuffer().append("gridGroupBy(").append((object)this.asGridGroupBy()).append(")").ToString();
            }

            if (this.isGridUngroup()) {
                return new java.lang.StringBuffer().append("gridUngroup(").append((object)this.asGridUngroup()).append(")").ToString();
            }

            if (this.isTableRowsAdd()) {
                return new java.lang.StringBuffer().append("tableRowsAdd(").append((object)this.asTableRowsAdd()).append(")").ToString();
            }

            if (this.isTableColsAdd()) {
                return new java.lang.StringBuffer().append("tableColsAdd(").append((object)this.asTableColsAdd()).append(")").ToString();
            }

            if (this.isGridColsAdd()) {
                return new java.lang.StringBuffer().append("gridColsAdd(").append((object)this.asGridColsAdd()).append(")").ToString();
            }

            // The label follows the factory name, changeHeadersPresence, not the payload type
            // name.
            if (this.isChangeHeadersPresence()) {
                return new java.lang.StringBuffer().append("changeHeadersPresence(").append((object)this.asChangeHeadersPresence()).append(")").ToString();
            }

            if (this.isInsertDetailRow()) {
                return new java.lang.StringBuffer().append("insertDetailRow(").append((object)this.asInsertDetailRow()).append(")").ToString();
            }

            if (this.isReplaceContentElem()) {
                return new java.lang.StringBuffer().append("replaceContentElem(").append((object)this.asReplaceContentElem()).append(")").ToString();
            }

            // Reached only when no variant test matched. Here the exception comes from
            // SchemaException.err, while match and matchUnpack use Err.errM for the same case.
            throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Two kinds are equal when they hold the same variant and their payloads compare equal
        /// with the payload's Equals. The cached hash field plays no part.
        /// </summary>
        public virtual bool eq(ActionKind obj) {
            // A null argument counts as unequal rather than raising an error.
            if (obj == null) {
                return false;
            }

            // Reference identity short-circuits first. Otherwise the variant numbers must match
            // before Equals is called, so payloads of different action types are never compared
            // with each other.
            return (object)this == (object)obj || this.variant == obj.variant && (this.value == null ? obj.value == null : obj.value != null && this.value.Equals(obj.value));
        }

        /// <summary>
        /// Accepts any object. Anything that is not an ActionKind, including null, is unequal;
        /// ActionKind arguments go through eq.
        /// </summary>
        public override bool Equals(object obj) {
            return obj is ActionKind && this.eq((ActionKind)obj);
        }

        /// <summary>
        /// Computes the hash once and caches it in hash, using zero as the empty marker.
        /// </summary>
        public override int GetHashCode() {
            // Later calls skip straight to the return, because the stored value is never zero.
            if (this.hash == 0) {
                // Spreads the variant with a quadratic. Variant 0 gives 1601; variant 4 gives 4 *
                // (4 - 79) + 1601 = 1301; variant 27 gives 27 * (-52) + 1601 = 197. Over 0 to 27
                // the values fall steadily, so each variant starts from a different positive
                // number.
                int h = this.variant * (this.variant - 79) + 1601;
                // When a payload is present, its hash is XORed into the spread variant value.
                if (this.value != null) {
                    int hA = h;
                    object val = this.value;
                    // Strings use the runtime's string hash and other payloads the runtime's
                    // object hash. The result therefore depends on how each action type hashes,
                    // and equal payloads must hash alike for Equals and GetHashCode to agree.
                    h = hA ^ (val is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string)val) : com.ms.vjsharp.lang.ObjectImpl.hashCode(val));
                } else {
                    // Without a payload, the TYPE_HASH constant is mixed in instead.
                    h ^= TYPE_HASH;
                }

                // A zero result would look like an empty cache and be recomputed on every call, so
                // TYPE_HASH is stored in its place. The field is written without locking, so
                // concurrent first calls may each compute and store the hash.
                this.hash = h != 0 ? h : TYPE_HASH;
            }

            return this.hash;
        }

        /// <summary>
        /// A public method with the same name as object.MemberwiseClone, which hides the inherited
        /// one. The attributes record CloneNotSupportedException as a possible throw and pass a
        /// flag value to the runtime.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            // The runtime's clone hook runs first, and its result is not used. The returned copy
            // comes from the line below.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            // The shallow copy shares the same payload object and carries over the variant and any
            // cached hash. The cached hash stays consistent because it was computed from that same
            // variant and payload.
            return base.MemberwiseClone();
        }
    }
}
