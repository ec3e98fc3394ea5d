/*
 * Computes the on/off state of the designer's toggle actions and bundles it into one
 * AppActionsSelection value. create calls one builder per action group, and each builder calls one
 * private getter per toggle, then hands the results in fixed positional order to that group's
 * create factory. Most getters fetch the document logic state again and branch on it: a logic
 * state supplies style, options, border style or enabled-action flags, a None state gives false,
 * and any other kind is thrown through Err.errM. The remaining flags come from the configuration,
 * the storing-info struct, the document option and its store, or the condition selection. The
 * class has no fields, so nothing is kept between calls.
 */
using System;
using com.ms.vjsharp.lang;

namespace genrap.ui.appLogic.helpers {
    
    /// <summary>
    /// Builds the on/off state of the designer's toggle actions from the current document, its
    /// storing options and the configuration. Every getter reads live state and does not cache it,
    /// so call create again after anything changes.
    /// </summary>
    public class ActionsSelectionsFunc {
        
        /// <summary>
        /// Entry point. Each group is built by its own helper and then passed to
        /// AppActionsSelection.create in that constructor's parameter order. The argument order
        /// must follow that order exactly, because every argument is a bool-bearing group and a
        /// swap would not be caught by the compiler.
        /// </summary>
        static public genrap.logic.intf.appliers.AppActionsSelection create(genrap.logic.intf.appliers.DocumentDoc doc, genrap.config.FullConfig fullConfig, genrap.logic.intf.appliers.InfoStoringStruct infoStruct) {
            // The toolbox flag comes only from the configuration. It does not depend on the
            // document state, so it is valid even when no logic state is present.
            bool showToolbox = ActionsSelectionsFunc.getShowToolbox(fullConfig);
            // C# evaluates these arguments left to right, so the groups are built in this order
            // after showToolbox. If any getter throws, the exception leaves create and no
            // selection value is produced at all, not even a partial one.
            return genrap.logic.intf.appliers.AppActionsSelection.create(ActionsSelectionsFunc.createAdvanceFormatSel(doc), ActionsSelectionsFunc.createBorderSel(doc), ActionsSelectionsFunc.createCellAlignSel(doc), ActionsSelectionsFunc.createChartSel(doc), ActionsSelectionsFunc.createCondSel(doc), ActionsSelectionsFunc.createConfigSel(fullConfig), ActionsSelectionsFunc.createDoc(doc, infoStruct), ActionsSelectionsFunc.createIterManip(doc), ActionsSelectionsFunc.createLogic(doc), ActionsSelectionsFunc.createStyle(doc), showToolbox);
        }
        
        /// <summary>
        /// Each style flag is read on its own, and every read fetches the logic state again. All
        /// twelve reads see the same state only if nothing changes it during the build.
        /// </summary>
        static private genrap.logic.intf.appliers.StyleActionsSel createStyle(genrap.logic.intf.appliers.DocumentDoc doc) {
            // The four alignment getters read the same resolved text alignment, or the same
            // horizontal-cell fallback. Provided eq matches by kind, at most one of center, left,
            // right and justify comes out true.
            bool alignCenterSel = ActionsSelectionsFunc.getAlignCenterSel(doc);
            bool alignLeftSel = ActionsSelectionsFunc.getAlignLeftSel(doc);
            bool alignRightSel = ActionsSelectionsFunc.getAlignRightSel(doc);
            bool alignJustifySel = ActionsSelectionsFunc.getAlignJustifySel(doc);
            // Bold and italic are three-valued in the font: true, false, or null for unset or
            // mixed. Only an explicit true turns a button on.
            bool boldSel = ActionsSelectionsFunc.getBoldSel(doc);
            bool italicSel = ActionsSelectionsFunc.getItalicSel(doc);
            // Underline is on only for the single kind. Any other underline value leaves this
            // false.
            bool underlineSel = ActionsSelectionsFunc.getUnderlineSel(doc);
            // The double-strike and single-strike getters each read the same strike attribute
            // separately. A new strike kind must be added to both, or both throw.
            bool doubleStrikeSel = ActionsSelectionsFunc.getDoubleStrikeSel(doc);
            // Shade reports on for any shade that is present, whichever shade it is.
            bool shadeSel = ActionsSelectionsFunc.getShadeSel(doc);
            bool singleStrikeSel = ActionsSelectionsFunc.getSingleStrikeSel(doc);
            // Sub and sup read one shared attribute, so setting one kind clears the other button
            // on the next build.
            bool subSel = ActionsSelectionsFunc.getSubSel(doc);
            bool supSel = ActionsSelectionsFunc.getSupSel(doc);
            // The arguments follow StyleActionsSel.create's parameter order. Since all of them are
            // bools, a reordering compiles silently.
            return genrap.logic.intf.appliers.StyleActionsSel.create(alignCenterSel, alignLeftSel, alignRightSel, alignJustifySel, boldSel, italicSel, underlineSel, doubleStrikeSel, shadeSel, singleStrikeSel, subSel, supSel);
        }
        
        /// <summary>
        /// All five flags come from the logic state's ELOptions record. Under a None state every
        /// one of them is false.
        /// </summary>
        static private genrap.logic.intf.appliers.LogicActionsSel createLogic(genrap.logic.intf.appliers.DocumentDoc doc) {
            bool editHeaderFooterSel = ActionsSelectionsFunc.getEditHeaderFooterSel(doc);
            bool showAllVarsSel = ActionsSelectionsFunc.getShowAllVarsSel(doc);
            bool showFormulasSel = ActionsSelectionsFunc.getShowFormulasSel(doc);
            bool showSpecialSignsSel = ActionsSelectionsFunc.getShowSpecialSignsSel(doc);
            bool showTableLinesSel = ActionsSelectionsFunc.getShowTableLinesSel(doc);
            // The positional order here matches LogicActionsSel.create. All arguments are bools,
            // so a swap compiles without error.
            return genrap.logic.intf.appliers.LogicActionsSel.create(editHeaderFooterSel, showAllVarsSel, showFormulasSel, showSpecialSignsSel, showTableLinesSel);
        }
        
        /// <summary>
        /// The single flag comes from the enabled-actions record, not from the style, so it is
        /// false whenever the logic state is None.
        /// </summary>
        static private genrap.logic.intf.appliers.IterManipActionsSel createIterManip(genrap.logic.intf.appliers.DocumentDoc doc) {
            bool avoidBreakingRowsSel = ActionsSelectionsFunc.getAvoidBreakingRowsSel(doc);
            return genrap.logic.intf.appliers.IterManipActionsSel.create(avoidBreakingRowsSel);
        }
        
        /// <summary>
        /// Mixes document-derived flags with flags from infoStruct. The three save flags do not
        /// read the document at all.
        /// </summary>
        static private genrap.logic.intf.appliers.DocActionsSel createDoc(genrap.logic.intf.appliers.DocumentDoc doc, genrap.logic.intf.appliers.InfoStoringStruct infoStruct) {
            // These two flags do not read the logic state, so they never reach the Err.errM branch
            // used by the style getters. The offline getter can still throw for an unknown ODDL
            // state.
            bool associateWithUfnSel = ActionsSelectionsFunc.getAssociateWithUfnSel(doc);
            bool offlineSel = ActionsSelectionsFunc.getOfflineSel(doc);
            // The three save flags are copied from the caller's infoStruct. They change only when
            // the caller passes a struct with different values.
            bool saveODDLInUfnSel = ActionsSelectionsFunc.getSaveODDLInUfnSel(infoStruct);
            bool saveServerPasswdInGrsSel = ActionsSelectionsFunc.getSaveServerPasswdInGrsSel(infoStruct);
            bool saveServerPasswdInUfnSel = ActionsSelectionsFunc.getSaveServerPasswdInUfnSel(infoStruct);
            // Argument order follows DocActionsSel.create. The two document flags come first, then
            // the three storing flags.
            return genrap.logic.intf.appliers.DocActionsSel.create(associateWithUfnSel, offlineSel, saveODDLInUfnSel, saveServerPasswdInGrsSel, saveServerPasswdInUfnSel);
        }
        
        /// <summary>
        /// Both flags are compared against the same paragraph direction. With a null direction both
        /// are false, and otherwise at most one can be true.
        /// </summary>
        static private genrap.logic.intf.appliers.AdvFormatActionsSel createAdvanceFormatSel(genrap.logic.intf.appliers.DocumentDoc doc) {
            bool leftToRightParSel = ActionsSelectionsFunc.getLeftToRightParSel(doc);
            bool rightToLeftParSel = ActionsSelectionsFunc.getRightToLeftParSel(doc);
            return genrap.logic.intf.appliers.AdvFormatActionsSel.create(leftToRightParSel, rightToLeftParSel);
        }
        
