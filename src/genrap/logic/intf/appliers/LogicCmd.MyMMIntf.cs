/*
 * Turns typed method calls on the MMIntf contract into LogicCmd values and hands each one to a
 * single MM sink through its invoke method. Every method in MyMMIntf follows the same path: it
 * builds the command with the matching LogicCmd.createX factory, then passes it to this.mm.invoke.
 * Where a factory takes one value but the method has several arguments, the method first packs
 * them into a payload object with that payload type's create. These methods keep no state of their
 * own, so any effect, and any order the calls must follow, is decided by whatever receives the
 * commands.
 */
using System;
using genrap.config;
using genrap.logic.intf.types;
using genrap.odl.intf.types;
using genrap.odl.intf.types.datatypes;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.expr;
using genrap.odl.intf.types.query;
using genrap.reportschema;
using genrap.reportschema.@base;
using genrap.reportschema.document;
using genrap.ufn.intf.types;
using schema.runtime.datatypes;
using ImmObject = schema.runtime.datatypes.ImmObject;

namespace genrap.logic.intf.appliers
{
	public partial class LogicCmd : ImmObject
	{
		/// <summary>
		/// Single-method sink for commands. An implementation only needs invoke, which takes a
		/// fully built LogicCmd and returns nothing, so callers get no result or status back
		/// through it.
		/// </summary>
		public interface MM
		{
			/// <summary>
			/// Receives the finished command. Callers in MyMMIntf never inspect it afterwards and
			/// call a factory again for each new call.
			/// </summary>
			void invoke(LogicCmd cmd);
		}

		public partial class MMConv
		{
			private partial class MyMMIntf : LogicCmd.MMIntf
			{
				/// <summary>
				/// Virtual, so a subclass can reroute one command while keeping the rest. The bool
				/// is wrapped in an InsertColCmd payload, so true and false produce the same
				/// command kind and differ only in payload.
				/// </summary>
				public virtual void insertCol(bool isInsertedAfter)
				{
					this.mm.invoke(LogicCmd.createInsertCol(InsertColCmd.create(isInsertedAfter)));
				}
				
				/// <summary>
				/// rows and cols are passed into SplitCellCmd without any range check here. For
				/// example, splitCell(2, 3) carries rows 2 and cols 3, and zero or negative counts
				/// reach the receiver exactly as given.
				/// </summary>
				public virtual void splitCell(int rows, int cols)
				{
					this.mm.invoke(LogicCmd.createSplitCell(SplitCellCmd.create(rows, cols)));
				}
				
				/// <summary>
				/// Parameterless commands such as this one carry no payload, so anything they
				/// affect is decided by state the receiver already holds.
				/// </summary>
				public virtual void mergeCells()
				{
					this.mm.invoke(LogicCmd.createMergeCells());
				}
				
				public virtual void insertDetailsRow()
				{
					this.mm.invoke(LogicCmd.createInsertDetailsRow());
				}
				
				public virtual void showHeader()
				{
					this.mm.invoke(LogicCmd.createShowHeader());
				}
				
				public virtual void showFooter()
				{
					this.mm.invoke(LogicCmd.createShowFooter());
				}
				
				/// <summary>
				/// value goes straight into createSetData with no wrapper. Whatever the caller
				/// supplies, including null, is forwarded as is.
				/// </summary>
				public virtual void setData(genrap.odl.intf.types.datatypes.LimitedTreeData value)
				{
					this.mm.invoke(LogicCmd.createSetData(value));
				}
				
				/// <summary>
				/// Toggle commands carry no target state. Invoking this twice sends two identical
				/// commands, so the resulting on or off state depends on how many of them reached
				/// the receiver.
				/// </summary>
				public virtual void toggleShowFormulas()
				{
					this.mm.invoke(LogicCmd.createToggleShowFormulas());
				}
				
				/// <summary>
				/// The three strings are bundled in the order baseExprId, expr, newExprId. Swapping
				/// the two id arguments would still compile but would send the ids in reversed
				/// roles.
				/// </summary>
				public virtual void changeExpression(string baseExprId, string expr, string newExprId)
				{
					this.mm.invoke(LogicCmd.createChangeExpression(ChangeExpressionCmd.create(baseExprId, expr, newExprId)));
				}
				
