/*
 * Opens a metadata editor dialog on the current document's ODDL schema and the logic's UF schema,
 * checks the edited schema the user returns, and writes accepted edits back into the document and
 * logic models. ShowMetadataEditorProc drives this: it reads the starting schemas through the
 * manager's private getters, shows the dialog, rebuilds an ODDLSchema from the result and passes
 * it to isODDLCorrect. A valid schema goes to MetadataODDLApplier together with the whole dialog
 * result. An invalid one raises an error dialog and reopens the editor on the user's own edits.
 * The two filter classes turn the DocumentOption held in docM into derived models that the dialog
 * also receives.
 */
namespace genrap.ui.appLogic.metadataEditor
{
    using System;

    using genrap.odl.intf;
    using ocean.common;
    using ocean.models;
    using genrap.ui.compLib.@base;
    using genrap.ui.framework;
    using genrap.ui.appLogic.dialogs;
    using genrap.ui.lang;
    using genrap.logic.intf;
    using genrap.logic.intf.appliers;
    using genrap.ufn.intf.types;
    using genrap.ui.appLogic.intf;
    using genrap.odl.intf.types.erschema;
    using genrap.odl.intf.types.misc;
    using genrap.ui.appLogic.metadataEditor.types;
    using genrap.lang.helpers;
    using ODDLSchema = genrap.odl.intf.types.erschema.ODDLSchema;

    public partial class MetadataEditorMgr
    {
        public MetadataEditorMgr(ParentComp pc, CompsFactory cf, Model logicM, Model docM, DocumentCmd.MMIntf docMM, Dictionary dictionary, ODDLDataSource dataSource, FontMS fontMS, ErrorDialog errorDialog, ExprTextIntf exprTextFunc, FunctionArgsDialog fArgsDialog, Model ufsConfM, bool userMode)
        {
            this.pc = pc;
            this.cf = cf;
            this.logicM = logicM;
            this.docM = docM;
            this.docMM = docMM;
            this.dataSource = dataSource;
            this.dictionary = dictionary;
            this.exprTextFunc = exprTextFunc;
            this.fArgsDialog = fArgsDialog;
            // The proc only reads the manager's fields when run, so building it before the
            // remaining fields are assigned is harmless.
            this.showMetadataEditorActionProc = this.getShowMetadataEditorProc();
            this.fontMS = fontMS;
            this.errorDialog = errorDialog;
            this.ufsConfM = ufsConfM;
            this.userMode = userMode;
        }

        private Proc getShowMetadataEditorProc()
        {
            return new ShowMetadataEditorProc(this);
        }

        /// <summary>
        /// Each call wraps docM in a new FilterModel that exposes only the store's server state, so
        /// every dialog opening gets its own view.
        /// </summary>
        private Model getStoreModel()
        {
            Filter storeStateFilter = new StoreStateFilter(this);
            return new FilterModel(docM, storeStateFilter);
        }

        private ODDLSchema getODDLSchema()
        {
            // This reads the schema once, at call time, and requires docM to hold a
            // DocumentOption; any other value fails the cast.
            return ((DocumentOption)docM.get()).getStore().getOddlValue().getSchema().getSchema();
        }

        private UFSchema getUFSchema()
        {
            // The UF schema comes from the logic model, which must hold an ExtLogic.
            return ((genrap.logic.intf.appliers.ExtLogic)logicM.get()).getUfs();
        }

        /// <summary>
        /// Unlike getODDLSchema, this returns a model over docM, so it reflects later changes to
        /// the document's schema.
        /// </summary>
        private Model getODDLModel()
        {
            return new FilterModel(docM, new OddlSchemaFilter(this));
        }

        /// <summary>
        /// The ODL validator reports a bad schema by throwing; its message becomes the invalid result.
        /// </summary>
        private ODDLValidationResult isODDLCorrect(ODDLSchema oddl)
        {
            try
            {
                genrap.odl.ODLFactory.createValidator().validateOddl(oddl);
            }
            catch (genrap.odl.impl.common.ODLException e)
            {
                return ODDLValidationResult.createInvalid(e.getMessage());
            }
            return ODDLValidationResult.createValid();
        }