        /// <summary>
        /// Every border flag compares sides of the selection's BdStyle against that style's own
        /// reference line (getBdLine). Each getter fetches the logic state and border style again
        /// rather than sharing one fetch.
        /// </summary>
        static private genrap.logic.intf.appliers.BordersActionsSel createBorderSel(genrap.logic.intf.appliers.DocumentDoc doc) {
            bool allBordersSel = ActionsSelectionsFunc.getAllBordersSel(doc);
            bool bottomBordersSel = ActionsSelectionsFunc.getBottomBordersSel(doc);
            bool horizBordersSel = ActionsSelectionsFunc.getHorizBordersSel(doc);
            bool innerBordersSel = ActionsSelectionsFunc.getInnerBordersSel(doc);
            bool leftBordersSel = ActionsSelectionsFunc.getLeftBordersSel(doc);
            bool noneBordersSel = ActionsSelectionsFunc.getNoneBordersSel(doc);
            bool outerBordersSel = ActionsSelectionsFunc.getOuterBordersSel(doc);
            bool rightBordersSel = ActionsSelectionsFunc.getRightBordersSel(doc);
            bool topBordersSel = ActionsSelectionsFunc.getTopBordersSel(doc);
            bool vertBordersSel = ActionsSelectionsFunc.getVertBordersSel(doc);
            // The positional order is all, bottom, horiz, inner, left, none, outer, right, top,
            // vert, as BordersActionsSel.create expects. A reordering compiles silently.
            return genrap.logic.intf.appliers.BordersActionsSel.create(allBordersSel, bottomBordersSel, horizBordersSel, innerBordersSel, leftBordersSel, noneBordersSel, outerBordersSel, rightBordersSel, topBordersSel, vertBordersSel);
        }
        
        /// <summary>
        /// The nine flags form a grid of vertical (bottom, middle, top) by horizontal (center,
        /// left, right) alignment. When both parts are set and eq matches by kind, exactly one cell
        /// of the grid is true; otherwise all nine are false.
        /// </summary>
        static private genrap.logic.intf.appliers.CellAlignActionsSel createCellAlignSel(genrap.logic.intf.appliers.DocumentDoc doc) {
            bool bottomCenterAlignSel = ActionsSelectionsFunc.getBottomCenterAlignSel(doc);
            bool bottomLeftAlignSel = ActionsSelectionsFunc.getBottomLeftAlignSel(doc);
            bool bottomRightAlignSel = ActionsSelectionsFunc.getBottomRightAlignSel(doc);
            bool middleCenterAlignSel = ActionsSelectionsFunc.getMiddleCenterAlignSel(doc);
            bool middleLeftAlignSel = ActionsSelectionsFunc.getMiddleLeftAlignSel(doc);
            bool middleRightAlignSel = ActionsSelectionsFunc.getMiddleRightAlignSel(doc);
            bool topCenterAlignSel = ActionsSelectionsFunc.getTopCenterAlignSel(doc);
            bool topLeftAlignSel = ActionsSelectionsFunc.getTopLeftAlignSel(doc);
            bool topRightAlignSel = ActionsSelectionsFunc.getTopRightAlignSel(doc);
            // Order is bottom row, then middle row, then top row, each as center, left, right, as
            // CellAlignActionsSel.create expects.
            return genrap.logic.intf.appliers.CellAlignActionsSel.create(bottomCenterAlignSel, bottomLeftAlignSel, bottomRightAlignSel, middleCenterAlignSel, middleLeftAlignSel, middleRightAlignSel, topCenterAlignSel, topLeftAlignSel, topRightAlignSel);
        }
        
        /// <summary>
        /// Each chart flag is read from its own field of the enabled-actions record, so this
        /// builder does not force the chart kinds to exclude one another.
        /// </summary>
        static private genrap.logic.intf.appliers.ChartActionsSel createChartSel(genrap.logic.intf.appliers.DocumentDoc doc) {
            bool chartBarSel = ActionsSelectionsFunc.getChartBarSel(doc);
            bool chartstackedBarSel = ActionsSelectionsFunc.getChartstackedBarSel(doc);
            bool chartPieSel = ActionsSelectionsFunc.getChartPieSel(doc);
            bool chartLineSel = ActionsSelectionsFunc.getChartLineSel(doc);
            bool chart3DSel = ActionsSelectionsFunc.getChart3DSel(doc);
            // The stacked-bar flag goes second, between bar and pie, which is the parameter order
            // of ChartActionsSel.create.
            return genrap.logic.intf.appliers.ChartActionsSel.create(chartBarSel, chartstackedBarSel, chartPieSel, chartLineSel, chart3DSel);
        }
        
        /// <summary>
        /// The condition flag comes from the condition selection, so it is the one document-based
        /// flag here that does not depend on a logic state.
        /// </summary>
        static private genrap.logic.intf.appliers.CondSelActionsSel createCondSel(genrap.logic.intf.appliers.DocumentDoc doc) {
            bool showConditionSel = ActionsSelectionsFunc.getShowConditionSel(doc);
            return genrap.logic.intf.appliers.CondSelActionsSel.create(showConditionSel);
        }
        
        /// <summary>
        /// The save-on-exit flag depends only on the configuration mode and not on the document.
        /// </summary>
        static private genrap.logic.intf.appliers.ConfigActionsSel createConfigSel(genrap.config.FullConfig fullConfig) {
            bool saveConfigOnExitSel = ActionsSelectionsFunc.getSaveConfigOnExitSel(fullConfig);
            return genrap.logic.intf.appliers.ConfigActionsSel.create(saveConfigOnExitSel);
        }
        
        /// <summary>
        /// This is the common pattern for style getters. A logic state reads the style, a None
        /// state means nothing is selected and gives false, and any other state kind is raised
        /// through Err.errM. A new state kind must be handled in every getter, or they all throw.
        /// </summary>
        static private bool getBoldSel(genrap.logic.intf.appliers.DocumentDoc doc) {
            // retVar starts false, but every non-throwing branch below assigns it, so the initial
            // value is never returned on its own.
            bool retVar = false;
            // The logic state is fetched again on every call. Nothing caches it between this
            // getter and the others.
            genrap.logic.intf.appliers.DocumentLogicState state = doc.getLogic().getDocumentLogicState();
            if (state.isLogic()) {
                // The style belongs to the current logic state. The font option below carries the
                // per-attribute values that may each be null.
                genrap.logic.intf.types.ELStyle style = state.asLogic().getStyle();
                genrap.logic.intf.types.FontOption font = style.getFont();
                java.lang.Boolean bold = font.tryGetBold();
                // A null from tryGetBold means the attribute is unset or undetermined, and it
                // shows as off rather than as on.
                if (bold == null) {
                    retVar = false;
                }
                else {
                    // booleanValue unboxes the Java Boolean. The null check above is what keeps
                    // this call from being reached with null.
                    retVar = bold.booleanValue();
                }
            }
            else if (state.isNone()) {
                // A None state means no editable selection, so every style button is shown off.
                retVar = false;
            }
            else {
                // Reached only for a state that is neither logic nor none. The state object is
                // passed along for diagnosis.
                throw ocean.common.Err.errM(state);
            }
            return retVar;
        }
        
        /// <summary>
        /// The structure is the same as getBoldSel, differing only in the font attribute read.
        /// </summary>
        static private bool getItalicSel(genrap.logic.intf.appliers.DocumentDoc doc) {
            bool retVar = false;
            genrap.logic.intf.appliers.DocumentLogicState state = doc.getLogic().getDocumentLogicState();
            if (state.isLogic()) {
                genrap.logic.intf.types.ELStyle style = state.asLogic().getStyle();
                genrap.logic.intf.types.FontOption font = style.getFont();
                // The local name is reused from the bold getter, but the value is the italic
                // attribute.
                java.lang.Boolean bold = font.tryGetItalic();
                // Null, which is unset or undetermined, reads as off, the same as an explicit
                // false.
                if (bold == null) {
                    retVar = false;
                }
                else {
                    // An explicit italic value is passed through unchanged.
                    retVar = bold.booleanValue();
                }
            }
            else if (state.isNone()) {
                retVar = false;
            }
            else {
                throw ocean.common.Err.errM(state);
            }
            return retVar;
        }
        
        /// <summary>
        /// The underline attribute is an object rather than a Boolean, so the comparison below
        /// decides which kinds count as on.
        /// </summary>
        static private bool getUnderlineSel(genrap.logic.intf.appliers.DocumentDoc doc) {
            bool retVar = false;
            genrap.logic.intf.appliers.DocumentLogicState state = doc.getLogic().getDocumentLogicState();
            if (state.isLogic()) {
                genrap.logic.intf.types.ELStyle style = state.asLogic().getStyle();
                genrap.logic.intf.types.FontOption font = style.getFont();
                // tryGetUnderline returns null when no underline value is available for the
                // selection.
                genrap.reportschema.@base.Underline underline = font.tryGetUnderline();
                if (underline == null) {
                    // With no underline value, the button is off.
                    retVar = false;
                }
                else {
                    // Only a single underline counts as underline-on. Any other underline kind
                    // leaves the button off.
                    retVar = underline.eq(genrap.reportschema.@base.Underline.createSingle());
                }
            }
            else if (state.isNone()) {
                // With no selection there is no font to read.
                retVar = false;
            }
            else {
                throw ocean.common.Err.errM(state);
            }
            return retVar;
        }
        