				public virtual void changeExpressionFormat(genrap.ufn.intf.types.ExprFormat value)
				{
					this.mm.invoke(LogicCmd.createChangeExpressionFormat(value));
				}
				
				/// <summary>
				/// title and dest are packed together into one CreateRptLinkCmd so the factory
				/// receives a single value.
				/// </summary>
				public virtual void createRptLink(string title, genrap.reportschema.RptLinkDest dest)
				{
					this.mm.invoke(LogicCmd.createCreateRptLink(CreateRptLinkCmd.create(title, dest)));
				}
				
				/// <summary>
				/// Unlike selectRptLink and removeRptLink, modifyRptLing takes an already built
				/// ContentSelPos and passes it into EditRptLinkCmd together with modifier. Here the
				/// caller, not this method, builds the position.
				/// </summary>
				public virtual void modifyRptLing(ContentSelPos ptr, LinkModifier modifier)
				{
					this.mm.invoke(LogicCmd.createModifyRptLing(EditRptLinkCmd.create(ptr, modifier)));
				}
				
				/// <summary>
				/// The position is built here from the two ints. removeRptLink builds it the same
				/// way, so (0, 2) passed to either method yields ContentSelPos.create(0, 2).
				/// </summary>
				public virtual void selectRptLink(int selIndex, int contentIndex)
				{
					this.mm.invoke(LogicCmd.createSelectRptLink(ContentSelPos.create(selIndex, contentIndex)));
				}
				
				public virtual void removeRptLink(int selIndex, int contentIndex)
				{
					this.mm.invoke(LogicCmd.createRemoveRptLink(ContentSelPos.create(selIndex, contentIndex)));
				}
				
				/// <summary>
				/// gridCellsOrNull is a boxed java.lang.Boolean, so it can be true, false or null.
				/// All three states are forwarded to CreateCondSelCmd without being turned into a
				/// plain bool.
				/// </summary>
				public virtual void createCondSel(string title, string expr, genrap.reportschema.document.RSStyleModifier smod, java.lang.Boolean gridCellsOrNull)
				{
					this.mm.invoke(LogicCmd.createCreateCondSel(CreateCondSelCmd.create(title, expr, smod, gridCellsOrNull)));
				}
				
				/// <summary>
				/// The conditional-selection methods from here through gotoCondSel all take the
				/// same (ix, ixx) pair, but each wraps it in its own command type. The pair alone
				/// therefore never decides which action runs.
				/// </summary>
				public virtual void selectCondSel(int ix, int ixx)
				{
					this.mm.invoke(LogicCmd.createSelectCondSel(SelectCondSelCmd.create(ix, ixx)));
				}
				
				public virtual void removeCondSel(int ix, int ixx)
				{
					this.mm.invoke(LogicCmd.createRemoveCondSel(RemoveCondSelCmd.create(ix, ixx)));
				}
				
				/// <summary>
				/// Moving up and moving down are separate command kinds rather than one command
				/// with a direction flag. Calling both with the same pair sends two commands, one
				/// after the other.
				/// </summary>
				public virtual void moveUpCondSel(int ix, int ixx)
				{
					this.mm.invoke(LogicCmd.createMoveUpCondSel(MoveUpCondSelCmd.create(ix, ixx)));
				}
				
				public virtual void moveDownCondSel(int ix, int ixx)
				{
					this.mm.invoke(LogicCmd.createMoveDownCondSel(MoveDownCondSelCmd.create(ix, ixx)));
				}
				
				/// <summary>
				/// mod travels with the (ix, ixx) pair inside ChangeCondSelCmd, in that argument
				/// order.
				/// </summary>
				public virtual void changeCondSel(int ix, int ixx, genrap.reportschema.CondSelModifierInfo mod)
				{
					this.mm.invoke(LogicCmd.createChangeCondSel(ChangeCondSelCmd.create(ix, ixx, mod)));
				}
				
				public virtual void gotoCondSel(int ix, int ixx)
				{
					this.mm.invoke(LogicCmd.createGotoCondSel(GoToCondSelCmd.create(ix, ixx)));
				}
				
