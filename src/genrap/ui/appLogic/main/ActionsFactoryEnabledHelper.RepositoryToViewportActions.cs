/*
 * Maps each UI action kind to a Filter that decides whether that action is enabled, and defines
 * many of those filters. A caller picks the getEnabledFilter overload for the action's type. That
 * overload tests the action's predicates in order, returns the filter for the first match, and
 * throws the exception built by Err.errM when nothing matches. Most returned filters are applied
 * later to an AppActionsEnabled value: they cast their argument to it, read one flag from its
 * logic or analysis part, and return a java Boolean. A new filter object is created on each call,
 * except where FILTER_CONST_TRUE or FILTER_CONST_FALSE is returned.
 */
namespace genrap.ui.appLogic.main {
	using genrap.config.ui.types;
	using genrap.logic.intf.appliers;
	using genrap.ui.appLogic.helpers;
	using genrap.ui.appLogic.mgrs;
	using java.lang;
	using ocean.common;
	using ocean.models;
	
	public partial class ActionsFactoryEnabledHelper {
		
		/// <summary>
		/// Ignores its argument, so it accepts null or any object, and always returns the shared
		/// Boolean.TRUE.
		/// </summary>
		public class AlwaysTrueFilter : Filter {
			virtual public object filter(object o) {
				return Boolean.TRUE;
			}
		}
		
		/// <summary>
		/// Two separate gates decide repository actions. Node-level actions need
		/// workWithRepository, while Close, New, Open, Save and SaveAs need a non-null
		/// reportRepositoryMgrOrNull. When the gate fails, the result is FILTER_CONST_FALSE instead
		/// of a state-reading filter, so the action stays fixed for as long as that filter is used.
		/// Example: isSave() with a null manager gives FILTER_CONST_FALSE, and with a manager it
		/// gives a new RepositorySaveFilter.
		/// </summary>
		static Filter getEnabledFilter(RepositoryAction action, bool workWithRepository, ReportRepositoryMgr reportRepositoryMgrOrNull) {
			Filter filter;
			if (action.isAddLink()) {
				// The gate is checked now, when the filter is chosen; the filter built here
				// decides later from the state it is given.
				if (workWithRepository) {
					filter = new genrap.ui.appLogic.main.ActionsFactoryEnabledHelper.RepositoryAddLinkFilter();
				}
				else {
					filter = FILTER_CONST_FALSE;
				}
			}
			else if (action.isClose()) {
				if (reportRepositoryMgrOrNull != null) {
					filter = new genrap.ui.appLogic.main.ActionsFactoryEnabledHelper.RepositoryCloseFilter();
				}
				else {
					filter = FILTER_CONST_FALSE;
				}
			}
			else if (action.isCreateDir()) {
				if (workWithRepository) {
					filter = new genrap.ui.appLogic.main.ActionsFactoryEnabledHelper.RepositoryCreateDirFilter();
				}
				else {
					filter = FILTER_CONST_FALSE;
				}
			}
			else if (action.isCreateReport()) {
				if (workWithRepository) {
					filter = new genrap.ui.appLogic.main.ActionsFactoryEnabledHelper.RepositoryCreateReportFilter();
				}
				else {
					filter = FILTER_CONST_FALSE;
				}
			}
			else if (action.isDelete()) {
				if (workWithRepository) {
					filter = new genrap.ui.appLogic.main.ActionsFactoryEnabledHelper.RepositoryDeleteFilter();
				}
				else {
					filter = FILTER_CONST_FALSE;
				}
			}
			else if (action.isEdit()) {
				if (workWithRepository) {
					filter = new genrap.ui.appLogic.main.ActionsFactoryEnabledHelper.RepositoryEditFilter();
				}
				else {
					filter = FILTER_CONST_FALSE;
				}
			}
			else if (action.isEditLabel()) {
				if (workWithRepository) {
					filter = new genrap.ui.appLogic.main.ActionsFactoryEnabledHelper.RepositoryEditLabelFilter();
				}
				else {
					filter = FILTER_CONST_FALSE;
				}
			}
			else if (action.isGotoLinked()) {
				if (workWithRepository) {
					filter = new genrap.ui.appLogic.main.ActionsFactoryEnabledHelper.RepositoryGotoLinkedFilter();
				}
				else {
					filter = FILTER_CONST_FALSE;
				}
			}
			else if (action.isMoveNode()) {
				if (workWithRepository) {
					filter = new genrap.ui.appLogic.main.ActionsFactoryEnabledHelper.RepositoryMoveNodeFilter();
				}
				else {
					filter = FILTER_CONST_FALSE;
				}
			}
			else if (action.isNew()) {
				if (reportRepositoryMgrOrNull != null) {
					filter = FILTER_CONST_TRUE;
				}
				else {
					filter = FILTER_CONST_FALSE;
				}
			}
			else if (action.isOpen()) {
				if (reportRepositoryMgrOrNull != null) {
					filter = FILTER_CONST_TRUE;
				}
				else {
					filter = FILTER_CONST_FALSE;
				}
			}
			else if (action.isOpenReport()) {
				if (workWithRepository) {
					filter = new genrap.ui.appLogic.main.ActionsFactoryEnabledHelper.RepositoryOpenReportFilter();
				}
				else {
					filter = FILTER_CONST_FALSE;
				}
			}
			else if (action.isPasteNode()) {
				if (workWithRepository) {
					filter = new genrap.ui.appLogic.main.ActionsFactoryEnabledHelper.RepositoryPasteNodeFilter();
				}
				else {
					filter = FILTER_CONST_FALSE;
				}
			}
			else if (action.isSave()) {
				if (reportRepositoryMgrOrNull != null) {
					filter = new genrap.ui.appLogic.main.ActionsFactoryEnabledHelper.RepositorySaveFilter();
				}
				else {
					filter = FILTER_CONST_FALSE;
				}
			}
			else if (action.isSaveAs()) {
				if (reportRepositoryMgrOrNull != null) {
					filter = new genrap.ui.appLogic.main.ActionsFactoryEnabledHelper.RepositorySaveAsFilter();
				}
				else {
					filter = FILTER_CONST_FALSE;
				}
			}
			else {
				throw Err.errM(action);
			}
			return filter;
		}
		