        /// <summary>
        /// Strike is one shared attribute. Example: a double strike gives true here and false in
        /// getSingleStrikeSel, while a single strike gives the reverse.
        /// </summary>
        static private bool getDoubleStrikeSel(genrap.logic.intf.appliers.DocumentDoc doc) {
            bool retVar = false;
            genrap.logic.intf.appliers.DocumentLogicState state = doc.getLogic().getDocumentLogicState();
            if (state.isLogic()) {
                genrap.logic.intf.types.ELStyle style = state.asLogic().getStyle();
                genrap.logic.intf.types.FontOption font = style.getFont();
                // Single and double strike share one attribute. Because of this, at most one of
                // the two strike buttons can be on at a time.
                genrap.reportschema.@base.Strike strike = font.tryGetStrike();
                // A null strike, which is unset or mixed, turns both strike buttons off.
                if (strike == null) {
                    retVar = false;
                }
                else if (strike.isDouble()) {
                    retVar = true;
                }
                else if (strike.isSingle()) {
                    // A single strike belongs to the other button, so this one is off.
                    retVar = false;
                }
                else if (strike.isNone()) {
                    // An explicit none strike is treated the same as a missing one.
                    retVar = false;
                }
                else {
                    // A strike value that is not double, single or none is raised. A new strike
                    // kind needs a branch here and in the single-strike getter.
                    throw ocean.common.Err.errM(strike);
                }
            }
            else if (state.isNone()) {
                retVar = false;
            }
            else {
                throw ocean.common.Err.errM(state);
            }
            return retVar;
        }
        
        /// <summary>
        /// The shade attribute has a some/none form rather than a Boolean.
        /// </summary>
        static private bool getShadeSel(genrap.logic.intf.appliers.DocumentDoc doc) {
            bool retVar = false;
            genrap.logic.intf.appliers.DocumentLogicState state = doc.getLogic().getDocumentLogicState();
            if (state.isLogic()) {
                genrap.logic.intf.types.ELStyle style = state.asLogic().getStyle();
                genrap.logic.intf.types.FontOption font = style.getFont();
                genrap.reportschema.@base.Shade shade = font.tryGetShade();
                // A null shade reads as off.
                if (shade == null) {
                    retVar = false;
                }
                else if (shade.isSome()) {
                    // Any present shade lights the button. The actual shade value is not
                    // inspected.
                    retVar = true;
                }
                else if (shade.isNone()) {
                    // An explicit none shade reads as off.
                    retVar = false;
                }
                else {
                    // A shade that is neither some nor none is raised with the shade object
                    // attached.
                    throw ocean.common.Err.errM(shade);
                }
            }
            else if (state.isNone()) {
                retVar = false;
            }
            else {
                throw ocean.common.Err.errM(state);
            }
            return retVar;
        }
        
        /// <summary>
        /// This is the mirror of getDoubleStrikeSel, with the single and double results swapped.
        /// </summary>
        static private bool getSingleStrikeSel(genrap.logic.intf.appliers.DocumentDoc doc) {
            bool retVar = false;
            genrap.logic.intf.appliers.DocumentLogicState state = doc.getLogic().getDocumentLogicState();
            if (state.isLogic()) {
                genrap.logic.intf.types.ELStyle style = state.asLogic().getStyle();
                genrap.logic.intf.types.FontOption font = style.getFont();
                genrap.reportschema.@base.Strike strike = font.tryGetStrike();
                // A null strike reads as off.
                if (strike == null) {
                    retVar = false;
                }
                else if (strike.isSingle()) {
                    // Only a single strike turns this button on.
                    retVar = true;
                }
                else if (strike.isDouble()) {
                    retVar = false;
                }
                else if (strike.isNone()) {
                    retVar = false;
                }
                else {
                    // An unknown strike kind is raised here as well, so both strike getters fail
                    // together.
                    throw ocean.common.Err.errM(strike);
                }
            }
            else if (state.isNone()) {
                retVar = false;
            }
            else {
                throw ocean.common.Err.errM(state);
            }
            return retVar;
        }
        
        /// <summary>
        /// With subSup Sub this returns true and getSupSel returns false. With None or null both
        /// return false.
        /// </summary>
        static private bool getSubSel(genrap.logic.intf.appliers.DocumentDoc doc) {
            bool retVar = false;
            genrap.logic.intf.appliers.DocumentLogicState state = doc.getLogic().getDocumentLogicState();
            if (state.isLogic()) {
                genrap.logic.intf.types.ELStyle style = state.asLogic().getStyle();
                genrap.logic.intf.types.FontOption font = style.getFont();
                // Subscript and superscript share one attribute, so at most one of the two buttons
                // is on.
                genrap.reportschema.@base.SubSup subSup = font.tryGetSubSup();
                if (subSup == null) {
                    // A null subSup reads as off.
                    retVar = false;
                }
                else if (subSup.isSub()) {
                    retVar = true;
                }
                else if (subSup.isSup()) {
                    // A superscript belongs to the other button.
                    retVar = false;
                }
                else if (subSup.isNone()) {
                    retVar = false;
                }
                else {
                    // A new SubSup kind must be added here and in getSupSel, or both getters
                    // throw.
                    throw ocean.common.Err.errM(subSup);
                }
            }
            else if (state.isNone()) {
                retVar = false;
            }
            else {
                throw ocean.common.Err.errM(state);
            }
            return retVar;
        }
        
        /// <summary>
        /// This is the mirror of getSubSel, with only the sup kind giving true.
        /// </summary>
        static private bool getSupSel(genrap.logic.intf.appliers.DocumentDoc doc) {
            bool retVar = false;
            genrap.logic.intf.appliers.DocumentLogicState state = doc.getLogic().getDocumentLogicState();
            if (state.isLogic()) {
                genrap.logic.intf.types.ELStyle style = state.asLogic().getStyle();
                genrap.logic.intf.types.FontOption font = style.getFont();
                genrap.reportschema.@base.SubSup subSup = font.tryGetSubSup();
                // A null subSup reads as off.
                if (subSup == null) {
                    retVar = false;
                }
                else if (subSup.isSup()) {
                    retVar = true;
                }
                else if (subSup.isSub()) {
                    retVar = false;
                }
                else if (subSup.isNone()) {
                    retVar = false;
                }
                else {
                    // An unknown SubSup kind is raised with the value attached.
                    throw ocean.common.Err.errM(subSup);
                }
            }
            else if (state.isNone()) {
                retVar = false;
            }
            else {
                throw ocean.common.Err.errM(state);
            }
            return retVar;
        }
        
        /// <summary>
        /// Example: text align Right with direction RightToLeft resolves to Left, so this gives
        /// false and getAlignLeftSel gives true. Text align null with cell horizontal alignment
        /// Center gives true.
        /// </summary>
        static private bool getAlignCenterSel(genrap.logic.intf.appliers.DocumentDoc doc) {
            bool retVar = false;
            genrap.logic.intf.appliers.DocumentLogicState state = doc.getLogic().getDocumentLogicState();
            if (state.isLogic()) {
                genrap.logic.intf.types.ELStyle style = state.asLogic().getStyle();
                // auxVar is the alignment as stored, before any direction adjustment.
                genrap.reportschema.document.RSTextAlign auxVar = style.tryGetTextAlign();
                // The text alignment is adjusted for direction before comparing. Reading
                // tryGetTextAlign directly would light the wrong button in right-to-left
                // paragraphs.
                genrap.reportschema.document.RSTextAlign align = ActionsSelectionsFunc.tryGetProperAlign(auxVar, style.tryGetDirection());
                // When no text alignment is set, this falls back to the horizontal cell alignment,
                // so a cell aligned center with no paragraph alignment still shows Center.
                if (align == null) {
                    genrap.reportschema.document.RSHAlign alignH = style.tryGetHAlign();
                    if (alignH == null) {
                        retVar = false;
                    }
                    else {
                        // The fallback value is compared without any direction swap. Example: no
                        // text alignment, cell alignment Right and direction RightToLeft still
                        // lights Right.
                        retVar = alignH.eq(genrap.reportschema.document.RSHAlign.createCenter());
                    }
                }
                else {
                    // The comparison uses the resolved, direction-adjusted alignment.
                    retVar = align.eq(genrap.reportschema.document.RSTextAlign.createCenter());
                }
            }
            else if (state.isNone()) {
                // With no selection, no alignment button is lit.
                retVar = false;
            }
            else {
                throw ocean.common.Err.errM(state);
            }
            return retVar;
        }
        
