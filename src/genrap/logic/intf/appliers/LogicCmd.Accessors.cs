/*
 * Builds and reads back LogicCmd values, tagged values in which the integer field variant names
 * the kind of command and value holds that kind's payload. The static mk factories first build a
 * payload with that payload type's own create method, then pass it to the matching createX method,
 * which yields the LogicCmd. Readers call an isX test, which compares variant with a fixed number,
 * and only then the paired asX accessor. That accessor runs the same test through
 * SchemaException.ensure before casting value to the payload type. A few payloads are boxed
 * java.lang.Boolean or java.lang.Long and are unboxed on the way out.
 */
namespace genrap.logic.intf.appliers {

    using System;

    /// <summary>
    /// An instance of this class represents a command sent to LogicEngine asking it to do
    /// the task specified by data in the instance.
    /// </summary>
    public partial class LogicCmd : schema.runtime.datatypes.ImmObject {
        
        /// <summary>
        /// Create a NewFolder cmd; a new folder will be created with the given name under the
        /// folder <c>parent</c>.
        /// </summary>
        public static LogicCmd mkNewFolder(String name, genrap.odl.intf.types.expr.EntityRef parent) {
            // Two steps: NewFolderCmd.create packs name and parent into a payload, and
            // createNewFolder wraps that payload as a LogicCmd. No argument is checked here, so a
            // null or empty name is passed on unchanged.
            return LogicCmd.createNewFolder(NewFolderCmd.create(name, parent));
        }
        
        /// <summary>
        /// Create a SetFolderName cmd; the name of the folder <c>folder</c> will be changed.
        /// </summary>
        public static LogicCmd mkSetFolderName(genrap.ufn.intf.types.UFFolder folder, String name) {
            // The argument order is folder then name, the reverse of mkNewFolder's name then
            // parent. SetFolderNameCmd.create takes them in this order, and because the two
            // parameters have different types, a swapped call does not compile.
            return LogicCmd.createSetFolderName(SetFolderNameCmd.create(folder, name));
        }
        
        /// <summary>
        /// This command moves elements <c>elems</c> from their current folder to another
        /// folder, <c>target</c>; if there is None, the new location will be the root
        /// of entity tree under <c>parent</c>. <c>newFolders</c>
        /// are newly created folders to which <c>elems</c> should go (to have clients do
        /// more than one change in one step).
        /// </summary>
        public static LogicCmd mkMoveToFolder(genrap.ufn.intf.types.UFFolderArray newFolders,
                                              genrap.ufn.intf.types.AttrRefArray elems,
                                              genrap.ufn.intf.types.UFFolderOption target,
                                              genrap.odl.intf.types.expr.EntityRef parent) {
            // The four arguments reach MoveToFolderCmd.create in the order received, with no
            // reordering or checks. Because newFolders and elems are whole arrays rather than
            // single items, several elements and new folders travel in one command.
            return LogicCmd.createMoveToFolder(MoveToFolderCmd.create(newFolders,elems,target,parent));
        }

        /// <summary>
        /// Updates the folder of the expression <c>exprRef</c> using the name <c>newName</c>.
        /// </summary>
        public static LogicCmd mkUpdateFolderForUFExpr(genrap.odl.intf.types.erschema.EntityAttrRef exprRef,
                                                        String newName) {
            // exprRef and newName go to UpdateFolderForUFExprCmd.create unchanged, and the
            // resulting payload is then wrapped by createUpdateFolderForUFExpr.
            return LogicCmd.createUpdateFolderForUFExpr(UpdateFolderForUFExprCmd.create(exprRef,newName));
        }

        /// <summary>
        /// Creates command of object PutUserDefEntExt for define a new expr with
        /// user given list of attrs to copy, and with or without relations.
        /// The argument defKeyOrNull informs LogicEngine that the editor should
        /// enter a temporary editing state.
        /// </summary>
        public static LogicCmd mkPutUserDefEntExt(genrap.ufn.intf.types.UFUserDefEnt userDefEnt,
                                                   bool copyProps,
                                                   bool copyRels,
                                                   genrap.ufn.intf.types.DefaultFields fields,
                                                   genrap.ufn.intf.types.UFUserDefRelArray rels,
                                                   String baseName,
                                                   genrap.ufn.intf.types.UFFolderArray folders,
                                                   genrap.ufn.intf.types.UFExprs exprs,
                                                   genrap.ufn.intf.types.UFDefKey defKeyOrNull) {
        // All nine arguments are forwarded in declaration order to PutUserDefEntExt.create,
        // including defKeyOrNull, which may be null; this method adds and checks nothing.
        // copyProps and copyRels are independent flags, so all four true/false combinations reach
        // the payload as given.
        return LogicCmd.createPutUserDefEntExt(genrap.logic.intf.appliers.PutUserDefEntExt.create(userDefEnt,copyProps,copyRels,
                                                                       fields,rels,baseName,folders,
                                                                       exprs,defKeyOrNull));
        }
        
        /// <summary>
        /// EditEntFilter command with name of filter entity as an argument and filter expression.
        /// </summary>
        public static LogicCmd mkEditEntFilter(String name, genrap.odl.intf.types.expr.ValueExpr filterExpr) {
            // The payload type here is EditFilterEnt rather than a name ending in Cmd; name and
            // filterExpr are passed to its create method unchanged.
            return LogicCmd.createEditEntFilter(EditFilterEnt.create(name,filterExpr));
        }
        
        /// <summary>
        /// This command sets the initial state <c>data</c> of all modules.
        /// </summary>
        public static LogicCmd mkInitState(genrap.reportschema.document.ReportSchema report,
                                           genrap.odl.intf.types.datatypes.LimitedTreeData data,
                                           genrap.ufn.intf.types.UFSchema ufn,
                                           bool convert,
                                           genrap.odl.intf.types.erschema.ERSchema fileSchema,
                                           genrap.reportschema.SimpleDataDict sdd,
                                           genrap.config.VisualFlags vf,
                                           bool renderingInProgress) {
        // The eight arguments pass to InitStateCmd.create in the order received.
        // mkInsertInitReport takes the same eight in the same order after its extra initReport, so
        // keep the two signatures in step when a parameter is added to either.
        return LogicCmd.createInitState(InitStateCmd.create(report,data,ufn,convert,fileSchema,sdd,vf,renderingInProgress));
        }
        