		/// <summary>
		/// Only row-height changes are handled; any other RowAction throws.
		/// </summary>
		static Filter getEnabledFilter(RowAction action) {
			Filter filter;
			if (action.isChangeRowHeight()) {
				filter = new genrap.ui.appLogic.main.ActionsFactoryEnabledHelper.CanChangeRowHeightFilter();
			}
			else {
				throw Err.errM(action);
			}
			return filter;
		}
		
		/// <summary>
		/// Ascending and descending sorts each get their own filter, and a SortAction that is
		/// neither throws.
		/// </summary>
		static Filter getEnabledFilter(SortAction action) {
			Filter filter;
			if (action.isAscending()) {
				filter = new genrap.ui.appLogic.main.ActionsFactoryEnabledHelper.SortAscendingFilter();
			}
			else if (action.isDescending()) {
				filter = new genrap.ui.appLogic.main.ActionsFactoryEnabledHelper.SortDescendingFilter();
			}
			else {
				throw Err.errM(action);
			}
			return filter;
		}
		
		/// <summary>
		/// Every style action except the font dialog shares one enabling rule through
		/// getLogicEnabledFilter, though each call gets its own EnabledFilter instance. A new style
		/// action with no branch here falls through to Err.errM and throws.
		/// </summary>
		static Filter getEnabledFilter(StyleAction action) {
			Filter filter;
			if (action.isAlignCenter()) {
				filter = getLogicEnabledFilter();
			}
			else if (action.isAlignLeft()) {
				filter = getLogicEnabledFilter();
			}
			else if (action.isAlignRight()) {
				filter = getLogicEnabledFilter();
			}
			else if (action.isBold()) {
				filter = getLogicEnabledFilter();
			}
			else if (action.isDoubleStrike()) {
				filter = getLogicEnabledFilter();
			}
			else if (action.isItalic()) {
				filter = getLogicEnabledFilter();
			}
			else if (action.isJustify()) {
				filter = getLogicEnabledFilter();
			}
			else if (action.isShade()) {
				filter = getLogicEnabledFilter();
			}
			else if (action.isShowFontDialog()) {
				// The font dialog is the only style action with its own check.
				filter = new genrap.ui.appLogic.main.ActionsFactoryEnabledHelper.IsFontAvailableFilter();
			}
			else if (action.isSingleStrike()) {
				filter = getLogicEnabledFilter();
			}
			else if (action.isSub()) {
				filter = getLogicEnabledFilter();
			}
			else if (action.isSup()) {
				filter = getLogicEnabledFilter();
			}
			else if (action.isUnderline()) {
				filter = getLogicEnabledFilter();
			}
			else {
				throw Err.errM(action);
			}
			return filter;
		}
		