        /// <summary>
        /// Example: stored Right under RightToLeft resolves to Left and gives true. Stored Left
        /// under LeftToRight also gives true.
        /// </summary>
        static private bool getAlignLeftSel(genrap.logic.intf.appliers.DocumentDoc doc) {
            bool retVar = false;
            genrap.logic.intf.appliers.DocumentLogicState state = doc.getLogic().getDocumentLogicState();
            if (state.isLogic()) {
                genrap.logic.intf.types.ELStyle style = state.asLogic().getStyle();
                genrap.reportschema.document.RSTextAlign auxVar = style.tryGetTextAlign();
                // Both the stored alignment and the direction may be null. tryGetProperAlign then
                // returns the stored value unchanged.
                genrap.reportschema.document.RSTextAlign align = ActionsSelectionsFunc.tryGetProperAlign(auxVar, style.tryGetDirection());
                if (align == null) {
                    genrap.reportschema.document.RSHAlign alignH = style.tryGetHAlign();
                    if (alignH == null) {
                        retVar = false;
                    }
                    else {
                        // The fallback uses RSHAlign Left, a different type from the RSTextAlign
                        // Left compared in the other branch.
                        retVar = alignH.eq(genrap.reportschema.document.RSHAlign.createLeft());
                    }
                }
                else {
                    // Example: stored Left under RightToLeft resolves to Right, so this is false.
                    retVar = align.eq(genrap.reportschema.document.RSTextAlign.createLeft());
                }
            }
            else if (state.isNone()) {
                retVar = false;
            }
            else {
                throw ocean.common.Err.errM(state);
            }
            return retVar;
        }
        
        /// <summary>
        /// Example: stored Left under RightToLeft resolves to Right, so this gives true.
        /// </summary>
        static private bool getAlignRightSel(genrap.logic.intf.appliers.DocumentDoc doc) {
            bool retVar = false;
            genrap.logic.intf.appliers.DocumentLogicState state = doc.getLogic().getDocumentLogicState();
            if (state.isLogic()) {
                genrap.logic.intf.types.ELStyle style = state.asLogic().getStyle();
                genrap.reportschema.document.RSTextAlign auxVar = style.tryGetTextAlign();
                // The resolved value, not the stored one, decides the button.
                genrap.reportschema.document.RSTextAlign align = ActionsSelectionsFunc.tryGetProperAlign(auxVar, style.tryGetDirection());
                if (align == null) {
                    genrap.reportschema.document.RSHAlign alignH = style.tryGetHAlign();
                    if (alignH == null) {
                        retVar = false;
                    }
                    else {
                        // The cell-alignment fallback is used only when no text alignment is set.
                        retVar = alignH.eq(genrap.reportschema.document.RSHAlign.createRight());
                    }
                }
                else {
                    retVar = align.eq(genrap.reportschema.document.RSTextAlign.createRight());
                }
            }
            else if (state.isNone()) {
                retVar = false;
            }
            else {
                throw ocean.common.Err.errM(state);
            }
            return retVar;
        }
        
        /// <summary>
        /// Center and justify do not change under right-to-left, so the direction swap never
        /// changes this result. tryGetProperAlign can still throw for an unknown direction.
        /// </summary>
        static private bool getAlignJustifySel(genrap.logic.intf.appliers.DocumentDoc doc) {
            bool retVar = false;
            genrap.logic.intf.appliers.DocumentLogicState state = doc.getLogic().getDocumentLogicState();
            if (state.isLogic()) {
                genrap.logic.intf.types.ELStyle style = state.asLogic().getStyle();
                genrap.reportschema.document.RSTextAlign auxVar = style.tryGetTextAlign();
                genrap.reportschema.document.RSTextAlign align = ActionsSelectionsFunc.tryGetProperAlign(auxVar, style.tryGetDirection());
                // Unlike the other text alignments, justify has no horizontal-cell fallback and is
                // only reported from the text alignment itself.
                if (align == null) {
                    // Without a text alignment, justify is off even if a cell horizontal alignment
                    // is set.
                    retVar = false;
                }
                else {
                    // The result is true only for a resolved Justify.
                    retVar = align.eq(genrap.reportschema.document.RSTextAlign.createJustify());
                }
            }
            else if (state.isNone()) {
                retVar = false;
            }
            else {
                throw ocean.common.Err.errM(state);
            }
            return retVar;
        }
        
        /// <summary>
        /// Maps a stored text alignment to the alignment the user sees for the paragraph direction.
        /// Under right-to-left, left and right swap, while center and justify stay. Example: a
        /// stored Left with direction RightToLeft reports Right, so the Right button lights up. A
        /// null alignment or null direction returns the alignment unchanged, which can be null.
        /// </summary>
        static private genrap.reportschema.document.RSTextAlign tryGetProperAlign(genrap.reportschema.document.RSTextAlign alignOrNull, genrap.reportschema.document.RSDirection dirOrNull) {
            // Every branch below either assigns retVar or throws, which satisfies C#'s
            // definite-assignment rule before the return.
            genrap.reportschema.document.RSTextAlign retVar;
            // With no direction known, no swap is possible, so the stored value is kept as is. A
            // null alignment also passes through here, which lets callers fall back to the
            // horizontal cell alignment.
            if (alignOrNull == null || dirOrNull == null) {
                retVar = alignOrNull;
            }
            else if (dirOrNull.isLeftToRight()) {
                // Under left-to-right, the stored alignment is already what the user sees.
                retVar = alignOrNull;
            }
            else if (dirOrNull.isRightToLeft()) {
                // Only Left and Right swap. Adding a new alignment kind needs a branch here, or it
                // reaches the throw below.
                if (alignOrNull.isLeft()) {
                    // A stored Left is reported as a new Right value, not as the stored object.
                    retVar = genrap.reportschema.document.RSTextAlign.createRight();
                }
                else if (alignOrNull.isCenter() || alignOrNull.isJustify()) {
                    // Center and justify are symmetric, so the stored object is returned as is.
                    retVar = alignOrNull;
                }
                else if (alignOrNull.isRight()) {
                    // A stored Right is reported as Left. Together with the branch above, this
                    // makes the mapping its own inverse.
                    retVar = genrap.reportschema.document.RSTextAlign.createLeft();
                }
                else {
                    // An alignment kind outside the four handled ones is raised here, before any
                    // caller can compare it.
                    throw ocean.common.Err.errM(alignOrNull);
                }
            }
            else {
                // A direction that is neither left-to-right nor right-to-left is treated as an
                // unexpected state and raised, instead of guessing an alignment.
                throw ocean.common.Err.errM(dirOrNull);
            }
            return retVar;
        }
        
        /// <summary>
        /// Read directly from the visual flags of the current configuration, with no null handling.
        /// The configuration must therefore be loaded.
        /// </summary>
        static private bool getShowToolbox(genrap.config.FullConfig fullConfig) {
            // The configuration, its visual flags and the flag value are read in one chain. A null
            // at any step would surface as an exception from create.
            bool retVar = false;
            retVar = fullConfig.getConfig().getVisualFlags().getShowToolbox();
            return retVar;
        }
        
        /// <summary>
        /// Display options come from the logic state's options. With no logic state, every option
        /// reads as off.
        /// </summary>
        static private bool getEditHeaderFooterSel(genrap.logic.intf.appliers.DocumentDoc doc) {
            // Every option getter fetches the logic state again. A new state kind makes all of
            // them throw.
            bool retVar = false;
            genrap.logic.intf.appliers.DocumentLogicState state = doc.getLogic().getDocumentLogicState();
            if (state.isLogic()) {
                genrap.logic.intf.types.ELOptions options = state.asLogic().getOptions();
                // The option value is passed through unchanged.
                retVar = options.getEditHeaderFooter();
            }
            else if (state.isNone()) {
                retVar = false;
            }
            else {
                throw ocean.common.Err.errM(state);
            }
            return retVar;
        }
        
        /// <summary>
        /// The same pattern as getEditHeaderFooterSel, reading the show-all-variables option.
        /// </summary>
        static private bool getShowAllVarsSel(genrap.logic.intf.appliers.DocumentDoc doc) {
            bool retVar = false;
            genrap.logic.intf.appliers.DocumentLogicState state = doc.getLogic().getDocumentLogicState();
            if (state.isLogic()) {
                genrap.logic.intf.types.ELOptions options = state.asLogic().getOptions();
                // The option is already a plain bool, so no null handling is needed here.
                retVar = options.getShowAllVariables();
            }
            else if (state.isNone()) {
                retVar = false;
            }
            else {
                throw ocean.common.Err.errM(state);
            }
            return retVar;
        }
        
