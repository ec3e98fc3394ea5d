/*
 * Builds LogicCmd, an immutable tagged union of editor and report commands in which each instance
 * pairs an integer variant with an optional payload object. Commands without arguments are static
 * instances created once, so their factories return the same object on every call. Commands with
 * data are built fresh: the factory boxes primitives into java.lang wrappers and passes the
 * payload to a constructor that rejects null. The mk helpers assemble a payload object from loose
 * arguments and then delegate to the matching create factory, so they never repeat a variant
 * number. Several variants share one payload type, so the payload's type alone does not identify
 * the command.
 */
using System;

using com.ms.vjsharp.cor;

using genrap.convertschema;
using genrap.logic.intf.types;
using genrap.odl.intf.types;
using genrap.odl.intf.types.datatypes;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.expr;
using genrap.odl.intf.types.query;
using genrap.reportschema;
using genrap.reportschema.clipboard;
using genrap.reportschema.document;
using genrap.ufn.intf.types;

using regtypes = genrap.reportschema.@base;

using schema.runtime.datatypes;
using schema.runtime.err;
using ExprFormat = genrap.ufn.intf.types.ExprFormat;

namespace genrap.logic.intf.appliers {
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public partial class LogicCmd : ImmObject {
		private const int TYPE_HASH = 2087049500;
		/// <summary>
		/// Both constructors set hash to 0, and it is the only instance field not marked readonly.
		/// </summary>
		private	int hash;

		/// <summary>
		/// The variant number is the only thing that tells the commands apart. Each factory
		/// passes its own number, and no two factories share one. Renumbering or reusing a
		/// number makes two different commands indistinguishable to anything that switches on it.
		/// </summary>
		private readonly int variant;
		/// <summary>
		/// Holds the command's payload. It stays null for instances built by the one-argument
		/// constructor and is non-null for every instance built by the two-argument one. Its
		/// runtime type depends on the variant: a domain object such as Loc or StyleModify, a
		/// string, or a java.lang.Boolean, Long or Integer wrapping a primitive argument.
		/// </summary>
		private readonly object value;

		/// <summary>
		/// Each payload-free command is built once, with a null payload. The matching factory
		/// returns this object on every call, so two calls to createResetState yield the identical
		/// reference, and no allocation happens on those paths.
		/// </summary>
		static readonly LogicCmd CONST_RESETSTATE = new LogicCmd(0);
		static readonly LogicCmd CONST_STARTAUTOSCROLL = new LogicCmd(1);
		static readonly LogicCmd CONST_STOPAUTOSCROLL = new LogicCmd(2);
		static readonly LogicCmd CONST_SELECTALL = new LogicCmd(7);
		static readonly LogicCmd CONST_EXTERNALDRAGCANCEL = new LogicCmd(13);
		static readonly LogicCmd CONST_MOUSEDRAGGEDCANCEL = new LogicCmd(14);
		static readonly LogicCmd CONST_TOGGLESHOWSPECIALSIGNS = new LogicCmd(16);
		static readonly LogicCmd CONST_TOGGLESHOWTABLELINES = new LogicCmd(17);
		static readonly LogicCmd CONST_TOGGLESHOWALLVARIABLES = new LogicCmd(18);
		static readonly LogicCmd CONST_UNDO = new LogicCmd(33);
		static readonly LogicCmd CONST_REDO = new LogicCmd(34);
		static readonly LogicCmd CONST_MERGECELLS = new LogicCmd(48);
		static readonly LogicCmd CONST_INSERTDETAILSROW = new LogicCmd(49);
		static readonly LogicCmd CONST_SHOWHEADER = new LogicCmd(50);
		static readonly LogicCmd CONST_SHOWFOOTER = new LogicCmd(51);
		static readonly LogicCmd CONST_TOGGLESHOWFORMULAS = new LogicCmd(53);
		static readonly LogicCmd CONST_TOOGLEBREAKGRIDROWS = new LogicCmd(76);
		static readonly LogicCmd CONST_SHOWHIDELASTPAGEFOOTER = new LogicCmd(77);
		static readonly LogicCmd CONST_SHOWHIDEFIRSTPAGEHEADER = new LogicCmd(78);
		static readonly LogicCmd CONST_REMOVEPAGEFOOTER = new LogicCmd(79);
		static readonly LogicCmd CONST_REMOVEPAGEHEADER = new LogicCmd(80);
		static readonly LogicCmd CONST_REMOVEFOOTER = new LogicCmd(81);
		static readonly LogicCmd CONST_REMOVEHEADER = new LogicCmd(82);
		static readonly LogicCmd CONST_SHOWPAGEFOOTER = new LogicCmd(83);
		static readonly LogicCmd CONST_SHOWPAGEHEADER = new LogicCmd(84);
		static readonly LogicCmd CONST_TOGGLEEDITHEADERFOOTER = new LogicCmd(86);
		static readonly LogicCmd CONST_CUT = new LogicCmd(87);
		static readonly LogicCmd CONST_PROCESSDELETE = new LogicCmd(89);
		static readonly LogicCmd CONST_PROCESSBACKSPACE = new LogicCmd(90);
		/// <summary>
		/// From here on the singletons take their variant from named constants such as Close and
		/// ExpandOuter instead of literals. The constant, not the field name, is what fixes the
		/// variant each instance carries.
		/// </summary>
		static readonly LogicCmd CONST_CLOSE = new LogicCmd(Close);
		static readonly LogicCmd CONST_EXPANDOUTER = new LogicCmd(ExpandOuter);
		static readonly LogicCmd CONST_EXPANDINNER = new LogicCmd(ExpandInner);
		static readonly LogicCmd CONST_GROUPBYEXPRS = new LogicCmd(GroupByExprs);
		static readonly LogicCmd CONST_GROUPBYENTITY = new LogicCmd(GroupByEntity);
		static readonly LogicCmd CONST_UNGROUP = new LogicCmd(Ungroup);
		static readonly LogicCmd CONST_ADDGROUPITEMBYEXPR = new LogicCmd(AddGroupItemByExpr);
		static readonly LogicCmd CONST_ADDGROUPITEMBYENTITY = new LogicCmd(AddGroupItemByEntity);
		static readonly LogicCmd CONST_REMOVEGROUPITEM = new LogicCmd(RemoveGroupItem);
		static readonly LogicCmd CONST_CHANGECHARTINTOGRID = new LogicCmd(ChangeChartIntoGrid);
		static readonly LogicCmd CONST_RESETRENDERING = new LogicCmd(ResetRendering);
		static readonly LogicCmd CONST_EXPANDAGGREGATION = new LogicCmd(ExpandAggregation);

		/// <summary>
		/// Private, like the payload constructor, so callers outside the class must go through the
		/// factories. Used by the CONST_ singletons above, it leaves value null, which is how a
		/// command without data is represented.
		/// </summary>
		LogicCmd(int variant) {
			hash = 0;
			this.variant = variant;
			this.value = null;
		}

		/// <summary>
		/// Used by every factory that carries data. The factories forward their argument unchanged,
		/// so a null argument such as createProcessKey(null) arrives here with value == null. The
		/// check runs before either field is assigned.
		/// </summary>
		LogicCmd(int variant, object value) {
			hash = 0;
			// Boxed primitives are never null, so createDefaultSort(false) and createIncPageNo(0)
			// pass this check just as any non-null object does.
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}

		// --------------------------------------------------------------
		// Variant "ResetState" factory method

		public static LogicCmd createResetState() {
			// ResetState carries nothing, so the shared variant-0 instance comes back.
			return CONST_RESETSTATE;
		}

		// --------------------------------------------------------------
		// Variant "StartAutoScroll" factory method

		public static LogicCmd createStartAutoScroll() {
			// Variant 1. Callers can keep this object and compare it by reference, because every
			// call hands back the same one.
			return CONST_STARTAUTOSCROLL;
		}

		// --------------------------------------------------------------
		// Variant "StopAutoScroll" factory method

		public static LogicCmd createStopAutoScroll() {
			// Variant 2, paired with StartAutoScroll at 1. Both are singletons, while setting the
			// scroll location needs a Loc and is variant 3.
			return CONST_STOPAUTOSCROLL;
		}

		// --------------------------------------------------------------
		// Variant "SetAutoScrollLocation" factory method

		public static LogicCmd createSetAutoScrollLocation(Loc value) {
			// A new instance is built per call, since the Loc differs from call to call. A null
			// Loc reaches the constructor's non-null check.
			return new LogicCmd(3, value);
		}

		// --------------------------------------------------------------
		// Variant "ProcessMouse" factory method

		public static LogicCmd createProcessMouse(ELMouseEvent value) {
			// Variant 4 stores the mouse event as given; no field of the event is read here.
			return new LogicCmd(4, value);
		}

		// --------------------------------------------------------------
		// Variant "ContextMenuClosed" factory method

		public static LogicCmd createContextMenuClosed(Pnt value) {
			// Variant 5 carries a Pnt, not the Loc used by variant 3, so a consumer must cast
			// according to the variant.
			return new LogicCmd(5, value);
		}

		// --------------------------------------------------------------
		// Variant "ProcessKey" factory method

		public static LogicCmd createProcessKey(string value) {
			// Variant 6 stores the key as a plain string. createSelectExpression also stores a
			// bare string, so the payload type alone does not tell these two commands apart.
			return new LogicCmd(6, value);
		}

		// --------------------------------------------------------------
		// Variant "SelectAll" factory method

		public static LogicCmd createSelectAll() {
			// Variant 7 is a shared instance, as is every create factory in this class that takes
			// no argument.
			return CONST_SELECTALL;
		}

		// --------------------------------------------------------------
		// Variant "ModifyFont" factory method

		public static LogicCmd createModifyFont(StyleModify value) {
			// Variants 8, 9 and 10 each take a different modifier type (StyleModify, BorderModify,
			// BackgroundStyle) and store it unchanged.
			return new LogicCmd(8, value);
		}

		// --------------------------------------------------------------
		// Variant "ModifyBorder" factory method

		public static LogicCmd createModifyBorder(BorderModify value) {
			return new LogicCmd(9, value);
		}

		// --------------------------------------------------------------
		// Variant "ModifyBackgroundStyle" factory method

		public static LogicCmd createModifyBackgroundStyle(BackgroundStyle value) {
			return new LogicCmd(10, value);
		}

		// --------------------------------------------------------------
		// Variant "ExternalDrag" factory method

		public static LogicCmd createExternalDrag(ExternalDragCmd value) {
			// Variant 11. mkExternalDrag builds the ExternalDragCmd from a location, a clipboard
			// and a flag, then routes through this factory.
			return new LogicCmd(11, value);
		}

		// --------------------------------------------------------------
		// Variant "ExternalDragStop" factory method

		public static LogicCmd createExternalDragStop(ExternalDragStopCmd value) {
			// Variant 12. mkExternalDragStop is the convenience route, and it also supplies the
			// selected remapper array and a force-paste flag.
			return new LogicCmd(12, value);
		}

		// --------------------------------------------------------------
		// Variant "ExternalDragCancel" factory method

		public static LogicCmd createExternalDragCancel() {
			// Variant 13 carries no data, unlike the two drag commands 11 and 12 that precede it.
			return CONST_EXTERNALDRAGCANCEL;
		}

		// --------------------------------------------------------------
		// Variant "MouseDraggedCancel" factory method

		public static LogicCmd createMouseDraggedCancel() {
			return CONST_MOUSEDRAGGEDCANCEL;
		}

		// --------------------------------------------------------------
		// Variant "MouseDroppedOutside" factory method

		public static LogicCmd createMouseDroppedOutside(bool value) {
			// The bool is wrapped in a java.lang.Boolean because the payload is an object that
			// must be non-null. createMouseDroppedOutside(false) therefore builds variant 15 with
			// a non-null Boolean holding false, exactly as true would.
			return new LogicCmd(15, new java.lang.Boolean(value));
		}

		// --------------------------------------------------------------
		// Variant "ToggleShowSpecialSigns" factory method

		public static LogicCmd createToggleShowSpecialSigns() {
			// Variants 16, 17 and 18 are three separate singletons. A toggle command carries no
			// state, so it never says which way to switch; that is left to whatever holds the
			// current setting.
			return CONST_TOGGLESHOWSPECIALSIGNS;
		}

		// --------------------------------------------------------------
		// Variant "ToggleShowTableLines" factory method

		public static LogicCmd createToggleShowTableLines() {
			return CONST_TOGGLESHOWTABLELINES;
		}

		// --------------------------------------------------------------
		// Variant "ToggleShowAllVariables" factory method

		public static LogicCmd createToggleShowAllVariables() {
			return CONST_TOGGLESHOWALLVARIABLES;
		}

		// --------------------------------------------------------------
		// Variant "ChangeTextAlign" factory method

		public static LogicCmd createChangeTextAlign(RSTextAlign value) {
			// Variants 19 to 22 take the enumerations RSTextAlign, RSHAlign, RSVAlign and
			// RSDirection. Each has its own number even though all four are stored the same way.
			return new LogicCmd(19, value);
		}

		// --------------------------------------------------------------
		// Variant "ChangeHAlign" factory method

		public static LogicCmd createChangeHAlign(RSHAlign value) {
			return new LogicCmd(20, value);
		}

		// --------------------------------------------------------------
		// Variant "ChangeVAlign" factory method

		public static LogicCmd createChangeVAlign(RSVAlign value) {
			return new LogicCmd(21, value);
		}

		// --------------------------------------------------------------
		// Variant "ChangeParDirection" factory method

		public static LogicCmd createChangeParDirection(RSDirection value) {
			return new LogicCmd(22, value);
		}

		// --------------------------------------------------------------
		// Variant "ChangeMargins" factory method

		public static LogicCmd createChangeMargins(MarginModify value) {
			// Variant 23 stores a MarginModify. createApplyTableGridCellMarginModify stores the
			// same type under ApplyTableGridCellMarginModify, so the variant, not the payload
			// type, selects what the margins apply to.
			return new LogicCmd(23, value);
		}

		// --------------------------------------------------------------
		// Variant "ChangeHTabSettings" factory method

		public static LogicCmd createChangeHTabSettings(HTabSettingsModify value) {
			// Variant 24 carries HTabSettingsModify and variant 25 carries ParSettingsModify, each
			// as given.
			return new LogicCmd(24, value);
		}

		// --------------------------------------------------------------
		// Variant "ChangeParSettings" factory method

		public static LogicCmd createChangeParSettings(ParSettingsModify value) {
			return new LogicCmd(25, value);
		}

		// --------------------------------------------------------------
		// Variant "InsertHTabPos" factory method

		public static LogicCmd createInsertHTabPos(RSHTabPos value) {
			// Inserting a tab position (26) takes a full RSHTabPos, while removing one (27) takes
			// only a long.
			return new LogicCmd(26, value);
		}

		// --------------------------------------------------------------
		// Variant "RemoveHTabPos" factory method

		public static LogicCmd createRemoveHTabPos(long value) {
			// The long is boxed into java.lang.Long, so createRemoveHTabPos(120) yields variant 27
			// with a Long holding 120. No range is checked here.
			return new LogicCmd(27, new java.lang.Long(value));
		}

		// --------------------------------------------------------------
		// Variant "ChangeBorderLine" factory method

		public static LogicCmd createChangeBorderLine(BorderLineModify value) {
			// Variant 28 carries a BorderLineModify, whereas toggling a border (29) carries only a
			// BorderQualifier.
			return new LogicCmd(28, value);
		}

		// --------------------------------------------------------------
		// Variant "ToggleBorder" factory method

		public static LogicCmd createToggleBorder(BorderQualifier value) {
			return new LogicCmd(29, value);
		}

		// --------------------------------------------------------------
		// Variant "SetDocMargin" factory method

		public static LogicCmd createSetDocMargin(SetDocMarginCmd value) {
			// Variant 30. mkSetDocMargin builds the SetDocMarginCmd from a MarginSide and a
			// regtypes.Length.
			return new LogicCmd(30, value);
		}

		// --------------------------------------------------------------
		// Variant "ChangeHeaderFooterStyle" factory method

		public static LogicCmd createChangeHeaderFooterStyle(HeaderFooterStyle value) {
			// Variants 31 and 32 take HeaderFooterStyle and SpecialHeadersPresence respectively.
			return new LogicCmd(31, value);
		}

		// --------------------------------------------------------------
		// Variant "ChangeSpecialHeaders" factory method

		public static LogicCmd createChangeSpecialHeaders(SpecialHeadersPresence value) {
			return new LogicCmd(32, value);
		}

		// --------------------------------------------------------------
		// Variant "Undo" factory method

		public static LogicCmd createUndo() {
			// Undo (33) and Redo (34) carry nothing, and each is one shared instance.
			return CONST_UNDO;
		}

		// --------------------------------------------------------------
		// Variant "Redo" factory method

		public static LogicCmd createRedo() {
			return CONST_REDO;
		}

		// --------------------------------------------------------------
		// Variant "CreateTable" factory method

		public static LogicCmd createCreateTable(CreateTableCmd value) {
			// Variant 35. mkCreateTable(3, 2) reaches here with CreateTableCmd.create(3, 2),
			// passing columns before rows.
			return new LogicCmd(35, value);
		}

		// --------------------------------------------------------------
		// Variant "CreateChart" factory method

		public static LogicCmd createCreateChart(CreateChartCmd value) {
			// CreateChart (36) and EditChart (37) both start from a ChartDesc in their mk helpers,
			// but they are wrapped in different command types.
			return new LogicCmd(36, value);
		}

		// --------------------------------------------------------------
		// Variant "EditChart" factory method

		public static LogicCmd createEditChart(EditChartCmd value) {
			return new LogicCmd(37, value);
		}

		// --------------------------------------------------------------
		// Variant "ChangeChartElemStyle" factory method

		public static LogicCmd createChangeChartElemStyle(ChangeChartElemStyleCmd value) {
			// Variant 38 wraps a ChartStyleModify inside ChangeChartElemStyleCmd.
			return new LogicCmd(38, value);
		}

		// --------------------------------------------------------------
		// Variant "DeleteChartElem" factory method

		public static LogicCmd createDeleteChartElem(ChangeChartCmd value) {
			// Variant 39 takes a ChangeChartCmd. mkDeleteChartElem builds it from a ChartElemPtr.
			return new LogicCmd(39, value);
		}

		// --------------------------------------------------------------
		// Variant "InsertAnchor" factory method

		public static LogicCmd createInsertAnchor(RSAnchorData value) {
			// InsertAnchor (40) and EditAnchor (41) share the RSAnchorData payload type, so only
			// the variant says which of the two the command is.
			return new LogicCmd(40, value);
		}

		// --------------------------------------------------------------
		// Variant "EditAnchor" factory method

		public static LogicCmd createEditAnchor(RSAnchorData value) {
			return new LogicCmd(41, value);
		}

		// --------------------------------------------------------------
		// Variant "InsertBarcode" factory method

		public static LogicCmd createInsertBarcode(InsertBarcodeCmd value) {
			// Variants 42, 43 and 44 each use their own command type. Insert and edit both start
			// from a BarcodeDesc, and the change into an expression starts from a string.
			return new LogicCmd(42, value);
		}

		// --------------------------------------------------------------
		// Variant "EditBarcode" factory method

		public static LogicCmd createEditBarcode(EditBarcodeCmd value) {
			return new LogicCmd(43, value);
		}

		// --------------------------------------------------------------
		// Variant "ChangeBarcodeIntoExpr" factory method

		public static LogicCmd createChangeBarcodeIntoExpr(ChangeBarcodeIntoExprCmd value) {
			return new LogicCmd(44, value);
		}

		// --------------------------------------------------------------
		// Variant "InsertRow" factory method

		public static LogicCmd createInsertRow(InsertRowCmd value) {
			// InsertRow (45) and InsertCol (46) each wrap a single bool. mkInsertRow passes
			// isInsertedUnder and mkInsertCol passes isInsertedAfter.
			return new LogicCmd(45, value);
		}

		// --------------------------------------------------------------
		// Variant "InsertCol" factory method

		public static LogicCmd createInsertCol(InsertColCmd value) {
			return new LogicCmd(46, value);
		}

		// --------------------------------------------------------------
		// Variant "SplitCell" factory method

		public static LogicCmd createSplitCell(SplitCellCmd value) {
			// Variant 47. mkSplitCell passes rows before cols, the reverse of mkCreateTable's
			// columns-then-rows order.
			return new LogicCmd(47, value);
		}

		// --------------------------------------------------------------
		// Variant "MergeCells" factory method

		public static LogicCmd createMergeCells() {
			// MergeCells (48) carries no cell range, unlike SplitCell, and is a shared instance.
			return CONST_MERGECELLS;
		}

		// --------------------------------------------------------------
		// Variant "InsertDetailsRow" factory method

		public static LogicCmd createInsertDetailsRow() {
			// Variants 49, 50 and 51 are payload-free singletons.
			return CONST_INSERTDETAILSROW;
		}

		// --------------------------------------------------------------
		// Variant "ShowHeader" factory method

		public static LogicCmd createShowHeader() {
			return CONST_SHOWHEADER;
		}

		// --------------------------------------------------------------
		// Variant "ShowFooter" factory method

		public static LogicCmd createShowFooter() {
			return CONST_SHOWFOOTER;
		}

		// --------------------------------------------------------------
		// Variant "SetData" factory method

		public static LogicCmd createSetData(LimitedTreeData value) {
			// Variant 52 carries a LimitedTreeData as given.
			return new LogicCmd(52, value);
		}

		// --------------------------------------------------------------
		// Variant "ToggleShowFormulas" factory method

		public static LogicCmd createToggleShowFormulas() {
			return CONST_TOGGLESHOWFORMULAS;
		}

		// --------------------------------------------------------------
		// Variant "ChangeExpression" factory method

		public static LogicCmd createChangeExpression(ChangeExpressionCmd value) {
			// Variant 54. mkChangeExpression passes baseExprId, expr and newExprId in that order,
			// and all three are strings, so swapping them still compiles.
			return new LogicCmd(54, value);
		}

		// --------------------------------------------------------------
		// Variant "ChangeExpressionFormat" factory method

		public static LogicCmd createChangeExpressionFormat(ExprFormat value) {
			// ExprFormat here is the alias declared at the top, genrap.ufn.intf.types.ExprFormat,
			// so a type of the same name in another imported namespace is not the one taken.
			return new LogicCmd(55, value);
		}

		// --------------------------------------------------------------
		// Variant "CreateRptLink" factory method

		public static LogicCmd createCreateRptLink(CreateRptLinkCmd value) {
			return new LogicCmd(56, value);
		}

		// --------------------------------------------------------------
		// Variant "ModifyRptLing" factory method

		public static LogicCmd createModifyRptLing(EditRptLinkCmd value) {
			// Variant 57. The factory and its mk helper are both spelled ModifyRptLing, and
			// callers must use that exact name.
			return new LogicCmd(57, value);
		}

		// --------------------------------------------------------------
		// Variant "SelectRptLink" factory method

		public static LogicCmd createSelectRptLink(ContentSelPos value) {
			// SelectRptLink (58) and RemoveRptLink (59) both take a ContentSelPos.
			// mkSelectRptLink(2, 0) and mkRemoveRptLink(2, 0) build equal positions that differ
			// only in the variant.
			return new LogicCmd(58, value);
		}

		// --------------------------------------------------------------
		// Variant "RemoveRptLink" factory method

		public static LogicCmd createRemoveRptLink(ContentSelPos value) {
			return new LogicCmd(59, value);
		}

		// --------------------------------------------------------------
		// Variant "CreateCondSel" factory method

		public static LogicCmd createCreateCondSel(CreateCondSelCmd value) {
			// Variant 60 holds a title, an expression, a style modifier and a nullable Boolean,
			// all gathered by mkCreateCondSel.
			return new LogicCmd(60, value);
		}

		// --------------------------------------------------------------
		// Variant "SelectCondSel" factory method

		public static LogicCmd createSelectCondSel(SelectCondSelCmd value) {
			// Variants 61 to 64 and 66 each wrap an (ix, ixx) pair in a distinct command type. The
			// same pair means select, remove, move up, move down or go to depending on which
			// factory built the command.
			return new LogicCmd(61, value);
		}

		// --------------------------------------------------------------
		// Variant "RemoveCondSel" factory method

		public static LogicCmd createRemoveCondSel(RemoveCondSelCmd value) {
			return new LogicCmd(62, value);
		}

		// --------------------------------------------------------------
		// Variant "MoveUpCondSel" factory method

		public static LogicCmd createMoveUpCondSel(MoveUpCondSelCmd value) {
			return new LogicCmd(63, value);
		}

		// --------------------------------------------------------------
		// Variant "MoveDownCondSel" factory method

		public static LogicCmd createMoveDownCondSel(MoveDownCondSelCmd value) {
			return new LogicCmd(64, value);
		}

		// --------------------------------------------------------------
		// Variant "ChangeCondSel" factory method

		public static LogicCmd createChangeCondSel(ChangeCondSelCmd value) {
			// Variant 65 adds a CondSelModifierInfo to the (ix, ixx) pair.
			return new LogicCmd(65, value);
		}

		// --------------------------------------------------------------
		// Variant "GotoCondSel" factory method

		public static LogicCmd createGotoCondSel(GoToCondSelCmd value) {
			return new LogicCmd(66, value);
		}

		// --------------------------------------------------------------
		// Variant "SetODDLParams" factory method

		public static LogicCmd createSetODDLParams(ODDLParams value) {
			// Variant 67. mkSetODDLParams combines the entity and value parameter change
			// dictionaries into one ODDLParams.
			return new LogicCmd(67, value);
		}

		// --------------------------------------------------------------
		// Variant "RemoveOddlParams" factory method

		public static LogicCmd createRemoveOddlParams(ODDLParamKeys value) {
			// Variant 68 takes only ODDLParamKeys rather than full ODDLParams.
			return new LogicCmd(68, value);
		}

		// --------------------------------------------------------------
		// Variant "AddArgsToUpdate" factory method

		public static LogicCmd createAddArgsToUpdate(ArgNamesDict value) {
			// AddArgsToUpdate (69) and RemoveArgsToUpdate (70) share ArgNamesDict. Variant 71
			// bundles both dictionaries with the parameter and prompt changes into one command.
			return new LogicCmd(69, value);
		}

		// --------------------------------------------------------------
		// Variant "RemoveArgsToUpdate" factory method

		public static LogicCmd createRemoveArgsToUpdate(ArgNamesDict value) {
			return new LogicCmd(70, value);
		}

		// --------------------------------------------------------------
		// Variant "UpdateArgsAndPromptingSettings" factory method

		public static LogicCmd createUpdateArgsAndPromptingSettings(UpdateArgsAndPromptingSettingsCmd value) {
			return new LogicCmd(71, value);
		}

		// --------------------------------------------------------------
		// Variant "ChangeBaseRefOrderExpr" factory method

		public static LogicCmd createChangeBaseRefOrderExpr(SortOrderText value) {
			// Variant 72 takes a SortOrderText, and variant 74 below takes a FilterExpr.
			return new LogicCmd(72, value);
		}

		// --------------------------------------------------------------
		// Variant "DefaultSort" factory method

		public static LogicCmd createDefaultSort(bool value) {
			// Variant 73 boxes its flag the same way MouseDroppedOutside does, so the two
			// bool-carrying commands, 15 and 73, differ only in the variant.
			return new LogicCmd(73, new java.lang.Boolean(value));
		}

		// --------------------------------------------------------------
		// Variant "ChangeBaseRefFilterExpr" factory method

		public static LogicCmd createChangeBaseRefFilterExpr(FilterExpr value) {
			return new LogicCmd(74, value);
		}

		// --------------------------------------------------------------
		// Variant "InsertImage" factory method

		public static LogicCmd createInsertImage(regtypes.RSImage value) {
			// The RSImage type comes from genrap.reportschema.@base through the regtypes alias.
			return new LogicCmd(75, value);
		}

		// --------------------------------------------------------------
		// Variant "ToogleBreakGridRows" factory method

		public static LogicCmd createToogleBreakGridRows() {
			// Variant 76. The factory name keeps the spelling Toogle.
			return CONST_TOOGLEBREAKGRIDROWS;
		}

		// --------------------------------------------------------------
		// Variant "ShowHideLastPageFooter" factory method

		public static LogicCmd createShowHideLastPageFooter() {
			// Variants 77 to 84 carry no payload, so none of them names a target beyond what its
			// variant implies.
			return CONST_SHOWHIDELASTPAGEFOOTER;
		}

		// --------------------------------------------------------------
		// Variant "ShowHideFirstPageHeader" factory method

		public static LogicCmd createShowHideFirstPageHeader() {
			return CONST_SHOWHIDEFIRSTPAGEHEADER;
		}

		// --------------------------------------------------------------
		// Variant "RemovePageFooter" factory method

		public static LogicCmd createRemovePageFooter() {
			return CONST_REMOVEPAGEFOOTER;
		}

		// --------------------------------------------------------------
		// Variant "RemovePageHeader" factory method

		public static LogicCmd createRemovePageHeader() {
			return CONST_REMOVEPAGEHEADER;
		}

		// --------------------------------------------------------------
		// Variant "RemoveFooter" factory method

		public static LogicCmd createRemoveFooter() {
			return CONST_REMOVEFOOTER;
		}

		// --------------------------------------------------------------
		// Variant "RemoveHeader" factory method

		public static LogicCmd createRemoveHeader() {
			return CONST_REMOVEHEADER;
		}

		// --------------------------------------------------------------
		// Variant "ShowPageFooter" factory method

		public static LogicCmd createShowPageFooter() {
			return CONST_SHOWPAGEFOOTER;
		}

		// --------------------------------------------------------------
		// Variant "ShowPageHeader" factory method

		public static LogicCmd createShowPageHeader() {
			return CONST_SHOWPAGEHEADER;
		}

		// --------------------------------------------------------------
		// Variant "SetGridHeadersFooters" factory method

		public static LogicCmd createSetGridHeadersFooters(HeaderFooterModify value) {
			// Variant 85 is the only command in the header and footer range from 77 to 86 that
			// carries a payload, a HeaderFooterModify.
			return new LogicCmd(85, value);
		}

		// --------------------------------------------------------------
		// Variant "ToggleEditHeaderFooter" factory method

		public static LogicCmd createToggleEditHeaderFooter() {
			return CONST_TOGGLEEDITHEADERFOOTER;
		}

		// --------------------------------------------------------------
		// Variant "Cut" factory method

		public static LogicCmd createCut() {
			// Cut (87) carries nothing, while Paste (88) needs clipboard data and a remapper
			// array, which mkPaste bundles.
			return CONST_CUT;
		}

		// --------------------------------------------------------------
		// Variant "Paste" factory method

		public static LogicCmd createPaste(PasteCmd value) {
			return new LogicCmd(88, value);
		}

		// --------------------------------------------------------------
		// Variant "ProcessDelete" factory method

		public static LogicCmd createProcessDelete() {
			// Delete (89) and Backspace (90) are singletons, separate from ProcessKey (6), which
			// carries its key as a string.
			return CONST_PROCESSDELETE;
		}

		// --------------------------------------------------------------
		// Variant "ProcessBackspace" factory method

		public static LogicCmd createProcessBackspace() {
			return CONST_PROCESSBACKSPACE;
		}

		// --------------------------------------------------------------
		// Variant "ProcessCaretMove" factory method

		public static LogicCmd createProcessCaretMove(ProcessCaretMoveCmd value) {
			// Variant 91 holds a ProcessCaretMoveCmd, and variant 92 holds a ProcessParElemCmd,
			// each built by its mk helper.
			return new LogicCmd(91, value);
		}

		// --------------------------------------------------------------
		// Variant "ProcessParElem" factory method

		public static LogicCmd createProcessParElem(ProcessParElemCmd value) {
			return new LogicCmd(92, value);
		}

		// --------------------------------------------------------------
		// Variant "AddExpr" factory method

		public static LogicCmd createAddExpr(AdvExprKind value) {
			// AddExpr (93) and ReplaceGridWithExpr (94) share the AdvExprKind payload type and are
			// told apart only by the variant.
			return new LogicCmd(93, value);
		}

		// --------------------------------------------------------------
		// Variant "ReplaceGridWithExpr" factory method

		public static LogicCmd createReplaceGridWithExpr(AdvExprKind value) {
			return new LogicCmd(94, value);
		}

		// --------------------------------------------------------------
		// Variant "SetUFName" factory method

		public static LogicCmd createSetUFName(SetUFNameCmd value) {
			// Variant 95. mkSetUFName gathers the schema element, the name, the ExprFormat and the
			// DefaultFields into one SetUFNameCmd.
			return new LogicCmd(95, value);
		}

		// --------------------------------------------------------------
		// Variant "AutoSetUFNames" factory method

		public static LogicCmd createAutoSetUFNames(AutoSetUFNamesCmd value) {
			return new LogicCmd(96, value);
		}

		// --------------------------------------------------------------
		// Variant "SetServerOption" factory method

		public static LogicCmd createSetServerOption(DatabaseServerOption value) {
			return new LogicCmd(97, value);
		}

		// --------------------------------------------------------------
		// Variant "SetUFNames" factory method

		public static LogicCmd createSetUFNames(UFNames value) {
			// Variant 98 stores a whole UFNames collection, whereas variant 95 sets a single name
			// through SetUFNameCmd.
			return new LogicCmd(98, value);
		}

		// --------------------------------------------------------------
		// Variant "RemoveUFName" factory method

		public static LogicCmd createRemoveUFName(UFSchemaElem value) {
			return new LogicCmd(99, value);
		}

		// --------------------------------------------------------------
		// Variant "SetUFExpr" factory method

		public static LogicCmd createSetUFExpr(UFExpr value) {
			// Variant 100 sets one UFExpr. Variant 101 removes by EntityAttrRefs, and variant 102
			// adds UFPotExprs.
			return new LogicCmd(100, value);
		}

		// --------------------------------------------------------------
		// Variant "RemoveUFExprs" factory method

		public static LogicCmd createRemoveUFExprs(EntityAttrRefs value) {
			return new LogicCmd(101, value);
		}

		// --------------------------------------------------------------
		// Variant "AddUFExprs" factory method

		public static LogicCmd createAddUFExprs(UFPotExprs value) {
			return new LogicCmd(102, value);
		}

		// --------------------------------------------------------------
		// Variant "AddUserDefRel" factory method

		public static LogicCmd createAddUserDefRel(UFUserDefRel value) {
			// Variant 103 is the last literal variant number. createSetUserDefRel stores the same
			// UFUserDefRel type under ModifyUserDefRel.
			return new LogicCmd(103, value);
		}

		// --------------------------------------------------------------
		// Variant "NewFolder" factory method

		public static LogicCmd createNewFolder(NewFolderCmd value) {
			// The variant now comes from a named constant. The factory is NewFolder but the
			// constant is AddFolder, and it is the constant that fixes the variant.
			return new LogicCmd(AddFolder, value);
		}

		// --------------------------------------------------------------
		// Variant "SetFolderName" factory method

		public static LogicCmd createSetFolderName(SetFolderNameCmd value) {
			// The factory name SetFolderName and the constant name RenameFolder differ, and the
			// variant follows the constant.
			return new LogicCmd(RenameFolder, value);
		}

		// --------------------------------------------------------------
		// Variant "RemoveFolders" factory method

		public static LogicCmd createRemoveFolders(UFFolderArray value) {
			return new LogicCmd(RemoveFolders, value);
		}

		// --------------------------------------------------------------
		// Variant "MoveToFolder" factory method

		public static LogicCmd createMoveToFolder(MoveToFolderCmd value) {
			return new LogicCmd(MoveToFolder, value);
		}

		// --------------------------------------------------------------
		// Variant "UpdateFolderForUFExpr" factory method

		public static LogicCmd createUpdateFolderForUFExpr(UpdateFolderForUFExprCmd value) {
			return new LogicCmd(UpdateFolderForUFExpr, value);
		}

		// --------------------------------------------------------------
		// Variant "RemoveUserDefRels" factory method

		public static LogicCmd createRemoveUserDefRels(genrap.logic.intf.types.StringArray value) {
			// RemoveUserDefRels and RemoveUserDefEnts both take
			// genrap.logic.intf.types.StringArray. It is fully qualified, so this exact type is
			// meant whatever the other imported namespaces contain.
			return new LogicCmd(RemoveUserDefRels, value);
		}

		// --------------------------------------------------------------
		// Variant "SetUserDefRel" factory method

		public static LogicCmd createSetUserDefRel(UFUserDefRel value) {
			// The variant is ModifyUserDefRel even though the factory is named SetUserDefRel.
			return new LogicCmd(ModifyUserDefRel, value);
		}

		// --------------------------------------------------------------
		// Variant "PutUserDefEnt" factory method

		public static LogicCmd createPutUserDefEnt(UFUserDefEnt value) {
			return new LogicCmd(PutUserDefEnt, value);
		}

		// --------------------------------------------------------------
		// Variant "PutUserDefEntExt" factory method

		public static LogicCmd createPutUserDefEntExt(PutUserDefEntExt value) {
			// In the parameter list PutUserDefEntExt names the payload type, while as the
			// constructor's int argument it names the variant constant. ViewportCmd,
			// ChangeGridIntoChart and EditUnionEnt below are used the same double way.
			return new LogicCmd(PutUserDefEntExt, value);
		}

		// --------------------------------------------------------------
		// Variant "EditEntFilter" factory method

		public static LogicCmd createEditEntFilter(EditFilterEnt value) {
			// EditEntFilter takes an EditFilterEnt, and PutUserDefKeys takes a UFDefKey.
			return new LogicCmd(EditEntFilter, value);
		}

		// --------------------------------------------------------------
		// Variant "RemoveUserDefEnts" factory method

		public static LogicCmd createRemoveUserDefEnts(genrap.logic.intf.types.StringArray value) {
			return new LogicCmd(RemoveUserDefEnts, value);
		}

		// --------------------------------------------------------------
		// Variant "PutUserDefKeys" factory method

		public static LogicCmd createPutUserDefKeys(UFDefKey value) {
			return new LogicCmd(PutUserDefKeys, value);
		}

		// --------------------------------------------------------------
		// Variant "SetPrivileges" factory method

		public static LogicCmd createSetPrivileges(SchemaPrivileges value) {
			return new LogicCmd(SetPrivileges, value);
		}

		// --------------------------------------------------------------
		// Variant "SetViewportWindow" factory method

		public static LogicCmd createSetViewportWindow(ViewportWindow value) {
			return new LogicCmd(SetViewportWindow, value);
		}

		// --------------------------------------------------------------
		// Variant "InitState" factory method

		public static LogicCmd createInitState(InitStateCmd value) {
			// InitState takes an InitStateCmd, while InitUfs takes a whole UFSchema.
			return new LogicCmd(InitState, value);
		}

		// --------------------------------------------------------------
		// Variant "InitUfs" factory method

		public static LogicCmd createInitUfs(UFSchema value) {
			return new LogicCmd(InitUfs, value);
		}

		// --------------------------------------------------------------
		// Variant "Close" factory method

		public static LogicCmd createClose() {
			// Close and the expand and grouping singletons that follow carry no payload.
			return CONST_CLOSE;
		}

		// --------------------------------------------------------------
		// Variant "ExpandOuter" factory method

		public static LogicCmd createExpandOuter() {
			return CONST_EXPANDOUTER;
		}

		// --------------------------------------------------------------
		// Variant "ExpandInner" factory method

		public static LogicCmd createExpandInner() {
			return CONST_EXPANDINNER;
		}

		// --------------------------------------------------------------
		// Variant "GroupByExprs" factory method

		public static LogicCmd createGroupByExprs() {
			// GroupByExprs, GroupByEntity, Ungroup and the three group-item commands carry no
			// expression or entity. GroupByMultipleItems, by contrast, takes a GroupByExpr.
			return CONST_GROUPBYEXPRS;
		}

		// --------------------------------------------------------------
		// Variant "GroupByEntity" factory method

		public static LogicCmd createGroupByEntity() {
			return CONST_GROUPBYENTITY;
		}

		// --------------------------------------------------------------
		// Variant "Ungroup" factory method

		public static LogicCmd createUngroup() {
			return CONST_UNGROUP;
		}

		// --------------------------------------------------------------
		// Variant "AddGroupItemByExpr" factory method

		public static LogicCmd createAddGroupItemByExpr() {
			return CONST_ADDGROUPITEMBYEXPR;
		}

		// --------------------------------------------------------------
		// Variant "AddGroupItemByEntity" factory method

		public static LogicCmd createAddGroupItemByEntity() {
			return CONST_ADDGROUPITEMBYENTITY;
		}

		// --------------------------------------------------------------
		// Variant "RemoveGroupItem" factory method

		public static LogicCmd createRemoveGroupItem() {
			return CONST_REMOVEGROUPITEM;
		}

		// --------------------------------------------------------------
		// Variant "GroupByMultipleItems" factory method

		public static LogicCmd createGroupByMultipleItems(GroupByExpr value) {
			// GroupByMultipleItems, ChangeBaseRefGroupByExpr and DetectDuplicate all store a
			// GroupByExpr, so three variants share one payload type.
			return new LogicCmd(GroupByMultipleItems, value);
		}

		// --------------------------------------------------------------
		// Variant "ChangeBaseRefGroupByExpr" factory method

		public static LogicCmd createChangeBaseRefGroupByExpr(GroupByExpr value) {
			return new LogicCmd(ChangeBaseRefGroupByExpr, value);
		}

		// --------------------------------------------------------------
		// Variant "ChangePageSize" factory method

		public static LogicCmd createChangePageSize(PageDim value) {
			return new LogicCmd(ChangePageSize, value);
		}

		// --------------------------------------------------------------
		// Variant "Find" factory method

		public static LogicCmd createFind(SearchParams value) {
			// Find stores a SearchParams as given.
			return new LogicCmd(Find, value);
		}

		// --------------------------------------------------------------
		// Variant "ViewportCmd" factory method

		public static LogicCmd createViewportCmd(ViewportCmd value) {
			return new LogicCmd(ViewportCmd, value);
		}

		// --------------------------------------------------------------
		// Variant "ScrollLogY" factory method

		public static LogicCmd createScrollLogY(long value) {
			// The scroll amount is boxed into java.lang.Long, as in RemoveHTabPos.
			// createScrollLogY(-40) stores a Long holding -40, because nothing here restricts the
			// sign.
			return new LogicCmd(ScrollLogY, new java.lang.Long(value));
		}

		// --------------------------------------------------------------
		// Variant "SetViewSize" factory method

		public static LogicCmd createSetViewSize(SetViewSizeAppCmd value) {
			return new LogicCmd(SetViewSize, value);
		}

		// --------------------------------------------------------------
		// Variant "IncPageNo" factory method

		public static LogicCmd createIncPageNo(int value) {
			// IncPageNo and SetPageNo both box an int into java.lang.Integer. createIncPageNo(2)
			// and createSetPageNo(2) carry equal payloads, differ only in the variant, and neither
			// range-checks the number.
			return new LogicCmd(IncPageNo, new java.lang.Integer(value));
		}

		// --------------------------------------------------------------
		// Variant "SetPageNo" factory method

		public static LogicCmd createSetPageNo(int value) {
			return new LogicCmd(SetPageNo, new java.lang.Integer(value));
		}

		// --------------------------------------------------------------
		// Variant "SetZoom" factory method

		public static LogicCmd createSetZoom(Zoom value) {
			// SetZoom stores a Zoom as given.
			return new LogicCmd(SetZoom, value);
		}

		// --------------------------------------------------------------
		// Variant "ApplyTableGridCellMarginModify" factory method

		public static LogicCmd createApplyTableGridCellMarginModify(MarginModify value) {
			// Uses the same MarginModify type as ChangeMargins (23) and is distinguished only by
			// its variant.
			return new LogicCmd(ApplyTableGridCellMarginModify, value);
		}

		// --------------------------------------------------------------
		// Variant "ChangeTableGridColsWidth" factory method

		public static LogicCmd createChangeTableGridColsWidth(RSColsWidth value) {
			// Column widths come as an RSColsWidth, and row heights as an RSRowsHeight further on.
			return new LogicCmd(ChangeTableGridColsWidth, value);
		}

		// --------------------------------------------------------------
		// Variant "ChangePageSetup" factory method

		public static LogicCmd createChangePageSetup(PageSetup value) {
			// ChangePageSetup takes a full PageSetup, while ChangePageSize takes only a PageDim.
			return new LogicCmd(ChangePageSetup, value);
		}

		// --------------------------------------------------------------
		// Variant "ChangeSimpleDataDict" factory method

		public static LogicCmd createChangeSimpleDataDict(SimpleDataDict value) {
			return new LogicCmd(ChangeSimpleDataDict, value);
		}

		// --------------------------------------------------------------
		// Variant "ChangeGridIntoChart" factory method

		public static LogicCmd createChangeGridIntoChart(ChangeGridIntoChart value) {
			return new LogicCmd(ChangeGridIntoChart, value);
		}

		// --------------------------------------------------------------
		// Variant "ChangeChartIntoGrid" factory method

		public static LogicCmd createChangeChartIntoGrid() {
			// The conversion back from chart to grid needs no payload, unlike ChangeGridIntoChart.
			return CONST_CHANGECHARTINTOGRID;
		}

		// --------------------------------------------------------------
		// Variant "SetImageScale" factory method

		public static LogicCmd createSetImageScale(ImageScale value) {
			return new LogicCmd(SetImageScale, value);
		}

		// --------------------------------------------------------------
		// Variant "AddExpression" factory method

		public static LogicCmd createAddExpression(AddExpressionCmd value) {
			return new LogicCmd(AddExpression, value);
		}

		// --------------------------------------------------------------
		// Variant "SelectExpression" factory method

		public static LogicCmd createSelectExpression(string value) {
			// SelectExpression stores a bare string, the same payload type as ProcessKey.
			return new LogicCmd(SelectExpression, value);
		}

		// --------------------------------------------------------------
		// Variant "DoInsertPageNumberProc" factory method

		public static LogicCmd createDoInsertPageNumberProc(DoInsertPageNumberProcCmd value) {
			return new LogicCmd(DoInsertPageNumberProc, value);
		}

		// --------------------------------------------------------------
		// Variant "SetVisualFlags" factory method

		public static LogicCmd createSetVisualFlags(genrap.config.VisualFlags value) {
			// VisualFlags is named by its full genrap.config namespace, which the using list does
			// not import.
			return new LogicCmd(SetVisualFlags, value);
		}

		// --------------------------------------------------------------
		// Variant "InsertConstDate" factory method

		public static LogicCmd createInsertConstDate(InsertConstDateCmd value) {
			return new LogicCmd(InsertConstDate, value);
		}

		// --------------------------------------------------------------
		// Variant "ResetRendering" factory method

		public static LogicCmd createResetRendering() {
			// ResetRendering is a singleton, while each ApplyRenderingStep call carries a
			// RenderingStep.
			return CONST_RESETRENDERING;
		}

		// --------------------------------------------------------------
		// Variant "ApplyRenderingStep" factory method

		public static LogicCmd createApplyRenderingStep(RenderingStep value) {
			return new LogicCmd(ApplyRenderingStep, value);
		}

		// --------------------------------------------------------------
		// Variant "ChangeUfnProperties" factory method

		public static LogicCmd createChangeUfnProperties(UFPropertyArray value) {
			return new LogicCmd(ChangeUfnProperties, value);
		}

		// --------------------------------------------------------------
		// Variant "ChangeRowHeight" factory method

		public static LogicCmd createChangeRowHeight(RSRowsHeight value) {
			return new LogicCmd(ChangeRowHeight, value);
		}

		// --------------------------------------------------------------
		// Variant "ExpandAggregation" factory method

		public static LogicCmd createExpandAggregation() {
			// ExpandAggregation is the last singleton and, like ExpandOuter and ExpandInner,
			// carries no payload.
			return CONST_EXPANDAGGREGATION;
		}

		// --------------------------------------------------------------
		// Variant "DetectGap" factory method

		public static LogicCmd createDetectGap(DetectGapCmd value) {
			// DetectGap, Stratification, StratificationDate and BenfordAnalysis each take their
			// own command type. DetectDuplicate instead reuses GroupByExpr.
			return new LogicCmd(DetectGap, value);
		}

		// --------------------------------------------------------------
		// Variant "Stratification" factory method

		public static LogicCmd createStratification(StratificationCmd value) {
			return new LogicCmd(Stratification, value);
		}

		// --------------------------------------------------------------
		// Variant "StratificationDate" factory method

		public static LogicCmd createStratificationDate(StratificationDateCmd value) {
			return new LogicCmd(StratificationDate, value);
		}

		// --------------------------------------------------------------
		// Variant "DetectDuplicate" factory method

		public static LogicCmd createDetectDuplicate(GroupByExpr value) {
			return new LogicCmd(DetectDuplicate, value);
		}

		// --------------------------------------------------------------
		// Variant "BenfordAnalysis" factory method

		public static LogicCmd createBenfordAnalysis(BenfordAnalysisCmd value) {
			return new LogicCmd(BenfordAnalysis, value);
		}

		// --------------------------------------------------------------
		// Variant "InsertInitReport" factory method

		public static LogicCmd createInsertInitReport(InsertInitReportCmd value) {
			return new LogicCmd(InsertInitReport, value);
		}

		// --------------------------------------------------------------
		// Variant "EditUnionEnt" factory method

		public static LogicCmd createEditUnionEnt(EditUnionEnt value) {
			return new LogicCmd(EditUnionEnt, value);
		}

		// --------------------------------------------------------------
		// "Joker" factory method

		public static LogicCmd mkExternalDrag(Loc loc, RSClipboard clipboard, bool realExternal) {
			// ExternalDragCmd.create runs first and createExternalDrag wraps its result, so the
			// constructor's non-null check applies to whatever create returns.
			return createExternalDrag(ExternalDragCmd.create(loc, clipboard, realExternal));
		}

		// --------------------------------------------------------------
		// "Joker" factory method

		public static LogicCmd mkExternalDragStop(Loc loc, RSClipboard clipboard, SelectedRemapperArray selectedRemapper, bool realExternal, bool forcePasteAtPlace) {
			// Takes the same two-step path for variant 12. The remapper array and both flags are
			// passed through in argument order.
			return createExternalDragStop(ExternalDragStopCmd.create(loc, clipboard, selectedRemapper, realExternal, forcePasteAtPlace));
		}

		// --------------------------------------------------------------
		// "Joker" factory method

		public static LogicCmd mkSetDocMargin(MarginSide side, regtypes.Length value) {
			// Builds the margin command from a side and a regtypes.Length, then wraps it as
			// variant 30.
			return createSetDocMargin(SetDocMarginCmd.create(side, value));
		}

		// --------------------------------------------------------------
		// "Joker" factory method

		public static LogicCmd mkCreateTable(int columns, int rows) {
			// mkCreateTable(4, 3) calls CreateTableCmd.create(4, 3) for 4 columns and 3 rows and
			// yields variant 35. No bounds are checked here.
			return createCreateTable(CreateTableCmd.create(columns, rows));
		}

		// --------------------------------------------------------------
		// "Joker" factory method

		public static LogicCmd mkCreateChart(ChartDesc chart) {
			// Both chart helpers take a ChartDesc, and the command type chosen decides whether the
			// result is variant 36 or 37.
			return createCreateChart(CreateChartCmd.create(chart));
		}

		// --------------------------------------------------------------
		// "Joker" factory method

		public static LogicCmd mkEditChart(ChartDesc chart) {
			return createEditChart(EditChartCmd.create(chart));
		}

		// --------------------------------------------------------------
		// "Joker" factory method

		public static LogicCmd mkChangeChartElemStyle(ChartStyleModify chartModify) {
			return createChangeChartElemStyle(ChangeChartElemStyleCmd.create(chartModify));
		}

		// --------------------------------------------------------------
		// "Joker" factory method

		public static LogicCmd mkDeleteChartElem(ChartElemPtr chartElemPtr) {
			// Wraps the element pointer in a ChangeChartCmd for variant 39.
			return createDeleteChartElem(ChangeChartCmd.create(chartElemPtr));
		}

		// --------------------------------------------------------------
		// "Joker" factory method

		public static LogicCmd mkInsertBarcode(BarcodeDesc barcode) {
			// Insert and edit both start from a BarcodeDesc, and only the wrapping command type
			// separates 42 from 43.
			return createInsertBarcode(InsertBarcodeCmd.create(barcode));
		}

		// --------------------------------------------------------------
		// "Joker" factory method

		public static LogicCmd mkEditBarcode(BarcodeDesc barcode) {
			return createEditBarcode(EditBarcodeCmd.create(barcode));
		}

		// --------------------------------------------------------------
		// "Joker" factory method

		public static LogicCmd mkChangeBarcodeIntoExpr(string expr) {
			// Wraps the expression string for variant 44.
			return createChangeBarcodeIntoExpr(ChangeBarcodeIntoExprCmd.create(expr));
		}

		// --------------------------------------------------------------
		// "Joker" factory method

		public static LogicCmd mkInsertRow(bool isInsertedUnder) {
			// The single flag becomes variant 45; mkInsertCol does the same for 46.
			return createInsertRow(InsertRowCmd.create(isInsertedUnder));
		}

		// --------------------------------------------------------------
		// "Joker" factory method

		public static LogicCmd mkInsertCol(bool isInsertedAfter) {
			return createInsertCol(InsertColCmd.create(isInsertedAfter));
		}

		// --------------------------------------------------------------
		// "Joker" factory method

		public static LogicCmd mkSplitCell(int rows, int cols) {
			// mkSplitCell(2, 3) passes rows 2, then cols 3, the opposite order from mkCreateTable.
			return createSplitCell(SplitCellCmd.create(rows, cols));
		}

		// --------------------------------------------------------------
		// "Joker" factory method

		public static LogicCmd mkChangeExpression(string baseExprId, string expr, string newExprId) {
			// The three strings go to ChangeExpressionCmd.create in the order given.
			return createChangeExpression(ChangeExpressionCmd.create(baseExprId, expr, newExprId));
		}

		// --------------------------------------------------------------
		// "Joker" factory method

		public static LogicCmd mkCreateRptLink(string title, RptLinkDest dest) {
			// Pairs a title string with an RptLinkDest for variant 56.
			return createCreateRptLink(CreateRptLinkCmd.create(title, dest));
		}

		// --------------------------------------------------------------
		// "Joker" factory method

		public static LogicCmd mkModifyRptLing(ContentSelPos ptr, LinkModifier modifier) {
			return createModifyRptLing(EditRptLinkCmd.create(ptr, modifier));
		}

		// --------------------------------------------------------------
		// "Joker" factory method

		public static LogicCmd mkSelectRptLink(int selIndex, int contentIndex) {
			// ContentSelPos.create(selIndex, contentIndex) is built the same way here and in
			// mkRemoveRptLink, so the two results differ only in variant 58 versus 59.
			return createSelectRptLink(ContentSelPos.create(selIndex, contentIndex));
		}

		// --------------------------------------------------------------
		// "Joker" factory method

		public static LogicCmd mkRemoveRptLink(int selIndex, int contentIndex) {
			return createRemoveRptLink(ContentSelPos.create(selIndex, contentIndex));
		}

		// --------------------------------------------------------------
		// "Joker" factory method

		public static LogicCmd mkCreateCondSel(string title, string expr, RSStyleModifier smod, java.lang.Boolean gridCellsOrNull) {
			// gridCellsOrNull is passed unchanged to CreateCondSelCmd.create, and this helper adds
			// no check on it.
			return createCreateCondSel(CreateCondSelCmd.create(title, expr, smod, gridCellsOrNull));
		}

		// --------------------------------------------------------------
		// "Joker" factory method

		public static LogicCmd mkSelectCondSel(int ix, int ixx) {
			// The cond-sel helpers pass ix and ixx in the same order to each command type's
			// create.
			return createSelectCondSel(SelectCondSelCmd.create(ix, ixx));
		}

		// --------------------------------------------------------------
		// "Joker" factory method

		public static LogicCmd mkRemoveCondSel(int ix, int ixx) {
			return createRemoveCondSel(RemoveCondSelCmd.create(ix, ixx));
		}

		// --------------------------------------------------------------
		// "Joker" factory method

		public static LogicCmd mkMoveUpCondSel(int ix, int ixx) {
			return createMoveUpCondSel(MoveUpCondSelCmd.create(ix, ixx));
		}

		// --------------------------------------------------------------
		// "Joker" factory method

		public static LogicCmd mkMoveDownCondSel(int ix, int ixx) {
			return createMoveDownCondSel(MoveDownCondSelCmd.create(ix, ixx));
		}

		// --------------------------------------------------------------
		// "Joker" factory method

		public static LogicCmd mkChangeCondSel(int ix, int ixx, CondSelModifierInfo mod) {
			return createChangeCondSel(ChangeCondSelCmd.create(ix, ixx, mod));
		}

		// --------------------------------------------------------------
		// "Joker" factory method

		public static LogicCmd mkGotoCondSel(int ix, int ixx) {
			return createGotoCondSel(GoToCondSelCmd.create(ix, ixx));
		}

		// --------------------------------------------------------------
		// "Joker" factory method

		public static LogicCmd mkSetODDLParams(EntityParamChangesDict qparams, ValueParamChangesDict vparams) {
			// Combines the entity and value parameter dictionaries into ODDLParams, variant 67.
			return createSetODDLParams(ODDLParams.create(qparams, vparams));
		}

		// --------------------------------------------------------------
		// "Joker" factory method

		public static LogicCmd mkUpdateArgsAndPromptingSettings(ArgNamesDict addArgsToUpdate, ArgNamesDict removeArgsToUpdate, EntityParamChangesDict qparams, ValueParamChangesDict vparams, PromptChangesDict updatePrompt) {
			// Passes five dictionaries in order: args to add, args to remove, entity params, value
			// params, prompt changes. Swapping the two ArgNamesDict arguments still compiles,
			// because they share a type.
			return createUpdateArgsAndPromptingSettings(UpdateArgsAndPromptingSettingsCmd.create(addArgsToUpdate, removeArgsToUpdate, qparams, vparams, updatePrompt));
		}

		// --------------------------------------------------------------
		// "Joker" factory method

		public static LogicCmd mkPaste(ClipboardDataToPaste data, SelectedRemapperArray selectedRemapper) {
			// Bundles the clipboard data and the remapper array into a PasteCmd for variant 88.
			return createPaste(PasteCmd.create(data, selectedRemapper));
		}

		// --------------------------------------------------------------
		// "Joker" factory method

		public static LogicCmd mkProcessCaretMove(CaretMove cm) {
			return createProcessCaretMove(ProcessCaretMoveCmd.create(cm));
		}

		// --------------------------------------------------------------
		// "Joker" factory method

		public static LogicCmd mkProcessParElem(ParElem elem) {
			return createProcessParElem(ProcessParElemCmd.create(elem));
		}

		// --------------------------------------------------------------
		// "Joker" factory method

		public static LogicCmd mkSetUFName(UFSchemaElem elem, UFName name, ExprFormat format, DefaultFields fields) {
			// The ExprFormat parameter is the alias for genrap.ufn.intf.types.ExprFormat.
			return createSetUFName(SetUFNameCmd.create(elem, name, format, fields));
		}

		// --------------------------------------------------------------
		// "Joker" factory method

		public static LogicCmd mkAutoSetUFNames(UFSchemaElems elems) {
			// Wraps the UFSchemaElems in an AutoSetUFNamesCmd, giving variant 96.
			return createAutoSetUFNames(AutoSetUFNamesCmd.create(elems));
		}
	}
}