        /// <summary>
        /// Set the new size of the form (view).
        /// </summary>
        public static LogicCmd mkSetViewSize(int width, int height) {
            // width and height go through as plain ints with no range check, so zero or negative
            // sizes reach SetViewSizeAppCmd.create as given; for example, mkSetViewSize(800, 600)
            // wraps a payload built from 800 and 600.
            return LogicCmd.createSetViewSize(SetViewSizeAppCmd.create(width,height));
        }
        
        /// <summary>
        /// Create a command that converts the grid selected in the report into a chart
        /// described by <c>desc</c>.
        /// </summary>
        public static LogicCmd mkChangeGridIntoChart(genrap.reportschema.document.ChartDesc desc) {
            // Only the chart description is passed; nothing in the call identifies the grid, so
            // the command refers to the grid only implicitly.
            return LogicCmd.createChangeGridIntoChart(genrap.logic.intf.appliers.ChangeGridIntoChart.create(desc));
        }
        
        /// <summary>
        /// This command inserts new expression onto the paper.
        /// </summary>
        public static LogicCmd mkAddExpression(String expr, String id) {
            // expr and id are plain strings handed to AddExpressionCmd.create in that order. This
            // method does not parse or check either one, so an empty string is passed along like
            // any other.
            return LogicCmd.createAddExpression(AddExpressionCmd.create(expr,id));
        }
        
        /// <summary>
        /// This command inserst new procedure onto the paper.
        /// </summary>
        public static LogicCmd mkDoInsertPageNumberProc(
            genrap.logic.intf.types.PageNumberPlace headerOrFooter,
            genrap.logic.intf.types.PageNumberAlign pageAlign,
            genrap.logic.intf.types.FirstLastInsertPgNr firstLastPgNr) {
                // The three choices are wrapped together in one DoInsertPageNumberProcCmd payload,
                // in the order they arrive: where the number goes, its alignment, and the
                // first/last option.
                return LogicCmd.createDoInsertPageNumberProc(DoInsertPageNumberProcCmd.create(headerOrFooter,pageAlign,firstLastPgNr));
        }
        
        /// <summary>
        /// This command inserts constant date onto the paper.
        /// </summary>
        public static LogicCmd mkInsertConstDate(String date) {
            // date arrives as a String, not a date type, so the text is stored exactly as given,
            // with no parsing or formatting in this method.
            return LogicCmd.createInsertConstDate(InsertConstDateCmd.create(date));
        }
        
        /// <summary>
        /// This command detects gaps in interger sequence (for example in invoice numbers)
        /// and insert grid with result onto document.
        /// </summary>
        public static LogicCmd mkDetectGap(
            GapDetectionSetup setup,
            String title) {
                // setup and title go to DetectGapCmd.create unchanged; a null or empty title is
                // not replaced with a default here.
                return LogicCmd.createDetectGap(DetectGapCmd.create(setup,title));
        }
        
        /// <summary>
        /// This command creates a procedure from given paramaters, inserts it onto the document
        /// then launches deferred analysis.
        /// </summary>
        public static LogicCmd mkStratification(genrap.logic.intf.types.Stratification strat) {
            // strat is wrapped as a StratificationCmd payload. The numeric and date forms take
            // distinct parameter types, so picking the wrong factory is caught at compile time.
            return LogicCmd.createStratification(StratificationCmd.create(strat));
        }
        
        /// <summary>
        /// Same as mkStratification but prepared for date values.
        /// </summary>
        public static LogicCmd mkStratificationDate(genrap.logic.intf.types.StratificationDate strat) {
            // A separate payload type, StratificationDateCmd, with its own create method keeps
            // date stratification a distinct command kind rather than a flag on the numeric one.
            return LogicCmd.createStratificationDate(StratificationDateCmd.create(strat));
        }
        
        /// <summary>
        /// Builds a Benford analysis command: benfordOptions is wrapped by
        /// BenfordAnalysisCmd.create, and that payload is wrapped by createBenfordAnalysis, the
        /// same two-step pattern as the other factories.
        /// </summary>
        public static LogicCmd mkBenfordAnalysis(genrap.logic.intf.types.BenfordOptions benfordOptions) {
            return LogicCmd.createBenfordAnalysis(BenfordAnalysisCmd.create(benfordOptions));
        }
        
        /// <summary>
        /// Analogously to mkInitState this command passes all other parameters
        /// as they were created from InitState, while it adds
        /// an instance of InitReport that consists of strings that
        /// were read from a file.
        /// </summary>
        public static LogicCmd mkInsertInitReport(
            genrap.reportschema.document.InitReport initReport,
            genrap.reportschema.document.ReportSchema report,
            genrap.odl.intf.types.datatypes.LimitedTreeData data,
            genrap.ufn.intf.types.UFSchema ufn,
            bool convert,
            genrap.odl.intf.types.erschema.ERSchema fileSchema,
            genrap.reportschema.SimpleDataDict sdd,
            genrap.config.VisualFlags vf,
            bool renderingInProgress) {
        // The parameter list is mkInitState's with initReport placed first.
        // InsertInitReportCmd.create receives them in that same order, so report, data, ufn and
        // the rest line up position for position with the InitState form.
        return LogicCmd.createInsertInitReport(InsertInitReportCmd.create(initReport,report,data,ufn,convert,
                                                    fileSchema,sdd,vf,renderingInProgress));
        }
        
        /// <summary>
        /// When User selected unionent &amp; click on edit button to change from this unionent
        /// will use this command
        /// </summary>
        public static LogicCmd mkEditUnionEnt(genrap.odl.intf.types.erschema.UnionEnt unionEnt) {
            // unionEnt is wrapped by EditUnionEnt.create, with the payload type written with its
            // full namespace, and the result is then passed to createEditUnionEnt.
            return LogicCmd.createEditUnionEnt(genrap.logic.intf.appliers.EditUnionEnt.create(unionEnt));
        }
        
        //  CMD_ResetState
        public virtual bool isResetState() {
            // Tag 0. Like the other is tests, this compares only the integer tag and never reads
            // value. It is virtual, and each as accessor calls its test through this, so an
            // override also changes what the paired accessor accepts.
            return (this.variant == 0);
        }
        
        //  CMD_StartAutoScroll
        public virtual bool isStartAutoScroll() {
            // Tags are small consecutive integers; in this class, 0 through 103 each belong to a
            // single is test, so no two kinds share a number.
            return (this.variant == 1);
        }
        