				/// <summary>
				/// Query and value parameter changes travel together in one ODDLParams payload, so
				/// both dictionaries reach the receiver in a single command rather than in two.
				/// </summary>
				public virtual void setODDLParams(genrap.logic.intf.types.EntityParamChangesDict qparams, genrap.logic.intf.types.ValueParamChangesDict vparams)
				{
					this.mm.invoke(LogicCmd.createSetODDLParams(ODDLParams.create(qparams, vparams)));
				}
				
				public virtual void removeOddlParams(genrap.logic.intf.types.ODDLParamKeys value)
				{
					this.mm.invoke(LogicCmd.createRemoveOddlParams(value));
				}
				
				public virtual void addArgsToUpdate(genrap.logic.intf.types.ArgNamesDict value)
				{
					this.mm.invoke(LogicCmd.createAddArgsToUpdate(value));
				}
				
				public virtual void removeArgsToUpdate(genrap.logic.intf.types.ArgNamesDict value)
				{
					this.mm.invoke(LogicCmd.createRemoveArgsToUpdate(value));
				}
				
				/// <summary>
				/// Combines what addArgsToUpdate, removeArgsToUpdate and setODDLParams send
				/// separately, plus prompt changes, into one UpdateArgsAndPromptingSettingsCmd. The
				/// receiver gets all of them as one command instead of several invocations.
				/// </summary>
				public virtual void updateArgsAndPromptingSettings(genrap.logic.intf.types.ArgNamesDict addArgsToUpdate, genrap.logic.intf.types.ArgNamesDict removeArgsToUpdate, genrap.logic.intf.types.EntityParamChangesDict qparams, genrap.logic.intf.types.ValueParamChangesDict vparams, genrap.logic.intf.types.PromptChangesDict updatePrompt)
				{
					this.mm.invoke(LogicCmd.createUpdateArgsAndPromptingSettings(UpdateArgsAndPromptingSettingsCmd.create(addArgsToUpdate, removeArgsToUpdate, qparams, vparams, updatePrompt)));
				}
				
				public virtual void changeBaseRefOrderExpr(genrap.odl.intf.types.query.SortOrderText value)
				{
					this.mm.invoke(LogicCmd.createChangeBaseRefOrderExpr(value));
				}
				
				/// <summary>
				/// The bool becomes the command payload directly, unlike insertCol, where the bool
				/// is first wrapped in a Cmd type.
				/// </summary>
				public virtual void defaultSort(bool value)
				{
					this.mm.invoke(LogicCmd.createDefaultSort(value));
				}
				
				public virtual void changeBaseRefFilterExpr(genrap.logic.intf.types.FilterExpr value)
				{
					this.mm.invoke(LogicCmd.createChangeBaseRefFilterExpr(value));
				}
				
				public virtual void insertImage(genrap.reportschema.@base.RSImage value)
				{
					this.mm.invoke(LogicCmd.createInsertImage(value));
				}
				
				public virtual void toogleBreakGridRows()
				{
					this.mm.invoke(LogicCmd.createToogleBreakGridRows());
				}
				
				/// <summary>
				/// The header and footer show, hide and remove methods from here to showPageHeader
				/// are all payload-free and each maps to its own factory, so the distinction
				/// between them lives only in the command kind.
				/// </summary>
				public virtual void showHideLastPageFooter()
				{
					this.mm.invoke(LogicCmd.createShowHideLastPageFooter());
				}
				
				public virtual void showHideFirstPageHeader()
				{
					this.mm.invoke(LogicCmd.createShowHideFirstPageHeader());
				}
				
				public virtual void removePageFooter()
				{
					this.mm.invoke(LogicCmd.createRemovePageFooter());
				}
				
				public virtual void removePageHeader()
				{
					this.mm.invoke(LogicCmd.createRemovePageHeader());
				}
				
				public virtual void removeFooter()
				{
					this.mm.invoke(LogicCmd.createRemoveFooter());
				}
				
				public virtual void removeHeader()
				{
					this.mm.invoke(LogicCmd.createRemoveHeader());
				}
				
				public virtual void showPageFooter()
				{
					this.mm.invoke(LogicCmd.createShowPageFooter());
				}
				
