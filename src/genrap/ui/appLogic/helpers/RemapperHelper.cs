/*
 * Three static helpers for a report designer UI share no state and do not call one another.
 * RemapperHelper rebuilds each data remapper's action list, keeps only the link actions whose
 * target entity and every relationship step pass the privilege checks of a read-only interface,
 * then drops remappers left with no actions. ReportCmdDictHelper turns a report command group type
 * into its dictionary label. ReportsTreeHelper walks a repository of nested directories and
 * reports by id paths whose first element stands for the root. It also rebuilds the directories
 * along such a path to store a changed directory.
 */
using System;
using ocean.models;
using genrap.ui.lang;
namespace genrap.ui.appLogic.helpers
{
	/// <summary>
	/// Strips data remapper actions that the current privilege group may not see; every check goes
	/// through the supplied interface's entity and attribute methods.
	/// </summary>
	public class RemapperHelper
	{
		/// <summary>
		/// Two passes: first every remapper is replaced by its filtered copy, then remappers with
		/// no actions left are removed. Doing the removal last keeps the indices in the first loop
		/// stable, because put leaves the size unchanged.
		/// </summary>
		public static reportschema.DataRemapperArray adjustRemapperToDataDisplayConfiguration(reportschema.DataRemapperArray rarray, odl.intf.types.erschema.ERSchema er, odl.intf.types.erschema.PrivilegeGroup privilegeGroupOrNull, melvoro.intf.MelvoRoIntfFunc melvoRoIntf)
		{
			int a = 0;
			while (a < rarray.size())
			{
				reportschema.DataRemapper dataRemapper = rarray.get(a);
				// The array returned by put is kept, so the loop always works on the latest array.
				rarray = rarray.put(a, adjustRemapper(dataRemapper, melvoRoIntf, er, privilegeGroupOrNull));
				a++;
			}
			// A remapper whose actions were all link actions that failed the checks is now empty
			// and is dropped here.
			rarray = removeEmptyRemappers(rarray);
			return rarray;
		}
		/// <summary>
		/// Builds a new action list from EMPTY and keeps the original order. Seven action kinds
		/// pass unchanged, link-to actions pass only if allowed, and any other kind throws, so a
		/// new action kind must be added here before it can reach this method.
		/// </summary>
		private static reportschema.DataRemapper adjustRemapper(reportschema.DataRemapper dataRemapper, melvoro.intf.MelvoRoIntfFunc melvoRoIntf, odl.intf.types.erschema.ERSchema er, odl.intf.types.erschema.PrivilegeGroup privilegeGroupOrNull)
		{
			reportschema.RemapperActionArray newActions = reportschema.RemapperActionArray.EMPTY;
			reportschema.RemapperActionArray actions = dataRemapper.getActions();
			int actionsLength = actions.size();
			int i = 0;
			while (i < actionsLength)
			{
				reportschema.RemapperAction action = actions.get(i);
				if (action.isAddParam() || action.isAddOptParam() || action.isDomainAll() || action.isIterGroup() || action.isAddVParam() || action.isLinkToValue() || action.isFunction())
				{
					newActions = newActions.add(action);
				}
				else if (action.isLinkTo())
				{
					// A rejected link action is left out. Nothing is logged and no other action is
					// changed.
					if (isLinkAllowedInDataDisplayConfiguration(action.asLinkTo(), melvoRoIntf, privilegeGroupOrNull, er))
					{
						newActions = newActions.add(action);
					}
				}
				else
				{
					// Unknown action kinds fail hard rather than being kept or dropped silently.
					throw ocean.common.Err.errM(action);
				}
				++i;
			}
			// Returns the remapper with the filtered list; the caller stores it back into the
			// array.
			return dataRemapper.setActions(newActions);
		}