		/// <summary>
		/// Only table creation is handled, and it uses the general logic-enabled rule.
		/// </summary>
		static Filter getEnabledFilter(TableAction action) {
			Filter filter;
			if (action.isCreateTable()) {
				filter = getLogicEnabledFilter();
			}
			else {
				throw Err.errM(action);
			}
			return filter;
		}
		
		/// <summary>
		/// flags is read only in the isAddOddlParam branch. A null flags therefore fails only when
		/// that branch is reached, and every other action ignores it.
		/// </summary>
		static Filter getEnabledFilter(UFSAction action, AvailableFlags flags) {
			Filter filter;
			if (action.isAddFilterEnt()) {
				filter = new genrap.ui.appLogic.main.ActionsFactoryEnabledHelper.AddFilterEntFilter();
			}
			else if (action.isAddOddlParam()) {
				// Only the presence of the readonlyparams entry matters. Any non-null result from
				// tryGet disables the action outright through FILTER_CONST_FALSE. If the entry is
				// absent, the general logic rule decides.
				if (flags.tryGet("readonlyparams") != null) {
					filter = FILTER_CONST_FALSE;
				}
				else {
					filter = getLogicEnabledFilter();
				}
			}
			else if (action.isAddUFExpr()) {
				// isAddUFExpr and isAddUFExprFromReport map to two different classes with close
				// names, AddUFExpressionFilter and AddUFExprFilter, so check which one a change
				// targets.
				filter = new genrap.ui.appLogic.main.ActionsFactoryEnabledHelper.AddUFExpressionFilter();
			}
			else if (action.isAddUFExprFromReport()) {
				filter = new genrap.ui.appLogic.main.ActionsFactoryEnabledHelper.AddUFExprFilter();
			}
			else if (action.isAddUnion()) {
				filter = new genrap.ui.appLogic.main.ActionsFactoryEnabledHelper.AddUnionEntFilter();
			}
			else if (action.isAddUserDefRel()) {
				filter = new genrap.ui.appLogic.main.ActionsFactoryEnabledHelper.AddUserDefRelFilter();
			}
			else if (action.isAutoAddUFNames()) {
				filter = new genrap.ui.appLogic.main.ActionsFactoryEnabledHelper.AutoAddUFNamesFilter();
			}
			else if (action.isClearFilterText()) {
				filter = new genrap.ui.appLogic.main.ActionsFactoryEnabledHelper.ClearFilterTextFilter();
			}
			else if (action.isEditEntityUFFields()) {
				filter = new genrap.ui.appLogic.main.ActionsFactoryEnabledHelper.EditEntityUFFieldsFilter();
			}
			else if (action.isEditUFFormat()) {
				filter = new genrap.ui.appLogic.main.ActionsFactoryEnabledHelper.EditUFFormatFilter();
			}
			else if (action.isEditUFName()) {
				filter = new genrap.ui.appLogic.main.ActionsFactoryEnabledHelper.EditUFNameFilter();
			}
			else if (action.isMoveToFolder()) {
				filter = new genrap.ui.appLogic.main.ActionsFactoryEnabledHelper.MoveToFolderFilter();
			}
			else if (action.isNewFolder()) {
				filter = new genrap.ui.appLogic.main.ActionsFactoryEnabledHelper.NewFolderFilter();
			}
			else if (action.isPaste()) {
				filter = new genrap.ui.appLogic.main.ActionsFactoryEnabledHelper.PasteFilter();
			}
			else if (action.isProperties()) {
				filter = new genrap.ui.appLogic.main.ActionsFactoryEnabledHelper.PropertiesFilter();
			}
			else if (action.isRemove()) {
				filter = new genrap.ui.appLogic.main.ActionsFactoryEnabledHelper.RemoveFilter();
			}
			else if (action.isSetPrimaryKeys()) {
				filter = new genrap.ui.appLogic.main.ActionsFactoryEnabledHelper.SetPrimaryKeysFilter();
			}
			else if (action.isShowTreeFilterOptions()) {
				filter = FILTER_CONST_TRUE;
			}
			else if (action.isShowTreeOptions()) {
				filter = FILTER_CONST_TRUE;
			}
			else if (action.isShowUFSPropertiesDialog()) {
				filter = new genrap.ui.appLogic.main.ActionsFactoryEnabledHelper.ShowUfsPropertiesDialogFilter();
			}
			else if (action.isSpecialPaste()) {
				filter = new genrap.ui.appLogic.main.ActionsFactoryEnabledHelper.SpecialPasteFilter();
			}
			else {
				throw Err.errM(action);
			}
			return filter;
		}
		