        public class ShowMetadataEditorProc : Proc
        {
            private MetadataEditorMgr owner;

            public virtual void run()
            {
                MetadataEditorMainDialogResult result = MetadataEditorMainDialog.tryShow(owner.pc, owner.cf, owner.dictionary, owner.getODDLSchema(), owner.getUFSchema(), owner.getODDLModel(), owner.dataSource, owner.getStoreModel(), owner.fontMS, owner.errorDialog, owner.exprTextFunc, owner.fArgsDialog, owner.ufsConfM, owner.userMode);
                // A null result means the editor was closed without a result, and the loop ends
                // with nothing applied.
                while (result != null)
                {
                    // The ER part and the mapping part of the result are converted separately and
                    // joined into one schema for validation.
                    ODDLSchema newODDL = ODDLSchema.create(MetadataEditorHelper.convertToERSchema(result.getOddl().getEr()), MetadataEditorHelper.convertToERSchema(result.getOddl().getMapping()));
                    ODDLValidationResult oddlResult = owner.isODDLCorrect(newODDL);
                    if (oddlResult.isValid())
                    {
                        // Both the new ODDL schema and the edited UFs are applied from the same
                        // result, and only after validation succeeds.
                        MetadataODDLApplier.applyNewODDLSchemaAndUFS(owner.logicM, owner.docM, owner.docMM, result);
                        break;
                    }
                    if (oddlResult.isInvalid())
                    {
                        owner.errorDialog.showDetailedError(owner.dictionary.get(ErrorDictLabelKeys.getInvalidOddlSchemaInMetadataEditor()), owner.dictionary.get(ErrorDictLabelKeys.getInvalidOddlSchemaInMetadataEditorDetail()), new ConstModel(oddlResult.asInvalid()));
                        // The editor reopens on newODDL and result.getUfs() rather than on the
                        // document's stored schemas, so the user's rejected edits can be corrected
                        // instead of lost.
                        result = MetadataEditorMainDialog.tryShow(owner.pc, owner.cf, owner.dictionary, newODDL, result.getUfs(), owner.getODDLModel(), owner.dataSource, owner.getStoreModel(), owner.fontMS, owner.errorDialog, owner.exprTextFunc, owner.fArgsDialog, owner.ufsConfM, owner.userMode);
                    }
                    else
                    {
                        // A result that is neither valid nor invalid stops the proc with an error.
                        throw Err.errM(oddlResult);
                    }
                }
            }

            public ShowMetadataEditorProc(MetadataEditorMgr owner)
                : base()
            {
                this.owner = owner;
            }
        }

        public class StoreStateFilter : Filter
        {
            private MetadataEditorMgr owner;

            public virtual Object filter(Object o)
            {
                DocumentOption docOption = (DocumentOption)o;
                // The dialog receives only the store's server state, not the whole document
                // option.
                return docOption.getStore().getServerState();
            }

            public StoreStateFilter(MetadataEditorMgr owner)
                : base()
            {
                this.owner = owner;
            }
        }

        public class OddlSchemaFilter : Filter
        {
            private MetadataEditorMgr owner;

            public virtual object filter(object o)
            {
                DocumentOption docOption = (DocumentOption)o;
                return docOption.getStore().getOddlValue().getSchema().getSchema();
            }

            public OddlSchemaFilter(MetadataEditorMgr owner)
                : base()
            {
                this.owner = owner;
            }
        }

        /// <summary>
        /// Built once in the constructor and exposed for callers to run as the command that opens
        /// the editor.
        /// </summary>
        public readonly Proc showMetadataEditorActionProc;

        private readonly Dictionary dictionary;

        private readonly ParentComp pc;

        private readonly CompsFactory cf;

        private readonly Model docM;

        private readonly DocumentCmd.MMIntf docMM;

        private readonly ODDLDataSource dataSource;

        private readonly Model logicM;

        private readonly FontMS fontMS;

        private readonly ErrorDialog errorDialog;

        private readonly ExprTextIntf exprTextFunc;

        private readonly FunctionArgsDialog fArgsDialog;

        private readonly Model ufsConfM;

        private readonly bool userMode;
    }
}
