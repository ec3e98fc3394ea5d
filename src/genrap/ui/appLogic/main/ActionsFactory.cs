/*
 * Turns configured action definitions into UI actions for menus, toolbars, context menus, keyboard
 * shortcuts and dynamic lists such as file history, languages and toolbar toggles. A public getter
 * first finds the matching definition in the ordered definitions and picks a dictionary label.
 * createBaseAction or createBaseToolbarAction then join a handler chosen by the getActionProc
 * dispatch chain, a mapped shortcut, an icon, an availability computed from run flags, and enabled
 * and selected models filtered from shared models. The flags and every field are fixed in the
 * constructor. A missing definition gives a disabled empty action, while an unknown variant
 * throws.
 */
using System;
using System.Collections.Generic;

namespace genrap.ui.appLogic.main 
{
/// <summary>
/// Instances come only from the static create method, and every field is assigned once in the
/// private constructor, so no field is reassigned after construction. Each getter call builds fresh
/// Action and model objects instead of caching them, so two calls for the same type give two
/// separate actions that share only their source models and handlers.
/// </summary>
public class ActionsFactory
{

    // PROCS ---------------------------------------------------------------------------------------

    #region Startic Members

    private static readonly ocean.common.Proc EMPTY_PROC = new NoOpProc();

    #endregion

    #region Fields

    /// <summary>
    /// Turns label keys into label models. Normal names are looked up by key alone, and dynamic
    /// names by key plus a helper model that supplies the variable part. It also supplies the
    /// empty-list label.
    /// </summary>
    private readonly genrap.ui.lang.Dictionary dictionary;
    private readonly genrap.ui.appLogic.mgrs.AboutMgr aboutMgr;
    private readonly genrap.ui.appLogic.mgrs.AdvActionMgr advActionMgr;
    private readonly genrap.ui.appLogic.mgrs.AnalysisMgr analysisMgr;
    private readonly genrap.ui.appLogic.mgrs.AnchorMgr anchorMgr;
    private readonly genrap.ui.appLogic.mgrs.backgrounds.BackgroundStyleMgr backgroundMgr;
    private readonly genrap.ui.appLogic.mgrs.BarcodeMgr barcodeMgr;
    private readonly genrap.ui.appLogic.mgrs.BorderMgr borderMgr;
    private readonly genrap.ui.appLogic.mgrs.ChartMgr chartMgr;
    private readonly genrap.ui.appLogic.mgrs.ColMgr colMgr;
    private readonly genrap.ui.appLogic.mgrs.CondSelMgr selMgr;
    private readonly genrap.ui.appLogic.mgrs.ConfigMgr configMgr;
    private readonly genrap.ui.appLogic.mgrs.DataLimitMgr dataLimitMgr;
    /// <summary>
    /// Supplies most document handlers, the handler factories used by the GRS and UFN history
    /// entries, and is handed to every enabled filter.
    /// </summary>
    private readonly genrap.ui.appLogic.mgrs.DocumentMgr docMgr;
    private readonly genrap.ui.appLogic.mgrs.ExpressionMgr exprMgr;
    private readonly genrap.ui.appLogic.mgrs.FormatMgr formatMgr;
    private readonly genrap.ui.appLogic.mgrs.GroupByMgr groupByMgr;
    /// <summary>
    /// May be null. getActionProc then gives the show-help action the shared no-op handler instead
    /// of dereferencing it.
    /// </summary>
    private readonly genrap.ui.appLogic.mgrs.HelpMgr helpMgrOrNull;
    private readonly genrap.ui.appLogic.mgrs.ImageMgr imageMgr;
    private readonly genrap.ui.appLogic.mgrs.IterManipMgr iterManipMgr;
    /// <summary>
    /// Serves every keyboard variant, most editor logic variants and both sort variants, so it
    /// carries the largest share of handlers resolved here.
    /// </summary>
    private readonly genrap.ui.appLogic.mgrs.LogicMgr logicMgr;
    private readonly genrap.ui.appLogic.mgrs.MarginMgr marginMgr;
    private readonly genrap.ui.appLogic.metadataEditor.MetadataEditorMgr metadataEditorMgr;
    private readonly genrap.ui.appLogic.mgrs.OddlParamsMgr oddlParamsMgr;
    private readonly genrap.ui.appLogic.mgrs.OddlToolbarMgr oddlToolbarMgr;
    private readonly genrap.ui.appLogic.mgrs.PrivilegesMgr privilegesMgr;
    private readonly genrap.ui.appLogic.mgrs.RegistrationMgr registrationMgr;
    /// <summary>
    /// May be null. The Close, New, Open, Save and SaveAs repository actions then get the no-op
    /// handler. The same reference is also handed to every enabled filter, null or not.
    /// </summary>
    private readonly genrap.ui.appLogic.mgrs.ReportRepositoryMgr reportRepositoryMgrOrNull;
    /// <summary>
    /// Gates the portal repository actions such as AddLink, CreateDir and PasteNode, and is passed
    /// to the enabled filters. It is an argument of its own, separate from the work-with-repository
    /// run flag that decides the repository availability flag, so the caller decides whether the
    /// two agree.
    /// </summary>
    private readonly bool workWithRepository;
    /// <summary>
    /// Only read when workWithRepository is true. Otherwise its handlers are replaced by the no-op
    /// handler and the manager is never touched.
    /// </summary>
    private readonly genrap.ui.appLogic.portal.repository.impl.RepositoryMgr repositoryMgr;
    private readonly genrap.ui.appLogic.mgrs.RowMgr rowMgr;
    private readonly genrap.ui.appLogic.mgrs.SearchMgr searchMgr;
    /// <summary>
    /// Serves paragraph direction, alignment, justify, underline and the font dialog directly, and
    /// the character styles through its nested font manager.
    /// </summary>
    private readonly genrap.ui.appLogic.mgrs.StyleMgr styleMgr;
    /// <summary>
    /// Serves the nine cell alignment variants and table creation, so alignment inside a cell does
    /// not go through the style manager.
    /// </summary>
    private readonly genrap.ui.appLogic.mgrs.TableMgr tableMgr;
    /// <summary>
    /// Builds the toolbar show and hide entries of the toolbar dynamic list itself; this factory
    /// only passes it the properties and availability.
    /// </summary>
    private readonly genrap.ui.appLogic.mgrs.ToolbarMgr toolbarMgr;
    private readonly genrap.ui.appLogic.ufscomp.UFExprFromReportMgr ufsFromReportMgr;
    private readonly genrap.ui.appLogic.ufscomp.UFSMgr ufsMgr;
    private readonly genrap.ui.appLogic.ufscomp.UFSPropertiesMgr propertiesMgr;
    private readonly genrap.ui.appLogic.mgrs.UserQueryEditorMgr queryMgr;
    private readonly genrap.ui.appLogic.mgrs.ViewportMgr viewMgr;
    private readonly genrap.ui.appLogic.portal.links.LinksMgr linksMgr;
    /// <summary>
    /// Returned unchanged as the handler of the ShowToolbox action type, with no manager in
    /// between.
    /// </summary>
    private readonly ocean.common.Proc showToolboxProc;
    /// <summary>
    /// Only used for dynamic menu names. Toolbar and context-menu labels call other helper methods
    /// and never receive the undo or redo models.
    /// </summary>
    private readonly ocean.models.Model currUndoLabelModel;
    private readonly ocean.models.Model currRedoLabelModel;
    /// <summary>
    /// Holds the current language. Each language entry filters it through LangFilter, which casts
    /// its value to Lang, to decide whether that entry shows as selected.
    /// </summary>
    private readonly ocean.models.Model langM;
    /// <summary>
    /// Called by LangChangedProc with the language of the chosen entry when a language action runs.
    /// </summary>
    private readonly ocean.common.ArgProc langSetter;
    /// <summary>
    /// Serves only the SplitCell logic variant; the other cell logic actions stay on the logic
    /// manager.
    /// </summary>
    private readonly genrap.ui.appLogic.mgrs.SplitCellMgr splitCellMgr;
    /// <summary>
    /// Searched in order by getShortCut. The first mapping whose shortcut equals the configured one
    /// supplies the key, and a configured shortcut without any mapping makes building that action
    /// throw.
    /// </summary>
    private readonly genrap.config.ui.types.GenRapShortCutMappings shortCutMappings;
    /// <summary>
    /// Ordered definitions shared by every lookup. When two definitions match the same type,
    /// dynamic item or shortcut, the one with the lower index wins, because each scan stops at its
    /// first match.
    /// </summary>
    private readonly genrap.config.ui.types.ActionDefinitions actionsMapping;
    /// <summary>
    /// Run-mode flags such as appletmode or usermode, derived once from RunFlags. Availability
    /// checks only ask whether a key is present in the set.
    /// </summary>
    private readonly genrap.config.ui.types.AvailableFlags flags;
    /// <summary>
    /// Source for every enabled state. Each action wraps this one model in its own FilterModel, so
    /// all enabled states derive from the same shared value.
    /// </summary>
    private readonly ocean.models.Model actionsEnabledM;
    /// <summary>
    /// Only handed on to the enabled filters; no handler chosen here uses it.
    /// </summary>
    private readonly genrap.ui.appLogic.intf.converter.xls.XlsSheetRendererIntf xlsRenderer;
    /// <summary>
    /// Source for the selected state of action types that have a selection filter. Language entries
    /// use langM instead.
    /// </summary>
    private readonly ocean.models.Model selectionM;

    #endregion

    #region Constructors

    /// <summary>
    /// Forwards every collaborator unchanged. Nothing is checked here, so a null manager, other
    /// than the ones marked OrNull, is first dereferenced when an action mapped to it is resolved.
    /// </summary>
    public static ActionsFactory create(genrap.ui.lang.Dictionary dictionary,
            genrap.ui.appLogic.mgrs.AboutMgr aboutMgr,
            genrap.ui.appLogic.mgrs.AdvActionMgr advActionMgr,
            genrap.ui.appLogic.mgrs.AnalysisMgr analysisMgr,
            genrap.ui.appLogic.mgrs.AnchorMgr anchorMgr,
            genrap.ui.appLogic.mgrs.backgrounds.BackgroundStyleMgr backgroundMgr,
            genrap.ui.appLogic.mgrs.BarcodeMgr barcodeMgr,
            genrap.ui.appLogic.mgrs.BorderMgr borderMgr,
            genrap.ui.appLogic.mgrs.ChartMgr chartMgr,
            genrap.ui.appLogic.mgrs.ColMgr colMgr,
            genrap.ui.appLogic.mgrs.CondSelMgr selMgr,
            genrap.ui.appLogic.mgrs.ConfigMgr configMgr,
            genrap.ui.appLogic.mgrs.DataLimitMgr dataLimitMgr,
            genrap.ui.appLogic.mgrs.DocumentMgr docMgr,
            genrap.ui.appLogic.mgrs.ExpressionMgr exprMgr,
            genrap.ui.appLogic.mgrs.FormatMgr formatMgr,
            genrap.ui.appLogic.mgrs.GroupByMgr groupByMgr,
            genrap.ui.appLogic.mgrs.HelpMgr helpMgrOrNull,
            genrap.ui.appLogic.mgrs.ImageMgr imageMgr,
            genrap.ui.appLogic.mgrs.IterManipMgr iterManipMgr,
            genrap.ui.appLogic.mgrs.LogicMgr logicMgr,
            genrap.ui.appLogic.mgrs.MarginMgr marginMgr,
            genrap.ui.appLogic.metadataEditor.MetadataEditorMgr metadataEditorMgr,
            genrap.ui.appLogic.mgrs.OddlParamsMgr oddlParamsMgr,
            genrap.ui.appLogic.mgrs.OddlToolbarMgr oddlToolbarMgr,
            genrap.ui.appLogic.mgrs.PrivilegesMgr privilegesMgr,
            genrap.ui.appLogic.mgrs.RegistrationMgr registrationMgr,
            genrap.ui.appLogic.mgrs.ReportRepositoryMgr reportRepositoryMgrOrNull,
            bool workWithRepository,
            genrap.ui.appLogic.portal.repository.impl.RepositoryMgr repositoryMgr,
            genrap.ui.appLogic.mgrs.RowMgr rowMgr,
            genrap.ui.appLogic.mgrs.SearchMgr searchMgr,
            genrap.ui.appLogic.mgrs.StyleMgr styleMgr,
            genrap.ui.appLogic.mgrs.TableMgr tableMgr,
            genrap.ui.appLogic.mgrs.ToolbarMgr toolbarMgr,
            genrap.ui.appLogic.ufscomp.UFExprFromReportMgr ufsFromReportMgr,
            genrap.ui.appLogic.ufscomp.UFSMgr ufsMgr,
            genrap.ui.appLogic.ufscomp.UFSPropertiesMgr propertiesMgr,
            genrap.ui.appLogic.mgrs.UserQueryEditorMgr queryMgr,
            genrap.ui.appLogic.mgrs.ViewportMgr viewMgr,
            genrap.ui.appLogic.portal.links.LinksMgr linksMgr,
            ocean.common.Proc showToolboxProc,
            ocean.models.Model currUndoLabelModel,
            ocean.models.Model currRedoLabelModel,
            ocean.models.Model langM,
            ocean.common.ArgProc langSetter,
            genrap.logic.intf.appliers.RunFlags runFlags,
            genrap.ui.appLogic.mgrs.SplitCellMgr splitCellMgr,
            genrap.config.ui.types.GenRapShortCutMappings shortCutMappings,
            genrap.config.ui.types.ActionDefinitions actionDefinitions,
            ocean.models.Model actionsEnabledM,
            genrap.ui.appLogic.intf.converter.xls.XlsSheetRendererIntf xlsRenderer,
            ocean.models.Model actionsSelectionsM)
    {
        // The arguments must stay in the constructor's order. Five neighbouring parameters share
        // the Model type (the undo, redo, language, enabled and selections models), so swapping
        // two of them still compiles but wires the wrong model.
        ActionsFactory acf = new ActionsFactory(dictionary, aboutMgr, advActionMgr, analysisMgr, 
            anchorMgr, backgroundMgr, barcodeMgr, borderMgr, chartMgr, colMgr,
            selMgr, configMgr, dataLimitMgr, docMgr, exprMgr, formatMgr, groupByMgr,
            helpMgrOrNull, imageMgr, iterManipMgr, logicMgr, marginMgr, metadataEditorMgr,
            oddlParamsMgr, oddlToolbarMgr, privilegesMgr, registrationMgr, reportRepositoryMgrOrNull,
            workWithRepository, repositoryMgr, rowMgr, searchMgr, styleMgr, tableMgr, 
            toolbarMgr, ufsFromReportMgr, ufsMgr, propertiesMgr, queryMgr, viewMgr, linksMgr,
            showToolboxProc, currUndoLabelModel, currRedoLabelModel, langM, langSetter, runFlags,
            splitCellMgr, shortCutMappings, actionDefinitions, actionsEnabledM, xlsRenderer,
            actionsSelectionsM);
        return acf; 
    }