		/// <summary>
		/// Only adding a user query is handled; any other action throws.
		/// </summary>
		static Filter getEnabledFilter(UserQueriesAction action) {
			Filter filter;
			if (action.isAddUserQuery()) {
				filter = new genrap.ui.appLogic.main.ActionsFactoryEnabledHelper.AddUserQueryFilter();
			}
			else {
				throw Err.errM(action);
			}
			return filter;
		}
		
		/// <summary>
		/// Next page, previous page and the page and zoom dialogs each get their own filter;
		/// anything else throws.
		/// </summary>
		static Filter getEnabledFilter(ViewportAction action) {
			Filter filter;
			if (action.isNextPage()) {
				filter = new genrap.ui.appLogic.main.ActionsFactoryEnabledHelper.NextPageFilter();
			}
			else if (action.isPrevPage()) {
				filter = new genrap.ui.appLogic.main.ActionsFactoryEnabledHelper.PrevPageFilter();
			}
			else if (action.isShowPageDialog()) {
				filter = new genrap.ui.appLogic.main.ActionsFactoryEnabledHelper.ShowPageDialogFilter();
			}
			else if (action.isShowZoomDialog()) {
				filter = new genrap.ui.appLogic.main.ActionsFactoryEnabledHelper.ShowZoomDialogFilter();
			}
			else {
				throw Err.errM(action);
			}
			return filter;
		}
		
		/// <summary>
		/// Returns a new EnabledFilter on every call rather than a shared one, so two actions with
		/// the same rule hold distinct filter objects.
		/// </summary>
		static Filter getLogicEnabledFilter() {
			return new genrap.ui.appLogic.main.ActionsFactoryEnabledHelper.EnabledFilter();
		}
		
		/// <summary>
		/// Counterpart of AlwaysTrueFilter: ignores its argument and returns the shared
		/// Boolean.FALSE.
		/// </summary>
		public class AlwaysFalseFilter : Filter {
			virtual public object filter(object o) {
				return Boolean.FALSE;
			}
		}
		