				public virtual void showPageHeader()
				{
					this.mm.invoke(LogicCmd.createShowPageHeader());
				}
				
				/// <summary>
				/// Grid header and footer changes arrive as one HeaderFooterModify value rather
				/// than as the separate show and remove commands above.
				/// </summary>
				public virtual void setGridHeadersFooters(genrap.logic.intf.types.HeaderFooterModify value)
				{
					this.mm.invoke(LogicCmd.createSetGridHeadersFooters(value));
				}
				
				public virtual void toggleEditHeaderFooter()
				{
					this.mm.invoke(LogicCmd.createToggleEditHeaderFooter());
				}
				
				/// <summary>
				/// cut sends no clipboard data, while paste takes the data and a remapper array
				/// from the caller. Nothing is kept here between the two calls, so paste only has
				/// what its caller supplies.
				/// </summary>
				public virtual void cut()
				{
					this.mm.invoke(LogicCmd.createCut());
				}
				
				public virtual void paste(genrap.convertschema.ClipboardDataToPaste data, genrap.reportschema.SelectedRemapperArray selectedRemapper)
				{
					this.mm.invoke(LogicCmd.createPaste(PasteCmd.create(data, selectedRemapper)));
				}
				
				public virtual void processDelete()
				{
					this.mm.invoke(LogicCmd.createProcessDelete());
				}
				
				public virtual void processBackspace()
				{
					this.mm.invoke(LogicCmd.createProcessBackspace());
				}
				
				/// <summary>
				/// Caret moves and paragraph elements are each wrapped in a one-field Cmd payload,
				/// rather than passed straight to the factory as most single-value methods do.
				/// </summary>
				public virtual void processCaretMove(genrap.logic.intf.types.CaretMove cm)
				{
					this.mm.invoke(LogicCmd.createProcessCaretMove(ProcessCaretMoveCmd.create(cm)));
				}
				
				public virtual void processParElem(genrap.logic.intf.types.ParElem elem)
				{
					this.mm.invoke(LogicCmd.createProcessParElem(ProcessParElemCmd.create(elem)));
				}
				
				/// <summary>
				/// addExpr and replaceGridWithExpr take the same AdvExprKind but map to different
				/// command kinds.
				/// </summary>
				public virtual void addExpr(genrap.logic.intf.types.AdvExprKind value)
				{
					this.mm.invoke(LogicCmd.createAddExpr(value));
				}
				
				public virtual void replaceGridWithExpr(genrap.logic.intf.types.AdvExprKind value)
				{
					this.mm.invoke(LogicCmd.createReplaceGridWithExpr(value));
				}
				
				/// <summary>
				/// The four UFN values are packed into SetUFNameCmd in the order elem, name,
				/// format, fields.
				/// </summary>
				public virtual void setUFName(genrap.ufn.intf.types.UFSchemaElem elem, genrap.ufn.intf.types.UFName name, genrap.ufn.intf.types.ExprFormat format, genrap.ufn.intf.types.DefaultFields fields)
				{
					this.mm.invoke(LogicCmd.createSetUFName(SetUFNameCmd.create(elem, name, format, fields)));
				}
				
				public virtual void autoSetUFNames(genrap.ufn.intf.types.UFSchemaElems elems)
				{
					this.mm.invoke(LogicCmd.createAutoSetUFNames(AutoSetUFNamesCmd.create(elems)));
				}
				
				public virtual void setServerOption(genrap.ufn.intf.types.DatabaseServerOption value)
				{
					this.mm.invoke(LogicCmd.createSetServerOption(value));
				}
				
				public virtual void setUFNames(genrap.ufn.intf.types.UFNames value)
				{
					this.mm.invoke(LogicCmd.createSetUFNames(value));
				}
				
				public virtual void removeUFName(genrap.ufn.intf.types.UFSchemaElem value)
				{
					this.mm.invoke(LogicCmd.createRemoveUFName(value));
				}
				
				public virtual void setUFExpr(genrap.ufn.intf.types.UFExpr value)
				{
					this.mm.invoke(LogicCmd.createSetUFExpr(value));
				}
				