    /// <summary>
    /// Private, so construction goes through create. runFlags is only used to compute the flags and
    /// is not kept.
    /// </summary>
    private ActionsFactory(genrap.ui.lang.Dictionary dictionary,
            genrap.ui.appLogic.mgrs.AboutMgr aboutMgr,
            genrap.ui.appLogic.mgrs.AdvActionMgr advActionMgr,
            genrap.ui.appLogic.mgrs.AnalysisMgr analysisMgr,
            genrap.ui.appLogic.mgrs.AnchorMgr anchorMgr,
            genrap.ui.appLogic.mgrs.backgrounds.BackgroundStyleMgr backgroundMgr,
            genrap.ui.appLogic.mgrs.BarcodeMgr barcodeMgr,
            genrap.ui.appLogic.mgrs.BorderMgr borderMgr,
            genrap.ui.appLogic.mgrs.ChartMgr chartMgr,
            genrap.ui.appLogic.mgrs.ColMgr colMgr,
            genrap.ui.appLogic.mgrs.CondSelMgr selMgr,
            genrap.ui.appLogic.mgrs.ConfigMgr configMgr,
            genrap.ui.appLogic.mgrs.DataLimitMgr dataLimitMgr,
            genrap.ui.appLogic.mgrs.DocumentMgr docMgr,
            genrap.ui.appLogic.mgrs.ExpressionMgr exprMgr,
            genrap.ui.appLogic.mgrs.FormatMgr formatMgr,
            genrap.ui.appLogic.mgrs.GroupByMgr groupByMgr,
            genrap.ui.appLogic.mgrs.HelpMgr helpMgrOrNull,
            genrap.ui.appLogic.mgrs.ImageMgr imageMgr,
            genrap.ui.appLogic.mgrs.IterManipMgr iterManipMgr,
            genrap.ui.appLogic.mgrs.LogicMgr logicMgr,
            genrap.ui.appLogic.mgrs.MarginMgr marginMgr,
            genrap.ui.appLogic.metadataEditor.MetadataEditorMgr metadataEditorMgr,
            genrap.ui.appLogic.mgrs.OddlParamsMgr oddlParamsMgr,
            genrap.ui.appLogic.mgrs.OddlToolbarMgr oddlToolbarMgr,
            genrap.ui.appLogic.mgrs.PrivilegesMgr privilegesMgr,
            genrap.ui.appLogic.mgrs.RegistrationMgr registrationMgr,
            genrap.ui.appLogic.mgrs.ReportRepositoryMgr reportRepositoryMgrOrNull,
            bool workWithRepository,
            genrap.ui.appLogic.portal.repository.impl.RepositoryMgr repositoryMgr,
            genrap.ui.appLogic.mgrs.RowMgr rowMgr,
            genrap.ui.appLogic.mgrs.SearchMgr searchMgr,
            genrap.ui.appLogic.mgrs.StyleMgr styleMgr,
            genrap.ui.appLogic.mgrs.TableMgr tableMgr,
            genrap.ui.appLogic.mgrs.ToolbarMgr toolbarMgr,
            genrap.ui.appLogic.ufscomp.UFExprFromReportMgr ufsFromReportMgr,
            genrap.ui.appLogic.ufscomp.UFSMgr ufsMgr,
            genrap.ui.appLogic.ufscomp.UFSPropertiesMgr propertiesMgr,
            genrap.ui.appLogic.mgrs.UserQueryEditorMgr queryMgr,
            genrap.ui.appLogic.mgrs.ViewportMgr viewMgr,
            genrap.ui.appLogic.portal.links.LinksMgr linksMgr,
            ocean.common.Proc showToolboxProc,
            ocean.models.Model currUndoLabelModel,
            ocean.models.Model currRedoLabelModel,
            ocean.models.Model langM,
            ocean.common.ArgProc langSetter,
            genrap.logic.intf.appliers.RunFlags runFlags,
            genrap.ui.appLogic.mgrs.SplitCellMgr splitCellMgr,
            genrap.config.ui.types.GenRapShortCutMappings shortCutMappings,
            genrap.config.ui.types.ActionDefinitions actionDefinitions,
            ocean.models.Model actionsEnabledM,
            genrap.ui.appLogic.intf.converter.xls.XlsSheetRendererIntf xlsRenderer,
            ocean.models.Model actionsSelectionsM)
    {
        this.dictionary = dictionary;
        this.shortCutMappings = shortCutMappings;
        // Stored under the field name actionsMapping, which every definition lookup and the
        // shortcut scan read.
        this.actionsMapping = actionDefinitions;
        this.currUndoLabelModel = currUndoLabelModel;
        this.currRedoLabelModel = currRedoLabelModel;
        this.langM = langM;
        this.actionsEnabledM = actionsEnabledM;
        // The selections model parameter becomes selectionM, the source that tryGetActionSelM
        // filters per type.
        this.selectionM = actionsSelectionsM;
        this.xlsRenderer = xlsRenderer;

        this.langSetter = langSetter;

        this.aboutMgr = aboutMgr;
        this.advActionMgr = advActionMgr;
        this.analysisMgr = analysisMgr;
        this.anchorMgr = anchorMgr;
        this.backgroundMgr = backgroundMgr;
        this.barcodeMgr = barcodeMgr;
        this.borderMgr = borderMgr;
        this.chartMgr = chartMgr;
        this.colMgr = colMgr;
        this.configMgr = configMgr;
        this.dataLimitMgr = dataLimitMgr;
        this.docMgr = docMgr;
        this.exprMgr = exprMgr;
        this.formatMgr = formatMgr;
        this.groupByMgr = groupByMgr;
        // Stored even when null. Fields with the OrNull suffix are the ones the dispatch code
        // checks before use.
        this.helpMgrOrNull = helpMgrOrNull;
        this.imageMgr = imageMgr;
        this.iterManipMgr = iterManipMgr;
        this.logicMgr = logicMgr;
        this.marginMgr = marginMgr;
        this.metadataEditorMgr = metadataEditorMgr;
        this.oddlParamsMgr = oddlParamsMgr;
        this.oddlToolbarMgr = oddlToolbarMgr;
        this.privilegesMgr = privilegesMgr;
        this.propertiesMgr = propertiesMgr;
        this.queryMgr = queryMgr;
        this.registrationMgr = registrationMgr;
        // Both the report repository manager and the portal repository pair are kept, because
        // repository actions are split between them by kind.
        this.reportRepositoryMgrOrNull = reportRepositoryMgrOrNull;
        this.workWithRepository = workWithRepository;
        this.repositoryMgr = repositoryMgr;
        this.rowMgr = rowMgr;
        this.searchMgr = searchMgr;
        this.selMgr = selMgr;
        this.styleMgr = styleMgr;
        this.tableMgr = tableMgr;
        this.toolbarMgr = toolbarMgr;
        this.ufsFromReportMgr = ufsFromReportMgr;
        this.ufsMgr = ufsMgr;
        this.viewMgr = viewMgr;
        this.linksMgr = linksMgr;
        this.showToolboxProc = showToolboxProc;
        this.splitCellMgr = splitCellMgr;
        // Flags are computed once at construction, so availability and enabled filters reflect the
        // run mode at startup only; a later change in run mode needs a new factory.
        this.flags = getAvailableFlags(runFlags);
    }

    #endregion

    #region Methods

    ////////////////////////////////////////////////////////////////////////////


    private genrap.config.ui.types.AvailableFlags getAvailableFlags(genrap.logic.intf.appliers.RunFlags runFlags)
    {
        // Builds the flag set by starting from EMPTY and adding one keyed flag per matching run
        // condition. Example: applet mode off, user mode on, save-as unsupported, repository on,
        // help available and read-only params off give apifilenotopen, usermode and saveas.
        genrap.config.ui.types.AvailableFlags flags;
        // Each put result is assigned back to flags, so the code depends on put's return value. A
        // put whose result is not assigned would add nothing.
        flags = genrap.config.ui.types.AvailableFlags.EMPTY;

        // applet mode flags
        if (runFlags.getAppletMode()) {
            flags = flags.put(genrap.config.ui.types.AvailableFlag.create(
                        "appletmode"));
        } else {
            // Exactly one of "appletmode" and "apifilenotopen" is always present, so conditions
            // can target either run mode.
            flags = flags.put(genrap.config.ui.types.AvailableFlag.create(
                        "apifilenotopen"));
        }

        // user mode flags
        if (runFlags.getUserMode()) {
            // A positive flag: present when the run is in user mode, so a definition can list
            // usermode to be hidden in that mode.
            flags = flags.put(genrap.config.ui.types.AvailableFlag.create(
                        "usermode"));
        }

        // save as flags
        if (!runFlags.getSaveAsSupported()) {
            // A negative flag: saveas marks that save-as is not supported, so definitions listing
            // saveas as a non-available condition disappear in such runs.
            flags = flags.put(genrap.config.ui.types.AvailableFlag.create(
                        "saveas"));
        }

        // work with repository flags
        if (!runFlags.getWorkWithRepository()) {
            // Negative like saveas: repository is added when the run does not work with a
            // repository.
            flags = flags.put(genrap.config.ui.types.AvailableFlag.create(
                        "repository"));
        }

        // help flags
        if (!runFlags.getHelpAvailable()) {
            // Added when help is not available, so help entries can be hidden by listing help as a
            // condition.
            flags = flags.put(genrap.config.ui.types.AvailableFlag.create(
                        "help"));
        }

        // read only params flags
        if (runFlags.getReadOnlyParamsMode()) {
            // Positive again: present only in read-only params mode.
            flags = flags.put(genrap.config.ui.types.AvailableFlag.create(
                        "readonlyparams"));
        }

        // Called once from the constructor; the result becomes the readonly flags field.
        return flags;
    }

    /// <summary>
    /// Finds the first definition whose dynamic item equals the given one. Normal definitions are
    /// ignored. Returns null when none matches, and callers then fall back to the empty action.
    /// </summary>
    private genrap.config.ui.types.ActionDefinition tryGetActionDef(
            genrap.config.ui.types.DynamicItem item)
    {
        // Starts as null. That is the result when no dynamic definition matches or the definitions
        // list is empty.
        genrap.config.ui.types.ActionDefinition ad;
        ad = null;

        // Linear scan in configuration order; if two definitions match, the first one wins.
        for (int i=0; i<actionsMapping.size(); i++) {
            genrap.config.ui.types.ActionDefinition curr;
            curr = actionsMapping.get(i);

            genrap.config.ui.types.ActionDef type;
            type = curr.getType();

            if (type.isNormal()) {
                // skip
            } else if (type.isDynamic()) {
                genrap.config.ui.types.DynamicItem currItem;
                currItem = type.asDynamic();

                // Equality is decided by DynamicItem.eq. Thanks to the break, each of the GRS
                // history, UFN history, language and toolbar items resolves to at most one
                // definition.
                if (currItem.eq(item)) {
                    ad = curr;
                    break;
                }
            } else {
                // A definition that is neither normal nor dynamic is an unexpected variant and
                // aborts the lookup.
                throw ocean.common.Err.errM(type);
            }
        }

        return ad;
    }

    /// <summary>
    /// Finds the first normal definition for the given action type. Returns null when the
    /// configuration has none, so unconfigured actions become empty, disabled actions rather than
    /// errors.
    /// </summary>
    private genrap.config.ui.types.ActionDefinition tryGetActionDef(
            genrap.config.ui.types.ActionType type)
    {
        // The same scan as the dynamic overload with the roles swapped: dynamic definitions are
        // skipped and normal ones are compared by ActionType.eq.
        genrap.config.ui.types.ActionDefinition ad;
        ad = null;

        for (int i=0; i<actionsMapping.size(); i++) {
            genrap.config.ui.types.ActionDefinition curr;
            curr = actionsMapping.get(i);

            genrap.config.ui.types.ActionDef def;
            def = curr.getType();

            if (def.isNormal()) {

                genrap.config.ui.types.ActionType currType;
                currType = def.asNormal();

                // Because of the break, a later definition for the same action type is never used
                // for menus, toolbars or context menus.
                if (currType.eq(type)) {
                    ad = curr;
                    break;
                }

            } else if (def.isDynamic()) { 
                // skip
            } else {
                // An unknown definition variant throws only if the scan reaches it before a match.
                // One placed after the matching definition is never inspected.
                throw ocean.common.Err.errM(def);
            }
        }

        return ad;
    }