        /// <summary>
        /// The same pattern, reading the show-formulas option.
        /// </summary>
        static private bool getShowFormulasSel(genrap.logic.intf.appliers.DocumentDoc doc) {
            bool retVar = false;
            genrap.logic.intf.appliers.DocumentLogicState state = doc.getLogic().getDocumentLogicState();
            if (state.isLogic()) {
                genrap.logic.intf.types.ELOptions options = state.asLogic().getOptions();
                retVar = options.getShowFormulas();
            }
            else if (state.isNone()) {
                retVar = false;
            }
            else {
                throw ocean.common.Err.errM(state);
            }
            return retVar;
        }
        
        /// <summary>
        /// The same pattern, reading the show-special-signs option.
        /// </summary>
        static private bool getShowSpecialSignsSel(genrap.logic.intf.appliers.DocumentDoc doc) {
            bool retVar = false;
            genrap.logic.intf.appliers.DocumentLogicState state = doc.getLogic().getDocumentLogicState();
            if (state.isLogic()) {
                genrap.logic.intf.types.ELOptions options = state.asLogic().getOptions();
                retVar = options.getShowSpecialSigns();
            }
            else if (state.isNone()) {
                retVar = false;
            }
            else {
                throw ocean.common.Err.errM(state);
            }
            return retVar;
        }
        
        /// <summary>
        /// The same pattern, reading the show-table-lines option.
        /// </summary>
        static private bool getShowTableLinesSel(genrap.logic.intf.appliers.DocumentDoc doc) {
            bool retVar = false;
            genrap.logic.intf.appliers.DocumentLogicState state = doc.getLogic().getDocumentLogicState();
            if (state.isLogic()) {
                genrap.logic.intf.types.ELOptions options = state.asLogic().getOptions();
                retVar = options.getShowTableLines();
            }
            else if (state.isNone()) {
                retVar = false;
            }
            else {
                throw ocean.common.Err.errM(state);
            }
            return retVar;
        }
        
        /// <summary>
        /// A None state gives false, so the toggle shows off when there is no selection.
        /// </summary>
        static private bool getAvoidBreakingRowsSel(genrap.logic.intf.appliers.DocumentDoc doc) {
            bool retVar = false;
            genrap.logic.intf.appliers.DocumentLogicState state = doc.getLogic().getDocumentLogicState();
            if (state.isLogic()) {
                // This reads the enabled-actions record rather than the style, so it reflects the
                // whole selection's capability flags.
                genrap.logic.intf.types.ActionsEnabled actionsEnabled = state.asLogic().getActionsEnabled();
                // The value comes straight from the enabled-actions record without further checks.
                retVar = actionsEnabled.getAvoidBreakingGridRows();
            }
            else if (state.isNone()) {
                retVar = false;
            }
            else {
                throw ocean.common.Err.errM(state);
            }
            return retVar;
        }
        
        /// <summary>
        /// Reports whether the open document is associated. With no open document, tryGetDocument
        /// returns null and the flag is off.
        /// </summary>
        static private bool getAssociateWithUfnSel(genrap.logic.intf.appliers.DocumentDoc documentDoc) {
            // Only documentDoc.getDocument is used. The logic state is not read, so this getter
            // cannot fail on an unknown logic state.
            bool retVar = false;
            // The document option wraps a document that may be absent.
            genrap.logic.intf.appliers.DocumentOption document = documentDoc.getDocument();
            genrap.logic.intf.appliers.Document doc = document.tryGetDocument();
            if (doc != null) {
                // The association flag is copied as is. Both branches simply mirror
                // getIsAssociate.
                if (doc.getIsAssociate()) {
                    retVar = true;
                }
                else {
                    retVar = false;
                }
            }
            else {
                // With no open document, nothing can be associated.
                retVar = false;
            }
            return retVar;
        }
        
        /// <summary>
        /// Only the Offline data state turns the flag on. Retrieving and NoDataSource both count as
        /// not offline. Unlike the other document getters, this one does not check whether a
        /// document is open before reading the store.
        /// </summary>
        static private bool getOfflineSel(genrap.logic.intf.appliers.DocumentDoc documentDoc) {
            // Example: Retrieving gives false, Offline gives true, NoDataSource gives false.
            bool retVar = false;
            genrap.logic.intf.appliers.DocumentOption document = documentDoc.getDocument();
            // The ODDL state is reached through the store and its server state. None of these
            // links is null-checked here.
            genrap.logic.intf.appliers.ODDLState state = document.getStore().getServerState().getOddlState();
            if (state.isOnline()) {
                // Online is the ordinary connected state and shows the offline toggle off.
                retVar = false;
            }
            else if (state.isRetrieving()) {
                // A retrieval in progress is not shown as offline.
                retVar = false;
            }
            else if (state.isOffline()) {
                retVar = true;
            }
            else if (state.isNoDataSource()) {
                // A document without a data source is not shown as offline.
                retVar = false;
            }
            else {
                // An ODDL state outside the four known kinds is raised instead of being treated as
                // online.
                throw ocean.common.Err.errM(state);
            }
            return retVar;
        }
        
        /// <summary>
        /// Passed through from infoStruct without change. The document is not consulted.
        /// </summary>
        static private bool getSaveODDLInUfnSel(genrap.logic.intf.appliers.InfoStoringStruct infoStruct) {
            // This flag is copied from the struct's ODDL-in-ufn storing flag.
            bool retVar = false;
            retVar = infoStruct.getStoreODDLInUfn();
            return retVar;
        }
        
        static private bool getSaveServerPasswdInGrsSel(genrap.logic.intf.appliers.InfoStoringStruct infoStruct) {
            bool retVar = false;
            // This flag is copied from the struct's server-password-in-grs storing flag.
            retVar = infoStruct.getStoreServerPasswdInGrs();
            return retVar;
        }
        
        static private bool getSaveServerPasswdInUfnSel(genrap.logic.intf.appliers.InfoStoringStruct infoStruct) {
            bool retVar = false;
            // This flag is copied from the struct's server-password-in-ufn storing flag.
            retVar = infoStruct.getStoreServerPasswdInUfn();
            return retVar;
        }
        
        /// <summary>
        /// Saving on exit is on exactly when the configuration is writable. A read-only
        /// configuration always reports false.
        /// </summary>
        static private bool getSaveConfigOnExitSel(genrap.config.FullConfig fullConfig) {
            bool retVar = false;
            // The mode is read from the current configuration each time this getter runs.
            genrap.config.ConfigMode configMode = fullConfig.getConfig().getMode();
            if (configMode.isReadOnly()) {
                // A read-only configuration shows save-on-exit off.
                retVar = false;
            }
            else if (configMode.isReadWrite()) {
                retVar = true;
            }
            else {
                // A configuration mode other than read-only or read-write is raised.
                throw ocean.common.Err.errM(configMode);
            }
            return retVar;
        }
        
        /// <summary>
        /// Taken from the condition list, not from the logic state. Because of this, it is
        /// available even when the logic state is None.
        /// </summary>
        static private bool getShowConditionSel(genrap.logic.intf.appliers.DocumentDoc doc) {
            // The condition selection is reached through the document and read without null
            // checks.
            bool retVar = false;
            genrap.logic.intf.appliers.CondSelComp condSel = doc.getCondSel();
            // The result mirrors getShowCondition exactly. Both branches only copy that bool.
            if (condSel.getList().getShowCondition()) {
                retVar = true;
            }
            else {
                retVar = false;
            }
            return retVar;
        }
        
        /// <summary>
        /// A None state gives false for every chart kind.
        /// </summary>
        static private bool getChartBarSel(genrap.logic.intf.appliers.DocumentDoc doc) {
            bool retVar = false;
            genrap.logic.intf.appliers.DocumentLogicState state = doc.getLogic().getDocumentLogicState();
            if (state.isLogic()) {
                genrap.logic.intf.types.ActionsEnabled actionsEnabled = state.asLogic().getActionsEnabled();
                // Each chart getter reads its own flag from the enabled-actions record. They are
                // not derived from one another, so more than one chart flag can be true at the
                // same time.
                retVar = actionsEnabled.getIsChartBar();
            }
            else if (state.isNone()) {
                retVar = false;
            }
            else {
                throw ocean.common.Err.errM(state);
            }
            return retVar;
        }
        
        /// <summary>
        /// The same pattern, reading the stacked-bar field.
        /// </summary>
        static private bool getChartstackedBarSel(genrap.logic.intf.appliers.DocumentDoc doc) {
            bool retVar = false;
            genrap.logic.intf.appliers.DocumentLogicState state = doc.getLogic().getDocumentLogicState();
            if (state.isLogic()) {
                genrap.logic.intf.types.ActionsEnabled actionsEnabled = state.asLogic().getActionsEnabled();
                retVar = actionsEnabled.getIsChartStackedBar();
            }
            else if (state.isNone()) {
                retVar = false;
            }
            else {
                throw ocean.common.Err.errM(state);
            }
            return retVar;
        }
        