		/// <summary>
		/// A link is allowed only if its referenced entity passes and every step of its link path
		/// passes. The || short-circuits, so the path is not walked once the entity check fails.
		/// </summary>
		public static bool isLinkAllowedInDataDisplayConfiguration(reportschema.LinkToAction link, melvoro.intf.MelvoRoIntfFunc melvoRoIntf, odl.intf.types.erschema.PrivilegeGroup privilegeGroupOrNull, odl.intf.types.erschema.ERSchema er)
		{
			int Stmt;
			if (!checkEntity(link.getRef(), melvoRoIntf, privilegeGroupOrNull) || !checkLinkPath(link.getLinkPath(), er, privilegeGroupOrNull, melvoRoIntf))
			{
				Stmt = 0;
			}
			else
			{
				Stmt = 1;
			}
			// The 0/1 flag is turned into the boolean result: 1 when both checks passed.
			return (Stmt != 0);
		}
		/// <summary>
		/// Checks each relationship step in order and stops at the first failure. An empty path
		/// passes. For a user-defined relationship its join attributes are checked first, then the
		/// entity the step lands on.
		/// </summary>
		private static bool checkLinkPath(odl.intf.types.expr.LinkPath linkPath, odl.intf.types.erschema.ERSchema er, odl.intf.types.erschema.PrivilegeGroup privilegeGroupOrNull, melvoro.intf.MelvoRoIntfFunc melvoRoIntf)
		{
			int linkPathLength = linkPath.size();
			int i = 0;
			while (i < linkPathLength)
			{
				odl.intf.types.expr.RelLink link = linkPath.get(i);
				odl.intf.types.expr.UserDefRel userLink = link.tryGetUserDefRel();
				if (userLink != null && !checkLink(userLink, melvoRoIntf, privilegeGroupOrNull))
				{
					return false;
				}
				// A null target means the named relationship was not found in the schema, and that
				// also rejects the link.
				odl.intf.types.expr.EntityRef entRef = tryGetTarget(link, er);
				if (entRef == null || !checkEntity(entRef, melvoRoIntf, privilegeGroupOrNull))
				{
					return false;
				}
				++i;
			}
			return true;
		}
		/// <summary>
		/// Finds the entity a step leads to: a user-defined step carries its own relationship,
		/// otherwise the relationship is looked up by name in the schema's relationships, and a
		/// failed lookup returns null.
		/// </summary>
		private static odl.intf.types.expr.EntityRef tryGetTarget(odl.intf.types.expr.RelLink link, odl.intf.types.erschema.ERSchema schema)
		{
			odl.intf.types.expr.Relationship rel;
			odl.intf.types.expr.UserDefRel userLink = link.tryGetUserDefRel();
			if (userLink != null)
			{
				rel = userLink.getRel();
			}
			else
			{
				rel = schema.getRels().tryGet(link.getRelRef().getRelName());
				if (rel == null)
				{
					return null;
				}
			}
			// Direction picks the end: a forward step from A to B yields B (entTo), a backward
			// step over the same relationship yields A (entFrom).
			return (!link.getForward()) ? rel.getEntFrom() : rel.getEntTo();
		}
		/// <summary>
		/// Removes every remapper whose action count is zero or less and returns the resulting
		/// array; the rest keep their relative order.
		/// </summary>
		public static reportschema.DataRemapperArray removeEmptyRemappers(reportschema.DataRemapperArray rarray)
		{
			int a = 0;
			while (a < rarray.size())
			{
				// The index is not advanced after a removal because the next remapper has shifted
				// into slot a. Example: for [empty, empty, X] slot 0 is removed twice, then X is
				// checked at slot 0 and kept.
				if (rarray.get(a).getActions().size() <= 0)
				{
					rarray = rarray.remove(a);
					continue;
				}
				a++;
			}
			return rarray;
		}
		/// <summary>
		/// Checks the attributes of each equality condition of a user-defined relationship and
		/// stops at the first failure. A relationship with no conditions passes.
		/// </summary>
		private static bool checkLink(odl.intf.types.expr.UserDefRel link, melvoro.intf.MelvoRoIntfFunc melvoRoIntf, odl.intf.types.erschema.PrivilegeGroup privilegeGroupOrNull)
		{
			odl.intf.types.expr.EntityRef fromEnt = link.getRel().getEntFrom();
			odl.intf.types.expr.EntityRef toEnt = link.getRel().getEntTo();
			odl.intf.types.expr.EqConds mapping = link.getEqConds();
			int mappingLength = mapping.size();
			int i = 0;
			while (i < mappingLength)
			{
				odl.intf.types.expr.EqCond eqCond = mapping.get(i);
				// Column 1 is always checked against the relationship's from-entity and column 2
				// against its to-entity, whatever direction the path step takes.
				if (!checkAttr(eqCond.getCol1(), fromEnt, melvoRoIntf, privilegeGroupOrNull))
				{
					return false;
				}
				if (!checkAttr(eqCond.getCol2(), toEnt, melvoRoIntf, privilegeGroupOrNull))
				{
					return false;
				}
				++i;
			}
			return true;
		}
		/// <summary>
		/// Passes the arguments on to the interface's attribute check in the order group, entity,
		/// attribute; the privilege group may be null.
		/// </summary>
		private static bool checkAttr(odl.intf.types.expr.AttrRef attrRef, odl.intf.types.expr.EntityRef entRef, melvoro.intf.MelvoRoIntfFunc viewIntf, odl.intf.types.erschema.PrivilegeGroup privilegeGroupOrNull)
		{
			return viewIntf.checkAttrWithoutUFOnlyAndPropertiesCheck(privilegeGroupOrNull, entRef, attrRef);
		}
		/// <summary>
		/// Passes the arguments on to the interface's entity check; the privilege group may be
		/// null.
		/// </summary>
		private static bool checkEntity(odl.intf.types.expr.EntityRef entRef, melvoro.intf.MelvoRoIntfFunc viewIntf, odl.intf.types.erschema.PrivilegeGroup privilegeGroupOrNull)
		{
			return viewIntf.checkEntity(privilegeGroupOrNull, entRef);
		}
		/// <summary>
		/// Resolves the privilege group for the current group option. It returns null when there
		/// are no privileges or the option is none, and it throws for any option kind other than
		/// none or group.
		/// </summary>
		public static odl.intf.types.erschema.PrivilegeGroup tryGetPrivileges(odl.intf.types.erschema.SchemaPrivileges privilegesOrNull)
		{
			if (privilegesOrNull == null)
			{
				return null;
			}
			odl.intf.types.erschema.GroupOption groupOption = privilegesOrNull.getCurrGroup();
			if (groupOption.isNone())
			{
				return null;
			}
			else if (groupOption.isGroup())
			{
				string privilegeGroupName = groupOption.asGroup().getGroupName();
				// Looks the group up by name in the privilege groups, so a name with no matching
				// group gives whatever tryGet returns for it.
				return privilegesOrNull.getPrivilegeGroups().tryGet(privilegeGroupName);
			}
			else
			{
				// Any third kind of group option is treated as an error.
				throw ocean.common.Err.err();
			}
		}
	}
}
namespace genrap.ui.appLogic.helpers
{
	/// <summary>
	/// Maps a report command group type to the dictionary label for it.
	/// </summary>
	public class ReportCmdDictHelper
	{
		/// <summary>
		/// Checks the kinds in a fixed order and returns the first match. Only the none kind uses
		/// the other-labels empty text; all the others use undo label keys. A kind with no branch
		/// throws, so each new group type needs its own branch here.
		/// </summary>
		public static Model rptCmdGroupTypeToDictM(logic.intf.types.ReportCmdGroupType groupType, Dictionary dictionary)
		{
			if (groupType.isNone())
			{
				return dictionary.get(genrap.lang.helpers.OtherDictLabelKeys.getEmptyText());
			}
			else if (groupType.isWriting())
			{
				return dictionary.get(genrap.lang.helpers.UndolabelDictLabelKeys.getWriting());
			}
			else if (groupType.isInsertHTab())
			{
				// InsertHTab looks up the same writing key as the writing group type, so both
				// resolve to the same label.
				return dictionary.get(genrap.lang.helpers.UndolabelDictLabelKeys.getWriting());
			}
			else if (groupType.isChangeDefHTabSize())
			{
				return dictionary.get(genrap.lang.helpers.UndolabelDictLabelKeys.getChangeDefHTabSize());
			}
			else if (groupType.isInsertImage())
			{
				return dictionary.get(genrap.lang.helpers.UndolabelDictLabelKeys.getInsertImage());
			}
			else if (groupType.isSetImageScale())
			{
				return dictionary.get(genrap.lang.helpers.UndolabelDictLabelKeys.getSetImageScale());
			}
			else if (groupType.isInsertBarcode())
			{
				return dictionary.get(genrap.lang.helpers.UndolabelDictLabelKeys.getInsertBarcode());
			}
			else if (groupType.isEditBarcode())
			{
				return dictionary.get(genrap.lang.helpers.UndolabelDictLabelKeys.getEditBarcode());
			}
			else if (groupType.isChangeBarcodeIntoExpr())
			{
				return dictionary.get(genrap.lang.helpers.UndolabelDictLabelKeys.getChangeBarcodeIntoExpr());
			}
			else if (groupType.isDeleteChartElem())
			{
				return dictionary.get(genrap.lang.helpers.UndolabelDictLabelKeys.getDeleteChartElem());
			}
			else if (groupType.isInsertAnchor())
			{
				return dictionary.get(genrap.lang.helpers.UndolabelDictLabelKeys.getInsertAnchor());
			}
			else if (groupType.isEditAnchor())
			{
				return dictionary.get(genrap.lang.helpers.UndolabelDictLabelKeys.getEditAnchor());
			}
			else if (groupType.isDelete())
			{
				return dictionary.get(genrap.lang.helpers.UndolabelDictLabelKeys.getDelete());
			}
			else if (groupType.isCut())
			{
				return dictionary.get(genrap.lang.helpers.UndolabelDictLabelKeys.getCut());
			}
			else if (groupType.isPaste())
			{
				return dictionary.get(genrap.lang.helpers.UndolabelDictLabelKeys.getPaste());
			}
			else if (groupType.isMove())
			{
				return dictionary.get(genrap.lang.helpers.UndolabelDictLabelKeys.getMove());
			}
			else if (groupType.isApplyStyle())
			{
				return dictionary.get(genrap.lang.helpers.UndolabelDictLabelKeys.getApplyStyle());
			}
			else if (groupType.isApplyBorderStyle())
			{
				return dictionary.get(genrap.lang.helpers.UndolabelDictLabelKeys.getApplyBorderStyle());
			}
			else if (groupType.isApplyBackgroundStyle())
			{
				return dictionary.get(genrap.lang.helpers.UndolabelDictLabelKeys.getApplyBackgroundStyle());
			}
			else if (groupType.isSetColumnWidth())
			{
				return dictionary.get(genrap.lang.helpers.UndolabelDictLabelKeys.getSetColumnWidth());
			}
			else if (groupType.isSetRowHeight())
			{
				return dictionary.get(genrap.lang.helpers.UndolabelDictLabelKeys.getSetRowHeight());
			}
			else if (groupType.isMoveGridCol())
			{
				return dictionary.get(genrap.lang.helpers.UndolabelDictLabelKeys.getMoveGridCol());
			}
			else if (groupType.isChangeDocMargin())
			{
				return dictionary.get(genrap.lang.helpers.UndolabelDictLabelKeys.getChangeDocMargin());
			}
			else if (groupType.isChangeHeaderFooterStyle())
			{
				return dictionary.get(genrap.lang.helpers.UndolabelDictLabelKeys.getChangeHeaderFooterStyle());
			}
			else if (groupType.isSetSpecialHeaders())
			{
				return dictionary.get(genrap.lang.helpers.UndolabelDictLabelKeys.getSetSpecialHeaders());
			}
			else if (groupType.isStartEditHeadersMode())
			{
				return dictionary.get(genrap.lang.helpers.UndolabelDictLabelKeys.getStartEditHeadersMode());
			}
			else if (groupType.isStopEditHeadersMode())
			{
				return dictionary.get(genrap.lang.helpers.UndolabelDictLabelKeys.getStopEditHeadersMode());
			}
			else if (groupType.isCreateTable())
			{
				return dictionary.get(genrap.lang.helpers.UndolabelDictLabelKeys.getCreateTable());
			}
			else if (groupType.isCreateChart())
			{
				return dictionary.get(genrap.lang.helpers.UndolabelDictLabelKeys.getCreateChart());
			}
			else if (groupType.isEditChart())
			{
				return dictionary.get(genrap.lang.helpers.UndolabelDictLabelKeys.getEditChart());
			}
			else if (groupType.isChangeChartElemStyle())
			{
				return dictionary.get(genrap.lang.helpers.UndolabelDictLabelKeys.getChangeChartElemStyle());
			}
			else if (groupType.isChangeExpr())
			{
				return dictionary.get(genrap.lang.helpers.UndolabelDictLabelKeys.getChangeExpr());
			}
			else if (groupType.isChangeExprId())
			{
				return dictionary.get(genrap.lang.helpers.UndolabelDictLabelKeys.getChangeExprId());
			}
			else if (groupType.isInsertExpr())
			{
				return dictionary.get(genrap.lang.helpers.UndolabelDictLabelKeys.getInsertExpr());
			}
			else if (groupType.isChangeExprFormat())
			{
				return dictionary.get(genrap.lang.helpers.UndolabelDictLabelKeys.getChangeExprFormat());
			}
			else if (groupType.isInsertRow())
			{
				return dictionary.get(genrap.lang.helpers.UndolabelDictLabelKeys.getInsertRow());
			}
			else if (groupType.isInsertCol())
			{
				return dictionary.get(genrap.lang.helpers.UndolabelDictLabelKeys.getInsertCol());
			}
			else if (groupType.isChangeBaseRefFilterExpr())
			{
				return dictionary.get(genrap.lang.helpers.UndolabelDictLabelKeys.getChangeBaseRefFilterExpr());
			}
			else if (groupType.isChangeBaseRefSortOrder())
			{
				return dictionary.get(genrap.lang.helpers.UndolabelDictLabelKeys.getChangeBaseRefSortOrder());
			}
			else if (groupType.isChangeBaseRefGroupByExpr())
			{
				return dictionary.get(genrap.lang.helpers.UndolabelDictLabelKeys.getChangeBaseRefGroupByExpr());
			}
			else if (groupType.isCreateCondSel())
			{
				return dictionary.get(genrap.lang.helpers.UndolabelDictLabelKeys.getCreateCondSel());
			}
			else if (groupType.isChangeCondSel())
			{
				return dictionary.get(genrap.lang.helpers.UndolabelDictLabelKeys.getChangeCondSel());
			}
			else if (groupType.isRemoveCondSel())
			{
				return dictionary.get(genrap.lang.helpers.UndolabelDictLabelKeys.getRemoveCondSel());
			}
			else if (groupType.isMoveCondSel())
			{
				return dictionary.get(genrap.lang.helpers.UndolabelDictLabelKeys.getMoveCondSel());
			}
			else if (groupType.isGotoCondSel())
			{
				return dictionary.get(genrap.lang.helpers.UndolabelDictLabelKeys.getGotoCondSel());
			}
			else if (groupType.isCreateRptLink())
			{
				return dictionary.get(genrap.lang.helpers.UndolabelDictLabelKeys.getCreateRptLink());
			}
			else if (groupType.isModifyRptLink())
			{
				return dictionary.get(genrap.lang.helpers.UndolabelDictLabelKeys.getModifyRptLink());
			}
			else if (groupType.isRemoveRptLink())
			{
				return dictionary.get(genrap.lang.helpers.UndolabelDictLabelKeys.getRemoveRptLink());
			}
			else if (groupType.isShowHeader())
			{
				return dictionary.get(genrap.lang.helpers.UndolabelDictLabelKeys.getShowHeader());
			}
			else if (groupType.isShowFooter())
			{
				return dictionary.get(genrap.lang.helpers.UndolabelDictLabelKeys.getShowFooter());
			}
			else if (groupType.isShowHideLastPageFooter())
			{
				return dictionary.get(genrap.lang.helpers.UndolabelDictLabelKeys.getShowHideLastPageFooter());
			}
			else if (groupType.isShowHideFirstPageHeader())
			{
				return dictionary.get(genrap.lang.helpers.UndolabelDictLabelKeys.getShowHideFirstPageHeader());
			}
			else if (groupType.isRemovePageFooter())
			{
				return dictionary.get(genrap.lang.helpers.UndolabelDictLabelKeys.getRemovePageFooter());
			}
			else if (groupType.isRemovePageHeader())
			{
				return dictionary.get(genrap.lang.helpers.UndolabelDictLabelKeys.getRemovePageHeader());
			}
			else if (groupType.isRemoveFooter())
			{
				return dictionary.get(genrap.lang.helpers.UndolabelDictLabelKeys.getRemoveFooter());
			}
			else if (groupType.isRemoveHeader())
			{
				return dictionary.get(genrap.lang.helpers.UndolabelDictLabelKeys.getRemoveHeader());
			}
			else if (groupType.isShowPageFooter())
			{
				return dictionary.get(genrap.lang.helpers.UndolabelDictLabelKeys.getShowPageFooter());
			}
			else if (groupType.isShowPageHeader())
			{
				return dictionary.get(genrap.lang.helpers.UndolabelDictLabelKeys.getShowPageHeader());
			}
			else if (groupType.isSetGridHeadersFooters())
			{
				return dictionary.get(genrap.lang.helpers.UndolabelDictLabelKeys.getSetGridHeadersFooters());
			}
			else if (groupType.isToogleBreakGridRows())
			{
				return dictionary.get(genrap.lang.helpers.UndolabelDictLabelKeys.getToogleBreakGridRows());
			}
			else if (groupType.isAddExpr())
			{
				return dictionary.get(genrap.lang.helpers.UndolabelDictLabelKeys.getAddExpr());
			}
			else if (groupType.isGroupBy())
			{
				return dictionary.get(genrap.lang.helpers.UndolabelDictLabelKeys.getGroupBy());
			}
			else if (groupType.isUngroup())
			{
				return dictionary.get(genrap.lang.helpers.UndolabelDictLabelKeys.getUngroup());
			}
			else if (groupType.isAddGroupItem())
			{
				return dictionary.get(genrap.lang.helpers.UndolabelDictLabelKeys.getAddGroupItem());
			}
			else if (groupType.isRemoveGroupItem())
			{
				return dictionary.get(genrap.lang.helpers.UndolabelDictLabelKeys.getRemoveGroupItem());
			}
			else if (groupType.isSetQueryParams())
			{
				return dictionary.get(genrap.lang.helpers.UndolabelDictLabelKeys.getSetQueryParams());
			}
			else if (groupType.isRemoveOddlParam())
			{
				return dictionary.get(genrap.lang.helpers.UndolabelDictLabelKeys.getRemoveOddlParam());
			}
			else if (groupType.isExpandInner())
			{
				return dictionary.get(genrap.lang.helpers.UndolabelDictLabelKeys.getExpandInner());
			}
			else if (groupType.isExpandOuter())
			{
				return dictionary.get(genrap.lang.helpers.UndolabelDictLabelKeys.getExpandOuter());
			}
			else if (groupType.isChangePageSize())
			{
				return dictionary.get(genrap.lang.helpers.UndolabelDictLabelKeys.getChangePageSize());
			}
			else if (groupType.isApplyTableGridCellMarginModify())
			{
				return dictionary.get(genrap.lang.helpers.UndolabelDictLabelKeys.getApplyTableGridCellMarginModify());
			}
			else if (groupType.isChangeTableGridColsWidth())
			{
				return dictionary.get(genrap.lang.helpers.UndolabelDictLabelKeys.getChangeTableGridColsWidth());
			}
			else if (groupType.isChangeTableRowsHeight())
			{
				return dictionary.get(genrap.lang.helpers.UndolabelDictLabelKeys.getChangeTableRowsHeight());
			}
			else if (groupType.isChangePageSetup())
			{
				return dictionary.get(genrap.lang.helpers.UndolabelDictLabelKeys.getChangePageSetup());
			}
			else if (groupType.isChangeGridIntoChart())
			{
				return dictionary.get(genrap.lang.helpers.UndolabelDictLabelKeys.getChangeGridIntoChart());
			}
			else if (groupType.isChangeChartIntoGrid())
			{
				return dictionary.get(genrap.lang.helpers.UndolabelDictLabelKeys.getChangeChartIntoGrid());
			}
			else if (groupType.isInsertPageNumber())
			{
				return dictionary.get(genrap.lang.helpers.UndolabelDictLabelKeys.getInsertPageNumber());
			}
			else if (groupType.isResizeChart())
			{
				return dictionary.get(genrap.lang.helpers.UndolabelDictLabelKeys.getResizeChart());
			}
			else if (groupType.isSetChartIndent())
			{
				return dictionary.get(genrap.lang.helpers.UndolabelDictLabelKeys.getSetChartIndent());
			}
			else if (groupType.isInsertConstDate())
			{
				return dictionary.get(genrap.lang.helpers.UndolabelDictLabelKeys.getInsertConstDate());
			}
			else if (groupType.isReplaceGridWithExpr())
			{
				return dictionary.get(genrap.lang.helpers.UndolabelDictLabelKeys.getReplaceGridWithExpr());
			}
			else if (groupType.isExpandAggregation())
			{
				return dictionary.get(genrap.lang.helpers.UndolabelDictLabelKeys.getExpandAggregation());
			}
			else if (groupType.isStratification())
			{
				return dictionary.get(genrap.lang.helpers.UndolabelDictLabelKeys.getStratification());
			}
			else if (groupType.isStratificationDate())
			{
				return dictionary.get(genrap.lang.helpers.UndolabelDictLabelKeys.getStratificationDate());
			}
			else if (groupType.isDetectGaps())
			{
				return dictionary.get(genrap.lang.helpers.UndolabelDictLabelKeys.getDetectGaps());
			}
			else if (groupType.isDetectDuplicate())
			{
				return dictionary.get(genrap.lang.helpers.UndolabelDictLabelKeys.getDetectDuplicate());
			}
			else if (groupType.isBenfordAnalys())
			{
				return dictionary.get(genrap.lang.helpers.UndolabelDictLabelKeys.getBenfordAnalys());
			}
			else if (groupType.isInsertInitReport())
			{
				return dictionary.get(genrap.lang.helpers.UndolabelDictLabelKeys.getInsertInitReport());
			}
			else if (groupType.isSplitCell())
			{
				return dictionary.get(genrap.lang.helpers.UndolabelDictLabelKeys.getSplitCell());
			}
			else if (groupType.isMergeCells())
			{
				return dictionary.get(genrap.lang.helpers.UndolabelDictLabelKeys.getMergeCells());
			}
			else if (groupType.isInsertDetailsRow())
			{
				return dictionary.get(genrap.lang.helpers.UndolabelDictLabelKeys.getInsertDetailsRow());
			}
			else
			{
				// Reached only by a group type kind not listed above.
				throw ocean.common.Err.errM(groupType);
			}
		}
	}
}
namespace genrap.ui.appLogic.helpers
{
	/// <summary>
	/// Works on the report repository tree by id paths. Element 0 of a path stands for the root and
	/// is never compared; each later element is the id of a subdirectory, except where a method
	/// reads the last one as a report id.
	/// </summary>
	public class ReportsTreeHelper
	{
		/// <summary>
		/// Tries the path as a report first and then as a directory, and returns the label of the
		/// first match. A one-element path gives the root's label, and a path that resolves to
		/// neither gives null.
		/// </summary>
		public static string tryFindTreeNodeName(reportschema.repository.RRepDirectory root, reportschema.document.ReposedReportPath path)
		{
			reportschema.repository.RRepDataNode report = tryFindReportNode(root, path);
			if (report != null)
			{
				return report.getLabel();
			}
			reportschema.repository.RRepDirectory node = tryFindTreeNode(root, path);
			if (node != null)
			{
				return node.getLabel();
			}
			else
			{
				return null;
			}
		}
		/// <summary>
		/// Returns the path of the child of parentDir whose label equals nodeLabel, or null if
		/// parentDir or the child is not found. Reports are searched before subdirectories, so if a
		/// report and a subdirectory share a label the report's path is returned.
		/// </summary>
		public static reportschema.document.ReposedReportPath tryFindTreeNode(reportschema.repository.RRepDirectory root, reportschema.document.ReposedReportPath parentDir, string nodeLabel)
		{
			reportschema.repository.RRepDirectory node = tryFindTreeNode(root, parentDir);
			if (node == null)
			{
				return null;
			}
			reportschema.repository.RRepDataNodes rrepDataNodes = node.getReports();
			int rrepDataNodesLength = rrepDataNodes.size();
			int i = 0;
			while (i < rrepDataNodesLength)
			{
				reportschema.repository.RRepDataNode report = rrepDataNodes.get(i);
				if (report.getLabel().Equals(nodeLabel))
				{
					// The child's id is appended to the parent path: for parentDir [root, A] and a
					// report with id r the result is [root, A, r].
					return parentDir.add(report.getId());
				}
				++i;
			}
			reportschema.repository.RRepDirectories nodes = node.getSubDirs();
			int nodesLength = nodes.size();
			i = 0;
			while (i < nodesLength)
			{
				reportschema.repository.RRepDirectory aNode = nodes.get(i);
				if (aNode.getLabel().Equals(nodeLabel))
				{
					return parentDir.add(aNode.getId());
				}
				++i;
			}
			return null;
		}
		/// <summary>
		/// Walks subdirectories for the middle elements and looks up the last element among the
		/// reports of the directory reached. Example: [root, A, r] finds subdirectory A in root,
		/// then report r in A. Any missing id returns null.
		/// </summary>
		public static reportschema.repository.RRepDataNode tryFindReportNode(reportschema.repository.RRepDirectory root, reportschema.document.ReposedReportPath path)
		{
			// An empty path has nothing to resolve; a one-element path also returns null because
			// the loop never runs.
			if (path.size() == 0)
			{
				return null;
			}
			int i = 1;
			int pathLength = path.size();
			while (i < pathLength)
			{
				int index = -1;
				// Only the last path element is taken as a report id; earlier ones must be
				// subdirectory ids.
				if (i == (pathLength - 1))
				{
					index = findReportByID(root, path.get(i));
				}
				else
				{
					index = findNodeByID(root, path.get(i));
				}
				if (index < 0)
				{
					return null;
				}
				if (i == (pathLength - 1))
				{
					return root.getReports().get(index);
				}
				reportschema.repository.RRepDirectory next = root.getSubDirs().get(index);
				root = next;
				i++;
			}
			return null;
		}
		/// <summary>
		/// Resolves a path made only of subdirectory ids; each step looks only among the
		/// subdirectories of the directory reached so far.
		/// </summary>
		public static reportschema.repository.RRepDirectory tryFindTreeNode(reportschema.repository.RRepDirectory root, reportschema.document.ReposedReportPath path)
		{
			if (path.size() == 0)
			{
				return null;
			}
			// A one-element path names the root itself.
			if (path.size() == 1)
			{
				return root;
			}
			int i = 1;
			int pathLength = path.size();
			while (i < pathLength)
			{
				// A missing id at any level gives null, not a partial result.
				int index = findNodeByID(root, path.get(i));
				if (index < 0)
				{
					return null;
				}
				if (i == (pathLength - 1))
				{
					return root.getSubDirs().get(index);
				}
				reportschema.repository.RRepDirectory next = root.getSubDirs().get(index);
				root = next;
				i++;
			}
			return null;
		}
		/// <summary>
		/// Linear search by id among the directory's reports; returns the first matching index or
		/// -1.
		/// </summary>
		private static int findReportByID(reportschema.repository.RRepDirectory nodes, string id)
		{
			int _nodes_end = nodes.getReports().size();
			int _nodes_index = 0;
			while (_nodes_index < _nodes_end)
			{
				if (id.Equals(nodes.getReports().get(_nodes_index).getId()))
				{
					return _nodes_index;
				}
				_nodes_index++;
			}
			return -1;
		}
		/// <summary>
		/// Linear search by id among the directory's subdirectories; returns the first matching
		/// index or -1.
		/// </summary>
		private static int findNodeByID(reportschema.repository.RRepDirectory nodes, string id)
		{
			int _nodes_end = nodes.getSubDirs().size();
			int _nodes_index = 0;
			while (_nodes_index < _nodes_end)
			{
				if (id.Equals(nodes.getSubDirs().get(_nodes_index).getId()))
				{
					return _nodes_index;
				}
				_nodes_index++;
			}
			return -1;
		}
		/// <summary>
		/// Same search as above, over a directory list passed in directly.
		/// </summary>
		private static int findNodeByID(reportschema.repository.RRepDirectories childs, string id)
		{
			int _childs_end = childs.size();
			int _childs_index = 0;
			while (_childs_index < _childs_end)
			{
				if (id.Equals(childs.get(_childs_index).getId()))
				{
					return _childs_index;
				}
				_childs_index++;
			}
			return -1;
		}
		/// <summary>
		/// Returns a root in which the directory at path is replaced by node. A one-element path
		/// replaces the whole root, and the caller must keep the returned root.
		/// </summary>
		public static reportschema.repository.RRepDirectory setRepTreeNode(reportschema.repository.RRepDirectory root, reportschema.document.ReposedReportPath path, reportschema.repository.RRepDirectory node)
		{
			if (path.size() == 1)
			{
				return node;
			}
			else
			{
				// Rebuilding starts at element 1, since element 0 is the root itself.
				root = doSetRepTreeNode(root, path, 1, node);
				return root;
			}
		}
		/// <summary>
		/// Recursive step: finds the child for path[i] and replaces it with node on the last
		/// element, or with its own rebuilt copy otherwise. Each level then stores the child
		/// through put and setSubDirs, so every directory along the path is rebuilt.
		/// </summary>
		private static reportschema.repository.RRepDirectory doSetRepTreeNode(reportschema.repository.RRepDirectory n, reportschema.document.ReposedReportPath path, int i, reportschema.repository.RRepDirectory node)
		{
			int index = findNodeByID(n, path.get(i));
			if (index < 0)
			{
				// If an id is missing, this level is returned as it was, so the result has no
				// change below this point.
				return n;
			}
			reportschema.repository.RRepDirectory nodeCopy;
			if (path.size() == (i + 1))
			{
				nodeCopy = node;
			}
			else
			{
				nodeCopy = n.getSubDirs().get(index);
				nodeCopy = doSetRepTreeNode(nodeCopy, path, i + 1, node);
			}
			// The updated child list is written into n through setSubDirs, and the result is
			// returned to the level above.
			return n.setSubDirs(n.getSubDirs().put(index, nodeCopy));
		}
		/// <summary>
		/// Resolves the parent directory, then removes the child with the given id, looking among
		/// subdirectories first and then reports. It returns the changed parent, not a new root, or
		/// null when the parent or the id is not found.
		/// </summary>
		private static reportschema.repository.RRepDirectory tryDeleteTreeNode(reportschema.repository.RRepDirectory root, reportschema.document.ReposedReportPath path, string id)
		{
			reportschema.repository.RRepDirectory node = tryFindTreeNode(root, path);
			if (node != null)
			{
				int index = findNodeByID(node, id);
				if (index < 0)
				{
					int ind = findReportByID(node, id);
					if (ind < 0)
					{
						// The id matched neither a subdirectory nor a report of the parent.
						return null;
					}
					else
					{
						return node.setReports(node.getReports().remove(ind));
					}
				}
				else
				{
					return node.setSubDirs(node.getSubDirs().remove(index));
				}
			}
			else
			{
				return null;
			}
		}
	}
}