    /// <summary>
    /// Assembles a menu or context-menu action from its handler, shortcut, icon, availability,
    /// enabled model and optional selected model. A missing icon only yields no image here.
    /// </summary>
    private genrap.ui.compLib.@base.Action createBaseAction(
            genrap.config.ui.types.ActionType type, 
            genrap.config.ui.types.ActionDefinition actionDef,
            ocean.models.Model label)
    {
        // The handler is resolved first, so an action type without a handler branch throws before
        // the shortcut, icon or models are built.
        genrap.ui.appLogic.main.ActionsFactory acf;
        acf = this;
            
        ocean.common.Proc proc;
        proc = acf.getActionProc(type);
        
        genrap.ui.compLib.types.Shortcut shortcut;
        // Throws when the definition names a shortcut that shortCutMappings lacks, which aborts
        // building the whole action.
        shortcut = acf.getShortcut(actionDef);

        genrap.ui.framework.types.ImageOption image;
        genrap.config.ui.types.IconType icon;
        icon = actionDef.tryGetIcon();
        if (icon != null) {
            // The configured icon type is converted into an image through IconsFunc, and the
            // result goes into the Action unchanged.
            image = genrap.ui.framework.types.ImageOption.createImage(
                    genrap.ui.appLogic.resources.IconsFunc.convert(icon));
        } else {
            image = genrap.ui.framework.types.ImageOption.createNone();
        }

        // filter for conditions
        bool isAvailable;
        // Availability comes from the configured non-available conditions checked against the run
        // flags; an unavailable action is still built but marked as not available.
        isAvailable = acf.getIsActionAvailable(actionDef.getAvailable());

        ocean.models.Model enabledM;
        // A new FilterModel is created for every action built, so two actions for the same type
        // have separate enabled models over the same source.
        enabledM = acf.getActionEnabledM(type);

        ocean.models.Model selectedM;
        // May be null; only action types with a selection filter get a checked or toggled state.
        selectedM = acf.tryGetActionSelM(type);

        genrap.ui.compLib.@base.Action action;
        // The seven-argument constructor carries availability. The language and empty-list actions
        // use a six-argument overload, and the history entries use a three-argument one.
        action = new genrap.ui.compLib.@base.Action(proc,
                    image, shortcut, label, enabledM, selectedM, isAvailable);
                    
        return action;
    }
    
    /// <summary>
    /// The enabled state is a live view over the shared enabled model, narrowed by a per-type
    /// filter that also takes the run flags and the repository, xls renderer and document state
    /// into account.
    /// </summary>
    private ocean.models.Model getActionEnabledM(genrap.config.ui.types.ActionType type)
    {
        // The filter helper receives the flags and the repository, xls and document collaborators
        // on every call; nothing is cached per type.
        ocean.models.Model enabledM;
        enabledM = new ocean.models.FilterModel(actionsEnabledM,
                ActionsFactoryEnabledHelper.getEnabledFilter(type, 
                        flags, 
                        workWithRepository,
                        reportRepositoryMgrOrNull,
                        xlsRenderer,
                        docMgr));
        return enabledM;
    }
    
    /// <summary>
    /// Returns null for action types that have no selection filter, which leaves the action without
    /// a selected state.
    /// </summary>
    private ocean.models.Model tryGetActionSelM(genrap.config.ui.types.ActionType type)
    {
        ocean.models.Model selM;
        // The helper returns null for types without a selected state, and that null is passed
        // straight into the Action.
        ocean.models.Filter selFilter =
            ActionsFactorySelectionHelper.tryGetSelectionFilter(type);
        if (selFilter != null) {
            // Wrapping the shared selection model keeps every checked state driven by one source
            // value.
            selM = new ocean.models.FilterModel(selectionM, selFilter);
        } else {
            selM = null;
        }
        return selM;
    }
    
    /// <summary>
    /// A configured shortcut must exist in the shortcut mappings; getShortCut throws otherwise. No
    /// configured shortcut gives a "none" shortcut.
    /// </summary>
    private genrap.ui.compLib.types.Shortcut getShortcut(genrap.config.ui.types.ActionDefinition actionDef)
    {
        // Null when the definition configures no shortcut.
        genrap.config.ui.types.GenRapShortcut arg = actionDef.tryGetShortcut();
        genrap.ui.compLib.types.Shortcut shortcut;
        if (arg != null) {
            // Two steps: getShortCut maps the configured shortcut to its key, then
            // ShortCutHelper.mapToConfig turns that key into the component shortcut type.
            shortcut = genrap.ui.appLogic.helpers.ShortCutHelper.mapToConfig(getShortCut(arg));
        } else {
            shortcut = genrap.ui.compLib.types.Shortcut.createNone();
        }
        return shortcut;
    }

    /// <summary>
    /// Same as createBaseAction except that a toolbar action without an icon is made unavailable.
    /// </summary>
    private genrap.ui.compLib.@base.Action createBaseToolbarAction(
            genrap.config.ui.types.ActionType type, 
            genrap.config.ui.types.ActionDefinition actionDef,
            ocean.models.Model label)
    {
        // The steps mirror createBaseAction, except that availability is read before the icon so
        // that a missing icon can override it.
        genrap.ui.appLogic.main.ActionsFactory acf;
        acf = this;
        
        ocean.common.Proc proc;
        proc = acf.getActionProc(type);

        bool isAvailable;
        // May already be false because of the run flags. The icon check below can only turn true
        // into false, never back.
        isAvailable = acf.getIsActionAvailable(actionDef.getAvailable());

        genrap.ui.compLib.types.Shortcut shortcut;
        shortcut = acf.getShortcut(actionDef);

        genrap.ui.framework.types.ImageOption image;
        genrap.config.ui.types.IconType icon;
        icon = actionDef.tryGetIcon();
        if (icon != null) {
            image = genrap.ui.framework.types.ImageOption.createImage(
                    genrap.ui.appLogic.resources.IconsFunc.convert(icon));
        } else {
            image = genrap.ui.framework.types.ImageOption.createNone();

            // A toolbar entry without an icon is hidden, because a toolbar button has nothing else
            // to draw; menu actions built by createBaseAction keep working without an icon.
            isAvailable = false;
        }

        // Built inline rather than through getActionEnabledM, but with the same filter arguments;
        // keep the two in step.
        ocean.models.Model enabledM;
        enabledM = new ocean.models.FilterModel(actionsEnabledM,
                ActionsFactoryEnabledHelper.getEnabledFilter(type, 
                        flags,
                        workWithRepository,
                        reportRepositoryMgrOrNull,
                        xlsRenderer,
                        docMgr));

        ocean.models.Model selectedM;
        // Null for types without a selection filter, as in the menu path.
        selectedM = acf.tryGetActionSelM(type);


        // Same constructor as for menu actions, so the toolbar and menu entries for one type
        // differ only in label and, when there is no icon, in availability.
        genrap.ui.compLib.@base.Action action = new genrap.ui.compLib.@base.Action(proc,
                    image, shortcut, label, enabledM, selectedM, isAvailable);
        return action;
    }
    
    /// <summary>
    /// Menu label: a normal name is looked up directly, and a dynamic name is bound to the current
    /// undo or redo label model so the text follows the undo history.
    /// </summary>
    public virtual genrap.ui.compLib.@base.Action getMenuAction(genrap.config.ui.types.ActionType type) 
    {
        ActionsFactory af;
        af = this;

        genrap.config.ui.types.ActionDefinition actionDef;
        // Null when no normal definition exists for this type; the else branch then returns the
        // empty action.
        actionDef = af.tryGetActionDef(type);

        if (actionDef != null) {
            ocean.models.Model label;

            genrap.config.ui.types.ActionName name;
            name = actionDef.getName();
            // Normal names map straight to a dictionary label. Dynamic names add a model that
            // supplies the variable part of the text.
            if (name.isNormal()) {
                label = dictionary.get(name.asNormal());
            } else if (name.isDynamic()) {
                label = dictionary.get(name.asDynamic(),
                        ActionsFactoryDynamicLabelHelper.getDynamicMenuLabelModel(type,
                                currUndoLabelModel, currRedoLabelModel));
            } else {
                // An ActionName that is neither normal nor dynamic throws.
                throw ocean.common.Err.errM(name);
            }

            // Menu actions keep working without an icon, unlike toolbar actions.
            return af.createBaseAction(type, actionDef, label);
        } else {
            genrap.ui.compLib.@base.Action action;
            action = af.getEmptyAction();
            
            return action;
        }
    }

    /// <summary>
    /// The toolbar label prefers the toolbar-specific name and falls back to the general name; both
    /// go through the same toolbar label rules.
    /// </summary>
    public virtual genrap.ui.compLib.@base.Action getToolbarAction(genrap.config.ui.types.ActionType type) 
    {
        ActionsFactory af;
        af = this;

        genrap.config.ui.types.ActionDefinition actionDef;
        // The same lookup as the menu getter, so one definition serves a type in menus, toolbars
        // and context menus.
        actionDef = af.tryGetActionDef(type);

        if (actionDef != null) {
            genrap.config.ui.types.ActionName toolbarName;
            // Optional; null means the definition gives no toolbar-specific name.
            toolbarName = actionDef.tryGetToolbarName();

            ocean.models.Model label;
            if (toolbarName != null) {
                // Toolbar names go through getLabelToolbar, whose dynamic branch passes the
                // dictionary to the helper, while the menu path passes the undo and redo label
                // models.
                label = af.getLabelToolbar(type, toolbarName);
            } else {
                genrap.config.ui.types.ActionName defaultName;
                defaultName = actionDef.getName();

                label = getLabelToolbar(type, defaultName);
            }

            // Built through the toolbar variant, so a definition without an icon yields an
            // unavailable toolbar entry.
            return af.createBaseToolbarAction(type, actionDef, label);

        } else {
            genrap.ui.compLib.@base.Action action;
            action = af.getEmptyAction();

            return action;
        }
    }

    /// <summary>
    /// The context menu label prefers the context-specific name and falls back to the general name.
    /// The action itself is built like a menu action, so it keeps working without an icon.
    /// </summary>
    public virtual genrap.ui.compLib.@base.Action getContextMenuAction(genrap.config.ui.types.ActionType type) 
    {
        ActionsFactory af;
        af = this;

        genrap.config.ui.types.ActionDefinition actionDef;
        // Null gives the empty action, as in the other two getters.
        actionDef = af.tryGetActionDef(type);

        if (actionDef != null) {
            genrap.config.ui.types.ActionName contextName;
            // Optional context-menu name; when it is null, the general name is used.
            contextName = actionDef.tryGetContextMenuName();

            ocean.models.Model label;
            if (contextName != null) {
                label = af.getLabelContext(type, contextName);
            } else {
                genrap.config.ui.types.ActionName defaultName;
                defaultName = actionDef.getName();

                label = getLabelContext(type, defaultName);
            }

            return af.createBaseAction(type, actionDef, label);
        } else {
            genrap.ui.compLib.@base.Action action;
            action = af.getEmptyAction();
            
            return action;
        }
    }

    /// <summary>
    /// Dynamic context labels take their dynamic part from the context-menu label helper for this
    /// type.
    /// </summary>
    private ocean.models.Model getLabelContext(genrap.config.ui.types.ActionType type, 
            genrap.config.ui.types.ActionName name)
    {
        // Normal names resolve exactly as in the menu and toolbar paths; only the dynamic branch
        // differs by place.
        ocean.models.Model label;
        if (name.isNormal()) {
            label = dictionary.get(name.asNormal());
        } else if (name.isDynamic()) {
            label = dictionary.get(name.asDynamic(),
                    ActionsFactoryDynamicLabelHelper.getDynamicContextMenuLabelModel(type));
        } else {
            // Unknown name variants throw here as well.
            throw ocean.common.Err.errM(name);
        }

        return label;
    }

    /// <summary>
    /// Dynamic toolbar labels get the dictionary as well, so the helper can build its part from
    /// dictionary entries.
    /// </summary>
    private ocean.models.Model getLabelToolbar(genrap.config.ui.types.ActionType type, 
            genrap.config.ui.types.ActionName name)
    {
        ocean.models.Model label;
        if (name.isNormal()) {
            label = dictionary.get(name.asNormal());
        } else if (name.isDynamic()) {
            // The helper receives only the type and the dictionary, not the undo or redo models.
            label = dictionary.get(name.asDynamic(),
                    ActionsFactoryDynamicLabelHelper.getDynamicToolbarLabelModel(type,
                            dictionary));
        } else {
            throw ocean.common.Err.errM(name);
        }

        return label;
    }