        /// <summary>
        /// The same pattern, reading the pie field.
        /// </summary>
        static private bool getChartPieSel(genrap.logic.intf.appliers.DocumentDoc doc) {
            bool retVar = false;
            genrap.logic.intf.appliers.DocumentLogicState state = doc.getLogic().getDocumentLogicState();
            if (state.isLogic()) {
                genrap.logic.intf.types.ActionsEnabled actionsEnabled = state.asLogic().getActionsEnabled();
                retVar = actionsEnabled.getIsChartPie();
            }
            else if (state.isNone()) {
                retVar = false;
            }
            else {
                throw ocean.common.Err.errM(state);
            }
            return retVar;
        }
        
        /// <summary>
        /// The same pattern, reading the line field.
        /// </summary>
        static private bool getChartLineSel(genrap.logic.intf.appliers.DocumentDoc doc) {
            bool retVar = false;
            genrap.logic.intf.appliers.DocumentLogicState state = doc.getLogic().getDocumentLogicState();
            if (state.isLogic()) {
                genrap.logic.intf.types.ActionsEnabled actionsEnabled = state.asLogic().getActionsEnabled();
                retVar = actionsEnabled.getIsChartLine();
            }
            else if (state.isNone()) {
                retVar = false;
            }
            else {
                throw ocean.common.Err.errM(state);
            }
            return retVar;
        }
        
        /// <summary>
        /// The same pattern, reading the 3D field. It is a separate flag, so it can be true
        /// together with another chart kind.
        /// </summary>
        static private bool getChart3DSel(genrap.logic.intf.appliers.DocumentDoc doc) {
            bool retVar = false;
            genrap.logic.intf.appliers.DocumentLogicState state = doc.getLogic().getDocumentLogicState();
            if (state.isLogic()) {
                genrap.logic.intf.types.ActionsEnabled actionsEnabled = state.asLogic().getActionsEnabled();
                retVar = actionsEnabled.getIsChart3D();
            }
            else if (state.isNone()) {
                retVar = false;
            }
            else {
                throw ocean.common.Err.errM(state);
            }
            return retVar;
        }
        
        /// <summary>
        /// Example: vertical Bottom with horizontal Center gives true. Vertical Bottom with a null
        /// horizontal alignment gives false, even though the vertical part matches.
        /// </summary>
        static private bool getBottomCenterAlignSel(genrap.logic.intf.appliers.DocumentDoc doc) {
            bool retVar = false;
            genrap.logic.intf.appliers.DocumentLogicState state = doc.getLogic().getDocumentLogicState();
            if (state.isLogic()) {
                genrap.logic.intf.types.ELState legionState = state.asLogic();
                // The cell alignment is read directly, with no direction adjustment. A
                // right-to-left paragraph does not swap the left and right columns of this grid.
                genrap.reportschema.document.RSHAlign hAlign = legionState.getStyle().tryGetHAlign();
                genrap.reportschema.document.RSVAlign vAlign = legionState.getStyle().tryGetVAlign();
                // Both parts must be set and must match. If either the horizontal or the vertical
                // alignment is null, the combined button is off. The null checks come first so
                // that eq is never called on null.
                retVar = (hAlign != null) && (vAlign != null) && vAlign.eq(genrap.reportschema.document.RSVAlign.createBottom()) && hAlign.eq(genrap.reportschema.document.RSHAlign.createCenter());
            }
            else if (state.isNone()) {
                retVar = false;
            }
            else {
                throw ocean.common.Err.errM(state);
            }
            return retVar;
        }
        
        /// <summary>
        /// Bottom row, left column. The null guards come before any eq call, as in the other grid
        /// getters.
        /// </summary>
        static private bool getBottomLeftAlignSel(genrap.logic.intf.appliers.DocumentDoc doc) {
            bool retVar = false;
            genrap.logic.intf.appliers.DocumentLogicState state = doc.getLogic().getDocumentLogicState();
            if (state.isLogic()) {
                genrap.logic.intf.types.ELState legionState = state.asLogic();
                genrap.reportschema.document.RSHAlign hAlign = legionState.getStyle().tryGetHAlign();
                genrap.reportschema.document.RSVAlign vAlign = legionState.getStyle().tryGetVAlign();
                retVar = (hAlign != null) && (vAlign != null) && vAlign.eq(genrap.reportschema.document.RSVAlign.createBottom()) && hAlign.eq(genrap.reportschema.document.RSHAlign.createLeft());
            }
            else if (state.isNone()) {
                retVar = false;
            }
            else {
                throw ocean.common.Err.errM(state);
            }
            return retVar;
        }
        
        /// <summary>
        /// Bottom row, right column.
        /// </summary>
        static private bool getBottomRightAlignSel(genrap.logic.intf.appliers.DocumentDoc doc) {
            bool retVar = false;
            genrap.logic.intf.appliers.DocumentLogicState state = doc.getLogic().getDocumentLogicState();
            if (state.isLogic()) {
                genrap.logic.intf.types.ELState legionState = state.asLogic();
                genrap.reportschema.document.RSHAlign hAlign = legionState.getStyle().tryGetHAlign();
                genrap.reportschema.document.RSVAlign vAlign = legionState.getStyle().tryGetVAlign();
                retVar = (hAlign != null) && (vAlign != null) && vAlign.eq(genrap.reportschema.document.RSVAlign.createBottom()) && hAlign.eq(genrap.reportschema.document.RSHAlign.createRight());
            }
            else if (state.isNone()) {
                retVar = false;
            }
            else {
                throw ocean.common.Err.errM(state);
            }
            return retVar;
        }
        
        /// <summary>
        /// Middle row, center column. Example: both parts Middle and Center give true, and this is
        /// the only grid flag that is on.
        /// </summary>
        static private bool getMiddleCenterAlignSel(genrap.logic.intf.appliers.DocumentDoc doc) {
            bool retVar = false;
            genrap.logic.intf.appliers.DocumentLogicState state = doc.getLogic().getDocumentLogicState();
            if (state.isLogic()) {
                genrap.logic.intf.types.ELState legionState = state.asLogic();
                genrap.reportschema.document.RSHAlign hAlign = legionState.getStyle().tryGetHAlign();
                genrap.reportschema.document.RSVAlign vAlign = legionState.getStyle().tryGetVAlign();
                retVar = (hAlign != null) && (vAlign != null) && vAlign.eq(genrap.reportschema.document.RSVAlign.createMiddle()) && hAlign.eq(genrap.reportschema.document.RSHAlign.createCenter());
            }
            else if (state.isNone()) {
                retVar = false;
            }
            else {
                throw ocean.common.Err.errM(state);
            }
            return retVar;
        }
        
        /// <summary>
        /// Middle row, left column.
        /// </summary>
        static private bool getMiddleLeftAlignSel(genrap.logic.intf.appliers.DocumentDoc doc) {
            bool retVar = false;
            genrap.logic.intf.appliers.DocumentLogicState state = doc.getLogic().getDocumentLogicState();
            if (state.isLogic()) {
                genrap.logic.intf.types.ELState legionState = state.asLogic();
                genrap.reportschema.document.RSHAlign hAlign = legionState.getStyle().tryGetHAlign();
                genrap.reportschema.document.RSVAlign vAlign = legionState.getStyle().tryGetVAlign();
                retVar = (hAlign != null) && (vAlign != null) && vAlign.eq(genrap.reportschema.document.RSVAlign.createMiddle()) && hAlign.eq(genrap.reportschema.document.RSHAlign.createLeft());
            }
            else if (state.isNone()) {
                retVar = false;
            }
            else {
                throw ocean.common.Err.errM(state);
            }
            return retVar;
        }
        
        /// <summary>
        /// Middle row, right column.
        /// </summary>
        static private bool getMiddleRightAlignSel(genrap.logic.intf.appliers.DocumentDoc doc) {
            bool retVar = false;
            genrap.logic.intf.appliers.DocumentLogicState state = doc.getLogic().getDocumentLogicState();
            if (state.isLogic()) {
                genrap.logic.intf.types.ELState legionState = state.asLogic();
                genrap.reportschema.document.RSHAlign hAlign = legionState.getStyle().tryGetHAlign();
                genrap.reportschema.document.RSVAlign vAlign = legionState.getStyle().tryGetVAlign();
                retVar = (hAlign != null) && (vAlign != null) && vAlign.eq(genrap.reportschema.document.RSVAlign.createMiddle()) && hAlign.eq(genrap.reportschema.document.RSHAlign.createRight());
            }
            else if (state.isNone()) {
                retVar = false;
            }
            else {
                throw ocean.common.Err.errM(state);
            }
            return retVar;
        }
        