		/// <summary>
		/// Like the other logic filters here, it casts its argument to AppActionsEnabled. An object
		/// of another type throws InvalidCastException, and null fails when getLogic is called.
		/// BoolOptionHelper.asBoolean turns the logic flag into the returned value.
		/// </summary>
		public class ExpandAggregationFilter : Filter {
			virtual public object filter(object o) {
				return BoolOptionHelper.asBoolean(((AppActionsEnabled)o).getLogic().getCanExpandAggregation());
			}
		}
		
		/// <summary>
		/// Average is grouped with the numeric aggregates under getCanAddAgrFuncMath, while count
		/// and exists use the general aggregate flag.
		/// </summary>
		public class ReplaceWithAvgFilter : Filter {
			virtual public object filter(object o) {
				return BoolOptionHelper.asBoolean(((AppActionsEnabled)o).getLogic().getCanAddAgrFuncMath());
			}
		}
		
		/// <summary>
		/// Count reads only the general aggregate flag, so it can be enabled while the math-only
		/// replacements are disabled, and the reverse.
		/// </summary>
		public class ReplaceWithCountFilter : Filter {
			virtual public object filter(object o) {
				return BoolOptionHelper.asBoolean(((AppActionsEnabled)o).getLogic().getCanAddAgrFuncGeneral());
			}
		}
		
		public class ReplaceWithExistsFilter : Filter {
			virtual public object filter(object o) {
				// Same check as ReplaceWithCountFilter: both are enabled by getCanAddAgrFuncGeneral.
				return BoolOptionHelper.asBoolean(((AppActionsEnabled)o).getLogic().getCanAddAgrFuncGeneral());
			}
		}
		
		public class ReplaceWithMaxFilter : Filter {
			virtual public object filter(object o) {
				// ReplaceWithMaxFilter, ReplaceWithMinFilter, ReplaceWithSumFilter and ReplaceWithAvgFilter
				// all read getCanAddAgrFuncMath, so they always agree.
				return BoolOptionHelper.asBoolean(((AppActionsEnabled)o).getLogic().getCanAddAgrFuncMath());
			}
		}
		
		public class ReplaceWithMinFilter : Filter {
			virtual public object filter(object o) {
				return BoolOptionHelper.asBoolean(((AppActionsEnabled)o).getLogic().getCanAddAgrFuncMath());
			}
		}
		
		public class ReplaceWithSumFilter : Filter {
			virtual public object filter(object o) {
				return BoolOptionHelper.asBoolean(((AppActionsEnabled)o).getLogic().getCanAddAgrFuncMath());
			}
		}
		