    /// <summary>
    /// Dispatches on the action category to the matching manager's handler. Each category overload
    /// throws for an unknown sub-action, so a new variant must be added to these chains.
    /// </summary>
    private ocean.common.Proc getActionProc(genrap.config.ui.types.ActionType type)
    {
        genrap.ui.appLogic.main.ActionsFactory acf;
        acf = this;

        ocean.common.Proc proc;

            // Each category type is unwrapped with its as-method and passed to the overload for
            // that category, which then picks the sub-action.
            if (type.isAdvanced()) {
                proc = acf.getActionProc(type.asAdvanced());
            } else if (type.isAdvancedFormat()) {
                proc = acf.getActionProc(type.asAdvancedFormat());
            } else if (type.isAnalysis()) {
                proc = acf.getActionProc(type.asAnalysis());
            } else if (type.isAnchor()) {
                proc = acf.getActionProc(type.asAnchor());
            } else if (type.isBackgroundStyle()) {
                proc = acf.getActionProc(type.asBackgroundStyle());
            } else if (type.isBarcode()) {
                proc = acf.getActionProc(type.asBarcode());
            } else if (type.isBorders()) {
                proc = acf.getActionProc(type.asBorders());
            } else if (type.isCellAlignment()) {
                proc = acf.getActionProc(type.asCellAlignment());
            } else if (type.isChart()) {
                proc = acf.getActionProc(type.asChart());
            } else if (type.isColumn()) {
                proc = acf.getActionProc(type.asColumn());
            } else if (type.isCondSel()) {
                proc = acf.getActionProc(type.asCondSel());
            } else if (type.isConfig()) {
                proc = acf.getActionProc(type.asConfig());
            } else if (type.isDataLimit()) {
                proc = acf.getActionProc(type.asDataLimit());
            } else if (type.isDoc()) {
                proc = acf.getActionProc(type.asDoc());
            } else if (type.isExpression()) {
                proc = acf.getActionProc(type.asExpression());
            } else if (type.isExternalLink()) {
                proc = acf.getActionProc(type.asExternalLink());
            } else if (type.isFormat()) {
                proc = acf.getActionProc(type.asFormat());
            } else if (type.isGroupBy()) {
                proc = acf.getActionProc(type.asGroupBy());
            } else if (type.isImage()) {
                proc = acf.getActionProc(type.asImage());
            } else if (type.isIterManip()) {
                proc = acf.getActionProc(type.asIterManip());
            } else if (type.isKeys()) {
                proc = acf.getActionProc(type.asKeys());
            } else if (type.isLogic()) {
                proc = acf.getActionProc(type.asLogic());
            } else if (type.isMargin()) {
                proc = acf.getActionProc(type.asMargin());
            } else if (type.isMetadataEditor()) {
                proc = acf.getActionProc(type.asMetadataEditor());
            } else if (type.isOddlParams()) {
                proc = acf.getActionProc(type.asOddlParams());
            } else if (type.isPrivileges()) {
                proc = acf.getActionProc(type.asPrivileges());
            } else if (type.isRegister()) {
                // Register, ShowAbout, ShowSearchDialog and ShowToolbox have no sub-actions and
                // map to one handler each.
                proc = registrationMgr.registerActionProc;
            } else if (type.isRepository()) {
                proc = acf.getActionProc(type.asRepository());
            } else if (type.isRow()) {
                proc = acf.getActionProc(type.asRow());
            } else if (type.isShowAbout()) {
                proc = aboutMgr.showAboutActionProc;
            } else if (type.isShowHelp()) {
                // Help is optional; with no help manager the action runs a no-op rather than
                // failing.
                if (helpMgrOrNull != null) {
                    // Calls getHelpActionProc with a value already known to be non-null.
                    proc = acf.getHelpActionProc(helpMgrOrNull);
                } else {
                    proc = ActionsFactory.EMPTY_PROC;
                }
            } else if (type.isShowSearchDialog()) {
                proc = searchMgr.showSearchDialogActionProc;
            } else if (type.isShowToolbox()) {
                // The toolbox handler is the injected proc itself, not a manager field.
                proc = showToolboxProc;
            } else if (type.isSort()) {
                proc = acf.getActionProc(type.asSort());
            } else if (type.isStyle()) {
                proc = acf.getActionProc(type.asStyle());
            } else if (type.isTable()) {
                proc = acf.getActionProc(type.asTable());
            } else if (type.isUFS()) {
                proc = acf.getActionProc(type.asUFS());
            } else if (type.isUserQueries()) {
                proc = acf.getActionProc(type.asUserQueries());
            } else if (type.isViewport()) {
                proc = acf.getActionProc(type.asViewport());
            } else {
                // An action type outside every known category is an unexpected variant and throws.
                throw ocean.common.Err.errM(type);
            }

        // Every branch either assigns proc or throws, so the result is null only if a manager
        // field itself holds null.
        return proc;
    }
    
    /// <summary>
    /// Keyboard actions all resolve to the logic manager's key handlers, one for each key and
    /// modifier combination.
    /// </summary>
    private ocean.common.Proc getActionProc(genrap.config.ui.types.KeysAction action)
    {
        // Each key and modifier combination is a separate variant with its own handler. Adding a
        // combination means a new branch here and a new handler field on the logic manager.
        ocean.common.Proc proc;
        if (action.isBackspace()) {
            proc = logicMgr.backspaceActionProc;
        } else if (action.isDelete()) {
            proc = logicMgr.deleteActionProc;
        } else if (action.isDeleteWithShift()) {
            proc = logicMgr.deleteWithShiftActionProc;
        } else if (action.isDown()) {
            proc = logicMgr.downActionProc;
        } else if (action.isDownWithCtrl()) {
            proc = logicMgr.downWithCtrlActionProc;
        } else if (action.isDownWithCtrlShift()) {
            proc = logicMgr.downWithCtrlShiftActionProc;
        } else if (action.isDownWithShift()) {
            proc = logicMgr.downWithShiftActionProc;
        } else if (action.isEnd()) {
            proc = logicMgr.endActionProc;
        } else if (action.isEndWithCtrl()) {
            proc = logicMgr.endWithCtrlActionProc;
        } else if (action.isEndWithCtrlShift()) {
            proc = logicMgr.endWithCtrlShiftActionProc;
        } else if (action.isEndWithShift()) {
            proc = logicMgr.endWithShiftActionProc;
        } else if (action.isEnter()) {
            proc = logicMgr.enterActionProc;
        } else if (action.isEnterWithCtrl()) {
            proc = logicMgr.enterWithCtrlActionProc;
        } else if (action.isEnterWithShift()) {
            proc = logicMgr.enterWithShiftActionProc;
        } else if (action.isHome()) {
            proc = logicMgr.homeActionProc;
        } else if (action.isHomeWithCtrl()) {
            proc = logicMgr.homeWithCtrlActionProc;
        } else if (action.isHomeWithCtrlShift()) {
            proc = logicMgr.homeWithCtrlShiftActionProc;
        } else if (action.isHomeWithShift()) {
            proc = logicMgr.homeWithShiftActionProc;
        } else if (action.isInsertWithCtrl()) {
            proc = logicMgr.insertWithCtrlActionProc;
        } else if (action.isInsertWithShift()) {
            proc = logicMgr.insertWithShiftActionProc;
        } else if (action.isKeyUp()) {
            proc = logicMgr.keyUpActionProc;
        } else if (action.isKeyUpWithCtrl()) {
            proc = logicMgr.keyUpWithCtrlActionProc;
        } else if (action.isKeyUpWithCtrlShift()) {
            proc = logicMgr.keyUpWithCtrlShiftActionProc;
        } else if (action.isKeyUpWithShift()) {
            proc = logicMgr.keyUpWithShiftActionProc;
        } else if (action.isLeft()) {
            proc = logicMgr.leftActionProc;
        } else if (action.isLeftWithCtrl()) {
            proc = logicMgr.leftWithCtrlActionProc;
        } else if (action.isLeftWithCtrlShift()) {
            proc = logicMgr.leftWithCtrlShiftActionProc;
        } else if (action.isLeftWithShift()) {
            proc = logicMgr.leftWithShiftActionProc;
        } else if (action.isPageDown()) {
            proc = logicMgr.pageDownActionProc;
        } else if (action.isPageDownWithCtrlShift()) {
            proc = logicMgr.pageDownWithCtrlShiftActionProc;
        } else if (action.isPageDownWithShift()) {
            proc = logicMgr.pageDownWithShiftActionProc;
        } else if (action.isPageUp()) {
            proc = logicMgr.pageUpActionProc;
        } else if (action.isPageUpWithCtrlShift()) {
            proc = logicMgr.pageUpWithCtrlShiftActionProc;
        } else if (action.isPageUpWithShift()) {
            proc = logicMgr.pageUpWithShiftActionProc;
        } else if (action.isRight()) {
            proc = logicMgr.rightActionProc;
        } else if (action.isRightWithCtrl()) {
            proc = logicMgr.rightWithCtrlActionProc;
        } else if (action.isRightWithCtrlShift()) {
            proc = logicMgr.rightWithCtrlShiftActionProc;
        } else if (action.isRightWithShift()) {
            proc = logicMgr.rightWithShiftActionProc;
        } else if (action.isSpacebarWithCtrlShift()) {
            // There is no plain spacebar variant here, only WithCtrlShift, WithoutShift and
            // WithShift.
            proc = logicMgr.spacebarWithCtrlShiftActionProc;
        } else if (action.isSpacebarWithoutShift()) {
            proc = logicMgr.spacebarWithoutShiftActionProc;
        } else if (action.isSpacebarWithShift()) {
            proc = logicMgr.spacebarWithShiftActionProc;
        } else if (action.isTab()) {
            proc = logicMgr.tabActionProc;
        } else {
            // Unknown key variants throw, as in every category overload.
            throw ocean.common.Err.errM(action);
        }

        return proc;
    }

    /// <summary>
    /// Also guards against null itself, so it can be called even where the caller has not checked.
    /// </summary>
    private ocean.common.Proc getHelpActionProc(genrap.ui.appLogic.mgrs.HelpMgr helpMgrOrNull)
    {
        ocean.common.Proc proc;
        if (helpMgrOrNull != null) {
            // The show-help action type uses the help contents handler.
            proc = helpMgrOrNull.helpContentsActionProc;
        } else {
            proc = ActionsFactory.EMPTY_PROC;
        }
        return proc;
    }

    /// <summary>
    /// Expand here goes to the advanced manager's aggregation expand, while LogicAction Expand goes
    /// to the logic manager's expand handler; the two are separate variants.
    /// </summary>
    private ocean.common.Proc getActionProc(genrap.config.ui.types.AdvancedAction action)
    {
        ocean.common.Proc proc;
        if (action.isExpand()) {
            proc = advActionMgr.expandAggregationProc;
        } else if (action.isReplaceWithAvg()) {
            // Each replace variant has its own handler on the advanced manager, one per aggregate
            // name: average, count, exists, maximum, minimum and sum.
            proc = advActionMgr.replaceGridWithAvgActionProc;
        } else if (action.isReplaceWithCount()) {
            proc = advActionMgr.replaceGridWithCountActionProc;
        } else if (action.isReplaceWithExists()) {
            proc = advActionMgr.replaceGridWithExistsActionProc;
        } else if (action.isReplaceWithMax()) {
            proc = advActionMgr.replaceGridWithMaxActionProc;
        } else if (action.isReplaceWithMin()) {
            proc = advActionMgr.replaceGridWithMinActionProc;
        } else if (action.isReplaceWithSum()) {
            proc = advActionMgr.replaceGridWithSumActionProc;
        } else {
            throw ocean.common.Err.errM(action);
        }

        return proc;
    }

    /// <summary>
    /// Paragraph direction variants are served by the style manager, not by the format manager.
    /// </summary>
    private ocean.common.Proc getActionProc(genrap.config.ui.types.AdvancedFormatAction action)
    {
        ocean.common.Proc proc;
        if (action.isLeftToRightPar()) {
            proc = styleMgr.leftToRightParActionProc;
        } else if (action.isRightToLeftPar()) {
            proc = styleMgr.rightToLeftParActionProc;
        } else {
            throw ocean.common.Err.errM(action);
        }

        return proc;
    }

    /// <summary>
    /// Seven analysis variants, each with its own handler on the analysis manager. The three
    /// Benford variants and the two stratification variants are distinct handlers.
    /// </summary>
    private ocean.common.Proc getActionProc(genrap.config.ui.types.AnalysisAction action)
    {
        ocean.common.Proc proc;
        if (action.isBenfordOne()) {
            proc = analysisMgr.benfordActionOneProc;
        } else if (action.isBenfordThree()) {
            proc = analysisMgr.benfordActionThreeProc;
        } else if (action.isBenfordTwo()) {
            proc = analysisMgr.benfordActionTwoProc;
        } else if (action.isDetectGap()) {
            proc = analysisMgr.detectGapActionProc;
        } else if (action.isDuplicateDetection()) {
            proc = analysisMgr.duplicateDetectionActionProc;
        } else if (action.isStratification()) {
            proc = analysisMgr.stratificationActionProc;
        } else if (action.isStratificationDate()) {
            proc = analysisMgr.stratificationDateActionProc;
        } else {
            throw ocean.common.Err.errM(action);
        }

        return proc;
    }

    /// <summary>
    /// Create and edit are the only anchor variants handled; anything else throws.
    /// </summary>
    private ocean.common.Proc getActionProc(genrap.config.ui.types.AnchorAction action)
    {
        ocean.common.Proc proc;
        if (action.isCreateAnchor()) {
            proc = anchorMgr.createAnchorActionProc;
        } else if (action.isEditAnchor()) {
            proc = anchorMgr.editAnchorActionProc;
        } else {
            throw ocean.common.Err.errM(action);
        }

        return proc;
    }

    /// <summary>
    /// The background style category has one variant, the dialog; any other value throws.
    /// </summary>
    private ocean.common.Proc getActionProc(genrap.config.ui.types.BackgroundStyleAction action)
    {
        ocean.common.Proc proc;
        if (action.isShowBackgroundStyleDialog()) {
            proc = backgroundMgr.showBackgroundStyleDialogActionProc;
        } else {
            throw ocean.common.Err.errM(action);
        }

        return proc;
    }

    /// <summary>
    /// BarcodeIntoExpression, Create and Edit each map to their own barcode handler.
    /// </summary>
    private ocean.common.Proc getActionProc(genrap.config.ui.types.BarcodeAction action)
    {
        ocean.common.Proc proc;
        if (action.isBarcodeIntoExpression()) {
            proc = barcodeMgr.changeBarcodeIntoExprActionProc;
        } else if (action.isCreate()) {
            proc = barcodeMgr.createBarcodeActionProc;
        } else if (action.isEdit()) {
            proc = barcodeMgr.editBarcodeActionProc;
        } else {
            throw ocean.common.Err.errM(action);
        }

        return proc;
    }

    /// <summary>
    /// Eleven border variants, each with its own handler on the border manager, including the none
    /// variant and the dialog; anything else throws.
    /// </summary>
    private ocean.common.Proc getActionProc(genrap.config.ui.types.BordersAction action)
    {
        ocean.common.Proc proc;
        if (action.isAllBorders()) {
            proc = borderMgr.allBordersActionProc;
        } else if (action.isBottomBorders()) {
            proc = borderMgr.bottomBorderActionProc;
        } else if (action.isHorizBorders()) {
            proc = borderMgr.horizBorderActionProc;
        } else if (action.isInnerBorders()) {
            proc = borderMgr.innerBordersActionProc;
        } else if (action.isLeftBorders()) {
            proc = borderMgr.leftBorderActionProc;
        } else if (action.isNoneBorders()) {
            proc = borderMgr.noneBorderActionProc;
        } else if (action.isOuterBorders()) {
            proc = borderMgr.outerBordersActionProc;
        } else if (action.isRightBorders()) {
            proc = borderMgr.rightBorderActionProc;
        } else if (action.isShowBordersDialog()) {
            proc = borderMgr.showBorderDialogActionProc;
        } else if (action.isTopBorders()) {
            proc = borderMgr.topBorderActionProc;
        } else if (action.isVertBorders()) {
            proc = borderMgr.vertBorderActionProc;
        } else {
            throw ocean.common.Err.errM(action);
        }

        return proc;
    }