        //  CMD_StopAutoScroll
        public virtual bool isStopAutoScroll() {
            // Starting and stopping auto-scroll use separate tags, 1 and 2, rather than one tag
            // with a boolean payload.
            return (this.variant == 2);
        }
        
        //  CMD_SetAutoScrollLocation
        public virtual bool isSetAutoScrollLocation() {
            // Tag 3 is the first tag shown with a payload, a Loc read by asSetAutoScrollLocation.
            return (this.variant == 3);
        }
        
        /// <summary>
        /// Reads the location. ensure is handed the tag test first, and the cast to Loc runs only
        /// after that call returns; if value held some other type, the cast would raise
        /// InvalidCastException.
        /// </summary>
        public virtual genrap.logic.intf.types.Loc asSetAutoScrollLocation() {
            schema.runtime.err.SchemaException.ensure(this.isSetAutoScrollLocation());
            return (genrap.logic.intf.types.Loc) this.value;
        }
        
        //  CMD_ProcessMouse
        public virtual bool isProcessMouse() {
            // Tag 4 marks a forwarded mouse event whose details travel in the payload.
            return (this.variant == 4);
        }
        
        /// <summary>
        /// Returns the ELMouseEvent stored in value, after the same guard on the tag that every
        /// accessor here uses.
        /// </summary>
        public virtual genrap.logic.intf.types.ELMouseEvent asProcessMouse() {
            schema.runtime.err.SchemaException.ensure(this.isProcessMouse());
            return (genrap.logic.intf.types.ELMouseEvent) this.value;
        }
        
        //  CMD_ContextMenuClosed
        public virtual bool isContextMenuClosed() {
            // Tag 5; its payload type is Pnt, distinct from the Loc carried by tag 3.
            return (this.variant == 5);
        }
        
        /// <summary>
        /// Same guard-then-cast shape; the Pnt returned is whatever payload the command was built
        /// with.
        /// </summary>
        public virtual genrap.logic.intf.types.Pnt asContextMenuClosed() {
            schema.runtime.err.SchemaException.ensure(this.isContextMenuClosed());
            return (genrap.logic.intf.types.Pnt) this.value;
        }
        
        //  CMD_ProcessKey
        public virtual bool isProcessKey() {
            // Tag 6; the key arrives as a String payload rather than as a numeric key code.
            return (this.variant == 6);
        }
        
        /// <summary>
        /// Unlike the other reference payloads, the String is not obtained with a plain C# cast but
        /// through VerifierFix.genCastToString from the J# runtime library.
        /// </summary>
        public virtual String asProcessKey() {
            schema.runtime.err.SchemaException.ensure(this.isProcessKey());
            return com.ms.vjsharp.lang.VerifierFix.genCastToString(this.value);
        }
        
        //  CMD_SelectAll
        public virtual bool isSelectAll() {
            // Tag 7; selecting everything needs no data, only the tag.
            return (this.variant == 7);
        }
        
        //  CMD_ModifyFont
        public virtual bool isModifyFont() {
            // Tag 8; its payload type is StyleModify rather than a font-specific type, so a font
            // change is expressed as a style modification.
            return (this.variant == 8);
        }
        
        public virtual genrap.logic.intf.types.StyleModify asModifyFont() {
            schema.runtime.err.SchemaException.ensure(this.isModifyFont());
            return (genrap.logic.intf.types.StyleModify) this.value;
        }
        
        //  CMD_ModifyBorder
        public virtual bool isModifyBorder() {
            // Tag 9, with a BorderModify payload. Compare tag 28, ChangeBorderLine, and tag 29,
            // ToggleBorder, which carry other payload types for other border edits.
            return (this.variant == 9);
        }
        
        public virtual genrap.logic.intf.types.BorderModify asModifyBorder() {
            schema.runtime.err.SchemaException.ensure(this.isModifyBorder());
            return (genrap.logic.intf.types.BorderModify) this.value;
        }
        
        //  CMD_ModifyBackgroundStyle
        public virtual bool isModifyBackgroundStyle() {
            // Tag 10; the payload is a BackgroundStyle from genrap.reportschema.document itself,
            // not a modify wrapper like the ones for tags 8 and 9.
            return (this.variant == 10);
        }
        
        public virtual genrap.reportschema.document.BackgroundStyle asModifyBackgroundStyle() {
            schema.runtime.err.SchemaException.ensure(this.isModifyBackgroundStyle());
            return (genrap.reportschema.document.BackgroundStyle) this.value;
        }
        
        //  CMD_ExternalDrag
        public virtual bool isExternalDrag() {
            // Tags 11 to 13 form the external drag sequence: ExternalDrag and ExternalDragStop
            // carry their own command payloads, while ExternalDragCancel is a bare tag.
            return (this.variant == 11);
        }
        
        public virtual ExternalDragCmd asExternalDrag() {
            schema.runtime.err.SchemaException.ensure(this.isExternalDrag());
            return (ExternalDragCmd) this.value;
        }
        
        //  CMD_ExternalDragStop
        public virtual bool isExternalDragStop() {
            return (this.variant == 12);
        }
        
        public virtual ExternalDragStopCmd asExternalDragStop() {
            schema.runtime.err.SchemaException.ensure(this.isExternalDragStop());
            return (ExternalDragStopCmd) this.value;
        }
        
        //  CMD_ExternalDragCancel
        public virtual bool isExternalDragCancel() {
            // Cancelling needs no data; only the tag is tested.
            return (this.variant == 13);
        }
        
        //  CMD_MouseDraggedCancel
        public virtual bool isMouseDraggedCancel() {
            // Tag 14, also a bare tag with no payload to read.
            return (this.variant == 14);
        }
        
        //  CMD_MouseDroppedOutside
        public virtual bool isMouseDroppedOutside() {
            // Tag 15; its payload is a boxed java.lang.Boolean, not a C# bool.
            return (this.variant == 15);
        }
        
        /// <summary>
        /// Unboxes the flag: value is cast to java.lang.Boolean, and booleanValue gives the C#
        /// bool, so a command built around Boolean true returns true.
        /// </summary>
        public virtual bool asMouseDroppedOutside() {
            schema.runtime.err.SchemaException.ensure(this.isMouseDroppedOutside());
            // The cast alone accepts a null reference, so a null value would fail at the
            // booleanValue call rather than at the cast.
            return ((java.lang.Boolean) this.value).booleanValue();
        }
        