        /// <summary>
        /// Top row, center column.
        /// </summary>
        static private bool getTopCenterAlignSel(genrap.logic.intf.appliers.DocumentDoc doc) {
            bool retVar = false;
            genrap.logic.intf.appliers.DocumentLogicState state = doc.getLogic().getDocumentLogicState();
            if (state.isLogic()) {
                genrap.logic.intf.types.ELState legionState = state.asLogic();
                genrap.reportschema.document.RSHAlign hAlign = legionState.getStyle().tryGetHAlign();
                genrap.reportschema.document.RSVAlign vAlign = legionState.getStyle().tryGetVAlign();
                retVar = (hAlign != null) && (vAlign != null) && vAlign.eq(genrap.reportschema.document.RSVAlign.createTop()) && hAlign.eq(genrap.reportschema.document.RSHAlign.createCenter());
            }
            else if (state.isNone()) {
                retVar = false;
            }
            else {
                throw ocean.common.Err.errM(state);
            }
            return retVar;
        }
        
        /// <summary>
        /// Top row, left column.
        /// </summary>
        static private bool getTopLeftAlignSel(genrap.logic.intf.appliers.DocumentDoc doc) {
            bool retVar = false;
            genrap.logic.intf.appliers.DocumentLogicState state = doc.getLogic().getDocumentLogicState();
            if (state.isLogic()) {
                genrap.logic.intf.types.ELState legionState = state.asLogic();
                genrap.reportschema.document.RSHAlign hAlign = legionState.getStyle().tryGetHAlign();
                genrap.reportschema.document.RSVAlign vAlign = legionState.getStyle().tryGetVAlign();
                retVar = (hAlign != null) && (vAlign != null) && vAlign.eq(genrap.reportschema.document.RSVAlign.createTop()) && hAlign.eq(genrap.reportschema.document.RSHAlign.createLeft());
            }
            else if (state.isNone()) {
                retVar = false;
            }
            else {
                throw ocean.common.Err.errM(state);
            }
            return retVar;
        }
        
        /// <summary>
        /// Top row, right column. This is the last of the nine combinations built by
        /// createCellAlignSel.
        /// </summary>
        static private bool getTopRightAlignSel(genrap.logic.intf.appliers.DocumentDoc doc) {
            bool retVar = false;
            genrap.logic.intf.appliers.DocumentLogicState state = doc.getLogic().getDocumentLogicState();
            if (state.isLogic()) {
                genrap.logic.intf.types.ELState legionState = state.asLogic();
                genrap.reportschema.document.RSHAlign hAlign = legionState.getStyle().tryGetHAlign();
                genrap.reportschema.document.RSVAlign vAlign = legionState.getStyle().tryGetVAlign();
                retVar = (hAlign != null) && (vAlign != null) && vAlign.eq(genrap.reportschema.document.RSVAlign.createTop()) && hAlign.eq(genrap.reportschema.document.RSHAlign.createRight());
            }
            else if (state.isNone()) {
                retVar = false;
            }
            else {
                throw ocean.common.Err.errM(state);
            }
            return retVar;
        }
        
        /// <summary>
        /// True only when a border side exists and matches the reference line in both line style
        /// and thickness. Example: a side with the same style but a different thickness gives
        /// false. A missing side (null) gives false. The reference style is never null-checked
        /// here, so callers must pass a non-null reference.
        /// </summary>
        static private bool correctBd(genrap.logic.intf.types.BorderLine bdOrNull, genrap.logic.intf.types.BorderLine style) {
            // retVar is assigned on both branches, so it needs no initial value.
            bool retVar;
            if (bdOrNull != null) {
                // Thickness is compared through LengthHelper.cmp equal to zero, not by reference,
                // so two lengths with the same measure count as equal.
                retVar = (bdOrNull.getLineStyle().eq(style.getLineStyle()) && (genrap.reportschema.@base.LengthHelper.cmp(bdOrNull.getThickness(), style.getThickness()) == 0));
            }
            else {
                retVar = false;
            }
            return retVar;
        }
        
        /// <summary>
        /// True only when a border side exists and is switched off (line style none).
        /// </summary>
        static private bool noBd(genrap.logic.intf.types.BorderLine bdOrNull) {
            // A null side gives false, so a mixed or missing side keeps the none-borders flag off.
            // A side whose style is not none also gives false.
            return (bdOrNull != null && bdOrNull.getLineStyle().isNone());
        }
        
        static private bool getAllBordersSel(genrap.logic.intf.appliers.DocumentDoc doc) {
            bool retVar = false;
            genrap.logic.intf.appliers.DocumentLogicState state = doc.getLogic().getDocumentLogicState();
            if (state.isLogic()) {
                genrap.logic.intf.types.ELState legionState = state.asLogic();
                // Both the sides and the reference line come from this one border-style object.
                // Each side is compared only against its own getBdLine.
                genrap.logic.intf.types.BdStyle bdStyle = legionState.getBdStyle();
                // All six sides, outer and inner, must match the reference border line. Any
                // missing side turns this off.
                retVar = (ActionsSelectionsFunc.correctBd(bdStyle.tryGetLeft(), bdStyle.getBdLine()) && ActionsSelectionsFunc.correctBd(bdStyle.tryGetRight(), bdStyle.getBdLine()) && ActionsSelectionsFunc.correctBd(bdStyle.tryGetBottom(), bdStyle.getBdLine()) && ActionsSelectionsFunc.correctBd(bdStyle.tryGetTop(), bdStyle.getBdLine()) && ActionsSelectionsFunc.correctBd(bdStyle.tryGetVertInner(), bdStyle.getBdLine()) && ActionsSelectionsFunc.correctBd(bdStyle.tryGetHorizInner(), bdStyle.getBdLine()));
            }
            else if (state.isNone()) {
                retVar = false;
            }
            else {
                throw ocean.common.Err.errM(state);
            }
            return retVar;
        }
        
        /// <summary>
        /// Only the bottom outer side is checked against the reference line.
        /// </summary>
        static private bool getBottomBordersSel(genrap.logic.intf.appliers.DocumentDoc doc) {
            bool retVar = false;
            genrap.logic.intf.appliers.DocumentLogicState state = doc.getLogic().getDocumentLogicState();
            if (state.isLogic()) {
                genrap.logic.intf.types.ELState legionState = state.asLogic();
                genrap.logic.intf.types.BdStyle bdStyle = legionState.getBdStyle();
                // A null bottom side gives false through correctBd.
                retVar = ActionsSelectionsFunc.correctBd(bdStyle.tryGetBottom(), bdStyle.getBdLine());
            }
            else if (state.isNone()) {
                retVar = false;
            }
            else {
                throw ocean.common.Err.errM(state);
            }
            return retVar;
        }
        
        /// <summary>
        /// Example: a single cell usually has no inner horizontal line, so tryGetHorizInner is null
        /// and this is false.
        /// </summary>
        static private bool getHorizBordersSel(genrap.logic.intf.appliers.DocumentDoc doc) {
            bool retVar = false;
            genrap.logic.intf.appliers.DocumentLogicState state = doc.getLogic().getDocumentLogicState();
            if (state.isLogic()) {
                genrap.logic.intf.types.ELState legionState = state.asLogic();
                genrap.logic.intf.types.BdStyle bdStyle = legionState.getBdStyle();
                // Only the inner horizontal line is checked. The top and bottom outer sides are
                // not considered.
                retVar = ActionsSelectionsFunc.correctBd(bdStyle.tryGetHorizInner(), bdStyle.getBdLine());
            }
            else if (state.isNone()) {
                retVar = false;
            }
            else {
                throw ocean.common.Err.errM(state);
            }
            return retVar;
        }
        
        /// <summary>
        /// In the logic branch, this returns false no matter what the border style is.
        /// </summary>
        static private bool getInnerBordersSel(genrap.logic.intf.appliers.DocumentDoc doc) {
            // Both reachable non-throwing branches return false. The logic state is still read, so
            // an unknown state kind is raised here as in the other getters.
            bool retVar = false;
            genrap.logic.intf.appliers.DocumentLogicState state = doc.getLogic().getDocumentLogicState();
            if (state.isLogic()) {
                retVar = false;
            }
            else if (state.isNone()) {
                retVar = false;
            }
            else {
                throw ocean.common.Err.errM(state);
            }
            return retVar;
        }
        
        /// <summary>
        /// Only the left outer side is checked.
        /// </summary>
        static private bool getLeftBordersSel(genrap.logic.intf.appliers.DocumentDoc doc) {
            bool retVar = false;
            genrap.logic.intf.appliers.DocumentLogicState state = doc.getLogic().getDocumentLogicState();
            if (state.isLogic()) {
                genrap.logic.intf.types.ELState legionState = state.asLogic();
                genrap.logic.intf.types.BdStyle bdStyle = legionState.getBdStyle();
                // Example: a left side with matching line style but a thicker line than the
                // reference gives false.
                retVar = ActionsSelectionsFunc.correctBd(bdStyle.tryGetLeft(), bdStyle.getBdLine());
            }
            else if (state.isNone()) {
                retVar = false;
            }
            else {
                throw ocean.common.Err.errM(state);
            }
            return retVar;
        }
        