    /// <summary>
    /// Cell alignment goes to the table manager, while the left, center and right alignment of
    /// StyleAction goes to the style manager. Nine variants, one handler each.
    /// </summary>
    private ocean.common.Proc getActionProc(genrap.config.ui.types.CellAlignmentAction action)
    {
        ocean.common.Proc proc;
        if (action.isAlignBottomCenter()) {
            proc = tableMgr.bottomCenterAlignActionProc;
        } else if (action.isAlignBottomLeft()) {
            proc = tableMgr.bottomLeftAlignActionProc;
        } else if (action.isAlignBottomRight()) {
            proc = tableMgr.bottomRightAlignActionProc;
        } else if (action.isAlignMiddleCenter()) {
            proc = tableMgr.middleCenterAlignActionProc;
        } else if (action.isAlignMiddleLeft()) {
            proc = tableMgr.middleLeftAlignActionProc;
        } else if (action.isAlignMiddleRight()) {
            proc = tableMgr.middleRightAlignActionProc;
        } else if (action.isAlignTopCenter()) {
            proc = tableMgr.topCenterAlignActionProc;
        } else if (action.isAlignTopLeft()) {
            proc = tableMgr.topLeftAlignActionProc;
        } else if (action.isAlignTopRight()) {
            proc = tableMgr.topRightAlignActionProc;
        } else {
            throw ocean.common.Err.errM(action);
        }

        return proc;
    }

    /// <summary>
    /// The largest category: chart type setters, delete and edit handlers for chart parts, and the
    /// grid and chart conversions all live on the chart manager.
    /// </summary>
    private ocean.common.Proc getActionProc(genrap.config.ui.types.ChartAction action)
    {
        ocean.common.Proc proc;
        if (action.isBarType()) {
            proc = chartMgr.setChartTypeToBarProc;
        } else if (action.isChartIntoGrid()) {
            proc = chartMgr.changeChartIntoGridActionProc;
        } else if (action.isCreate()) {
            proc = chartMgr.createChartActionProc;
        } else if (action.isDeleteBackground()) {
            proc = chartMgr.deleteChartBackgroundActionProc;
        } else if (action.isDeleteChartElem()) {
            proc = chartMgr.deleteChartElemProc;
        } else if (action.isDeleteDataArea()) {
            proc = chartMgr.deleteChartDataAreaActionProc;
        } else if (action.isDeleteHGrid()) {
            proc = chartMgr.deleteChartHGridActionProc;
        } else if (action.isDeleteHGridWall()) {
            proc = chartMgr.deleteChartHGridWallActionProc;
        } else if (action.isDeleteLegend()) {
            proc = chartMgr.deleteChartLegendActionProc;
        } else if (action.isDeleteTitle()) {
            proc = chartMgr.deleteChartTitleActionProc;
        } else if (action.isDeleteVGrid()) {
            proc = chartMgr.deleteChartVGridActionProc;
        } else if (action.isDeleteVGridWall()) {
            proc = chartMgr.deleteChartVGridWallActionProc;
        } else if (action.isDeleteXAxis()) {
            proc = chartMgr.deleteChartAxeXActionProc;
        } else if (action.isDeleteXLabel()) {
            proc = chartMgr.deleteChartXLabelActionProc;
        } else if (action.isDeleteYAxis()) {
            proc = chartMgr.deleteChartAxeYActionProc;
        } else if (action.isDeleteYLabel()) {
            proc = chartMgr.deleteChartYLabelActionProc;
        } else if (action.isEditBackground()) {
            proc = chartMgr.editChartBackgroundActionProc;
        } else if (action.isEditCondSel()) {
            proc = chartMgr.editChartCondSelActionProc;
        } else if (action.isEditData()) {
            proc = chartMgr.editChartDataActionProc;
        } else if (action.isEditDataArea()) {
            proc = chartMgr.editChartDataAreaActionProc;
        } else if (action.isEditFormatting()) {
            proc = chartMgr.editChartFormattingActionProc;
        } else if (action.isEditHGrid()) {
            proc = chartMgr.editChartHGridActionProc;
        } else if (action.isEditHGridWall()) {
            proc = chartMgr.editChartHGridWallActionProc;
        } else if (action.isEditLegend()) {
            proc = chartMgr.editChartLegendActionProc;
        } else if (action.isEditSeries()) {
            proc = chartMgr.editChartSerieActionProc;
        } else if (action.isEditTitle()) {
            proc = chartMgr.editChartTitleActionProc;
        } else if (action.isEditType()) {
            proc = chartMgr.editChartTypeActionProc;
        } else if (action.isEditVGrid()) {
            proc = chartMgr.editChartVGridActionProc;
        } else if (action.isEditVGridWall()) {
            proc = chartMgr.editChartVGridWallActionProc;
        } else if (action.isEditXAxis()) {
            proc = chartMgr.editChartAxisXActionProc;
        } else if (action.isEditXAxisContext()) {
            // The context variants of the axis edits have handlers of their own, distinct from the
            // plain axis edits.
            proc = chartMgr.editChartAxisXContextActionProc;
        } else if (action.isEditXLabel()) {
            proc = chartMgr.editChartXLabelActionProc;
        } else if (action.isEditXLabelValues()) {
            proc = chartMgr.editChartXLabelValuesActionProc;
        } else if (action.isEditYAxis()) {
            proc = chartMgr.editChartAxisYActionProc;
        } else if (action.isEditYAxisContext()) {
            proc = chartMgr.editChartAxisYContextActionProc;
        } else if (action.isEditYLabel()) {
            proc = chartMgr.editChartYLabelActionProc;
        } else if (action.isEditYLabelValues()) {
            proc = chartMgr.editChartYLabelValuesActionProc;
        } else if (action.isGridIntoChart()) {
            proc = chartMgr.changeGridIntoChartActionProc;
        } else if (action.isInsert()) {
            // Insert and Create share the same chart-creation handler.
            proc = chartMgr.createChartActionProc;
        } else if (action.isLineType()) {
            proc = chartMgr.setChartTypeToLineProc;
        } else if (action.isPieType()) {
            proc = chartMgr.setChartTypeToPieProc;
        } else if (action.isStackedBarType()) {
            proc = chartMgr.setChartTypeToStackedBarProc;
        } else if (action.isToogle3d()) {
            proc = chartMgr.toggle3DProc;
        } else {
            throw ocean.common.Err.errM(action);
        }
        return proc;
    }

    /// <summary>
    /// One column variant; any other value throws.
    /// </summary>
    private ocean.common.Proc getActionProc(genrap.config.ui.types.ColumnAction action)
    {
        ocean.common.Proc proc;
        if (action.isChangeWidth()) {
            proc = colMgr.changeColumnWidthActionProc;
        } else {
            throw ocean.common.Err.errM(action);
        }

        return proc;
    }

    /// <summary>
    /// Nine conditional selection variants, all on the selection manager, including copy, paste and
    /// moving a conditional selection up or down.
    /// </summary>
    private ocean.common.Proc getActionProc(genrap.config.ui.types.CondSelAction action)
    {
        ocean.common.Proc proc;
        if (action.isAdd()) {
            proc = selMgr.addCondSelActionProc;
        } else if (action.isCopy()) {
            proc = selMgr.copyCondSelActionProc;
        } else if (action.isDelete()) {
            proc = selMgr.delCondSelActionProc;
        } else if (action.isGotoCondSel()) {
            proc = selMgr.gotoCondSelActionProc;
        } else if (action.isMoveDown()) {
            proc = selMgr.moveCondSelDownActionProc;
        } else if (action.isMoveUp()) {
            proc = selMgr.moveCondSelUpActionProc;
        } else if (action.isPaste()) {
            proc = selMgr.pasteCondSelActionProc;
        } else if (action.isShowCondition()) {
            proc = selMgr.showConditionActionProc;
        } else if (action.isShowDialog()) {
            proc = selMgr.showModifierDialogActionProc;
        } else {
            throw ocean.common.Err.errM(action);
        }

        return proc;
    }

    /// <summary>
    /// Edit maps to the config dialog handler; open, reset, save and save-on-exit each map to a
    /// handler of their own.
    /// </summary>
    private ocean.common.Proc getActionProc(genrap.config.ui.types.ConfigAction action)
    {
        ocean.common.Proc proc;
        if (action.isOpen()) {
            proc = configMgr.openConfigActionProc;
        } else if (action.isEdit()) {
            proc = configMgr.showConfigDialogActionProc;
        } else if (action.isReset()) {
            proc = configMgr.resetConfigActionProc;
        } else if (action.isSave()) {
            proc = configMgr.saveConfigActionProc;
        } else if (action.isSetSaveOnExit()) {
            proc = configMgr.setSaveOnExitActionProc;
        } else {
            throw ocean.common.Err.errM(action);
        }

        return proc;
    }

    private ocean.common.Proc getActionProc(genrap.config.ui.types.DataLimitAction action)
    {
        ocean.common.Proc proc;
        if (action.isShowDataLimitDialog()) {
            proc = dataLimitMgr.showDataLimitDialogActionProc;
        } else {
            throw ocean.common.Err.errM(action);
        }

        return proc;
    }

    /// <summary>
    /// Most document actions map one to one onto document manager fields. Only GenerateGrsVer2006
    /// and SaveGrsAs read optional handlers and fall back to the no-op handler.
    /// </summary>
    private ocean.common.Proc getActionProc(genrap.config.ui.types.DocAction action)
    {
        ocean.common.Proc proc;
        if (action.isAssociateWithUfn()) {
            proc = docMgr.associateWithUfnActionProc;
        } else if (action.isCloseGrs()) {
            proc = docMgr.closeGrsActionProc;
        } else if (action.isExit()) {
            proc = docMgr.exitActionProc;
        } else if (action.isGenerateGrsVer2006()) {
            // The 2006 export handler is optional on the document manager; when it is absent the
            // action does nothing.
            ocean.common.Proc arg = docMgr.saveAsGrsVer2006ProcOrNull;

            if (arg != null) {
                proc = arg;
            } else {
                proc = ActionsFactory.EMPTY_PROC;
            }
        } else if (action.isGenerateHtml()) {
            proc = docMgr.generateHTMLActionProc;
        } else if (action.isGeneratePdf()) {
            proc = docMgr.generatePDFActionProc;
        } else if (action.isGeneratePdfAdvanced()) {
            proc = docMgr.generatePDFAdvancedActionProc;
        } else if (action.isGeneratePs()) {
            proc = docMgr.generatePSActionProc;
        } else if (action.isGenerateRtf()) {
            proc = docMgr.generateRTFActionProc;
        } else if (action.isGenerateRtfAdvanced()) {
            proc = docMgr.generateRTFAdvancedActionProc;
        } else if (action.isGenerateUfnVer2006()) {
            proc = docMgr.saveAsUfnVer2006ActionProc;
        } else if (action.isGenerateXls()) {
            proc = docMgr.generateXLSActionProc;
        } else if (action.isGoOffline()) {
            proc = docMgr.offlineActionProc;
        } else if (action.isImportHtml()) {
            proc = docMgr.importHTMLActionProc;
        } else if (action.isImportRtf()) {
            proc = docMgr.importRTFActionProc;
        } else if (action.isMetaDataRetrieve()) {
            proc = docMgr.metaDataRetrieveActionProc;
        } else if (action.isNewGrs()) {
            proc = docMgr.newGrsActionProc;
        } else if (action.isNewUfn()) {
            proc = docMgr.newUfnActionProc;
        } else if (action.isOpenGrs()) {
            proc = docMgr.openGrsActionProc;
        } else if (action.isOpenUfn()) {
            proc = docMgr.openUfnActionProc;
        } else if (action.isRedo()) {
            // Undo and redo run document manager handlers; their dynamic menu labels come from the
            // undo and redo label models, not from here.
            proc = docMgr.redoActionProc;
        } else if (action.isReloadGrs()) {
            proc = docMgr.reloadGrsActionProc;
        } else if (action.isSaveGrs()) {
            proc = docMgr.saveGrsActionProc;
        } else if (action.isSaveGrsAs()) {
            // Save-as may be absent in this run; a no-op keeps the action usable without a null
            // handler.
            ocean.common.Proc arg = docMgr.saveAsProcOrNull;

            if (arg != null) {
                proc = arg;
            } else {
                proc = ActionsFactory.EMPTY_PROC;
            }
        } else if (action.isSaveODDLInUfn()) {
            proc = docMgr.saveODDLInUfnActionProc;
        } else if (action.isSavePasswdInGrs()) {
            proc = docMgr.saveServerPasswdInGrsActionProc;
        } else if (action.isSavePasswdInUnf()) {
            proc = docMgr.saveServerPasswdInUfnActionProc;
        } else if (action.isSaveUfn()) {
            proc = docMgr.saveUfnActionProc;
        } else if (action.isSaveUfnAs()) {
            proc = docMgr.saveAsUfnActionProc;
        } else if (action.isSelectDataSource()) {
            // SelectDataSource opens the server dialog handler.
            proc = docMgr.showServerDialogActionProc;
        } else if (action.isShowPrintDialog()) {
            proc = docMgr.showPrintDialogActionProc;
        } else if (action.isShowPrintPreviewDialog()) {
            proc = docMgr.showPrintPreviewDialogActionProc;
        } else if (action.isUndo()) {
            proc = docMgr.undoActionProc;
        } else if (action.isXlsPreview()) {
            // XlsPreview maps to the XLS open handler of the document manager.
            proc = docMgr.openXLSActionProc;
        } else {
            throw ocean.common.Err.errM(action);
        }

        return proc;
    }