        //  CMD_ToggleShowSpecialSigns
        public virtual bool isToggleShowSpecialSigns() {
            // Tags 16 to 18 are three separate toggle commands, each a bare tag with no payload.
            return (this.variant == 16);
        }
        
        //  CMD_ToggleShowTableLines
        public virtual bool isToggleShowTableLines() {
            return (this.variant == 17);
        }
        
        //  CMD_ToggleShowAllVariables
        public virtual bool isToggleShowAllVariables() {
            return (this.variant == 18);
        }
        
        //  CMD_ChangeTextAlign
        public virtual bool isChangeTextAlign() {
            // Tags 19 to 22 carry report-schema values directly as payloads: RSTextAlign,
            // RSHAlign, RSVAlign and RSDirection.
            return (this.variant == 19);
        }
        
        public virtual genrap.reportschema.document.RSTextAlign asChangeTextAlign() {
            schema.runtime.err.SchemaException.ensure(this.isChangeTextAlign());
            return (genrap.reportschema.document.RSTextAlign) this.value;
        }
        
        //  CMD_ChangeHAlign
        public virtual bool isChangeHAlign() {
            return (this.variant == 20);
        }
        
        public virtual genrap.reportschema.document.RSHAlign asChangeHAlign() {
            schema.runtime.err.SchemaException.ensure(this.isChangeHAlign());
            return (genrap.reportschema.document.RSHAlign) this.value;
        }
        
        //  CMD_ChangeVAlign
        public virtual bool isChangeVAlign() {
            return (this.variant == 21);
        }
        
        public virtual genrap.reportschema.document.RSVAlign asChangeVAlign() {
            schema.runtime.err.SchemaException.ensure(this.isChangeVAlign());
            return (genrap.reportschema.document.RSVAlign) this.value;
        }
        
        //  CMD_ChangeParDirection
        public virtual bool isChangeParDirection() {
            return (this.variant == 22);
        }
        
        public virtual genrap.reportschema.document.RSDirection asChangeParDirection() {
            schema.runtime.err.SchemaException.ensure(this.isChangeParDirection());
            return (genrap.reportschema.document.RSDirection) this.value;
        }
        
        //  CMD_ChangeMargins
        public virtual bool isChangeMargins() {
            // Tag 23; the MarginModify payload here is a different type from the SetDocMarginCmd
            // payload of tag 30, so the two margin commands are read differently.
            return (this.variant == 23);
        }
        
        public virtual genrap.logic.intf.types.MarginModify asChangeMargins() {
            schema.runtime.err.SchemaException.ensure(this.isChangeMargins());
            return (genrap.logic.intf.types.MarginModify) this.value;
        }
        
        //  CMD_ChangeHTabSettings
        public virtual bool isChangeHTabSettings() {
            // Tags 24 and 25 carry modify payloads for tab settings and paragraph settings
            // respectively.
            return (this.variant == 24);
        }
        
        public virtual genrap.logic.intf.types.HTabSettingsModify asChangeHTabSettings() {
            schema.runtime.err.SchemaException.ensure(this.isChangeHTabSettings());
            return (genrap.logic.intf.types.HTabSettingsModify) this.value;
        }
        
        //  CMD_ChangeParSettings
        public virtual bool isChangeParSettings() {
            return (this.variant == 25);
        }
        
        public virtual genrap.logic.intf.types.ParSettingsModify asChangeParSettings() {
            schema.runtime.err.SchemaException.ensure(this.isChangeParSettings());
            return (genrap.logic.intf.types.ParSettingsModify) this.value;
        }
        
        //  CMD_InsertHTabPos
        public virtual bool isInsertHTabPos() {
            // Tag 26 inserts a tab position described by an RSHTabPos, while tag 27 removes one
            // given only a long.
            return (this.variant == 26);
        }
        
        public virtual genrap.reportschema.document.RSHTabPos asInsertHTabPos() {
            schema.runtime.err.SchemaException.ensure(this.isInsertHTabPos());
            return (genrap.reportschema.document.RSHTabPos) this.value;
        }
        
        //  CMD_RemoveHTabPos
        public virtual bool isRemoveHTabPos() {
            return (this.variant == 27);
        }
        
        /// <summary>
        /// Unboxes a java.lang.Long with longValue; for example, a payload boxing 1440 yields the
        /// long 1440. Removal is keyed by this number alone, not by an RSHTabPos as insertion is.
        /// </summary>
        public virtual long asRemoveHTabPos() {
            schema.runtime.err.SchemaException.ensure(this.isRemoveHTabPos());
            return ((java.lang.Long) this.value).longValue();
        }
        
        //  CMD_ChangeBorderLine
        public virtual bool isChangeBorderLine() {
            // Tag 28 carries a BorderLineModify payload.
            return (this.variant == 28);
        }
        
        public virtual genrap.logic.intf.types.BorderLineModify asChangeBorderLine() {
            schema.runtime.err.SchemaException.ensure(this.isChangeBorderLine());
            return (genrap.logic.intf.types.BorderLineModify) this.value;
        }
        
        //  CMD_ToggleBorder
        public virtual bool isToggleBorder() {
            // Tag 29 carries a BorderQualifier payload.
            return (this.variant == 29);
        }
        
        public virtual genrap.logic.intf.types.BorderQualifier asToggleBorder() {
            schema.runtime.err.SchemaException.ensure(this.isToggleBorder());
            return (genrap.logic.intf.types.BorderQualifier) this.value;
        }
        
        //  CMD_SetDocMargin
        public virtual bool isSetDocMargin() {
            // Tag 30; SetDocMarginCmd is a command payload type from this same namespace.
            return (this.variant == 30);
        }
        
        public virtual SetDocMarginCmd asSetDocMargin() {
            schema.runtime.err.SchemaException.ensure(this.isSetDocMargin());
            return (SetDocMarginCmd) this.value;
        }
        
        //  CMD_ChangeHeaderFooterStyle
        public virtual bool isChangeHeaderFooterStyle() {
            // Tags 31 and 32 carry HeaderFooterStyle and SpecialHeadersPresence payloads.
            return (this.variant == 31);
        }
        
        public virtual genrap.logic.intf.types.HeaderFooterStyle asChangeHeaderFooterStyle() {
            schema.runtime.err.SchemaException.ensure(this.isChangeHeaderFooterStyle());
            return (genrap.logic.intf.types.HeaderFooterStyle) this.value;
        }
        