				public virtual void removeUFExprs(genrap.odl.intf.types.erschema.EntityAttrRefs value)
				{
					this.mm.invoke(LogicCmd.createRemoveUFExprs(value));
				}
				
				public virtual void addUFExprs(genrap.ufn.intf.types.UFPotExprs value)
				{
					this.mm.invoke(LogicCmd.createAddUFExprs(value));
				}
				
				public virtual void addUserDefRel(genrap.ufn.intf.types.UFUserDefRel value)
				{
					this.mm.invoke(LogicCmd.createAddUserDefRel(value));
				}
				
				/// <summary>
				/// parent is an EntityRef passed with name into NewFolderCmd. moveToFolder below
				/// takes the same kind of parent reference as its last argument.
				/// </summary>
				public virtual void newFolder(string name, genrap.odl.intf.types.expr.EntityRef parent)
				{
					this.mm.invoke(LogicCmd.createNewFolder(NewFolderCmd.create(name, parent)));
				}
				
				public virtual void setFolderName(genrap.ufn.intf.types.UFFolder folder, string name)
				{
					this.mm.invoke(LogicCmd.createSetFolderName(SetFolderNameCmd.create(folder, name)));
				}
				
				public virtual void removeFolders(genrap.ufn.intf.types.UFFolderArray value)
				{
					this.mm.invoke(LogicCmd.createRemoveFolders(value));
				}
				
				/// <summary>
				/// Inside MoveToFolderCmd the arguments keep the order newFolders, elems, target,
				/// parent.
				/// </summary>
				public virtual void moveToFolder(genrap.ufn.intf.types.UFFolderArray newFolders, genrap.ufn.intf.types.AttrRefArray elems, genrap.ufn.intf.types.UFFolderOption target, genrap.odl.intf.types.expr.EntityRef parent)
				{
					this.mm.invoke(LogicCmd.createMoveToFolder(MoveToFolderCmd.create(newFolders, elems, target, parent)));
				}
				
				public virtual void updateFolderForUFExpr(genrap.odl.intf.types.erschema.EntityAttrRef exprRef, string newName)
				{
					this.mm.invoke(LogicCmd.createUpdateFolderForUFExpr(UpdateFolderForUFExprCmd.create(exprRef, newName)));
				}
				
				public virtual void removeUserDefRels(genrap.logic.intf.types.StringArray value)
				{
					this.mm.invoke(LogicCmd.createRemoveUserDefRels(value));
				}
				
				public virtual void setUserDefRel(genrap.ufn.intf.types.UFUserDefRel value)
				{
					this.mm.invoke(LogicCmd.createSetUserDefRel(value));
				}
				
				public virtual void putUserDefEnt(genrap.ufn.intf.types.UFUserDefEnt value)
				{
					this.mm.invoke(LogicCmd.createPutUserDefEnt(value));
				}
				
				/// <summary>
				/// Nine values go into one PutUserDefEntExt payload, and defKeyOrNull is forwarded
				/// unchanged whatever its value. The payload type is named by its full namespace
				/// path, as ChangeGridIntoChart and EditUnionEnt are below.
				/// </summary>
				public virtual void putUserDefEntExt(genrap.ufn.intf.types.UFUserDefEnt userDefEnt, bool copyProps, bool copyRels, genrap.ufn.intf.types.DefaultFields fields, genrap.ufn.intf.types.UFUserDefRelArray rels, string baseName, genrap.ufn.intf.types.UFFolderArray folders, genrap.ufn.intf.types.UFExprs exprs, genrap.ufn.intf.types.UFDefKey defKeyOrNull)
				{
					this.mm.invoke(LogicCmd.createPutUserDefEntExt(genrap.logic.intf.appliers.PutUserDefEntExt.create(userDefEnt, copyProps, copyRels, fields, rels, baseName, folders, exprs, defKeyOrNull)));
				}
				
				/// <summary>
				/// The payload type here is EditFilterEnt, whose word order differs from the
				/// createEditEntFilter factory name. name and filterExpr keep that order inside the
				/// payload.
				/// </summary>
				public virtual void editEntFilter(string name, genrap.odl.intf.types.expr.ValueExpr filterExpr)
				{
					this.mm.invoke(LogicCmd.createEditEntFilter(EditFilterEnt.create(name, filterExpr)));
				}
				