    /// <summary>
    /// Accepting and cancelling an expression are handlers next to expression creation and the
    /// format dialog.
    /// </summary>
    private ocean.common.Proc getActionProc(genrap.config.ui.types.ExpressionAction action)
    {
        ocean.common.Proc proc;
        if (action.isAcceptExpression()) {
            proc = exprMgr.acceptExpressionProc;
        } else if (action.isCreateExpression()) {
            proc = exprMgr.createExpressActionProc;
        } else if (action.isShowExprFormatDialog()) {
            proc = exprMgr.showFormatDialogActionProc;
        } else if (action.isCancelExpression()) {
            proc = exprMgr.cancelExpressionProc;
        } else {
            throw ocean.common.Err.errM(action);
        }

        return proc;
    }

    /// <summary>
    /// External links are served by the links manager; Delete maps to its delete-links handler.
    /// </summary>
    private ocean.common.Proc getActionProc(genrap.config.ui.types.ExternalLinkAction action)
    {
        ocean.common.Proc proc;
        if (action.isAdd()) {
            proc = linksMgr.addExtLinkActionProc;
        } else if (action.isDelete()) {
            proc = linksMgr.delLinksActionProc;
        } else if (action.isEdit()) {
            proc = linksMgr.editExtLinkActionProc;
        } else {
            throw ocean.common.Err.errM(action);
        }

        return proc;
    }

    private ocean.common.Proc getActionProc(genrap.config.ui.types.FormatAction action)
    {
        ocean.common.Proc proc;
        if (action.isShowParDialog()) {
            proc = formatMgr.showParDialogActionProc;
        } else {
            throw ocean.common.Err.errM(action);
        }

        return proc;
    }

    /// <summary>
    /// Eight group-by variants, each on the group-by manager; anything else throws.
    /// </summary>
    private ocean.common.Proc getActionProc(genrap.config.ui.types.GroupByAction action)
    {
        ocean.common.Proc proc;
        if (action.isAddItemByEntity()) {
            proc = groupByMgr.addGroupItemByEntityProc;
        } else if (action.isAddItemByExpr()) {
            proc = groupByMgr.addGroupItemByExprProc;
        } else if (action.isAddMultipleItems()) {
            proc = groupByMgr.addMultlipleGroupItemsProc;
        } else if (action.isGroupByEntity()) {
            proc = groupByMgr.groupByEntityProc;
        } else if (action.isGroupByExpr()) {
            proc = groupByMgr.groupByExprsProc;
        } else if (action.isRemoveItem()) {
            proc = groupByMgr.removeGroupItemProc;
        } else if (action.isShowDialog()) {
            proc = groupByMgr.showGroupByDialogProc;
        } else if (action.isUngroup()) {
            proc = groupByMgr.ungroupProc;
        } else {
            throw ocean.common.Err.errM(action);
        }

        return proc;
    }

    private ocean.common.Proc getActionProc(genrap.config.ui.types.ImageAction action)
    {
        ocean.common.Proc proc;
        if (action.isShowImageSizeDialog()) {
            proc = imageMgr.showImageSizeDialogActionProc;
        } else {
            throw ocean.common.Err.errM(action);
        }

        return proc;
    }

    /// <summary>
    /// Seven iteration variants, all on the iteration manager.
    /// </summary>
    private ocean.common.Proc getActionProc(genrap.config.ui.types.IterManipAction action)
    {
        ocean.common.Proc proc;
        if (action.isAvoidBreakingGridRows()) {
            proc = iterManipMgr.avoidBreakingGridRowsProc;
        } else if (action.isInsertRowNumber()) {
            proc = iterManipMgr.insertRowNumberActionProc;
        } else if (action.isShowFilterDialog()) {
            proc = iterManipMgr.showFilterDialogActionProc;
        } else if (action.isShowFilterForExpressionDialog()) {
            proc = iterManipMgr.showFilterForExpressionDialogActionProc;
        } else if (action.isShowHeaderFooterDialog()) {
            proc = iterManipMgr.showHeaderFooterDialogActionProc;
        } else if (action.isShowSortDialog()) {
            proc = iterManipMgr.showSortDialogActionProc;
        } else if (action.isShowDetailsRow()) {
            proc = iterManipMgr.showDetailsRowProc;
        } else {
            throw ocean.common.Err.errM(action);
        }
        return proc;
    }

    /// <summary>
    /// Clipboard, insertion, aggregate, display and page setup actions all resolve to the logic
    /// manager, except SplitCell.
    /// </summary>
    private ocean.common.Proc getActionProc(genrap.config.ui.types.LogicAction action)
    {
        ocean.common.Proc proc;
        if (action.isAddAvg()) {
            proc = logicMgr.addAvgActionProc;
        } else if (action.isAddCount()) {
            proc = logicMgr.addCountActionProc;
        } else if (action.isAddExists()) {
            proc = logicMgr.addExistsActionProc;
        } else if (action.isAddFolioSum()) {
            proc = logicMgr.addFolioSumActionProc;
        } else if (action.isAddMax()) {
            proc = logicMgr.addMaxActionProc;
        } else if (action.isAddMin()) {
            proc = logicMgr.addMinActionProc;
        } else if (action.isAddSum()) {
            proc = logicMgr.addSumActionProc;
        } else if (action.isCopy()) {
            proc = logicMgr.copyActionProc;
        } else if (action.isCopyAsRtf()) {
            proc = logicMgr.copyAsRtfActionProc;
        } else if (action.isCut()) {
            proc = logicMgr.cutActionProc;
        } else if (action.isEditHeaderFooter()) {
            proc = logicMgr.editHeaderFooterActionProc;
        } else if (action.isExpand()) {
            proc = logicMgr.expandProc;
        } else if (action.isExpandInner()) {
            proc = logicMgr.expandInnerProc;
        } else if (action.isInsertColAfter()) {
            proc = logicMgr.insertColAfterActionProc;
        } else if (action.isInsertColBefore()) {
            proc = logicMgr.insertColBeforeActionProc;
        } else if (action.isInsertDate()) {
            proc = logicMgr.insertCurrentDateActionProc;
        } else if (action.isInsertImage()) {
            proc = logicMgr.insertImageProc;
        } else if (action.isInsertPageNumber()) {
            proc = logicMgr.insertPageNumberActionProc;
        } else if (action.isInsertRowAbove()) {
            proc = logicMgr.insertRowAboveActionProc;
        } else if (action.isInsertRowUnder()) {
            proc = logicMgr.insertRowUnderActionProc;
        } else if (action.isPaste()) {
            proc = logicMgr.pasteActionProc;
        } else if (action.isPasteFromClip()) {
            proc = logicMgr.pasteFromClipActionProc;
        } else if (action.isPasteSpecial()) {
            proc = logicMgr.pasteSpecialActionProc;
        } else if (action.isSelectAll()) {
            proc = logicMgr.selectAllActionProc;
        } else if (action.isShowAllVars()) {
            proc = logicMgr.showAllVariablesProc;
        } else if (action.isShowFormulas()) {
            proc = logicMgr.showFormulasActionProc;
        } else if (action.isShowHTabPosDialog()) {
            proc = logicMgr.showHTabPosDialogActionProc;
        } else if (action.isShowPageSetupDialog()) {
            proc = logicMgr.showPageSetupDialogActionProc;
        } else if (action.isShowSpecialSigns()) {
            proc = logicMgr.showSpecialSignsActionProc;
        } else if (action.isShowTableLines()) {
            proc = logicMgr.showTableLinesProc;
        } else if (action.isSplitCell()) {
            // Split cell is served by its own manager, unlike the other cell logic actions.
            proc = splitCellMgr.splitCellActionProc;
        } else if (action.isMergeCells()) {
            // MergeCells stays on the logic manager even though SplitCell uses its own manager.
            proc = logicMgr.mergeCellsActionProc;
        } else {
            throw ocean.common.Err.errM(action);
        }

        return proc;
    }

    private ocean.common.Proc getActionProc(genrap.config.ui.types.MarginAction action)
    {
        ocean.common.Proc proc;
        if (action.isChangeCellMargins()) {
            proc = marginMgr.changeCellsMarginsActionProc;
        } else {
            throw ocean.common.Err.errM(action);
        }

        return proc;
    }

    private ocean.common.Proc getActionProc(genrap.config.ui.types.MetadataEditorAction action)
    {
        ocean.common.Proc proc;
        if (action.isShowEditor()) {
            proc = metadataEditorMgr.showMetadataEditorActionProc;
        } else {
            throw ocean.common.Err.errM(action);
        }

        return proc;
    }

    /// <summary>
    /// Six parameter variants, split between the two managers by kind.
    /// </summary>
    private ocean.common.Proc getActionProc(genrap.config.ui.types.OddlParamsAction action)
    {
        ocean.common.Proc proc;
        // Parameter navigation comes from the toolbar manager; prompting and refresh come from the
        // params manager.
        if (action.isFirstParam()) {
            proc = oddlToolbarMgr.firstActionProc;
        } else if (action.isLastParam()) {
            proc = oddlToolbarMgr.lastActionProc;
        } else if (action.isNextParam()) {
            proc = oddlToolbarMgr.nextActionProc;
        } else if (action.isPrevParam()) {
            proc = oddlToolbarMgr.previousActionProc;
        } else if (action.isPromptAll()) {
            proc = oddlParamsMgr.promptAllParamsActionProc;
        } else if (action.isRefreshData()) {
            proc = oddlParamsMgr.refreshDataActionProc;
        } else {
            throw ocean.common.Err.errM(action);
        }
        return proc;
    }

    private ocean.common.Proc getActionProc(genrap.config.ui.types.PrivilegesAction action)
    {
        ocean.common.Proc proc;
        if (action.isShowPrivilegesDialog()) {
            proc = privilegesMgr.showPrivilegesDialogActionProc;
        } else {
            throw ocean.common.Err.errM(action);
        }
        return proc;
    }
   
    /// <summary>
    /// Repository actions split between two managers. Portal actions need workWithRepository, and
    /// report-repository actions need a non-null report repository manager. When its condition
    /// fails, an action gets a no-op handler.
    /// </summary>
    private ocean.common.Proc getActionProc(genrap.config.ui.types.RepositoryAction action)
    {
        // Example: with workWithRepository false and a report repository manager present, Open
        // resolves to the report manager's open handler while CreateDir resolves to the no-op
        // handler.
        ocean.common.Proc proc;
        
        if (action.isAddLink()) {
            if (workWithRepository) {
                // Portal actions pass this check here and again inside getRepositoryActionProc.
                proc = getRepositoryActionProc(repositoryMgr, action);
            } else {
                proc = EMPTY_PROC;
            }
        } else if (action.isClose()) {
            if (reportRepositoryMgrOrNull != null) {
                // Report repository actions are gated by the manager reference, not by
                // workWithRepository.
                proc = getReportRepositoryActionProc(reportRepositoryMgrOrNull, action);
            } else {
                proc = EMPTY_PROC;
            }
        } else if (action.isCreateDir()) {
            if (workWithRepository) {
                proc = getRepositoryActionProc(repositoryMgr, action);
            } else {
                proc = EMPTY_PROC;
            }
        } else if (action.isCreateReport()) {
            if (workWithRepository) {
                proc = getRepositoryActionProc(repositoryMgr, action);
            } else {
                proc = EMPTY_PROC;
            }
        } else if (action.isDelete()) {
            if (workWithRepository) {
                proc = getRepositoryActionProc(repositoryMgr, action);
            } else {
                proc = EMPTY_PROC;
            }
        } else if (action.isEdit()) {
            if (workWithRepository) {
                proc = getRepositoryActionProc(repositoryMgr, action);
            } else {
                proc = EMPTY_PROC;
            }
        } else if (action.isEditLabel()) {
            if (workWithRepository) {
                proc = getRepositoryActionProc(repositoryMgr, action);
            } else {
                proc = EMPTY_PROC;
            }
        } else if (action.isGotoLinked()) {
            if (workWithRepository) {
                proc = getRepositoryActionProc(repositoryMgr, action);
            } else {
                proc = EMPTY_PROC;
            }
        } else if (action.isMoveNode()) {
            if (workWithRepository) {
                proc = getRepositoryActionProc(repositoryMgr, action);
            } else {
                proc = EMPTY_PROC;
            }
        } else if (action.isNew()) {
            if (reportRepositoryMgrOrNull != null) {
                proc = getReportRepositoryActionProc(reportRepositoryMgrOrNull, action);
            } else {
                proc = EMPTY_PROC;
            }
        } else if (action.isOpen()) {
            if (reportRepositoryMgrOrNull != null) {
                proc = getReportRepositoryActionProc(reportRepositoryMgrOrNull, action);
            } else {
                proc = EMPTY_PROC;
            }
        } else if (action.isOpenReport()) {
            if (workWithRepository) {
                proc = getRepositoryActionProc(repositoryMgr, action);
            } else {
                proc = EMPTY_PROC;
            }
        } else if (action.isPasteNode()) {
            if (workWithRepository) {
                proc = getRepositoryActionProc(repositoryMgr, action);
            } else {
                proc = EMPTY_PROC;
            }
        } else if (action.isSave()) {
            if (reportRepositoryMgrOrNull != null) {
                proc = getReportRepositoryActionProc(reportRepositoryMgrOrNull, action);
            } else {
                proc = EMPTY_PROC;
            }
        } else if (action.isSaveAs()) {
            if (reportRepositoryMgrOrNull != null) {
                proc = getReportRepositoryActionProc(reportRepositoryMgrOrNull, action);
            } else {
                proc = EMPTY_PROC;
            }
        } else {
            // Unknown repository variants throw.
            throw ocean.common.Err.errM(action);
        }
        
        return proc;
    }