        /// <summary>
        /// Example: all four outer sides with line style none and both inner lines null gives true.
        /// An outer side that is null gives false.
        /// </summary>
        static private bool getNoneBordersSel(genrap.logic.intf.appliers.DocumentDoc doc) {
            bool retVar = false;
            genrap.logic.intf.appliers.DocumentLogicState state = doc.getLogic().getDocumentLogicState();
            if (state.isLogic()) {
                genrap.logic.intf.types.ELState legionState = state.asLogic();
                // Unlike the all-borders check, a null inner line counts as satisfied here, but a
                // present inner line must itself be none.
                genrap.logic.intf.types.BdStyle bdStyle = legionState.getBdStyle();
                // A side without a border has line style none; null means the selection mixes
                // lines, except for inner lines, which a single cell or a paragraph does not have.
                retVar = (ActionsSelectionsFunc.noBd(bdStyle.tryGetLeft()) && ActionsSelectionsFunc.noBd(bdStyle.tryGetRight()) && ActionsSelectionsFunc.noBd(bdStyle.tryGetBottom()) && ActionsSelectionsFunc.noBd(bdStyle.tryGetTop()) && (bdStyle.tryGetVertInner() == null || ActionsSelectionsFunc.noBd(bdStyle.tryGetVertInner())) && (bdStyle.tryGetHorizInner() == null || ActionsSelectionsFunc.noBd(bdStyle.tryGetHorizInner())));
            }
            else if (state.isNone()) {
                retVar = false;
            }
            else {
                throw ocean.common.Err.errM(state);
            }
            return retVar;
        }
        
        /// <summary>
        /// Only the top outer side is checked.
        /// </summary>
        static private bool getTopBordersSel(genrap.logic.intf.appliers.DocumentDoc doc) {
            bool retVar = false;
            genrap.logic.intf.appliers.DocumentLogicState state = doc.getLogic().getDocumentLogicState();
            if (state.isLogic()) {
                genrap.logic.intf.types.ELState legionState = state.asLogic();
                genrap.logic.intf.types.BdStyle bdStyle = legionState.getBdStyle();
                // A null or non-matching top side gives false.
                retVar = ActionsSelectionsFunc.correctBd(bdStyle.tryGetTop(), bdStyle.getBdLine());
            }
            else if (state.isNone()) {
                retVar = false;
            }
            else {
                throw ocean.common.Err.errM(state);
            }
            return retVar;
        }
        
        /// <summary>
        /// Example: all four outer sides match but the inner vertical line is null. This flag is
        /// true while getAllBordersSel is false.
        /// </summary>
        static private bool getOuterBordersSel(genrap.logic.intf.appliers.DocumentDoc doc) {
            bool retVar = false;
            genrap.logic.intf.appliers.DocumentLogicState state = doc.getLogic().getDocumentLogicState();
            if (state.isLogic()) {
                genrap.logic.intf.types.ELState legionState = state.asLogic();
                genrap.logic.intf.types.BdStyle bdStyle = legionState.getBdStyle();
                // Only the four outer sides are checked, so inner lines have no effect on this
                // result.
                retVar = (ActionsSelectionsFunc.correctBd(bdStyle.tryGetLeft(), bdStyle.getBdLine()) && ActionsSelectionsFunc.correctBd(bdStyle.tryGetRight(), bdStyle.getBdLine()) && ActionsSelectionsFunc.correctBd(bdStyle.tryGetBottom(), bdStyle.getBdLine()) && ActionsSelectionsFunc.correctBd(bdStyle.tryGetTop(), bdStyle.getBdLine()));
            }
            else if (state.isNone()) {
                retVar = false;
            }
            else {
                throw ocean.common.Err.errM(state);
            }
            return retVar;
        }
        
        /// <summary>
        /// Only the right outer side is checked.
        /// </summary>
        static private bool getRightBordersSel(genrap.logic.intf.appliers.DocumentDoc doc) {
            bool retVar = false;
            genrap.logic.intf.appliers.DocumentLogicState state = doc.getLogic().getDocumentLogicState();
            if (state.isLogic()) {
                genrap.logic.intf.types.ELState legionState = state.asLogic();
                genrap.logic.intf.types.BdStyle bdStyle = legionState.getBdStyle();
                // The outcome follows correctBd: null or a mismatched style or thickness gives
                // false.
                retVar = ActionsSelectionsFunc.correctBd(bdStyle.tryGetRight(), bdStyle.getBdLine());
            }
            else if (state.isNone()) {
                retVar = false;
            }
            else {
                throw ocean.common.Err.errM(state);
            }
            return retVar;
        }
        
        /// <summary>
        /// Example: the inner vertical line matches the reference but the outer left does not. This
        /// flag is true and getLeftBordersSel is false.
        /// </summary>
        static private bool getVertBordersSel(genrap.logic.intf.appliers.DocumentDoc doc) {
            bool retVar = false;
            genrap.logic.intf.appliers.DocumentLogicState state = doc.getLogic().getDocumentLogicState();
            if (state.isLogic()) {
                genrap.logic.intf.types.ELState legionState = state.asLogic();
                genrap.logic.intf.types.BdStyle bdStyle = legionState.getBdStyle();
                // Only the inner vertical line is checked. The left and right outer sides are not
                // considered.
                retVar = ActionsSelectionsFunc.correctBd(bdStyle.tryGetVertInner(), bdStyle.getBdLine());
            }
            else if (state.isNone()) {
                retVar = false;
            }
            else {
                throw ocean.common.Err.errM(state);
            }
            return retVar;
        }
        
        /// <summary>
        /// A None state gives false, as in every other getter here.
        /// </summary>
        static private bool getLeftToRightParSel(genrap.logic.intf.appliers.DocumentDoc doc) {
            bool retVar = false;
            genrap.logic.intf.appliers.DocumentLogicState state = doc.getLogic().getDocumentLogicState();
            if (state.isLogic()) {
                genrap.logic.intf.types.ELState legionState = state.asLogic();
                // The same style object also feeds the alignment swap in tryGetProperAlign, so
                // both read one direction value.
                genrap.logic.intf.types.ELStyle style = legionState.getStyle();
                // Direction buttons are on only for an explicit direction. With a null direction,
                // both left-to-right and right-to-left are off.
                genrap.reportschema.document.RSDirection dir = style.tryGetDirection();
                if (dir == null) {
                    retVar = false;
                }
                else {
                    // Only an explicit LeftToRight direction gives true.
                    retVar = dir.eq(genrap.reportschema.document.RSDirection.createLeftToRight());
                }
            }
            else if (state.isNone()) {
                retVar = false;
            }
            else {
                throw ocean.common.Err.errM(state);
            }
            return retVar;
        }
        
        /// <summary>
        /// This is the mirror of getLeftToRightParSel. A null direction keeps both buttons off.
        /// </summary>
        static private bool getRightToLeftParSel(genrap.logic.intf.appliers.DocumentDoc doc) {
            bool retVar = false;
            genrap.logic.intf.appliers.DocumentLogicState state = doc.getLogic().getDocumentLogicState();
            if (state.isLogic()) {
                genrap.logic.intf.types.ELState legionState = state.asLogic();
                genrap.logic.intf.types.ELStyle style = legionState.getStyle();
                genrap.reportschema.document.RSDirection dir = style.tryGetDirection();
                if (dir == null) {
                    retVar = false;
                }
                else {
                    // Only an explicit RightToLeft direction gives true.
                    retVar = dir.eq(genrap.reportschema.document.RSDirection.createRightToLeft());
                }
            }
            else if (state.isNone()) {
                retVar = false;
            }
            else {
                throw ocean.common.Err.errM(state);
            }
            return retVar;
        }
        
        /// <summary>
        /// The class has no fields, and all its working methods are static, so an instance carries
        /// no state.
        /// </summary>
        public ActionsSelectionsFunc() {
        }
        
        /// <summary>
        /// The attribute declares, for the Java-compatible runtime, that this method can throw
        /// CloneNotSupportedException.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(0x408005)]
        public virtual object MemberwiseClone() {
            // The clone call is made first, before the memberwise copy. This is how a class that
            // does not allow cloning gets its CloneNotSupportedException, as the attribute above
            // declares, and it happens before any copy is made.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            // base.MemberwiseClone makes a shallow copy. With no fields, the copy holds nothing
            // beyond a new object identity.
            return base.MemberwiseClone();
        }
        
        /// <summary>
        /// String concatenation and the default debugger display call ToString, so they show the
        /// same Java-style object text.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(0x408001)]
        public override System.String ToString() {
            // Produces the runtime's standard object text, which is the class name with a hash,
            // rather than anything derived from state.
            return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }
    }
}