		/// <summary>
		/// The analysis filters read a plain bool from the analysis part and map it to the shared
		/// Boolean.TRUE or Boolean.FALSE. Unlike the logic filters they do not go through
		/// BoolOptionHelper. A non-AppActionsEnabled argument throws on the cast.
		/// </summary>
		public class BenfordOneFilter : Filter {
			virtual public object filter(object o) {
				AnalysisActionsEnabled analysisFlags = ((AppActionsEnabled)o).getAnalysis();
				object res;
				if (analysisFlags.getBenfordOne()) {
					res = Boolean.TRUE;
				}
				else {
					res = Boolean.FALSE;
				}
				return res;
			}
		}
		/// <summary>
		/// Same pattern as BenfordOneFilter, reading the three-digit flag getBenfordThree.
		/// </summary>
		public class BenfordThreeFilter : Filter {
			virtual public object filter(object o) {
				AnalysisActionsEnabled analysisFlags = ((AppActionsEnabled)o).getAnalysis();
				object res;
				if (analysisFlags.getBenfordThree()) {
					res = Boolean.TRUE;
				}
				else {
					res = Boolean.FALSE;
				}
				return res;
			}
		}
		/// <summary>
		/// Same pattern, reading getBenfordTwo; each Benford variant has its own flag, so they can
		/// be enabled independently.
		/// </summary>
		public class BenfordTwoFilter : Filter {
			virtual public object filter(object o) {
				AnalysisActionsEnabled analysisFlags = ((AppActionsEnabled)o).getAnalysis();
				object res;
				if (analysisFlags.getBenfordTwo()) {
					res = Boolean.TRUE;
				}
				else {
					res = Boolean.FALSE;
				}
				return res;
			}
		}
		/// <summary>
		/// Gap detection is enabled from getGapDetection alone.
		/// </summary>
		public class DetectGapFilter : Filter {
			virtual public object filter(object o) {
				AnalysisActionsEnabled analysisFlags = ((AppActionsEnabled)o).getAnalysis();
				object res;
				if (analysisFlags.getGapDetection()) {
					res = Boolean.TRUE;
				}
				else {
					res = Boolean.FALSE;
				}
				return res;
			}
		}
		/// <summary>
		/// Duplicate detection is enabled from getDuplicateDetection alone.
		/// </summary>
		public class DuplicateDetectionFilter : Filter {
			virtual public object filter(object o) {
				AnalysisActionsEnabled analysisFlags = ((AppActionsEnabled)o).getAnalysis();
				object res;
				if (analysisFlags.getDuplicateDetection()) {
					res = Boolean.TRUE;
				}
				else {
					res = Boolean.FALSE;
				}
				return res;
			}
		}
		/// <summary>
		/// Reads getStratification, which is separate from the date flag used by
		/// StratificationDateFilter.
		/// </summary>
		public class StratificationFilter : Filter {
			virtual public object filter(object o) {
				AnalysisActionsEnabled analysisFlags = ((AppActionsEnabled)o).getAnalysis();
				object res;
				if (analysisFlags.getStratification()) {
					res = Boolean.TRUE;
				}
				else {
					res = Boolean.FALSE;
				}
				return res;
			}
		}
		/// <summary>
		/// Date stratification has its own flag, so it can be enabled while plain stratification is
		/// not, and the reverse.
		/// </summary>
		public class StratificationDateFilter : Filter {
			virtual public object filter(object o) {
				AnalysisActionsEnabled analysisFlags = ((AppActionsEnabled)o).getAnalysis();
				object res;
				if (analysisFlags.getDateStratification()) {
					res = Boolean.TRUE;
				}
				else {
					res = Boolean.FALSE;
				}
				return res;
			}
		}
		/// <summary>
		/// Unlike most logic filters in this class, it skips BoolOptionHelper and passes
		/// getCanChangeBackgroundStyle straight into a new Boolean.
		/// </summary>
		public class ShowBackgroundStyleDialogFilter : Filter {
			virtual public object filter(object o) {
				AppActionsEnabled applierActions = (AppActionsEnabled)o;
				return new Boolean((applierActions.getLogic().getCanChangeBackgroundStyle()));
			}
		}
		/// <summary>
		/// Inserting a barcode into an expression is gated by the barcode edit permission, not by a
		/// separate flag.
		/// </summary>
		public class BarcodeIntoExpressionFilter : Filter {
			virtual public object filter(object o) {
				return BoolOptionHelper.asBoolean(((AppActionsEnabled)o).getLogic().getCanEditBarcode());
			}
		}
		public class EditBarcodeFilter : Filter {
			virtual public object filter(object o) {
				// Same flag as BarcodeIntoExpressionFilter: both are enabled by getCanEditBarcode.
				return BoolOptionHelper.asBoolean(((AppActionsEnabled)o).getLogic().getCanEditBarcode());
			}
		}
		public partial class AllBordersEnabledFilter : Filter {
			virtual public object filter(object o) {
				AppActionsEnabled applierActions = (AppActionsEnabled)o;
				// Like ShowBackgroundStyleDialogFilter, this builds a new Boolean from getCanChangeBorders,
				// so the result is not one of the shared TRUE and FALSE instances.
				return new Boolean((applierActions.getLogic().getCanChangeBorders()));
			}
		}
	}
}