				public virtual void removeUserDefEnts(genrap.logic.intf.types.StringArray value)
				{
					this.mm.invoke(LogicCmd.createRemoveUserDefEnts(value));
				}
				
				public virtual void putUserDefKeys(genrap.ufn.intf.types.UFDefKey value)
				{
					this.mm.invoke(LogicCmd.createPutUserDefKeys(value));
				}
				
				public virtual void setPrivileges(genrap.odl.intf.types.erschema.SchemaPrivileges value)
				{
					this.mm.invoke(LogicCmd.createSetPrivileges(value));
				}
				
				public virtual void setViewportWindow(genrap.logic.intf.types.ViewportWindow value)
				{
					this.mm.invoke(LogicCmd.createSetViewportWindow(value));
				}
				
				/// <summary>
				/// Bundles report, data, UFN schema, the conversion flag, file schema, the data
				/// dictionary, visual flags and the rendering flag into InitStateCmd, in that
				/// order. None of them is checked for null here.
				/// </summary>
				public virtual void initState(genrap.reportschema.document.ReportSchema report, genrap.odl.intf.types.datatypes.LimitedTreeData data, genrap.ufn.intf.types.UFSchema ufn, bool convert, genrap.odl.intf.types.erschema.ERSchema fileSchema, genrap.reportschema.SimpleDataDict sdd, genrap.config.VisualFlags vf, bool renderingInProgress)
				{
					this.mm.invoke(LogicCmd.createInitState(InitStateCmd.create(report, data, ufn, convert, fileSchema, sdd, vf, renderingInProgress)));
				}
				
				/// <summary>
				/// Sends only a UFSchema, the same type that initState carries as ufn.
				/// </summary>
				public virtual void initUfs(genrap.ufn.intf.types.UFSchema value)
				{
					this.mm.invoke(LogicCmd.createInitUfs(value));
				}
				
				/// <summary>
				/// close is just another command to the receiver. Nothing here marks this object as
				/// closed, so later calls still build commands and reach invoke.
				/// </summary>
				public virtual void close()
				{
					this.mm.invoke(LogicCmd.createClose());
				}
				
				public virtual void expandOuter()
				{
					this.mm.invoke(LogicCmd.createExpandOuter());
				}
				
				public virtual void expandInner()
				{
					this.mm.invoke(LogicCmd.createExpandInner());
				}
				
				/// <summary>
				/// The grouping methods through removeGroupItem are payload-free.
				/// groupByMultipleItems and changeBaseRefGroupByExpr instead take an explicit
				/// GroupByExpr.
				/// </summary>
				public virtual void groupByExprs()
				{
					this.mm.invoke(LogicCmd.createGroupByExprs());
				}
				
				public virtual void groupByEntity()
				{
					this.mm.invoke(LogicCmd.createGroupByEntity());
				}
				
				public virtual void ungroup()
				{
					this.mm.invoke(LogicCmd.createUngroup());
				}
				
				public virtual void addGroupItemByExpr()
				{
					this.mm.invoke(LogicCmd.createAddGroupItemByExpr());
				}
				
				public virtual void addGroupItemByEntity()
				{
					this.mm.invoke(LogicCmd.createAddGroupItemByEntity());
				}
				
				public virtual void removeGroupItem()
				{
					this.mm.invoke(LogicCmd.createRemoveGroupItem());
				}
				
				public virtual void groupByMultipleItems(genrap.odl.intf.types.expr.GroupByExpr value)
				{
					this.mm.invoke(LogicCmd.createGroupByMultipleItems(value));
				}
				
				public virtual void changeBaseRefGroupByExpr(genrap.odl.intf.types.expr.GroupByExpr value)
				{
					this.mm.invoke(LogicCmd.createChangeBaseRefGroupByExpr(value));
				}
				
				public virtual void changePageSize(genrap.reportschema.document.PageDim value)
				{
					this.mm.invoke(LogicCmd.createChangePageSize(value));
				}
				
				public virtual void find(genrap.logic.intf.types.SearchParams value)
				{
					this.mm.invoke(LogicCmd.createFind(value));
				}
				