    private ocean.common.Proc getReportRepositoryActionProc(
            genrap.ui.appLogic.mgrs.ReportRepositoryMgr reportRepositoryMgrOrNull,
            genrap.config.ui.types.RepositoryAction action)
    {
        // Guard against actions owned by the portal repository manager, which must go through
        // getRepositoryActionProc instead.
        if (action.isAddLink() || 
                action.isCreateDir() || 
                action.isCreateReport() ||
                action.isDelete() ||
                action.isEdit() ||
                action.isEditLabel() ||
                action.isGotoLinked() ||
                action.isMoveNode() ||
                action.isPasteNode() ||
                action.isOpenReport()) {
            // Close, New, Open, Save and SaveAs are the only repository actions routed here; any
            // other kind reaching this method is a routing mistake and fails fast.
            throw ocean.common.Err.err();
        }

        // Each branch repeats the null check, so this method returns the no-op handler even when
        // it is called with null.
        ocean.common.Proc proc;
        if (action.isClose()) {
            if (reportRepositoryMgrOrNull != null) {
                proc = reportRepositoryMgrOrNull.closeRepActionProc;
            } else {
                proc = EMPTY_PROC;
            }
        } else if (action.isNew()) {
            if (reportRepositoryMgrOrNull != null) {
                proc = reportRepositoryMgrOrNull.newRepActionProc;
            } else {
                proc = EMPTY_PROC;
            }
        } else if (action.isOpen()) {
            if (reportRepositoryMgrOrNull != null) {
                proc = reportRepositoryMgrOrNull.openRepActionProc;
            } else {
                proc = EMPTY_PROC;
            }
        } else if (action.isSave()) {
            if (reportRepositoryMgrOrNull != null) {
                proc = reportRepositoryMgrOrNull.saveRepActionProc;
            } else {
                proc = EMPTY_PROC;
            }
        } else if (action.isSaveAs()) {
            if (reportRepositoryMgrOrNull != null) {
                proc = reportRepositoryMgrOrNull.saveRepAsActionProc;
            } else {
                proc = EMPTY_PROC;
            }
        } else {
            throw ocean.common.Err.errM(action);
        }

        return proc;
    }

    /// <summary>
    /// workWithRepository is checked again here, so the method returns a no-op on its own even when
    /// called without the outer check.
    /// </summary>
    private ocean.common.Proc getRepositoryActionProc(
            genrap.ui.appLogic.portal.repository.impl.RepositoryMgr repositoryMgr,
            genrap.config.ui.types.RepositoryAction action)
    {
        ocean.common.Proc proc;
        if (action.isAddLink()) {
            if (workWithRepository) {
                proc = repositoryMgr.addLinkActionProc;
            } else {
                proc = EMPTY_PROC;
            }
        } else if (action.isCreateDir()) {
            if (workWithRepository) {
                proc = repositoryMgr.createDirectoryActionProc;
            } else {
                proc = EMPTY_PROC;
            }
        } else if (action.isCreateReport()) {
            if (workWithRepository) {
                proc = repositoryMgr.createReportActionProc;
            } else {
                proc = EMPTY_PROC;
            }
        } else if (action.isDelete()) {
            if (workWithRepository) {
                proc = repositoryMgr.deleteActionProc;
            } else {
                proc = EMPTY_PROC;
            }
        } else if (action.isEdit()) {
            if (workWithRepository) {
                proc = repositoryMgr.editActionProc;
            } else {
                proc = EMPTY_PROC;
            }
        } else if (action.isEditLabel()) {
            if (workWithRepository) {
                proc = repositoryMgr.editLabelActionProc;
            } else {
                proc = EMPTY_PROC;
            }
        } else if (action.isGotoLinked()) {
            if (workWithRepository) {
                proc = repositoryMgr.gotoLinkedActionProc;
            } else {
                proc = EMPTY_PROC;
            }
        } else if (action.isMoveNode()) {
            if (workWithRepository) {
                proc = repositoryMgr.moveNodeActionProc;
            } else {
                proc = EMPTY_PROC;
            }
        } else if (action.isOpenReport()) {
            if (workWithRepository) {
                // OpenReport maps to the portal manager's open-from-file handler.
                proc = repositoryMgr.openReportFromFileActionProc;
            } else {
                proc = EMPTY_PROC;
            }
        } else if (action.isPasteNode()) {
            if (workWithRepository) {
                proc = repositoryMgr.pasteNodeActionProc;
            } else {
                proc = EMPTY_PROC;
            }
        } else if (action.isClose() ||
                action.isNew() ||
                action.isOpen() ||
                action.isSave() ||
                action.isSaveAs()) {
            // Close, New, Open, Save and SaveAs belong to the report repository manager, so
            // reaching them here is a routing error and throws rather than returning a handler.
            throw ocean.common.Err.err();
        } else {
            // Unknown repository variants throw as well.
            throw ocean.common.Err.errM(action);
        }
        return proc;
    }

    private ocean.common.Proc getActionProc(genrap.config.ui.types.RowAction action)
    {
        ocean.common.Proc proc;
        if (action.isChangeRowHeight()) {
            proc = rowMgr.changeRowHeightActionProc;
        } else {
            throw ocean.common.Err.errM(action);
        }

        return proc;
    }

    /// <summary>
    /// Sorting is served by the logic manager; there is no separate sort manager.
    /// </summary>
    private ocean.common.Proc getActionProc(genrap.config.ui.types.SortAction action)
    {
        ocean.common.Proc proc;
        if (action.isAscending()) {
            proc = logicMgr.ascendingSortActionProc;
        } else if (action.isDescending()) {
            proc = logicMgr.descendingSortActionProc;
        } else {
            throw ocean.common.Err.errM(action);
        }
        return proc;
    }

    private ocean.common.Proc getActionProc(genrap.config.ui.types.StyleAction action)
    {
        ocean.common.Proc proc;
        if (action.isAlignCenter()) {
            proc = styleMgr.centerActionProc;
        } else if (action.isAlignLeft()) {
            proc = styleMgr.leftActionProc;
        } else if (action.isAlignRight()) {
            proc = styleMgr.rightActionProc;
        } else if (action.isBold()) {
            // Character-level styles come from the font manager nested in the style manager;
            // alignment, justify, underline and the font dialog come from the style manager
            // itself.
            proc = styleMgr.fontMgr.boldActionProc;
        } else if (action.isDoubleStrike()) {
            proc = styleMgr.fontMgr.doubleStrikeActionProc;
        } else if (action.isItalic()) {
            proc = styleMgr.fontMgr.italicActionProc;
        } else if (action.isJustify()) {
            proc = styleMgr.justifyActionProc;
        } else if (action.isShade()) {
            proc = styleMgr.fontMgr.shadeActionProc;
        } else if (action.isShowFontDialog()) {
            proc = styleMgr.showFontDialogActionProc;
        } else if (action.isSingleStrike()) {
            proc = styleMgr.fontMgr.singleStrikeActionProc;
        } else if (action.isSub()) {
            proc = styleMgr.fontMgr.subActionProc;
        } else if (action.isSup()) {
            proc = styleMgr.fontMgr.supActionProc;
        } else if (action.isUnderline()) {
            proc = styleMgr.singleUnderlineActionProc;
        } else {
            throw ocean.common.Err.errM(action);
        }

        return proc;
    }

    private ocean.common.Proc getActionProc(genrap.config.ui.types.TableAction action)
    {
        ocean.common.Proc proc;
        if (action.isCreateTable()) {
            proc = tableMgr.createTableActionProc;
        } else {
            throw ocean.common.Err.errM(action);
        }
        return proc;
    }

    /// <summary>
    /// Twenty-one UFS variants; anything else throws.
    /// </summary>
    private ocean.common.Proc getActionProc(genrap.config.ui.types.UFSAction action)
    {
        ocean.common.Proc proc;
        if (action.isAddFilterEnt()) {
            proc = ufsMgr.addFilterEntActionProc;
        } else if (action.isAddOddlParam()) {
            proc = ufsMgr.addOddlParamActionProc;
        } else if (action.isAddUFExpr()) {
            proc = ufsMgr.addUFExprActionProc;
        } else if (action.isAddUFExprFromReport()) {
            // Adding an expression from the report uses its own manager; the other UFS actions use
            // the UFS manager or the properties manager.
            proc = ufsFromReportMgr.addUFExprActionProc;
        } else if (action.isAddUnion()) {
            proc = ufsMgr.addUnionEntActionProc;
        } else if (action.isAddUserDefRel()) {
            proc = ufsMgr.addUserDefRelActionProc;
        } else if (action.isAutoAddUFNames()) {
            proc = ufsMgr.autoAddUFNamesActionProc;
        } else if (action.isClearFilterText()) {
            proc = ufsMgr.clearFilterTextActionProc;
        } else if (action.isEditEntityUFFields()) {
            proc = ufsMgr.editEntityUFFieldsActionProc;
        } else if (action.isEditUFFormat()) {
            proc = ufsMgr.editUFFormatActionProc;
        } else if (action.isEditUFName()) {
            proc = ufsMgr.editUFNameActionProc;
        } else if (action.isMoveToFolder()) {
            proc = ufsMgr.moveToFolderActionProc;
        } else if (action.isNewFolder()) {
            proc = ufsMgr.newFolderActionProc;
        } else if (action.isPaste()) {
            proc = ufsMgr.pasteActionProc;
        } else if (action.isProperties()) {
            // Properties goes to the UFS manager's properties handler, while
            // ShowUFSPropertiesDialog uses the separate properties manager.
            proc = ufsMgr.propertiesActionProc;
        } else if (action.isRemove()) {
            proc = ufsMgr.removeActionProc;
        } else if (action.isSetPrimaryKeys()) {
            proc = ufsMgr.setPrimaryKeysActionProc;
        } else if (action.isShowTreeFilterOptions()) {
            proc = ufsMgr.showTreeFilterOptionsActionProc;
        } else if (action.isShowTreeOptions()) {
            proc = ufsMgr.showTreeOptionsActionProc;
        } else if (action.isShowUFSPropertiesDialog()) {
            proc = propertiesMgr.showPropertiesDialogActionProc;
        } else if (action.isSpecialPaste()) {
            proc = ufsMgr.specialPasteActionProc;
        } else {
            throw ocean.common.Err.errM(action);
        }
        return proc;

    }

    /// <summary>
    /// One user query variant, served by the query editor manager.
    /// </summary>
    private ocean.common.Proc getActionProc(genrap.config.ui.types.UserQueriesAction action)
    {
        ocean.common.Proc proc;
        if (action.isAddUserQuery()) {
            proc = queryMgr.addActionProc;
        } else {
            throw ocean.common.Err.errM(action);
        }
        return proc;
    }

    /// <summary>
    /// Four viewport variants: next page, previous page, and the page and zoom dialogs.
    /// </summary>
    private ocean.common.Proc getActionProc(genrap.config.ui.types.ViewportAction action)
    {
        ocean.common.Proc proc;
        if (action.isNextPage()) {
            proc = viewMgr.nextPageActionProc;
        } else if (action.isPrevPage()) {
            proc = viewMgr.prevPageActionProc;
        } else if (action.isShowPageDialog()) {
            proc = viewMgr.showSelectPageDialogActionProc;
        } else if (action.isShowZoomDialog()) {
            proc = viewMgr.showSelectZoomDialogActionProc;
        } else {
            throw ocean.common.Err.errM(action);
        }
        return proc;

    }

    /// <summary>
    /// A history entry opens its own path and uses its stored description as a fixed label; it has
    /// no icon.
    /// </summary>
    private genrap.ui.compLib.@base.Action getGrsHistoryAction(genrap.config.ui.types.HistoryEntry entry)
    {
        // Uses the three-argument Action constructor with a handler created for this entry's path,
        // a constant label from the entry's description and no image; no shortcut, enabled model
        // or availability is given here.
        genrap.ui.compLib.@base.Action action;
        action = new genrap.ui.compLib.@base.Action(
        docMgr.createOpenGrsActionProc(entry.getPath()), new ocean.models.ConstModel(entry.getDesc()), genrap.ui.framework.types.ImageOption.createNone());
        return action;
    }

    /// <summary>
    /// Wraps the language in a LangSelectedProc, which compares short names later.
    /// </summary>
    private ActionsFactory.LangProc getLangFromModel(genrap.lang.Lang finalLang)
    {
        ActionsFactory.LangProc langProc = new LangSelectedProc(this, finalLang);

        return langProc;    
    }

    /// <summary>
    /// A language entry switches the language when run, and is shown as selected while the current
    /// language's short name matches its own.
    /// </summary>
    private genrap.ui.compLib.@base.Action getLangAction(genrap.lang.Lang lang)
    {
        // Builds two procs for the same language: one that switches to it when run, and one that
        // decides whether it is the current language.
        ocean.common.Proc afLangProc;
        afLangProc = doLangChanged(lang);

        ActionsFactory.LangProc langProc = getLangFromModel(lang);

        // The label is the language's own app menu name in a constant model, not a dictionary
        // lookup.
        ocean.models.Model label = new ocean.models.ConstModel(lang.getAppMenuName());

        return createLangAction(afLangProc, label, langProc);
    }

    /// <summary>
    /// Uses the six-argument constructor, which takes no availability, like the empty-list entry.
    /// </summary>
    private genrap.ui.compLib.@base.Action createLangAction(ocean.common.Proc handle,
            ocean.models.Model label,
            genrap.ui.appLogic.main.ActionsFactory.LangProc langProc)
    {
        ocean.models.Model enabled,
                     selectedM;

        // Language entries are always enabled, with no shortcut.
        enabled = new ocean.models.ConstModel(java.lang.Boolean.TRUE);
        // Example: when langM holds a language whose short name equals this entry's, the filter
        // gives a true option and the entry shows as selected; every other entry gives false.
        selectedM = new ocean.models.FilterModel(langM,
                new genrap.ui.appLogic.main.ActionsFactory.LangFilter(langProc));

        genrap.ui.framework.types.ImageOption image;
        // ImageHelper.EMPTY is used here, while the other actions without images use
        // ImageOption.createNone.
        image = genrap.ui.appLogic.helpers.ImageHelper.EMPTY;
        genrap.ui.compLib.@base.Action action = new genrap.ui.compLib.@base.Action(handle,
                image, genrap.ui.compLib.types.Shortcut.createNone(),
                label, enabled, selectedM);
        return action;
    }
    
