/*
 * Builds the right-click context menu for the current report-editor selection. updateContextAction
 * asks ManipInfo what the selection allows, then appends menu sections in a fixed order: edit,
 * format, expand, expression and grouping, split and merge, chart, change-into-chart, anchor, and
 * barcode. Each helper takes the list so far and returns it with its entries appended, and the
 * caller reassigns the result. The helpers that classify selections, expressions and chart
 * pointers throw through Err.errM on any variant they do not handle, so a new variant in those
 * types fails loudly here until it is mapped.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using ocean.common;
using genrap.ufn;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.expr;
using genrap.odl.intf.types.query;
using genrap.reportschema;
using genrap.reportschema.document;
using genrap.reportschema.selAndPtrs;
using genrap.manip.intf.types;
using genrap.logic.intf.types;
using genrap.logic.common;
using genrap.logic.reportinfo;
using Enum=System.Enum;
using CanSplit = genrap.manip.intf.types.CanSplit;
using FunctionAction = genrap.logic.intf.types.FunctionAction;
namespace genrap.logic.impl{
	
	
	public class ContextMenuUpdater{
		/// <summary>
		/// Entity-relationship schema used for expression queries and for the UFN extraction in
		/// isValid; it is set once by the constructor.
		/// </summary>
		private readonly ERSchema erSchema;
		/// <summary>
		/// Query object that answers every capability question about the selection, such as whether
		/// it can be split, grouped or turned into a chart.
		/// </summary>
		private readonly ManipInfo manip;
		
		public ContextMenuUpdater( ERSchema erSchema,
			 ManipInfo manip){
			this.erSchema = erSchema;
			this.manip = manip;
		}
		
		/// <summary>
		/// Gathers the selection's capabilities and assembles the menu sections in display order.
		/// Reordering the calls reorders the menu, because each section is appended after the
		/// previous one. The chart, anchor and barcode tests use rd.getReport() rather than the
		/// report taken from els.
		/// </summary>
		public virtual ContextAction
		 updateContextAction( ELState els,
			 RSSel sel,
			 genrap.geom.intf.types.ReportWithData rd){
			bool flip = true;
			ContextMenuUpdater t = this;
			MouseContextTypeArr list = MouseContextTypeArr.EMPTY;
			genrap.reportschema.document.ReportSchema report = ELStateHelper.getReport(els);
			// The expression option for the selection feeds both isFormatExpr and isValid, so it
			// is fetched once here.
			genrap.manip.intf.types.ExprOption expr = this.manip.getExprInfo(erSchema
			, report, sel);
			EntityStack entityStack = els.getReportLState().getEntityStack();
			bool caret = t.isCaret(sel) ^ flip;
			bool formatExpr = t.isFormatExpr(expr);
			// The add-item and remove-item checks are OR-ed together below, so either one enables
			// the extended group entries.
			bool sItem = this.manip.canAddGroupItemByExpr(report, sel);
			bool rItem = this.manip.canRemoveGroupItem(report, sel);
			bool unGroup = this.manip.canUngroup(report, sel);
			list = t.addEditMenu(els, sel, list, expr);
			list = t.addFormatMenu(list, this.manip.isInsideGrid(sel), this.manip.isInsideTable(sel), caret
			, formatExpr, els.getActionsEnabled().getIsImage());
			if( caret){
				list = list.add(MouseContextType.createSeparator());
				list = list.add(MouseContextType.createAction(MouseContextActionType.createExpand()));
				list = list.add(MouseContextType.createAction(MouseContextActionType.createExpandInner()));
			}
			list = t.addExprMenu(list, caret, this.manip.isGridSelected(sel), this.manip.isInsideSomeGrid(
			sel), t.isValid(expr, entityStack), t.isNormal(sel), els.getActionsEnabled(), sItem || rItem, unGroup);
			// convert throws if canSplitCell returns anything other than yes or no.
			list = t.addSplitAndMerge(els, list, convert(this.manip.canSplitCell(report, sel)), this.manip.canMergeCells(report
			, sel));
			// The chart section lists chart editing commands and, when a chart element is
			// selected, selection and delete entries for that element.
			if( this.manip.isInsideChart(sel, rd.getReport())){
				list = t.addChartMenu(els, sel, list);
			}
			if( this.manip.canChangeIntoChart(sel, rd.getReport())){
				list = list.add(MouseContextType.createSeparator());
				list = list.add(MouseContextType.createAction(MouseContextActionType.createChangeGridIntoChart()));
			}
			if( this.manip.canEditAnchor(sel, rd.getReport())){
				list = list.add(MouseContextType.createSeparator());
				list = list.add(MouseContextType.createAction(MouseContextActionType.createEditAnchor()));
			}
			if( this.manip.isInsideBarcode(sel, rd.getReport())){
				list = list.add(MouseContextType.createAction(MouseContextActionType.createEditBarcode()));
				list = list.add(MouseContextType.createAction(MouseContextActionType.createChangeBarcodeIntoExpr()));
			}
			ContextAction
			res = ContextAction.create(t.isCaret(sel) ^ flip, list);
			return res;
		}
		
		/// <summary>
		/// Maps the split answer to a boolean. Yes gives true and no gives false; any other variant
		/// throws with the value attached.
		/// </summary>
		private static bool convert( CanSplit split){
			bool res;
			if( split.isNo()){
				res = false;
			} else if( split.isYes()){
				res = true;
			} else {
				throw Err.errM(split);
			}
			return res;
		}
		
		/// <summary>
		/// Adds the expression and grouping section. It returns the list untouched, with no
		/// separator, unless a grid is selected or the selection is inside some grid. For example,
		/// with a grid selected, inside a grid and selection false, it appends a separator, sort
		/// order, filter, filter for expression, the group submenu, another separator, add UFN
		/// expression and the functions submenu.
		/// </summary>
		private MouseContextTypeArr
		 addExprMenu( MouseContextTypeArr list,
			 bool selection,
			 bool isGridSelected,
			 bool isInsideSumeGrid,
			 bool isValidExpr,
			 bool normal,
			 ActionsEnabled actionsEnabled,
			 bool extendedAddGroup,
			 bool canUnGroup){
			ContextMenuUpdater t = this;
			if( !isGridSelected && !isInsideSumeGrid){
				return list;
			}
			list = list.add(MouseContextType.createSeparator());
			if( isGridSelected){
				list = list.add(MouseContextType.createAction(MouseContextActionType.createSortOrder()));
				list = list.add(MouseContextType.createAction(MouseContextActionType.createFilter()));
				list = list.add(MouseContextType.createAction(MouseContextActionType.createFilterForExp()));
			}
			if( isInsideSumeGrid){
				// The group submenu's contents depend on the selection flag; see
				// createGroupByContextAction.
				list = list.add(MouseContextType.createSubMenu(MouseContextSubmenu.create(SubmenuType.createGroup()
				, t.createGroupByContextAction(selection, extendedAddGroup, canUnGroup))));
			}
			// The UFN expression and aggregate function entries appear only when the selection
			// flag is false and a grid is selected.
			if( !selection){
				if( isGridSelected){
					list = list.add(MouseContextType.createSeparator());
					list = list.add(MouseContextType.createAction(MouseContextActionType.createAddUFNExpr()
					));
					list = list.add(MouseContextType.createSubMenu(MouseContextSubmenu.create(SubmenuType.createFunctions()
					, t.createFunctionsSubmenu())));
				}
			}
			return list;
		}
		
		/// <summary>
		/// Builds the aggregate functions submenu in a fixed order: sum, sum folio, average,
		/// minimum, maximum, count and exists.
		/// </summary>
		private MouseContextTypeArr
		 createFunctionsSubmenu(){
			MouseContextTypeArr array = MouseContextTypeArr.EMPTY;
			array = array.add(MouseContextType.createAction(MouseContextActionType.createFunctions(FunctionAction.createSum()
			)));
			array = array.add(MouseContextType.createAction(MouseContextActionType.createFunctions(FunctionAction.createSumFolio()
			))); 
			array = array.add(MouseContextType.createAction(MouseContextActionType.createFunctions(
			FunctionAction.createAvg()))); 
			array = array.add(MouseContextType.createAction(MouseContextActionType.createFunctions(
			FunctionAction.createMin()))); 
			array = array.add(MouseContextType.createAction(MouseContextActionType.createFunctions(
			FunctionAction.createMax()))); 
			array = array.add(MouseContextType.createAction(MouseContextActionType.createFunctions(
			FunctionAction.createCount()))); 
			array = array.add(MouseContextType.createAction(MouseContextActionType.createFunctions(
			FunctionAction.createExists()))); 
			  
			return array;
		}
		
		/// <summary>
		/// Builds the group submenu. When the selection flag is true, it offers only add multiple
		/// groups and the group-by dialog. Otherwise, it offers group by expression, group by
		/// relation, the dialog and two stratification entries, plus add item, add relation item
		/// and remove when extendedAddGroup is true. Ungroup is appended after a separator in
		/// either case whenever canUnGroup holds.
		/// </summary>
		private MouseContextTypeArr
		 createGroupByContextAction( bool selection,
			 bool extendedAddGroup,
			 bool canUnGroup){
			MouseContextTypeArr array = MouseContextTypeArr.EMPTY;
			if( selection){
				array = array.add(MouseContextType.createAction(MouseContextActionType.createGroupBy(
				GroupByContextAction.createAddMultiGroups())));
				array = array.add(MouseContextType.createAction(MouseContextActionType.createGroupBy(
				GroupByContextAction.createGroupByDialog())));
			} else {
				array = array.add(MouseContextType.createAction(MouseContextActionType.createGroupBy(
				GroupByContextAction.createGroupByExpr())));
				array = array.add(MouseContextType.createAction(MouseContextActionType.createGroupBy(
				GroupByContextAction.createGroupByRel())));
				array = array.add(MouseContextType.createAction(MouseContextActionType.createGroupBy(
				GroupByContextAction.createGroupByDialog())));
				array = array.add(MouseContextType.createSeparator());
				array = array.add(MouseContextType.createAction(MouseContextActionType.createGroupBy(
				GroupByContextAction.createStratification())));
				array = array.add(MouseContextType.createAction(MouseContextActionType.createGroupBy(
				GroupByContextAction.createStratificationDate())));
				if( extendedAddGroup){
					array = array.add(MouseContextType.createSeparator());
					array = array.add(MouseContextType.createAction(MouseContextActionType.createGroupBy(
					GroupByContextAction.createAddGroupItem())));
					array = array.add(MouseContextType.createAction(MouseContextActionType.createGroupBy(
					GroupByContextAction.createAddGroupByRelItem())));
					array = array.add(MouseContextType.createAction(MouseContextActionType.createGroupBy(
					GroupByContextAction.createRemoveGroupBy())));
				}
			}
			if( canUnGroup){
				array = array.add(MouseContextType.createSeparator());
				array = array.add(MouseContextType.createAction(MouseContextActionType.createGroupBy(
				GroupByContextAction.createUnGroup())));
			}
			return array;
		}
		
		/// <summary>
		/// Adds the formatting section. Font style is always added. Borders and margins are added
		/// only inside a grid or table, image resize only when the image flag is set, and format
		/// expression only when isSelection is false.
		/// </summary>
		private MouseContextTypeArr
		 addFormatMenu( MouseContextTypeArr list,
			 bool insideGrid,
			 bool insideTable,
			 bool isSelection,
			 bool formatExpr,
			 bool imageResize){
			list = list.add(MouseContextType.createSeparator());
			list = list.add(MouseContextType.createAction(MouseContextActionType.createFontStyle()));
			if( insideGrid||insideTable){
				list = list.add(MouseContextType.createAction(MouseContextActionType.createChangeBorders()
				));
				list = list.add(MouseContextType.createAction(MouseContextActionType.createChangeTableGridMargin()
				));
			}
			if( imageResize){
				list = list.add(MouseContextType.createAction(MouseContextActionType.createImageResize())
				);
			}
			if( !isSelection){
				list = list.add(MouseContextType.createAction(MouseContextActionType.createFormatExpr())
				);
			}
			return list;
		}
		
		/// <summary>
		/// Adds split and merge entries. The leading separator is added only when at least one of
		/// them applies, so the menu never gets an empty section.
		/// </summary>
		private MouseContextTypeArr
		 addSplitAndMerge( ELState els,
			 MouseContextTypeArr list,
			 bool canSplit,
			 bool canMerge){
			if( !canSplit && !canMerge){
				return list;
			}
			list = list.add(MouseContextType.createSeparator());
			if( canSplit){
				list = list.add(MouseContextType.createAction(MouseContextActionType.createSplitCell()))
				;
			}
			if( canMerge){
				list = list.add(MouseContextType.createAction(MouseContextActionType.createMergeCells()
				));
			}
			return list;
		}
		
		/// <summary>
		/// Returns true for a caret selection and false for normal, grid or table selections. Any
		/// other selection kind throws, so this must be extended along with RSSel.
		/// </summary>
		private bool isCaret( RSSel sel){
			bool res;
			if( sel.isCaret()){
				res = true;
			} else if( sel.isNormal()||sel.isGrid()||sel.isTable()){
				res = false;
			} else {
				throw Err.errM(sel);
			}
			return res;
		}
		
		private MouseContextTypeArr
		 addEditMenu( ELState els,
			RSSel sel,
			 MouseContextTypeArr list,
			 genrap.manip.intf.types.ExprOption exprOpt){
			list = list.add(MouseContextType.createAction(MouseContextActionType.createCut()
			));
			list = list.add(MouseContextType.createAction(MouseContextActionType.createCopy()
			));
			list = list.add(MouseContextType.createAction(MouseContextActionType.createPaste()
			)); 
			return list;
		}
		
		/// <summary>
		/// Adds the chart section in three parts: chart type, data and formatting edits;
		/// element-specific entries for the selected chart element; then conditional selection and
		/// change into grid.
		/// </summary>
		private MouseContextTypeArr
		 addChartMenu( ELState els,
			RSSel sel,
			 MouseContextTypeArr list){
			ContextMenuUpdater t = this;
			ChartSelection chartSel;
			list = list.add(MouseContextType.createSeparator());
			list = list.add(MouseContextType.createAction(MouseContextActionType.createEditChartType()));
			list = list.add(MouseContextType.createAction(MouseContextActionType.createEditChartData()
			));
			list = list.add(MouseContextType.createAction(MouseContextActionType.createEditChartFormatting()));
			// The chart selection is held in the editor state and may point into a different chart
			// than sel, so isPointingSameChart decides whether the element entries apply.
			RSChartElemPtr ptr = ELStateHelper.getChartSelection(els);
			if( ptr.isChartElemPlace()){
				if( this.manip.isPointingSameChart(sel, ptr.asChartElemPlace())){
					ChartElemPtr chartPtr = ptr.asChartElemPlace().getChartElemPtr();
					// A border element adds no element entries. The recognised list on the next
					// branch must match getSelType's cases, because getSelType throws on any kind
					// it does not map.
					if( chartPtr.isBorder()){
					} else if( chartPtr.isAxeX()||chartPtr.isAxeXLabel()||chartPtr.isAxeY()||chartPtr.isAxeYLabel(
					)||chartPtr.isBackground()||chartPtr.isDataArea()||chartPtr.isHGridStyle()||chartPtr.isHGridWall(
					)||chartPtr.isLegend()||chartPtr.isSerie()||chartPtr.isTitle()||chartPtr.isVGridStyle()||chartPtr.isVGridWall(
					)||chartPtr.isXValueLabels()||chartPtr.isYValueLabels()){
						list = list.add(MouseContextType.createSeparator());
						chartSel = t.getSelType(chartPtr);
						list = list.add(MouseContextType.createAction(MouseContextActionType.createChartSelection(
						chartSel)));
						list = list.add(MouseContextType.createAction(MouseContextActionType.createDelChartElem(
						)));
					} else {
						throw Err.errM(ptr);
					} 
				}
			} else if( ptr.isNone()){
			} else {
				throw Err.errM(ptr);
			} 
			list = list.add(MouseContextType.createSeparator());
			list = list.add(MouseContextType.createAction(MouseContextActionType.createEditChartCondSel()));
			list = list.add(MouseContextType.createAction(MouseContextActionType.createChangeChartIntoGrid()
			));
			return list;
		}
		
		/// <summary>
		/// Maps a chart element pointer to the matching selection kind, such as HGridStyle to HGrid
		/// or Serie to Series. Border throws, and addChartMenu filters it out before calling.
		/// </summary>
		private ChartSelection
		 getSelType( ChartElemPtr ptr){
			if( ptr.isBorder()){
				throw Err.err();
			} else if( ptr.isAxeX()){
				return ChartSelection.createAxeX();
			} else if( ptr.isAxeXLabel()){
				return ChartSelection.createAxeXLabels();
			} else if( ptr.isAxeY()){
				return ChartSelection.createAxeY();
			} else if( ptr.isAxeYLabel()){
				return ChartSelection.createAxeYLabels();
			} else if( ptr.isBackground()){
				return ChartSelection.createBackground();
			} else if( ptr.isDataArea()){
				return ChartSelection.createDataArea();
			} else if( ptr.isHGridStyle()){
				return ChartSelection.createHGrid();
			} else if( ptr.isHGridWall()){
				return ChartSelection.createHGridWall();
			} else if( ptr.isLegend()){
				return ChartSelection.createLegend();
			} else if( ptr.isSerie()){
				return ChartSelection.createSeries();
			} else if( ptr.isTitle()){
				return ChartSelection.createTitle();
			} else if( ptr.isVGridStyle()){
				return ChartSelection.createVGrid();
			} else if( ptr.isVGridWall()){
				return ChartSelection.createVGridWall();
			} else if( ptr.isXValueLabels()){
				return ChartSelection.createXValueLabels();
			} else if( ptr.isYValueLabels()){
				return ChartSelection.createYValueLabels();
			} else {
				throw Err.errM(ptr);
			} 
		}
		
		/// <summary>
		/// Returns true only for a normal selection and false for caret, grid or table. Unknown
		/// selection kinds throw, as in isCaret.
		/// </summary>
		private bool isNormal( RSSel sel){
			bool res;
			if( sel.isNormal()){
				res = true;
			} else if( sel.isCaret()||sel.isGrid()||sel.isTable()){
				res = false;
			} else {
				throw Err.errM(sel);
			}
			return res;
		}
		
		/// <summary>
		/// Returns true only when the option holds an expression whose holder is itself an
		/// expression. A base reference or no expression gives false, and other variants throw.
		/// </summary>
		private bool isFormatExpr( genrap.manip.intf.types.ExprOption expr){
			bool res;
			ExprHolder e;
			if( expr.isExpr()){
				e = expr.asExpr().getExpr();
				if( e.isExpr()){
					res = true;
				} else if( e.isBaseRef()){
					res = false;
				} else {
					throw Err.errM(e);
				}
			} else if( expr.isNone()){
				res = false;
			} else {
				throw Err.errM(expr);
			}
			return res;
		}
		
		/// <summary>
		/// Decides whether the selected expression can be used as a UFN expression. No expression,
		/// or one that tryGetExpr cannot unwrap, gives false. Otherwise the UFN factory tries to
		/// extract it with a string type against the schema, the expression's environment and the
		/// entity stack, and the result counts as valid when the extraction returns non-null.
		/// </summary>
		private bool isValid( genrap.manip.intf.types.ExprOption exprOpt,
			 EntityStack entityStack){
			ContextMenuUpdater t = this;
			bool res;
			ExprWithEnvs exprWithEnvs;
			ValueExpr valueExpr;
			object option;
			if( exprOpt.isNone()){
				res = false;
			} else if( exprOpt.isExpr()){
				exprWithEnvs = exprOpt.asExpr();
				valueExpr = t.tryGetExpr(exprWithEnvs.getExpr());
				if( (object)valueExpr == null){
					res = false;
				} else {
					option = genrap.ufn.UFNFactory.create().tryExtractWithStringType(
					erSchema, valueExpr, exprWithEnvs.getEnv(), entityStack);
					res = option != null;
				} 
			} else {
				throw Err.errM(exprOpt);
			} 
			return res;
		}
		
		/// <summary>
		/// Unwraps a holder to its value expression. Only a global expression yields a value;
		/// local, error and base-reference forms give null, and unknown forms throw.
		/// </summary>
		private ValueExpr
		 tryGetExpr( ExprHolder holder){
			ValueExpr res;
			genrap.reportschema.document.Expr expr;
			ExprKind kind;
			if( holder.isExpr()){
				expr = holder.asExpr().getExpr();
				kind = expr.getExpr();
				if( kind.isGlobal()){
					res = kind.asGlobal().getExpr();
				} else if( kind.isLocal()||kind.isError()){
					res = null;
				} else {
					throw Err.errM(kind);
				} 
			} else if( holder.isBaseRef()){
				res = null;
			} else {
				throw Err.errM(holder);
			} 
			return res;
		}
		/// <summary>
		/// Creates a shallow copy of an object.
		/// </summary>
		
		public new virtual object MemberwiseClone(){
			   com.ms.vjsharp.lang.ObjectImpl.clone(this);
			   return base.MemberwiseClone();
		}
		
		public override string ToString(){
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
	}
}