				public virtual void viewportCmd(ViewportCmd value)
				{
					this.mm.invoke(LogicCmd.createViewportCmd(value));
				}
				
				/// <summary>
				/// The scroll offset is a long and is forwarded without narrowing.
				/// </summary>
				public virtual void scrollLogY(long value)
				{
					this.mm.invoke(LogicCmd.createScrollLogY(value));
				}
				
				/// <summary>
				/// width and height are paired in SetViewSizeAppCmd in that order. For example,
				/// setViewSize(800, 600) carries width 800 and height 600.
				/// </summary>
				public virtual void setViewSize(int width, int height)
				{
					this.mm.invoke(LogicCmd.createSetViewSize(SetViewSizeAppCmd.create(width, height)));
				}
				
				/// <summary>
				/// incPageNo forwards a relative step, while setPageNo forwards an absolute page
				/// number. Both are plain ints with no range check here, so a value like -1 reaches
				/// the receiver unchanged.
				/// </summary>
				public virtual void incPageNo(int value)
				{
					this.mm.invoke(LogicCmd.createIncPageNo(value));
				}
				
				public virtual void setPageNo(int value)
				{
					this.mm.invoke(LogicCmd.createSetPageNo(value));
				}
				
				public virtual void setZoom(Zoom value)
				{
					this.mm.invoke(LogicCmd.createSetZoom(value));
				}
				
				public virtual void applyTableGridCellMarginModify(genrap.logic.intf.types.MarginModify value)
				{
					this.mm.invoke(LogicCmd.createApplyTableGridCellMarginModify(value));
				}
				
				public virtual void changeTableGridColsWidth(genrap.reportschema.document.RSColsWidth value)
				{
					this.mm.invoke(LogicCmd.createChangeTableGridColsWidth(value));
				}
				
				public virtual void changePageSetup(genrap.logic.intf.types.PageSetup value)
				{
					this.mm.invoke(LogicCmd.createChangePageSetup(value));
				}
				
				public virtual void changeSimpleDataDict(genrap.reportschema.SimpleDataDict value)
				{
					this.mm.invoke(LogicCmd.createChangeSimpleDataDict(value));
				}
				
				/// <summary>
				/// Converting a grid into a chart carries a ChartDesc, while changeChartIntoGrid
				/// needs no payload at all.
				/// </summary>
				public virtual void changeGridIntoChart(genrap.reportschema.document.ChartDesc desc)
				{
					this.mm.invoke(LogicCmd.createChangeGridIntoChart(genrap.logic.intf.appliers.ChangeGridIntoChart.create(desc)));
				}
				
				public virtual void changeChartIntoGrid()
				{
					this.mm.invoke(LogicCmd.createChangeChartIntoGrid());
				}
				
				public virtual void setImageScale(genrap.logic.intf.types.ImageScale value)
				{
					this.mm.invoke(LogicCmd.createSetImageScale(value));
				}
				
				/// <summary>
				/// expr comes before id here, whereas changeExpression puts baseExprId first.
				/// </summary>
				public virtual void addExpression(string expr, string id)
				{
					this.mm.invoke(LogicCmd.createAddExpression(AddExpressionCmd.create(expr, id)));
				}
				
				public virtual void selectExpression(string value)
				{
					this.mm.invoke(LogicCmd.createSelectExpression(value));
				}
				
				/// <summary>
				/// Three values set where the page number is inserted: header or footer placement,
				/// page alignment, and the first or last page choice. They are packed in that
				/// order.
				/// </summary>
				public virtual void doInsertPageNumberProc(genrap.logic.intf.types.PageNumberPlace headerOrFooter, genrap.logic.intf.types.PageNumberAlign pageAlign, genrap.logic.intf.types.FirstLastInsertPgNr firstLastPgNr)
				{
					this.mm.invoke(LogicCmd.createDoInsertPageNumberProc(DoInsertPageNumberProcCmd.create(headerOrFooter, pageAlign, firstLastPgNr)));
				}
				
				public virtual void setVisualFlags(genrap.config.VisualFlags value)
				{
					this.mm.invoke(LogicCmd.createSetVisualFlags(value));
				}
				