    /// <summary>
    /// A new LangChangedProc for each language action, holding this factory to reach its language
    /// setter.
    /// </summary>
    private ocean.common.Proc doLangChanged(genrap.lang.Lang lang)
    {
        return new LangChangedProc(this, lang);
    }

    /// <summary>
    /// Toolbar show and hide entries are built by the toolbar manager; the true argument is passed
    /// as given, together with the computed availability.
    /// </summary>
    private genrap.ui.compLib.@base.Action getChangeToolbarAction(
            genrap.config.ui.types.ToolbarProperties properties,
            bool isAvailable) {
        genrap.ui.compLib.@base.Action action;
        action = toolbarMgr.getToolbarAction(properties, true, isAvailable);

        return action;
    }

        
    /// <summary>
    /// The same as the GRS history entry, but with the UFN open handler from the document manager.
    /// </summary>
    private genrap.ui.compLib.@base.Action getUfnHistory(genrap.config.ui.types.HistoryEntry entry)
    {
        genrap.ui.compLib.@base.Action action;
        action = new genrap.ui.compLib.@base.Action(
        docMgr.createOpenUfnActionProc(entry.getPath()), new ocean.models.ConstModel(entry.getDesc()), genrap.ui.framework.types.ImageOption.createNone());
        return action;

    }

    /// <summary>
    /// Maps a configured shortcut to its key. A shortcut with no mapping is a configuration error
    /// and throws.
    /// </summary>
    private genrap.config.ui.types.ShortcutKey getShortCut(genrap.config.ui.types.GenRapShortcut shortcut) {
        // Linear scan in mapping order; the first mapping whose shortcut equals the given one
        // decides the key.
        for (int i=0; i<shortCutMappings.size(); i++) {
            genrap.config.ui.types.GenRapShortcutMapping mapping;
            mapping = shortCutMappings.get(i);

            genrap.config.ui.types.GenRapShortcut curr;
            curr = mapping.getShortcut();

            if (curr.eq(shortcut)) {
                return mapping.getKey();
            }
        }
        // Reached only when no mapping matches, including when the mappings are empty.
        throw ocean.common.Err.err();
    }

    /// <summary>
    /// Returns the menu action for the first normal definition bound to this shortcut. Dynamic
    /// definitions are skipped, and when nothing matches the empty action is returned.
    /// </summary>
    public virtual genrap.ui.compLib.@base.Action getAction(genrap.config.ui.types.GenRapShortcut shortcut) {
        ActionsFactory af;
        af = this;
        
        // Scans all definitions; those without a shortcut are skipped by the null test.
        for (int i=0; i<actionsMapping.size(); i++) {
            genrap.config.ui.types.ActionDefinition curr;
            curr = actionsMapping.get(i);

            genrap.config.ui.types.GenRapShortcut currShortcut;
            currShortcut = curr.tryGetShortcut();

            if (currShortcut != null && currShortcut.eq(shortcut)) {
                genrap.config.ui.types.ActionDef type;
                type = curr.getType();
                if (type.isNormal()) {
                    // The match is rebuilt through getMenuAction, which looks the definition up
                    // again by action type. If an earlier definition has the same type, that
                    // earlier one supplies the label, icon and shortcut.
                    return af.getMenuAction(type.asNormal());
                } else if (type.isDynamic()) {
                    // skip
                } else {
                    throw ocean.common.Err.errM(type);
                }
            }
        }

        // Reached when no normal definition carries this shortcut, including when only dynamic
        // ones do.
        return af.getEmptyAction();
    }

    /// <summary>
    /// Placeholder for unconfigured actions: a no-op handler with a blank label, permanently
    /// disabled, no selected state and marked unavailable.
    /// </summary>
    private genrap.ui.compLib.@base.Action getEmptyAction() 
    {
        genrap.ui.compLib.@base.Action action;
        action = new genrap.ui.compLib.@base.Action(ActionsFactory.EMPTY_PROC, 
                genrap.ui.framework.types.ImageOption.createNone(),
                genrap.ui.compLib.types.Shortcut.createNone(),
                new ocean.models.ConstModel(""), 
                new ocean.models.ConstModel(java.lang.Boolean.FALSE),
                null, false);
        return action;
    }

    /// <summary>
    /// Example: the conditions help and saveas against the flags apifilenotopen and saveas return
    /// false at the second condition; against apifilenotopen alone they return true.
    /// </summary>
    private bool getIsActionAvailable(genrap.config.ui.types.ActionNonAvailableConditions available)
    {
        for (int i=0; i<available.size(); i++) {
            genrap.config.ui.types.ActionNonAvailableCondition curr;
            curr = available.get(i);

            // Any single matching flag hides the action. An empty condition list means the action
            // is always available.
            if (flags.tryGet(curr.getKey()) != null) {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// The same rule over toolbar conditions; used for the toolbar entries of the dynamic toolbar
    /// list.
    /// </summary>
    private bool getIsToolbarAvailable(genrap.config.ui.types.ToolbarNonAvailableConditions available)
    {
        for (int i=0; i<available.size(); i++) {
            genrap.config.ui.types.ToolbarNonAvailableCondition curr;
            curr = available.get(i);

            // Same rule as for actions: one matching flag hides the toolbar, and an empty list
            // keeps it available.
            if (flags.tryGet(curr.getKey()) != null) {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Each dynamic list needs a matching dynamic definition in the configuration; without one, its
    /// entries collapse to the empty action.
    /// </summary>
    public virtual genrap.ui.compLib.@base.Action getDynamicAction(genrap.config.ui.types.DynamicActionType type) 
    {
        // Each list kind looks up its own dynamic item, so a missing definition for one kind does
        // not affect the others.
        ActionsFactory af;
        af = this;

        if (type.isGrsHistory()) {
            genrap.config.ui.types.ActionDefinition arg;
            // The definition is only looked up here; the entry itself still comes from the type's
            // payload in createBaseDynamicAction.
            arg = af.tryGetActionDef(genrap.config.ui.types.DynamicItem.createGrsHistory());

            if (arg != null) {
                // The availability of the definition applies to all entries of that list, but only
                // toolbar entries pass it on. History and language entries ignore it, and so does
                // the empty-list entry.
                return af.getDynamicAction(type, arg);
            } else {
                return af.getEmptyAction();
            }
        } else if (type.isUfnHistory()) {
            genrap.config.ui.types.ActionDefinition arg;
            arg = af.tryGetActionDef(genrap.config.ui.types.DynamicItem.createUfnHistory());

            if (arg != null) {
                return af.getDynamicAction(type, arg);
            } else {
                return af.getEmptyAction();
            }
        } else if (type.isLang()) {
            genrap.config.ui.types.ActionDefinition arg;
            arg = af.tryGetActionDef(genrap.config.ui.types.DynamicItem.createLang());

            if (arg != null) {
                return af.getDynamicAction(type, arg);
            } else {
                return af.getEmptyAction();
            }
        } else if (type.isToolbar()) {
            genrap.config.ui.types.ActionDefinition arg;
            arg = af.tryGetActionDef(genrap.config.ui.types.DynamicItem.createToolbars());

            if (arg != null) {
                return af.getDynamicAction(type, arg);
            } else {
                return af.getEmptyAction();
            }
        } else if (type.isEmptyList()) {
            // The empty-list marker needs no configured definition.
            return af.getEmptyMenuAction();
        } else {
            // Unknown dynamic types throw.
            throw ocean.common.Err.errM(type);
        }
    }

    /// <summary>
    /// A disabled "empty list" entry shown when a dynamic list has no items. Unlike getEmptyAction,
    /// it uses the constructor that takes no availability flag.
    /// </summary>
    private genrap.ui.compLib.@base.Action getEmptyMenuAction()
    {
        // Its label comes from the dictionary, so unlike the empty action it shows text, while the
        // constant false enabled model keeps it disabled.
        genrap.ui.compLib.@base.Action empty;
        empty = new genrap.ui.compLib.@base.Action(
                ActionsFactory.EMPTY_PROC, 
                genrap.ui.framework.types.ImageOption.createNone(),
                genrap.ui.compLib.types.Shortcut.createNone(),
                dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getEmptyList()), 
                new ocean.models.ConstModel(java.lang.Boolean.FALSE),
                null);

        return empty;
    }

    /// <summary>
    /// Reads the definition's non-available conditions against the run flags before building the
    /// entry.
    /// </summary>
    private genrap.ui.compLib.@base.Action getDynamicAction(genrap.config.ui.types.DynamicActionType type,
            genrap.config.ui.types.ActionDefinition actionDef)
    {
        ActionsFactory af;
        af = this;

        bool isAvailable;
        isAvailable = af.getIsActionAvailable(actionDef.getAvailable());

        genrap.ui.compLib.@base.Action action;
        action = af.createBaseDynamicAction(type, isAvailable);

        return action;
    }
    
    /// <summary>
    /// Routes by dynamic type to the builder for that list. Each branch unwraps the type's payload:
    /// a history entry, a language or toolbar properties.
    /// </summary>
    private genrap.ui.compLib.@base.Action createBaseDynamicAction(genrap.config.ui.types.DynamicActionType type, 
            bool isAvailable)
    {
        ActionsFactory af;
        af = this;

        if (type.isGrsHistory()) {
            genrap.config.ui.types.HistoryEntry arg;
            arg = type.asGrsHistory();

            return af.getGrsHistoryAction(arg);
        } else if (type.isLang()) {
            genrap.lang.Lang arg;
            arg = type.asLang();

            return af.getLangAction(arg);
        } else if (type.isToolbar()) {
            genrap.config.ui.types.ToolbarProperties arg;
            arg = type.asToolbar();

            genrap.ui.compLib.@base.Action action;
            // The toolbar entry's availability is computed from the toolbar properties' own
            // non-available conditions through getIsToolbarAvailable.
            action = af.getChangeToolbarAction(arg, 
                    af.getIsToolbarAvailable(arg.getAvailable()));
            return action;
        } else if (type.isUfnHistory()) {
            genrap.config.ui.types.HistoryEntry arg;
            arg = type.asUfnHistory();

            return af.getUfnHistory(arg);
        } else if (type.isEmptyList()) {
            return af.getEmptyMenuAction();
        } else { 
            // Unknown dynamic types throw here too.
            throw ocean.common.Err.errM(type);
        }
    }

    #endregion

    #region Nested Types

    /// <summary>
    /// Maps the current language in the model to the selected state for one language entry.
    /// </summary>
    private class LangFilter : ocean.models.Filter
    {
        #region Attribute

        /// <summary>
        /// The language predicate that turns the current language into a selected option.
        /// </summary>
        private readonly genrap.ui.appLogic.main.ActionsFactory.LangProc proc;

        #endregion

        public LangFilter(LangProc proc)
        {
            this.proc = proc;
        }

        /// <summary>
        /// Called with the value of langM; the BoolOption returned by the proc becomes the filtered
        /// value.
        /// </summary>
        public virtual object filter(object o)
        {
            // The model is expected to hold a Lang; any other value throws an invalid cast.
            genrap.lang.Lang lang = (genrap.lang.Lang) o;

            object res;
            res = proc.run(lang);
            return res;
        }
    }

    /// <summary>
    /// Shared handler for actions that must exist but do nothing in this run.
    /// </summary>
    public class NoOpProc : ocean.common.Proc
    {
        /// <summary>
        /// Runs nothing. One shared instance serves every placeholder action and every missing
        /// optional handler.
        /// </summary>
        public virtual void run() {
        }
    }

    /// <summary>
    /// Answers whether a given language is the one this entry stands for.
    /// </summary>
    public class LangSelectedProc : genrap.ui.appLogic.main.ActionsFactory.LangProc
    {
        private genrap.ui.appLogic.main.ActionsFactory owner;
        public readonly genrap.lang.Lang finalLang;

        /// <summary>
        /// Example: an entry built for a language with short name A gives true for any Lang whose
        /// short name is A, and false otherwise.
        /// </summary>
        public virtual genrap.ui.framework.types.BoolOption run(genrap.lang.Lang lang)
        {
            // Languages are compared by short name only.
            return genrap.ui.appLogic.helpers.BoolOptionHelper.getOption(lang.getShortName().Equals(finalLang.getShortName()));
        }

        public LangSelectedProc(genrap.ui.appLogic.main.ActionsFactory owner, genrap.lang.Lang finalLang)
        {
            this.owner = owner;
            this.finalLang = finalLang;
        }
    }

    /// <summary>
    /// Applies its language through the owner's language setter.
    /// </summary>
    public class LangChangedProc : ocean.common.Proc
    {
        #region Attributes
        /// <summary>
        /// Kept to reach the factory's private language setter, which the nested class can access.
        /// </summary>
        private genrap.ui.appLogic.main.ActionsFactory owner;
        public readonly genrap.lang.Lang finalLang;
        #endregion

        public virtual void run()
        {
            // Runs the setter with this entry's fixed language.
            owner.langSetter.run(finalLang);
        }

        public LangChangedProc(genrap.ui.appLogic.main.ActionsFactory owner, genrap.lang.Lang finalLang)
        {
            this.owner = owner;
            this.finalLang = finalLang;
        }
    }

    /// <summary>
    /// A small contract shared by LangSelectedProc and LangFilter: given a language, return an
    /// option.
    /// </summary>
    private interface LangProc
    {
        genrap.ui.framework.types.BoolOption run(genrap.lang.Lang lang);
    }

    #endregion
}

}