        //  CMD_ChangeSpecialHeaders
        public virtual bool isChangeSpecialHeaders() {
            return (this.variant == 32);
        }
        
        public virtual genrap.logic.intf.types.SpecialHeadersPresence asChangeSpecialHeaders() {
            schema.runtime.err.SchemaException.ensure(this.isChangeSpecialHeaders());
            return (genrap.logic.intf.types.SpecialHeadersPresence) this.value;
        }
        
        //  CMD_Undo
        public virtual bool isUndo() {
            // Tags 33 and 34, undo and redo, are bare tags; the command itself does not say what
            // to undo or redo.
            return (this.variant == 33);
        }
        
        //  CMD_Redo
        public virtual bool isRedo() {
            return (this.variant == 34);
        }
        
        //  CMD_CreateTable
        public virtual bool isCreateTable() {
            // Tags 35 to 39 cover table and chart commands, each with its own payload type.
            return (this.variant == 35);
        }
        
        public virtual CreateTableCmd asCreateTable() {
            schema.runtime.err.SchemaException.ensure(this.isCreateTable());
            return (CreateTableCmd) this.value;
        }
        
        //  CMD_CreateChart
        public virtual bool isCreateChart() {
            return (this.variant == 36);
        }
        
        public virtual CreateChartCmd asCreateChart() {
            schema.runtime.err.SchemaException.ensure(this.isCreateChart());
            return (CreateChartCmd) this.value;
        }
        
        //  CMD_EditChart
        public virtual bool isEditChart() {
            return (this.variant == 37);
        }
        
        public virtual EditChartCmd asEditChart() {
            schema.runtime.err.SchemaException.ensure(this.isEditChart());
            return (EditChartCmd) this.value;
        }
        
        //  CMD_ChangeChartElemStyle
        public virtual bool isChangeChartElemStyle() {
            return (this.variant == 38);
        }
        
        public virtual ChangeChartElemStyleCmd asChangeChartElemStyle() {
            schema.runtime.err.SchemaException.ensure(this.isChangeChartElemStyle());
            return (ChangeChartElemStyleCmd) this.value;
        }
        
        //  CMD_DeleteChartElem
        public virtual bool isDeleteChartElem() {
            return (this.variant == 39);
        }
        
        /// <summary>
        /// The delete payload is typed ChangeChartCmd, not a delete-specific type, so code that
        /// builds a DeleteChartElem command must store a ChangeChartCmd or this cast fails.
        /// </summary>
        public virtual ChangeChartCmd asDeleteChartElem() {
            schema.runtime.err.SchemaException.ensure(this.isDeleteChartElem());
            return (ChangeChartCmd) this.value;
        }
        
        //  CMD_InsertAnchor
        public virtual bool isInsertAnchor() {
            // Tags 40 and 41 share the payload type RSAnchorData. Only the tag tells inserting an
            // anchor apart from editing one, so a reader must test the tag, not the payload type.
            return (this.variant == 40);
        }
        
        public virtual genrap.reportschema.document.RSAnchorData asInsertAnchor() {
            schema.runtime.err.SchemaException.ensure(this.isInsertAnchor());
            return (genrap.reportschema.document.RSAnchorData) this.value;
        }
        
        //  CMD_EditAnchor
        public virtual bool isEditAnchor() {
            return (this.variant == 41);
        }
        
        public virtual genrap.reportschema.document.RSAnchorData asEditAnchor() {
            schema.runtime.err.SchemaException.ensure(this.isEditAnchor());
            return (genrap.reportschema.document.RSAnchorData) this.value;
        }
        
        //  CMD_InsertBarcode
        public virtual bool isInsertBarcode() {
            // Tags 42 to 44 are barcode commands with InsertBarcodeCmd, EditBarcodeCmd and
            // ChangeBarcodeIntoExprCmd payloads.
            return (this.variant == 42);
        }
        
        public virtual InsertBarcodeCmd asInsertBarcode() {
            schema.runtime.err.SchemaException.ensure(this.isInsertBarcode());
            return (InsertBarcodeCmd) this.value;
        }
        
        //  CMD_EditBarcode
        public virtual bool isEditBarcode() {
            return (this.variant == 43);
        }
        
        public virtual EditBarcodeCmd asEditBarcode() {
            schema.runtime.err.SchemaException.ensure(this.isEditBarcode());
            return (EditBarcodeCmd) this.value;
        }
        
        //  CMD_ChangeBarcodeIntoExpr
        public virtual bool isChangeBarcodeIntoExpr() {
            return (this.variant == 44);
        }
        
        public virtual ChangeBarcodeIntoExprCmd asChangeBarcodeIntoExpr() {
            schema.runtime.err.SchemaException.ensure(this.isChangeBarcodeIntoExpr());
            return (ChangeBarcodeIntoExprCmd) this.value;
        }
        
        //  CMD_InsertRow
        public virtual bool isInsertRow() {
            // Tags 45 to 47 are table structure edits that carry payloads; tags 48 and 49, which
            // follow, are bare tags.
            return (this.variant == 45);
        }
        
        public virtual InsertRowCmd asInsertRow() {
            schema.runtime.err.SchemaException.ensure(this.isInsertRow());
            return (InsertRowCmd) this.value;
        }
        
        //  CMD_InsertCol
        public virtual bool isInsertCol() {
            return (this.variant == 46);
        }
        
        public virtual InsertColCmd asInsertCol() {
            schema.runtime.err.SchemaException.ensure(this.isInsertCol());
            return (InsertColCmd) this.value;
        }
        
        //  CMD_SplitCell
        public virtual bool isSplitCell() {
            return (this.variant == 47);
        }
        
        public virtual SplitCellCmd asSplitCell() {
            schema.runtime.err.SchemaException.ensure(this.isSplitCell());
            return (SplitCellCmd) this.value;
        }
        
        //  CMD_MergeCells
        public virtual bool isMergeCells() {
            // Tag 48; merging takes no payload, so the cells to merge are not carried in the
            // command.
            return (this.variant == 48);
        }
        
        //  CMD_InsertDetailsRow
        public virtual bool isInsertDetailsRow() {
            return (this.variant == 49);
        }
        