				/// <summary>
				/// The date is passed as a string and is not parsed or validated here before being
				/// wrapped in InsertConstDateCmd.
				/// </summary>
				public virtual void insertConstDate(string date)
				{
					this.mm.invoke(LogicCmd.createInsertConstDate(InsertConstDateCmd.create(date)));
				}
				
				/// <summary>
				/// resetRendering and applyRenderingStep are separate commands. No rendering
				/// progress is tracked here, so any order needed between them is left to the caller
				/// and the receiver.
				/// </summary>
				public virtual void resetRendering()
				{
					this.mm.invoke(LogicCmd.createResetRendering());
				}
				
				public virtual void applyRenderingStep(genrap.logic.intf.types.RenderingStep value)
				{
					this.mm.invoke(LogicCmd.createApplyRenderingStep(value));
				}
				
				public virtual void changeUfnProperties(genrap.ufn.intf.types.UFPropertyArray value)
				{
					this.mm.invoke(LogicCmd.createChangeUfnProperties(value));
				}
				
				public virtual void changeRowHeight(genrap.reportschema.document.RSRowsHeight value)
				{
					this.mm.invoke(LogicCmd.createChangeRowHeight(value));
				}
				
				public virtual void expandAggregation()
				{
					this.mm.invoke(LogicCmd.createExpandAggregation());
				}
				
				/// <summary>
				/// setup and title are wrapped together in DetectGapCmd in that order.
				/// </summary>
				public virtual void detectGap(GapDetectionSetup setup, string title)
				{
					this.mm.invoke(LogicCmd.createDetectGap(DetectGapCmd.create(setup, title)));
				}
				
				/// <summary>
				/// stratification and stratificationDate take different strategy types, and each
				/// builds its own Cmd payload and command kind.
				/// </summary>
				public virtual void stratification(genrap.logic.intf.types.Stratification strat)
				{
					this.mm.invoke(LogicCmd.createStratification(StratificationCmd.create(strat)));
				}
				
				public virtual void stratificationDate(genrap.logic.intf.types.StratificationDate strat)
				{
					this.mm.invoke(LogicCmd.createStratificationDate(StratificationDateCmd.create(strat)));
				}
				
				/// <summary>
				/// Passes its GroupByExpr straight to the factory, unlike benfordAnalysis, which
				/// wraps its options in BenfordAnalysisCmd.
				/// </summary>
				public virtual void detectDuplicate(genrap.odl.intf.types.expr.GroupByExpr value)
				{
					this.mm.invoke(LogicCmd.createDetectDuplicate(value));
				}
				
				public virtual void benfordAnalysis(genrap.logic.intf.types.BenfordOptions benfordOptions)
				{
					this.mm.invoke(LogicCmd.createBenfordAnalysis(BenfordAnalysisCmd.create(benfordOptions)));
				}
				
				/// <summary>
				/// Takes the same eight trailing arguments as initState, in the same order, with
				/// initReport added first. All nine are packed into InsertInitReportCmd.
				/// </summary>
				public virtual void insertInitReport(genrap.reportschema.document.InitReport initReport, genrap.reportschema.document.ReportSchema report, genrap.odl.intf.types.datatypes.LimitedTreeData data, genrap.ufn.intf.types.UFSchema ufn, bool convert, genrap.odl.intf.types.erschema.ERSchema fileSchema, genrap.reportschema.SimpleDataDict sdd, genrap.config.VisualFlags vf, bool renderingInProgress)
				{
					this.mm.invoke(LogicCmd.createInsertInitReport(InsertInitReportCmd.create(initReport, report, data, ufn, convert, fileSchema, sdd, vf, renderingInProgress)));
				}
				
				/// <summary>
				/// Wraps the UnionEnt in the EditUnionEnt payload from the appliers namespace,
				/// named by full path like PutUserDefEntExt.
				/// </summary>
				public virtual void editUnionEnt(genrap.odl.intf.types.erschema.UnionEnt unionEnt)
				{
					this.mm.invoke(LogicCmd.createEditUnionEnt(genrap.logic.intf.appliers.EditUnionEnt.create(unionEnt)));
				}
			}
		}
	}
}
