/*
 * Static factories that build the managers and tree component behind the UF schema UI, mostly by
 * reading the logic model, logic MM and document model from an AppProxy and passing them on with
 * the caller's collaborators. createUFSMgr builds its command handler through createUFSCompMM,
 * which packs the individual managers into UFCompHandlerImpl. That nested class routes each UI
 * command to the one manager that owns it, and its remove method splits a mixed removal into
 * per-kind batches using the private converters at the end. The UFFolderMgr from createFolderMgr
 * is an argument to the name, expression and handler factories, so callers build it before them.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

namespace genrap
{
namespace ui
{
namespace appLogic
{
namespace main
{
	  /// <summary>
	  /// Stateless holder of factory methods; nothing here is cached, so each call constructs a new
	  /// object.
	  /// </summary>
	  public class UFSWiring {

        /// <summary>
        /// The logic model and logic MM are read from the proxy once, when the folder manager is
        /// built.
        /// </summary>
        public static ufscomp.UFFolderMgr createFolderMgr(models.AppProxy ap, compLib.@base.CompsFactory cf, framework.ParentComp pc,
            lang.Dictionary dictionary)
        {
            return new ufscomp.UFFolderMgr(cf, pc, ap.getLogicModel(), ap.getLogicMM(), dictionary);
        }

        /// <summary>
        /// The flag alone picks the defaults: true returns getDefaultUFNUserOptions, false returns
        /// getDefaultUFNOptions.
        /// </summary>
        public static melvoro.types.UFSLorveNorions getUFSLorveNorions(bool userMode)
        {
            return userMode ? ufscomp.UFSOptionsHelper.getDefaultUFNUserOptions() : ufscomp.UFSOptionsHelper.getDefaultUFNOptions();
        }

        /// <summary>
        /// Pure pass-through in the same order; several parameters share the Model type (ufsCompM,
        /// configM, logicM, enabled, toolbar models), so swapping two of them would still compile
        /// but miswire the component.
        /// </summary>
        public static UFSComp createUFSTreeComp(ocean.models.Model ufsCompM, logic.intf.appliers.UFSCompCmd.MMIntf ufsCompMM, ufscomp.UFCompHandler compMM, ocean.models.Model configM, ocean.models.Model logicM, ocean.models.Model enabled,
            intf.ExpressionIntf func, compLib.@base.CompsFactory cFactory, ocean.common.Proc focusTransfer,
            bool userMode, bool readOnlyParamsMode, ocean.common.ArgProc dndSetter,
            framework.ParentComp parentComp, lang.Dictionary dictionary,
            ocean.models.Model toolbarViewM, ocean.models.Model toolbarFlagsM, ActionsFactory actionsFactory, ToolbarCompsFactory toolbarComps)
        {
            return new UFSComp(ufsCompM, ufsCompMM, compMM, configM, logicM, enabled, func, cFactory, focusTransfer, userMode, readOnlyParamsMode, dndSetter, parentComp, dictionary,
                toolbarViewM, toolbarFlagsM, actionsFactory, toolbarComps);
        }

        /// <summary>
        /// The component state model, component MM and logic model come from the proxy, while the
        /// handler is built inline from the proxy's logic MM and the given managers. focusTransfer
        /// goes both to that handler and to UFSMgr itself, and every call creates a fresh handler.
        /// </summary>
        public static ufscomp.UFSMgr createUFSMgr(models.AppProxy proxy, ocean.models.Model enabled, ocean.models.Model optionsM, ocean.common.ArgProc optionsMM, ufscomp.UFNameMgr ufNameMgr,
            intf.ExpressionIntf exprFunc, compLib.@base.CompsFactory factory, framework.ParentComp parentComp,
            mgrs.operations.CutAndPasteOperations cutAndPaste, ufscomp.UFFolderMgr folderMgr, mgrs.UFExprMgr ufExprMgr,
            dialogs.SelectEntityFieldDialog entFields, ufscomp.UFRelMgr ufRelMgr, mgrs.OddlParamsMgr oddlParamsMgr, mgrs.StoredProcMgr spMgr,
            mgrs.UserQueryEditorMgr queryMgr, mgrs.FilterEntMgr filterEntMgr, mgrs.ODDLMgr oddlMgr, mgrs.AnalysisMgr analysisMgr, lang.Dictionary dictionary,
            bool userMode, bool readOnlyParamsMode, ocean.common.Proc focusTransfer, ocean.common.Proc saveUfnActionProc, ocean.models.Model ufsFilterConfM,
            ocean.common.ArgProc filterOptionsMM, ocean.common.ProcDispatcher uiThread)
        {
            return new ufscomp.UFSMgr(proxy.getUfsCompStateModel(), proxy.getUfsCompMM(), proxy.getLogicModel(), enabled,
                exprFunc, factory, parentComp, createUFSCompMM(ufNameMgr, proxy.getLogicMM(), folderMgr,
                    cutAndPaste, ufExprMgr, entFields, ufRelMgr,
                    oddlParamsMgr, spMgr, queryMgr, filterEntMgr, oddlMgr, analysisMgr, userMode, saveUfnActionProc, focusTransfer),
                 dictionary, userMode, readOnlyParamsMode, optionsM, optionsMM, focusTransfer, ufsFilterConfM, filterOptionsMM, uiThread);
        }

        /// <summary>
        /// Only the argument order changes between this method and the handler's constructor; the
        /// managers are stored, not copied or wrapped.
        /// </summary>
        public static ufscomp.UFCompHandler createUFSCompMM(ufscomp.UFNameMgr ufNameMgr, logic.intf.appliers.LogicCmd.MMIntf logicMM,
            ufscomp.UFFolderMgr folderMgr, mgrs.operations.CutAndPasteOperations cutAndPaste, mgrs.UFExprMgr ufExprMgr,
            dialogs.SelectEntityFieldDialog entFields, ufscomp.UFRelMgr ufRelMgr, mgrs.OddlParamsMgr oddlParamsMgr, mgrs.StoredProcMgr spMgr,
            mgrs.UserQueryEditorMgr queryMgr, mgrs.FilterEntMgr filterEntMgr, mgrs.ODDLMgr oddlMgr, mgrs.AnalysisMgr analysisMgr, bool userMode,
            ocean.common.Proc saveUfnProc, ocean.common.Proc focusTransfer)
        {

            // focusTransfer and saveUfnProc are both Proc and sit next to each other in the
            // constructor, so exchanging them would compile and make transferFocus save and
            // saveUFN move focus.
            return new UFCompHandlerImpl(folderMgr, focusTransfer, saveUfnProc, logicMM, cutAndPaste,
                ufNameMgr, ufExprMgr, entFields, userMode, ufRelMgr,
                oddlParamsMgr, spMgr, queryMgr, filterEntMgr, analysisMgr, oddlMgr);
        }

        /// <summary>
        /// Each command method forwards to exactly one stored collaborator, adding at most a check
        /// or a conversion; all fields are readonly and set only in the constructor, so the handler
        /// holds no changing state.
        /// </summary>
        public class UFCompHandlerImpl : ufscomp.UFCompHandler {

            public readonly mgrs.AnalysisMgr analysisMgr;

            public readonly mgrs.operations.CutAndPasteOperations cutAndPaste;

            public readonly dialogs.SelectEntityFieldDialog entFields;

            public readonly mgrs.FilterEntMgr filterEntMgr;

            /// <summary>
            /// Run by transferFocus with no arguments.
            /// </summary>
            public readonly ocean.common.Proc focusTransfer;

            public readonly ufscomp.UFFolderMgr folderMgr;

            public readonly logic.intf.appliers.LogicCmd.MMIntf logicMM;

            public readonly mgrs.ODDLMgr oddlMgr;

            public readonly mgrs.OddlParamsMgr oddlParamsMgr;

            public readonly mgrs.UserQueryEditorMgr queryMgr;

            /// <summary>
            /// Run by saveUFN; this handler does no saving of its own.
            /// </summary>
            public readonly ocean.common.Proc saveUfnProc;

            public readonly mgrs.StoredProcMgr spMgr;

            public readonly mgrs.UFExprMgr ufExprMgr;

            public readonly ufscomp.UFNameMgr ufNameMgr;

            public readonly ufscomp.UFRelMgr ufRelMgr;

            /// <summary>
            /// Only promptForEntityUFFields reads this flag, passing it to the field-selection
            /// dialog.
            /// </summary>
            public readonly bool userMode;

            public virtual void newFolder(odl.intf.types.expr.EntityRef ent)
            {
                this.folderMgr.newFolder(ent);
            }

            public virtual void editFolderName(ufn.intf.types.UFFolder folder)
            {
                this.folderMgr.editFolderName(folder);
            }

            public virtual void moveToFolder(genrap.ufscomp.types.UFStorableInFolderElems elems)
            {
                this.folderMgr.moveToFolder(elems);
            }

            public virtual void transferFocus()
            {
                this.focusTransfer.run();
            }

            public virtual void saveUFN()
            {
                this.saveUfnProc.run();
            }

            /// <summary>
            /// The display format and the entity's default fields are both derived from the given
            /// names collection and element, not read from the logic model, and are sent with the
            /// new name in one setUFName call. A new UFNIntf is obtained from the factory on every
            /// call.
            /// </summary>
            public virtual void setUFName(ufn.intf.types.UFNames ufn, ufn.intf.types.UFSchemaElem elem, ufn.intf.types.UFName name)
            {
                genrap.ufn.intf.UFNIntf @interface = genrap.ufn.UFNFactory.create();
                genrap.ufn.intf.types.ExprFormat uFFormat = @interface.getUFFormat(ufn, elem);
                genrap.ufn.intf.types.DefaultFields entityUFFields = genrap.ufn.helpers.UFNHelpers.getEntityUFFields(ufn, elem);
                this.logicMM.setUFName(elem, name, uFFormat, entityUFFields);
            }

            /// <summary>
            /// Removes the element's UF name through the logic MM, not through the name manager.
            /// </summary>
            public virtual void removeUFElem(ufn.intf.types.UFSchemaElem elem)
            {
                this.logicMM.removeUFName(elem);
            }

            /// <summary>
            /// The clipboard content is wrapped with createOwn, and the final argument to doPaste
            /// is always true; only special varies.
            /// </summary>
            public virtual void paste(reportschema.clipboard.RSClipboard clip, bool special)
            {
                this.cutAndPaste.doPaste(convertschema.ClipboardDataToPaste.createOwn(clip), special, true);
            }

            public virtual void editUFName(ufn.intf.types.UFSchemaElem elem)
            {
                this.ufNameMgr.editUFName(elem);
            }

            public virtual void addUFExpr(odl.intf.types.expr.EntityRef ent)
            {
                this.ufExprMgr.addUFExpr(ent);
            }

            public virtual void editUFExpr(odl.intf.types.erschema.EntityAttrRef attr)
            {
                this.ufExprMgr.editUFExpr(attr);
            }

            /// <summary>
            /// Only attributes and UF expressions are prompted for a format; any other element is
            /// ignored without error.
            /// </summary>
            public virtual void promptForUFFormat(ufn.intf.types.UFSchemaElem elem)
            {
                if (elem.isAttr() || elem.isUfExpr())
                    this.ufNameMgr.promptForUFFormat(elem);
            }

            public virtual void promptForEntityUFFields(odl.intf.types.expr.EntityRef elem)
            {
                // The dialog gets the entity's name rather than the reference; the three fixed
                // true flags and userMode are passed through, and the call's result is discarded.
                this.entFields.tryGetSelectEntityFieldsDialog(elem.getEntityName(), true, true, this.userMode, true);
            }

            public virtual void addUserDefRel(odl.intf.types.expr.EntityRef elem)
            {
                this.ufRelMgr.addUserDefRel(elem);
            }

            public virtual void editUserDefRel(string ident)
            {
                this.ufRelMgr.editUserDefRel(ident);
            }

            /// <summary>
            /// Adding and editing share one dialog: add passes the entity (possibly null) with a
            /// null key, while edit passes a null entity with the key.
            /// </summary>
            public virtual void addOddlParam(odl.intf.types.expr.EntityRef entOrNull)
            {
                this.oddlParamsMgr.doShowParamsDialog(entOrNull, null);
            }

            public virtual void editOddlParam(logic.intf.types.ODDLParamKey key)
            {
                this.oddlParamsMgr.doShowParamsDialog(null, key);
            }

            /// <summary>
            /// Function properties, the primary-key dialog and setPrimaryKeys all go to the
            /// stored-procedure manager.
            /// </summary>
            public virtual void showFunctionProperties(odl.intf.types.expr.FunctionRef name, odl.intf.types.erschema.Function fun)
            {
                this.spMgr.doShowProperties(name, fun);
            }

            public virtual void showPrimaryKeyDialog(odl.intf.types.expr.FunctionRef name, odl.intf.types.erschema.Function fun)
            {
                this.spMgr.doShowPrimaryKeyDialog(name, fun);
            }

            public virtual void setPrimaryKeys(string entName)
            {
                this.spMgr.setPrimaryKeys(entName);
            }

            /// <summary>
            /// The query editor is keyed by entity name, so only getEntityName is passed.
            /// </summary>
            public virtual void editUserQuery(odl.intf.types.expr.EntityRef elem)
            {
                this.queryMgr.edit(elem.getEntityName());
            }

            public virtual void autoAddUFNames(genrap.ufscomp.types.UFNameableElems elems)
            {
                this.ufNameMgr.autoAddUFNames(elems);
            }

            public virtual void setFolderName(ufn.intf.types.UFFolder folder, string name)
            {
                this.folderMgr.setFolderName(folder, name);
            }

            /// <summary>
            /// A null reference is forwarded as is; handling it is up to the filter entity manager.
            /// </summary>
            public virtual void addFilterEnt(odl.intf.types.expr.EntityRef refOrNull)
            {
                this.filterEntMgr.addFilterEnt(refOrNull);
            }

            public virtual void editFilterEnt(odl.intf.types.expr.EntityRef @ref)
            {
                this.filterEntMgr.editFilterEnt(@ref);
            }

            public virtual void setNameForUFExpr(odl.intf.types.erschema.EntityAttrRef @ref, string name)
            {
                this.ufExprMgr.setNameForExpr(@ref, name);
            }

            /// <summary>
            /// Adding takes a collection of entities while editing takes one.
            /// </summary>
            public virtual void addUnionEnt(odl.intf.types.expr.EntityRefs ents)
            {
                this.analysisMgr.addUnionEnt(ents);
            }

            public virtual void editUnionEnt(odl.intf.types.expr.EntityRef ent)
            {
                this.analysisMgr.editUnionEnt(ent);
            }

            /// <summary>
            /// Each non-empty category goes to its manager in a fixed order: params, user queries,
            /// filter entities, entities, user-defined relations, expressions, functions, folders;
            /// empty categories make no call. Example: 2 entities and 1 folder give removeEnts with
            /// a 2-name array, then removeFolders. Because each call runs in sequence, an exception
            /// from one leaves all later categories unremoved.
            /// </summary>
            public virtual void remove(genrap.ufscomp.types.ElemsToRemove elems)
            {
                if (elems.getParams().size() > 0)
                    this.oddlParamsMgr.removeOddlParams(UFSWiring.convertToODDLParamKeys(elems.getParams()));
                if (elems.getUserQueries().size() > 0)
                    this.queryMgr.remove(UFSWiring.toLogicStringArray(elems.getUserQueries()));
                if (elems.getFilterEnts().size() > 0)
                    this.filterEntMgr.removeFilterEnts(UFSWiring.toLogicStringArray(elems.getFilterEnts()));
                if (elems.getEnts().size() > 0)
                    this.oddlMgr.removeEnts(UFSWiring.toAppliersStringArray(elems.getEnts()));
                if (elems.getUserDefRels().size() > 0)
                    this.ufRelMgr.removeUserDefRels(UFSWiring.toLogicStringArray(elems.getUserDefRels()));
                // Expressions here and folders below are passed without conversion, unlike the
                // other categories.
                if (elems.getUfsExprs().size() > 0)
                    this.ufExprMgr.removeUFExprs(elems.getUfsExprs());
                if (elems.getFuns().size() > 0)
                    this.oddlMgr.removeFuncs(UFSWiring.toAppliersStringArray(elems.getFuns()));
                if (elems.getFolders().size() > 0)
                    this.folderMgr.removeFolders(elems.getFolders());
            }

            /// <summary>
            /// Stores every collaborator as given; nothing is checked for null here, so a missing
            /// manager only surfaces when a command reaches it.
            /// </summary>
            public UFCompHandlerImpl(ufscomp.UFFolderMgr folderMgr, ocean.common.Proc focusTransfer, ocean.common.Proc saveUfnProc, logic.intf.appliers.LogicCmd.MMIntf logicMM, mgrs.operations.CutAndPasteOperations cutAndPaste, ufscomp.UFNameMgr ufNameMgr, mgrs.UFExprMgr ufExprMgr, dialogs.SelectEntityFieldDialog entFields, bool userMode, ufscomp.UFRelMgr ufRelMgr, mgrs.OddlParamsMgr oddlParamsMgr, mgrs.StoredProcMgr spMgr, mgrs.UserQueryEditorMgr queryMgr, mgrs.FilterEntMgr filterEntMgr, mgrs.AnalysisMgr analysisMgr, mgrs.ODDLMgr oddlMgr)
            {
                this.folderMgr = folderMgr;
                this.focusTransfer = focusTransfer;
                this.saveUfnProc = saveUfnProc;
                this.logicMM = logicMM;
                this.cutAndPaste = cutAndPaste;
                this.ufNameMgr = ufNameMgr;
                this.ufExprMgr = ufExprMgr;
                this.entFields = entFields;
                this.userMode = userMode;
                this.ufRelMgr = ufRelMgr;
                this.oddlParamsMgr = oddlParamsMgr;
                this.spMgr = spMgr;
                this.queryMgr = queryMgr;
                this.filterEntMgr = filterEntMgr;
                this.analysisMgr = analysisMgr;
                this.oddlMgr = oddlMgr;
            }
        }

        /// <summary>
        /// The name manager receives the logic model, logic MM and document model from the proxy,
        /// plus the shared folder manager.
        /// </summary>
        public static ufscomp.UFNameMgr createUFNameMgr(models.AppProxy proxy, compLib.@base.CompsFactory cf, framework.ParentComp pc,
            ufscomp.UFFolderMgr folderMgr, ocean.models.Model configM, dialogs.ErrorDialog errorDialog, lang.Dictionary dictionary,
            intf.SystemSettingsRetrieverIntf sysRetr)
        {
            return new ufscomp.UFNameMgr(cf, pc, folderMgr,
                proxy.getLogicModel(), proxy.getLogicMM(), proxy.getDocumentModel(), configM, errorDialog, dictionary, sysRetr);
        }

        /// <summary>
        /// Two callbacks are taken from Functions at construction: the expression-text function and
        /// the expression function.
        /// </summary>
        public static mgrs.UFExprMgr createUFExprMgr(models.AppProxy ap, intf.Functions func, compLib.@base.CompsFactory cf,
            ctrls.exprcreator.ExpressionCreatorFactory ecFactory, framework.ParentComp pc, ufscomp.UFFolderMgr folderMgr,
            dialogs.ErrorDialog errDialog, lang.Dictionary dictionary, ocean.models.Model ufsConfM)
        {
            return new mgrs.UFExprMgr(cf, ecFactory, pc, folderMgr,
                ap.getLogicModel(), ap.getDocumentModel(), ap.getLogicMM(), func.getExprTextFunc(), func.getExpressionFunc(),
                errDialog, dictionary, ufsConfM);
        }

        /// <summary>
        /// Returns a UFExprFromReportMgr built from the document model, logic model and logic MM
        /// plus the same two Functions callbacks as createUFExprMgr.
        /// </summary>
        public static ufscomp.UFExprFromReportMgr createUFExprWizard(models.AppProxy appProxy, intf.Functions func, compLib.@base.CompsFactory cf,
            framework.ParentComp pc, lang.Dictionary dictionary)
        {
            return new ufscomp.UFExprFromReportMgr(appProxy.getDocumentModel(), appProxy.getLogicModel(), appProxy.getLogicMM(),
                pc, cf, func.getExprTextFunc(), func.getExpressionFunc(), dictionary);
        }

        /// <summary>
        /// Same proxy models as the wizard, with the UF schema configuration model added.
        /// </summary>
        public static ufscomp.UFRelMgr createUFRelMgr(models.AppProxy appProxy, compLib.@base.CompsFactory cf,
            framework.ParentComp pc, lang.Dictionary dictionary, ocean.models.Model ufsConfM)
        {
            return new ufscomp.UFRelMgr(appProxy.getDocumentModel(), appProxy.getLogicModel(), appProxy.getLogicMM(), pc, cf, dictionary,
                 ufsConfM);
        }

        /// <summary>
        /// Copies the strings in index order, starting from EMPTY and keeping the value add returns
        /// each step; ["a","b"] becomes EMPTY.add("a").add("b"), and an empty input returns EMPTY.
        /// </summary>
        private static logic.intf.types.StringArray toLogicStringArray(genrap.ufscomp.types.StringArray arr)
        {
            logic.intf.types.StringArray storedElemsKeysInLogic = logic.intf.types.StringArray.EMPTY;
            for (int i = 0; i < arr.size(); i++)
                storedElemsKeysInLogic = storedElemsKeysInLogic.add(arr.get(i));
            return storedElemsKeysInLogic;
        }

        /// <summary>
        /// Same copy as toLogicStringArray, but into the appliers StringArray type that removeEnts
        /// and removeFuncs take.
        /// </summary>
        private static logic.intf.appliers.StringArray toAppliersStringArray(genrap.ufscomp.types.StringArray arr)
        {
            logic.intf.appliers.StringArray names = logic.intf.appliers.StringArray.EMPTY;
            for (int i = 0; i < arr.size(); i++)
                names = names.add(arr.get(i));
            return names;
        }

        /// <summary>
        /// Each entry becomes a value key or an entity key, checked in that order; any other entry
        /// throws via Err.errM and the whole conversion fails. Since params come first in remove,
        /// such a failure means nothing at all is removed.
        /// </summary>
        private static logic.intf.types.ODDLParamKeys convertToODDLParamKeys(genrap.ufscomp.types.ParamsToRemove @params)
        {
            logic.intf.types.ODDLParamKeys result = logic.intf.types.ODDLParamKeys.EMPTY;

            for (int i = 0; i < @params.size(); i++)
            {
                var re = @params.get(i);
                if (re.isValue())
                    result = result.add(logic.intf.types.ODDLParamKey.createValue(re.asValue()));
                else if (re.isEntity())
                    result = result.add(logic.intf.types.ODDLParamKey.createEntity(re.asEntity()));
                else
                    throw ocean.common.Err.errM(re);
            }
            // Key order matches the input order.
            return result;
        }
    }
	
}
}
}
}