        //  CMD_ShowHeader
        public virtual bool isShowHeader() {
            // Tags 50 and 51, show header and show footer, are bare tags, as are the page header
            // and footer tags 77 to 84 further down.
            return (this.variant == 50);
        }
        
        //  CMD_ShowFooter
        public virtual bool isShowFooter() {
            return (this.variant == 51);
        }
        
        //  CMD_SetData
        public virtual bool isSetData() {
            // Tag 52 carries a LimitedTreeData payload, the same type mkInitState takes as its
            // data argument.
            return (this.variant == 52);
        }
        
        public virtual genrap.odl.intf.types.datatypes.LimitedTreeData asSetData() {
            schema.runtime.err.SchemaException.ensure(this.isSetData());
            return (genrap.odl.intf.types.datatypes.LimitedTreeData) this.value;
        }
        
        //  CMD_ToggleShowFormulas
        public virtual bool isToggleShowFormulas() {
            // Tag 53, a bare toggle.
            return (this.variant == 53);
        }
        
        //  CMD_ChangeExpression
        public virtual bool isChangeExpression() {
            // Tag 54 carries a ChangeExpressionCmd payload; tag 55, next, carries an ExprFormat
            // instead.
            return (this.variant == 54);
        }
        
        public virtual ChangeExpressionCmd asChangeExpression() {
            schema.runtime.err.SchemaException.ensure(this.isChangeExpression());
            return (ChangeExpressionCmd) this.value;
        }
        
        //  CMD_ChangeExpressionFormat
        public virtual bool isChangeExpressionFormat() {
            return (this.variant == 55);
        }
        
        public virtual genrap.ufn.intf.types.ExprFormat asChangeExpressionFormat() {
            schema.runtime.err.SchemaException.ensure(this.isChangeExpressionFormat());
            return (genrap.ufn.intf.types.ExprFormat) this.value;
        }
        
        //  CMD_CreateRptLink
        public virtual bool isCreateRptLink() {
            // Tags 56 to 59 cover report links. The accessors for tag 57 are isModifyRptLing and
            // asModifyRptLing, and its payload is EditRptLinkCmd, so search by those names rather
            // than by the CMD_EditRptLinkCmd label.
            return (this.variant == 56);
        }
        
        public virtual CreateRptLinkCmd asCreateRptLink() {
            schema.runtime.err.SchemaException.ensure(this.isCreateRptLink());
            return (CreateRptLinkCmd) this.value;
        }
        
        //  CMD_EditRptLinkCmd
        public virtual bool isModifyRptLing() {
            return (this.variant == 57);
        }
        
        public virtual EditRptLinkCmd asModifyRptLing() {
            schema.runtime.err.SchemaException.ensure(this.isModifyRptLing());
            return (EditRptLinkCmd) this.value;
        }
        
        //  CMD_SelectRptLink
        public virtual bool isSelectRptLink() {
            // Tags 58 and 59 both carry a ContentSelPos; as with the anchors, only the tag tells
            // selecting apart from removing.
            return (this.variant == 58);
        }
        
        public virtual ContentSelPos asSelectRptLink() {
            schema.runtime.err.SchemaException.ensure(this.isSelectRptLink());
            return (ContentSelPos) this.value;
        }
        
        //  CMD_RemoveRptLink
        public virtual bool isRemoveRptLink() {
            return (this.variant == 59);
        }
        
        public virtual ContentSelPos asRemoveRptLink() {
            schema.runtime.err.SchemaException.ensure(this.isRemoveRptLink());
            return (ContentSelPos) this.value;
        }
        
        //  CMD_CreateCondSel
        public virtual bool isCreateCondSel() {
            // Tags 60 to 66 are conditional-selection commands, each with its own payload type.
            return (this.variant == 60);
        }
        
        public virtual CreateCondSelCmd asCreateCondSel() {
            schema.runtime.err.SchemaException.ensure(this.isCreateCondSel());
            return (CreateCondSelCmd) this.value;
        }
        
        //  CMD_SelectCondSel
        public virtual bool isSelectCondSel() {
            return (this.variant == 61);
        }
        
        public virtual SelectCondSelCmd asSelectCondSel() {
            schema.runtime.err.SchemaException.ensure(this.isSelectCondSel());
            return (SelectCondSelCmd) this.value;
        }
        
        //  CMD_RemoveCondSel
        public virtual bool isRemoveCondSel() {
            return (this.variant == 62);
        }
        
        public virtual RemoveCondSelCmd asRemoveCondSel() {
            schema.runtime.err.SchemaException.ensure(this.isRemoveCondSel());
            return (RemoveCondSelCmd) this.value;
        }
        
        //  CMD_MoveUpCondSel
        public virtual bool isMoveUpCondSel() {
            return (this.variant == 63);
        }
        
        public virtual MoveUpCondSelCmd asMoveUpCondSel() {
            schema.runtime.err.SchemaException.ensure(this.isMoveUpCondSel());
            return (MoveUpCondSelCmd) this.value;
        }
        
        //  CMD_MoveDownCondSel
        public virtual bool isMoveDownCondSel() {
            return (this.variant == 64);
        }
        
        public virtual MoveDownCondSelCmd asMoveDownCondSel() {
            schema.runtime.err.SchemaException.ensure(this.isMoveDownCondSel());
            return (MoveDownCondSelCmd) this.value;
        }
        
        //  CMD_ChangeCondSel
        public virtual bool isChangeCondSel() {
            return (this.variant == 65);
        }
        
        public virtual ChangeCondSelCmd asChangeCondSel() {
            schema.runtime.err.SchemaException.ensure(this.isChangeCondSel());
            return (ChangeCondSelCmd) this.value;
        }
        
        //  CMD_GotoCondSel
        public virtual bool isGotoCondSel() {
            return (this.variant == 66);
        }
        
        /// <summary>
        /// The payload type is spelled GoToCondSelCmd, with a capital T, unlike the isGotoCondSel
        /// and asGotoCondSel method names.
        /// </summary>
        public virtual GoToCondSelCmd asGotoCondSel() {
            schema.runtime.err.SchemaException.ensure(this.isGotoCondSel());
            return (GoToCondSelCmd) this.value;
        }
        
        //  CMD_SetODDLParams
        public virtual bool isSetODDLParams() {
            // Tags 67 and 68 set and remove ODDL parameters; the remove form carries only
            // ODDLParamKeys, not full ODDLParams.
            return (this.variant == 67);
        }
        
        public virtual ODDLParams asSetODDLParams() {
            schema.runtime.err.SchemaException.ensure(this.isSetODDLParams());
            return (ODDLParams) this.value;
        }
        
        //  CMD_RemoveODDLParams
        public virtual bool isRemoveOddlParams() {
            return (this.variant == 68);
        }
        
        public virtual genrap.logic.intf.types.ODDLParamKeys asRemoveOddlParams() {
            schema.runtime.err.SchemaException.ensure(this.isRemoveOddlParams());
            return (genrap.logic.intf.types.ODDLParamKeys) this.value;
        }
        
        //  CMD_AddArgsToUpdate
        public virtual bool isAddArgsToUpdate() {
            // Tags 69 and 70 share the ArgNamesDict payload, so adding and removing arguments
            // differ only by tag.
            return (this.variant == 69);
        }
        
        public virtual genrap.logic.intf.types.ArgNamesDict asAddArgsToUpdate() {
            schema.runtime.err.SchemaException.ensure(this.isAddArgsToUpdate());
            return (genrap.logic.intf.types.ArgNamesDict) this.value;
        }
        
        //  CMD_RemoveArgsToUpdate
        public virtual bool isRemoveArgsToUpdate() {
            return (this.variant == 70);
        }
        
        public virtual genrap.logic.intf.types.ArgNamesDict asRemoveArgsToUpdate() {
            schema.runtime.err.SchemaException.ensure(this.isRemoveArgsToUpdate());
            return (genrap.logic.intf.types.ArgNamesDict) this.value;
        }
        
        //  CMD_UpdateArgsAndPromptingSettings
        public virtual bool isUpdateArgsAndPromptingSettings() {
            // Tag 71 bundles argument and prompting settings in one
            // UpdateArgsAndPromptingSettingsCmd payload.
            return (this.variant == 71);
        }
        
        public virtual UpdateArgsAndPromptingSettingsCmd asUpdateArgsAndPromptingSettings() {
            schema.runtime.err.SchemaException.ensure(this.isUpdateArgsAndPromptingSettings());
            return (UpdateArgsAndPromptingSettingsCmd) this.value;
        }
        
        //  CMD_ChangeBaseRefOrderExpr
        public virtual bool isChangeBaseRefOrderExpr() {
            // Tag 72 carries a SortOrderText payload from the query types.
            return (this.variant == 72);
        }
        
        public virtual genrap.odl.intf.types.query.SortOrderText asChangeBaseRefOrderExpr() {
            schema.runtime.err.SchemaException.ensure(this.isChangeBaseRefOrderExpr());
            return (genrap.odl.intf.types.query.SortOrderText) this.value;
        }
        
        //  CMD_DefaultSort
        public virtual bool isDefaultSort() {
            // Tag 73; its payload is a boxed java.lang.Boolean, read back by asDefaultSort.
            return (this.variant == 73);
        }
        
        /// <summary>
        /// Same unboxing as asMouseDroppedOutside: a cast to java.lang.Boolean, then booleanValue
        /// to get the C# bool.
        /// </summary>
        public virtual bool asDefaultSort() {
            schema.runtime.err.SchemaException.ensure(this.isDefaultSort());
            return ((java.lang.Boolean) this.value).booleanValue();
        }
        
        //  CMD_ChangeBaseRefFilterExpr
        public virtual bool isChangeBaseRefFilterExpr() {
            // Tag 74 carries a FilterExpr, alongside the SortOrderText of tag 72.
            return (this.variant == 74);
        }
        
        public virtual genrap.logic.intf.types.FilterExpr asChangeBaseRefFilterExpr() {
            schema.runtime.err.SchemaException.ensure(this.isChangeBaseRefFilterExpr());
            return (genrap.logic.intf.types.FilterExpr) this.value;
        }
        
        //  CMD_InsertImage
        public virtual bool isInsertImage() {
            // Tag 75; RSImage lives in genrap.reportschema.@base, where the @ lets the C# keyword
            // base be used as a namespace name.
            return (this.variant == 75);
        }
        
        public virtual genrap.reportschema.@base.RSImage asInsertImage() {
            schema.runtime.err.SchemaException.ensure(this.isInsertImage());
            return (genrap.reportschema.@base.RSImage) this.value;
        }
        
        //  CMD_ToogleBreakGridRows
        public virtual bool isToogleBreakGridRows() {
            // Tag 76 is a bare toggle; the method name is spelled Toogle, so search for that
            // spelling.
            return (this.variant == 76);
        }
        
        //  CMD_ShowHideLastPageFooter
        public virtual bool isShowHideLastPageFooter() {
            // Tags 77 to 84 are bare tags for showing, hiding and removing headers and footers,
            // with no payload to read.
            return (this.variant == 77);
        }
        
        //  CMD_ShowHideFirstPageHeader
        public virtual bool isShowHideFirstPageHeader() {
            return (this.variant == 78);
        }
        
        //  CMD_RemovePageFooter
        public virtual bool isRemovePageFooter() {
            return (this.variant == 79);
        }
        
        //  CMD_RemovePageHeader
        public virtual bool isRemovePageHeader() {
            return (this.variant == 80);
        }
        
        //  CMD_RemoveFooter
        public virtual bool isRemoveFooter() {
            return (this.variant == 81);
        }
        
        //  CMD_RemoveHeader
        public virtual bool isRemoveHeader() {
            return (this.variant == 82);
        }
        
        //  CMD_ShowPageFooter
        public virtual bool isShowPageFooter() {
            return (this.variant == 83);
        }
        
        //  CMD_ShowPageHeader
        public virtual bool isShowPageHeader() {
            return (this.variant == 84);
        }
        
        //  CMD_SetGridHeadersFooters
        public virtual bool isSetGridHeadersFooters() {
            // Tag 85 carries a HeaderFooterModify payload.
            return (this.variant == 85);
        }
        
        public virtual genrap.logic.intf.types.HeaderFooterModify asSetGridHeadersFooters() {
            schema.runtime.err.SchemaException.ensure(this.isSetGridHeadersFooters());
            return (genrap.logic.intf.types.HeaderFooterModify) this.value;
        }
        
        //  CMD_ToggleEditHeaderFooter
        public virtual bool isToggleEditHeaderFooter() {
            // Tag 86 is a bare toggle.
            return (this.variant == 86);
        }
        
        //  CMD_Cut
        public virtual bool isCut() {
            // Tag 87, cut, is a bare tag, while tag 88, paste, carries a PasteCmd payload.
            return (this.variant == 87);
        }
        
        //  CMD_Paste
        public virtual bool isPaste() {
            return (this.variant == 88);
        }
        
        public virtual PasteCmd asPaste() {
            schema.runtime.err.SchemaException.ensure(this.isPaste());
            return (PasteCmd) this.value;
        }
        
        //  CMD_ProcessDelete
        public virtual bool isProcessDelete() {
            // Tags 89 and 90, delete and backspace, are bare tags; tag 91 for caret movement and
            // tag 92 for paragraph elements carry payloads.
            return (this.variant == 89);
        }
        
        //  CMD_ProcessBackspace
        public virtual bool isProcessBackspace() {
            return (this.variant == 90);
        }
        
        //  CMD_ProcessCaretMove
        public virtual bool isProcessCaretMove() {
            return (this.variant == 91);
        }
        
        public virtual ProcessCaretMoveCmd asProcessCaretMove() {
            schema.runtime.err.SchemaException.ensure(this.isProcessCaretMove());
            return (ProcessCaretMoveCmd) this.value;
        }
        
        //  CMD_ProcessParElem
        public virtual bool isProcessParElem() {
            return (this.variant == 92);
        }
        
        public virtual ProcessParElemCmd asProcessParElem() {
            schema.runtime.err.SchemaException.ensure(this.isProcessParElem());
            return (ProcessParElemCmd) this.value;
        }
        
        //  CMD_AddExpr
        public virtual bool isAddExpr() {
            // Tags 93 and 94 share the AdvExprKind payload, so adding an expression and replacing
            // a grid with one differ only by tag.
            return (this.variant == 93);
        }
        
        public virtual genrap.logic.intf.types.AdvExprKind asAddExpr() {
            schema.runtime.err.SchemaException.ensure(this.isAddExpr());
            return (genrap.logic.intf.types.AdvExprKind) this.value;
        }
        
        //  CMD_ReplaceGridWithExpr
        public virtual bool isReplaceGridWithExpr() {
            return (this.variant == 94);
        }
        
        public virtual genrap.logic.intf.types.AdvExprKind asReplaceGridWithExpr() {
            schema.runtime.err.SchemaException.ensure(this.isReplaceGridWithExpr());
            return (genrap.logic.intf.types.AdvExprKind) this.value;
        }
        
        //  CMD_SetUFName
        public virtual bool isSetUFName() {
            // Tags 95 to 102 cover UF names and UF expressions, with payloads ranging from single
            // items such as UFExpr to collections such as UFNames and EntityAttrRefs.
            return (this.variant == 95);
        }
        
        public virtual SetUFNameCmd asSetUFName() {
            schema.runtime.err.SchemaException.ensure(this.isSetUFName());
            return (SetUFNameCmd) this.value;
        }
        
        //  CMD_AutoSetUFNames
        public virtual bool isAutoSetUFNames() {
            return (this.variant == 96);
        }
        
        public virtual AutoSetUFNamesCmd asAutoSetUFNames() {
            schema.runtime.err.SchemaException.ensure(this.isAutoSetUFNames());
            return (AutoSetUFNamesCmd) this.value;
        }
        
        //  CMD_SetServerOption
        public virtual bool isSetServerOption() {
            return (this.variant == 97);
        }
        
        /// <summary>
        /// Tag 97 carries a DatabaseServerOption from the ufn types.
        /// </summary>
        public virtual genrap.ufn.intf.types.DatabaseServerOption asSetServerOption() {
            schema.runtime.err.SchemaException.ensure(this.isSetServerOption());
            return (genrap.ufn.intf.types.DatabaseServerOption) this.value;
        }
        
        //  CMD_SetUFNames
        public virtual bool isSetUFNames() {
            return (this.variant == 98);
        }
        
        public virtual genrap.ufn.intf.types.UFNames asSetUFNames() {
            schema.runtime.err.SchemaException.ensure(this.isSetUFNames());
            return (genrap.ufn.intf.types.UFNames) this.value;
        }
        
        //  CMD_RemoveUFName
        public virtual bool isRemoveUFName() {
            return (this.variant == 99);
        }
        
        /// <summary>
        /// Removal takes a single UFSchemaElem, while tag 98 sets names with a UFNames collection.
        /// </summary>
        public virtual genrap.ufn.intf.types.UFSchemaElem asRemoveUFName() {
            schema.runtime.err.SchemaException.ensure(this.isRemoveUFName());
            return (genrap.ufn.intf.types.UFSchemaElem) this.value;
        }
        
        //  CMD_SetUFExpr
        public virtual bool isSetUFExpr() {
            return (this.variant == 100);
        }
        
        public virtual genrap.ufn.intf.types.UFExpr asSetUFExpr() {
            schema.runtime.err.SchemaException.ensure(this.isSetUFExpr());
            return (genrap.ufn.intf.types.UFExpr) this.value;
        }
        
        //  CMD_RemoveUFExprs
        public virtual bool isRemoveUFExprs() {
            return (this.variant == 101);
        }
        
        /// <summary>
        /// UF expressions are removed through EntityAttrRefs, which are references, rather than
        /// through the UFExpr values that tag 100 sets.
        /// </summary>
        public virtual genrap.odl.intf.types.erschema.EntityAttrRefs asRemoveUFExprs() {
            schema.runtime.err.SchemaException.ensure(this.isRemoveUFExprs());
            return (genrap.odl.intf.types.erschema.EntityAttrRefs) this.value;
        }
        
        //  CMD_AddUFExprs
        public virtual bool isAddUFExprs() {
            return (this.variant == 102);
        }
        
        /// <summary>
        /// Adding uses UFPotExprs, a type different from both UFExpr and EntityAttrRefs.
        /// </summary>
        public virtual genrap.ufn.intf.types.UFPotExprs asAddUFExprs() {
            schema.runtime.err.SchemaException.ensure(this.isAddUFExprs());
            return (genrap.ufn.intf.types.UFPotExprs) this.value;
        }
        
        //  CMD_AddUserDefRel
        public virtual bool isAddUserDefRel() {
            // Tag 103 is the highest tag tested here; a variant outside 0 to 103, such as -1 or
            // 104, makes every is test in this class return false.
            return (this.variant == 103);
        }
    }
}
