/*
 * Runs a two-step wizard that builds a repository link. The first step picks a report in a
 * repository tree and names the link. The second maps the report's value parameters to expressions
 * and its entity parameters to remappers. All editable data lives in one CreateLinkWizardState
 * held by stateSM: each setter reads the state, builds a changed copy and stores it back, and the
 * steps read it through models filtered from stateSM. When the wizard ends with OK the final
 * LinkSpec is converted into a RepositoryLinkSpec, and Cancel yields null.
 */
using genrap.ui.appLogic.portal.repository.impl.types;
using genrap.reportschema;
using genrap.reportschema.document;
using genrap.odl.intf.types.datatypes;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.query;
using genrap.reportschema.repository;
using genrap.lang.helpers;
using genrap.ui.appLogic.comps;
using genrap.ui.appLogic.ctrls.exprcreator;
using genrap.ui.appLogic.ctrls.exprcreator.types;
using genrap.ui.appLogic.dialog;
using genrap.ui.appLogic.dialog.types;
using genrap.ui.appLogic.fd;
using genrap.ui.appLogic.helpers;
using genrap.ui.appLogic.intf;
using genrap.ui.appLogic.layouts;
using genrap.ui.compLib.@base;
using genrap.ui.compLib.types;
using genrap.ui.framework;
using genrap.ui.framework.types;
using genrap.ufn.intf.types;
using genrap.melvoro.types;
using ocean.common;
using ocean.models;
namespace genrap.ui.appLogic.portal.repository.impl
{
    /// <summary>
    /// Instances are created only through the static tryShow. The nested step and adapter classes
    /// keep a reference back to the wizard and read or change its state through its private
    /// methods.
    /// </summary>
    public class CreateLinkWizard
    {
        /// <summary>
        /// Returns the built link spec when the user confirms with OK, null when the user cancels,
        /// and throws for any other dialog result. proposedLabel becomes the initial link name and
        /// selected the initial destination.
        /// </summary>
        public static RepositoryLinkSpec tryShow(CompsFactory factory,
                                                             genrap.ui.lang.Dictionary dictionary,
                                                             ParentComp pc,
                                                             ExpressionCreatorIntf exprCreator,
                                                             ReportParamsIntf paramMapper,
                                                             ERSchema erschema,
                                                             UFSchema ufn,
                                                             ReportRepository root,
                                                             ReposedReportPath selected,
                                                             System.String proposedLabel,
                                                             Model ufsConfM)
        {
            
            // The constructor takes proposedLabel before selected, the reverse of this method's
            // parameter order.
            CreateLinkWizard wizard = new CreateLinkWizard(factory, dictionary, pc, exprCreator, paramMapper, erschema,
                                                           ufn, root, proposedLabel, selected, ufsConfM);
            return wizard.tryShow();
        }

        /// <summary>
        /// Overall wizard size; the tree in the first step and the scroll panel in the second are
        /// sized by subtracting fixed margins from it.
        /// </summary>
        private static readonly Dim WIZARD_DIM = Dim.create(440, 350);

        private readonly CompsFactory cFactory;
        private readonly genrap.ui.lang.Dictionary dictionary;
        private readonly ParentComp parentComp;

        private readonly ExpressionCreatorIntf exprCreator;
        private readonly ReportParamsIntf paramMapper;

        private readonly ERSchema erschema;
        private readonly UFSchema ufn;

        private readonly Model ufsConfM;
        /// <summary>
        /// Holds the CreateLinkWizardState (link spec, repository root, tree view) that every step
        /// reads and writes. The steps also lock on it while they read or commit the selected path.
        /// </summary>
        private readonly SimpleModel stateSM;

        private CreateLinkWizard(CompsFactory factory,
                                genrap.ui.lang.Dictionary dictionary,
                                ParentComp pc,
                                ExpressionCreatorIntf exprCreator,
                                ReportParamsIntf paramMapper,
                                ERSchema erschema,
                                UFSchema ufn,
                                ReportRepository root,
                                System.String proposedLabel,
                                ReposedReportPath selected,
                                Model ufsConfM)
        {
            cFactory = factory;
            this.dictionary = dictionary;
            parentComp = pc;
            this.exprCreator = exprCreator;
            this.paramMapper = paramMapper;
            this.erschema = erschema;
            this.ufn = ufn;
            this.ufsConfM = ufsConfM;
            // The state exists before any step is built, so the first step can read the proposed
            // destination from it.
            stateSM = new SimpleModel(createState(proposedLabel, selected, root));
        }

        private CreateLinkWizardState createState(System.String proposedLabel, ReposedReportPath selected,
                                                  ReportRepository root)
        {
            // Parameters start as null, meaning no mapping has been built yet; ParamsMappingDialog
            // creates the initial mapping when it finds null.
            LinkSpec linkSpec = LinkSpec.create(proposedLabel, selected, null);
            var treeView = createTreeView(linkSpec, root);
            return CreateLinkWizardState.create(linkSpec, root, treeView);
        }

        private TreeView createTreeView(LinkSpec linkSpec, ReportRepository root)
        {
            // Built from the repository root and the link's destination; the third argument is
            // passed as false at every call in this class.
            return RepositoryTreeFunc.createTreeView(root, linkSpec.getDest(), false);
        }

        private ReportRepository getRoot()
        {
            var state = (CreateLinkWizardState) stateSM.get();
            return state.getRoot();
        }

        private Model getLinkSpecM()
        {
            // A fresh model is built on each call: a FilterModel that projects the link spec out
            // of the whole state, wrapped in a CachedModel with an equals comparator.
            Model m =
                new CachedModel(new FilterModel(stateSM.getModel(), new CreateLinkWizard.LinkSpecFilter(this)),
                                Comparators.getEqualsComparator());
            return m;
        }

        private void setLinkSpec(LinkSpec linkSpec)
        {
            var state = (CreateLinkWizardState) stateSM.get();
            // Replacing the link spec also replaces the tree view with one rebuilt from root and
            // the new destination. Expanded nodes of the old tree view are not copied over.
            state = state.setLinkSpec(linkSpec);
            state = state.setTreeView(createTreeView(linkSpec, state.getRoot()));
            stateSM.set(state);
        }

        private Model getTreeViewM()
        {
            Model m =
                new CachedModel(new FilterModel(stateSM.getModel(), new CreateLinkWizard.TreeViewFilter(this)),
                                Comparators.getEqualsComparator());
            return m;
        }

        private void setTreeView(TreeView treeView)
        {
            var state = (CreateLinkWizardState) stateSM.get();
            // Changes only the tree view and leaves the link spec as it is; used by the tree's
            // selection, expand and collapse handlers.
            state = state.setTreeView(treeView);
            stateSM.set(state);
        }

        private void initChooserReportDialog()
        {
            var state = (CreateLinkWizardState) stateSM.get();
            // Rebuilds the tree view from the current destination, so a ChooseReportDialog
            // reopened via Prev shows the report chosen earlier.
            state = state.setTreeView(createTreeView(state.getLinkSpec(), state.getRoot()));
            stateSM.set(state);
        }

        private RepositoryLinkSpec tryShow()
        {
            // The first step is ChooseReportDialog; each later step is produced by the current
            // step's getNext or getPrev.
            DialogResult result =
                Wizard.show(parentComp, cFactory, dictionary.get(TooltipDictLabelKeys.getAddLink()), WIZARD_DIM,
                            new ChooseReportDialog(this), dictionary);
            RepositoryLinkSpec retVal;
            // On OK the link spec is read from the state at that moment and converted; any result
            // other than OK or CANCEL is treated as an error.
            if (result.isOK()) retVal = CreateLinkWizard.convert(getLinkSpec());
            else if (result.isCANCEL()) retVal = null;
            else throw Err.errM(result);
            return retVal;
        }

        private static RepositoryLinkSpec convert(LinkSpec linkSpec)
        {
            // Name and destination are copied as they are, and only the parameter mappings are
            // converted. The mappings can be null, for example when OK is pressed on the first
            // step for a report without parameters.
            return RepositoryLinkSpec.create(linkSpec.getName(), linkSpec.getDest(), CreateLinkWizard.convert(linkSpec.tryGetParams()));
        }

        private static ReportParamsSpec convert(ParamMappings mappingsOrNull)
        {
            ReportParamsSpec retVal;
            // A null mapping becomes an empty parameter spec with no value mappings and no entity
            // remappers.
            if (mappingsOrNull == null)
                retVal = ReportParamsSpec.create(genrap.reportschema.ValueParamMappings.EMPTY, SelectedRemapperArray.EMPTY);
            else retVal = ReportParamsSpec.create(convert(mappingsOrNull.getValueParams()), mappingsOrNull.getEntityParams());
            return retVal;
        }

        private static genrap.reportschema.ValueParamMappings convert(
            genrap.ui.appLogic.portal.repository.impl.types.ValueParamMappings valueParams)
        {
            var maps = valueParams.getAll();
            genrap.reportschema.ValueParamMappings retVal = genrap.reportschema.ValueParamMappings.EMPTY;
            // Mappings are added one at a time to a collection that starts from EMPTY, and each
            // new value is assigned back to retVal; a null entry is an error.
            for (int i = 0; i < maps.Length; i++)
            {
                genrap.ui.appLogic.portal.repository.impl.types.ValueParamMapping mapping = maps[i];
                Err.errN(mapping);
                retVal = retVal.add(CreateLinkWizard.convert(mapping));
            }
            return retVal;
        }

        private static genrap.reportschema.ValueParamMapping convert(
            genrap.ui.appLogic.portal.repository.impl.types.ValueParamMapping map)
        {
            // The stored StringInput is reduced to its text by InputHelper.getString. OK on the
            // mapping step is enabled only when haveErrors finds no invalid input.
            System.String value = InputHelper.getString(map.getValue());
            return genrap.reportschema.ValueParamMapping.create(map.getName(), value);
        }

        private ReposedReport tryGetReport(ReposedReportPath path)
        {
            // Searches from the repository's top node; a path with no report node gives null.
            var repNode = ReportsTreeHelper.tryFindReportNode(getRoot().getRoot(), path);
            ReposedReport report;
            if (repNode == null) report = null;
            else report = repNode.getReport();
            return report;
        }

        private static bool hasParameters(ReposedReport rr)
        {
            // Counts value and entity parameters together. For example, 0 value and 2 entity
            // parameters give 2 > 0, so the report goes through the mapping step instead of
            // finishing with OK on the first step.
            return CreateLinkWizard.getValueParamsDef(rr).size() + CreateLinkWizard.getEntityParamsDef(rr).size() > 0;
        }

        private static RSEntityParams getEntityParamsDef(ReposedReport rr)
        {
            return rr.getRpt().getEntityParams();
        }

        private static RSQueryValueParams getValueParamsDef(ReposedReport rr)
        {
            return rr.getRpt().getValueParams();
        }

        private TreeView getTreeView()
        {
            return (TreeView) this.getTreeViewM().get();
        }

        private void setSelectedPath(ReposedReportPath selectedPath, bool changed)
        {
            LinkSpec oldLS = this.getLinkSpec();
            LinkSpec newLS = oldLS.setDest(selectedPath);
            // When the user picked a node in the first step, the old mappings may belong to
            // another report, so they are reset to null and ParamsMappingDialog builds a fresh
            // initial mapping. With changed false the existing mappings are kept, as on Back then
            // Next without touching the tree.
            if (changed)
            {
                newLS = newLS.setParams(null);
            }

            this.setLinkSpec(newLS);
        }

        private void setParamsMapping(ParamMappings paramsMapping)
        {
            LinkSpec linkSpec = this.getLinkSpec();
            linkSpec = linkSpec.setParams(paramsMapping);
            this.setLinkSpec(linkSpec);
        }

        private void setLinkName(System.String linkName)
        {
            LinkSpec linkSpec = this.getLinkSpec();
            linkSpec = linkSpec.setName(linkName);
            this.setLinkSpec(linkSpec);
        }

        private LinkSpec getLinkSpec()
        {
            return (LinkSpec) this.getLinkSpecM().get();
        }

        private ParamMappings getParamsMapping()
        {
            // Mappings must exist. They are set once ParamsMappingDialog has run, and they are
            // null until then or after the selection changes.
            var tryGetParams = this.getLinkSpec().tryGetParams();
            Err.errN(tryGetParams);
            return tryGetParams;
        }

        private UFSCompConfig getUFSCompConfig()
        {
            return (UFSCompConfig) this.ufsConfM.get();
        }

        /// <summary>
        /// Returns true at the first mapping that fails and false when all pass or there are none.
        /// Each value must be valid input, must name a parameter defined by the report, must parse
        /// and must type-check against that parameter's type. A syntax result that is neither ok
        /// nor error throws.
        /// </summary>
        private bool haveErrors(genrap.ui.appLogic.portal.repository.impl.types.ValueParamMappings valueParams, RSQueryValueParams paramsDef)
        {
            foreach (genrap.ui.appLogic.portal.repository.impl.types.ValueParamMapping mapping in valueParams.getAll())
            {
                Err.errN(mapping);
                StringInput value = mapping.getValue();
                // Semantically or syntactically invalid input counts as an error before any
                // expression check is made.
                System.String tryAsValid = CreateLinkWizard.tryAsValid(value);
                if (tryAsValid == null) return true;
                var tryGet = paramsDef.tryGet(mapping.getName());
                // Every mapped name must exist in the report's value parameter definitions; a
                // missing one is an error, not a validation failure.
                Err.errN(tryGet);
                var checkSyntaxExprCorrect = this.exprCreator.checkSyntaxExprCorrect(tryAsValid);
                if (checkSyntaxExprCorrect.isOk())
                {
                    bool semOK =
                        this.exprCreator.checkSemanticExprCorrect(tryAsValid, CreateLinkWizard.convertType(tryGet));
                    if (!semOK) return true;
                    continue;
                }

                if (checkSyntaxExprCorrect.isError()) return true;
                throw Err.errM(checkSyntaxExprCorrect);
            }

            return false;
        }

        /// <summary>
        /// Maps valid input to its text and either kind of invalid input to null; any other input
        /// state is an error.
        /// </summary>
        private static System.String tryAsValid(StringInput value)
        {
            System.String retVal;
            if (value.isValid()) retVal = value.asValid();
            else if (value.isSemInvalid() || value.isSynInvalid()) retVal = null;
            else throw Err.errM(value);
            return retVal;
        }

        /// <summary>
        /// Every value parameter starts as a valid empty string, so each edit box has a value to
        /// show and setValueParam can find its entry. Entity remappers come from the remapper
        /// dialog's current selection.
        /// </summary>
        private static ParamMappings createInitialMapping(ReposedReport report,
                                                          SelectedRemapperArray remappers)
        {
            RSQueryValueParams paramz = CreateLinkWizard.getValueParamsDef(report);
            var valueParams = genrap.ui.appLogic.portal.repository.impl.types.ValueParamMappings.EMPTY;
            foreach (RSQueryValueParams.Entry entry in paramz.getAll())
            {
                Err.errN(entry);
                // Only value parameters get entries here; entity parameters are covered by the
                // remappers argument.
                valueParams = valueParams.put(
                    genrap.ui.appLogic.portal.repository.impl.types.ValueParamMapping.create(entry.key,
                                             genrap.ui.appLogic.dialog.types.StringInput.createValid("")));
            }

            return ParamMappings.create(valueParams, remappers);
        }

        private ArgProc getValueParamSetter(System.String paramName)
        {
            return new CreateLinkWizard.ValueParamSetter(this, paramName);
        }

        /// <summary>
        /// The parameter must already be in the mapping. The changed mapping is returned, and
        /// callers store it with setParamsMapping.
        /// </summary>
        private static ParamMappings setValueParam(ParamMappings rpMap, System.String paramName, StringInput expr)
        {
            var valueParams = rpMap.getValueParams();
            var oldValueParam = valueParams.tryGet(paramName);
            Err.errN(oldValueParam);
            rpMap = rpMap.setValueParams(valueParams.put(oldValueParam.setValue(expr)));
            return rpMap;
        }

        private Model getValueParamModel(System.String paramName)
        {
            Filter f = new CreateLinkWizard.ValueParamFilter(this, paramName);
            // A new model is created for each parameter: the link spec model is filtered down to
            // this parameter's StringInput and wrapped in a CachedModelBeta.
            return new CachedModelBeta(new FilterModel(this.getLinkSpecM(), f), Comparators.getEqualsComparator());
        }

        /// <summary>
        /// Builds one edit box per value parameter, in the order the definitions return them. Each
        /// box is bound to its own model and setter keyed by the parameter name, and all boxes are
        /// then put into one group.
        /// </summary>
        private void addValueParamControls(RSQueryValueParams valueParams, Panel panel, DialogContent dialog)
        {
            var entries = valueParams.getAll();
            InputField.Array controls = InputField.Array.EMPTY;
            for (int i = 0; i < entries.Length; i++)
            {
                RSQueryValueParams.Entry entry = entries[i];
                Err.errN(entry);
                var key = entry.key;
                Model exprModel = this.getValueParamModel(key);
                ArgProc exprSetter = this.getValueParamSetter(key);
                InputField control = this.createValueParamControl(key, entry.value, exprModel, exprSetter, panel, dialog);
                controls = controls.add(control);
            }

            CompHandle group = EditBox.createGroup(this.cFactory, controls);
            // The group's focus transfer becomes the dialog's initial focus, which
            // ParamsMappingDialog reads right after this call.
            dialog.setInitialFocusTransfer(group.getFocusTransfer());
            CompsHelper.addToPanel(panel, group);
        }

        private InputField createValueParamControl(System.String paramName,
                                                   ParamDataType paramType,
                                                   Model exprModel,
                                                   ArgProc exprSetter,
                                                   Panel panel,
                                                   DialogContent dialog)
        {
            // The expression creator button sees only the text of the input, whatever its
            // validity, through StringInputValueFilter, while the edit box works on the
            // StringInput itself.
            CompHandle createExprButton = this.mkExprCreatorButton(paramType, this.stringInputValueM(exprModel), exprSetter);
            return this.mkExprEditBox(paramName, exprModel, exprSetter, createExprButton, dialog);
        }

        private Model stringInputValueM(Model stringInputM)
        {
            return new FilterModel(stringInputM, new CreateLinkWizard.StringInputValueFilter(this));
        }

        private InputField mkExprEditBox(System.String paramName,
                                         Model exprModel,
                                         ArgProc exprSetter,
                                         CompHandle createExprButton,
                                         DialogContent dialog)
        {
            // The label is the parameter name followed by a colon, the field is 20 character units
            // wide, and the expression creator button sits beside it.
            genrap.ui.appLogic.dialog.StringValidator validator = genrap.ui.appLogic.dialog.ValidatorHelper.getEmptyStringValidator();
            genrap.ui.appLogic.dialog.InputField control =
  genrap.ui.appLogic.dialog.InputField.createStrWithNeighbour(
    exprModel,
    exprSetter,
    new ConstModel(paramName + ":"),
    validator,
    CharGraphicUnit.create(20),
    CompsHelper.MODEL_TRUE,
    ToStringFilterHelper.getFromAny(),
    dialog,
    createExprButton);
            return control;
        }

        private CompHandle mkExprCreatorButton(ParamDataType paramType, Model exprModel,
                                                      ArgProc exprSetter)
        {
            // Expressions finished in the creator are written through the same setter the edit box
            // uses.
            ExpressionCreatorMM exprMgrMM = new CreateLinkWizard.ExprCreatedHandler(this, exprSetter);
            // The expected return type comes from the parameter's type, so the creator is set up
            // for expressions of that type.
            ExpressionCreatorMgr exprMgr = new ExpressionCreatorMgr(exprModel,
                                                                    exprMgrMM, this.parentComp,
                                                                    this.cFactory,
                                                                    CompsHelper.MODEL_TRUE, this.dictionary,
                                                                    this.exprCreator, convertType(paramType));

            // The toolbar button runs the manager's creator action.
            return this.cFactory.createToolbarButton(exprMgr.creatorAction, CompsHelper.EMPTY_PROC);
        }

        private static ExpressionCreatorReturnType convertType(ParamDataType type)
        {
            // List parameter types are not supported and throw.
            if (type.getList()) throw Err.err();
            DataType simpleType = type.getSimpleType();
            ExpressionCreatorReturnType retVal;
            // Five simple types are mapped: integer, boolean, decimal, string and datetime.
            if (simpleType.isInteger()) retVal = ExpressionCreatorReturnType.createInteger();
            else if (simpleType.isBoolean()) retVal = ExpressionCreatorReturnType.createBoolean();
            else if (simpleType.isDecimal()) retVal = ExpressionCreatorReturnType.createDecimal();
            else if (simpleType.isString()) retVal = ExpressionCreatorReturnType.createString();
            else if (simpleType.isDatetime()) retVal = ExpressionCreatorReturnType.createDatetime();
            else
            {
                // An error type and any other unrecognized simple type both throw; in the second
                // case the type is attached to the error.
                if (simpleType.isError()) throw Err.err();
                else throw Err.errM(simpleType);
            }
            return retVal;
        }

        /// <summary>
        /// First step: a report tree and a link name field. It keeps its own copy of the chosen
        /// path (selected) and whether the user picked a node in this step (changed), and commits
        /// them to the wizard state.
        /// </summary>
        public class ChooseReportDialog : WizardStep
        {
            /// <summary>
            /// Starts as an empty procedure and is replaced by the tree's focus transfer once the
            /// content is built.
            /// </summary>
            private Proc initialFocusTransfer;
            private readonly DialogEngine engine;
            private ReposedReportPath selected;
            private bool changed;
            private CreateLinkWizard wizard;

            public ChooseReportDialog(CreateLinkWizard wizard)
            {
                this.wizard = wizard;
                initialFocusTransfer = CompsHelper.EMPTY_PROC;
                // Reads the current destination under the state lock. changed starts false, so
                // going forward without touching the tree keeps the existing mappings.
                lock (wizard.stateSM)
                {
                    changed = false;
                    selected = wizard.getLinkSpec().getDest();
                }
                // Runs before createContent, so the tree is built from a tree view that matches
                // the current destination.
                wizard.initChooserReportDialog();
                Panel panel = FrameworkCreator.createPanel(new UniLayout(1, 0, 0, 5));
                DialogContent dialog = new DialogContent(wizard.dictionary.get(MessageDictLabelKeys.getChooseReposedReport()), panel.getHandle());
                createContent(panel, dialog);
                engine = new DialogEngine(wizard.cFactory, dialog);
            }

            public Proc tryGetInitialFocusTransfer()
            {
                return initialFocusTransfer;
            }

            public WizardStep getNext()
            {
                lock (wizard.stateSM)
                {
                    // Commits the path again under the lock. With changed false the mappings
                    // survive a Back and Next round trip.
                    wizard.setSelectedPath(selected, changed);
                }
                // A new mapping step is built each time Next is pressed.
                return new CreateLinkWizard.ParamsMappingDialog(wizard);
            }

            public WizardStep getPrev()
            {
                // This is the first step and Prev is always disabled, so reaching this is an
                // error.
                throw Err.err();
            }

            public Model getNextEnabled()
            {
                // Recomputed from the whole state, so tree and name edits update it. Next needs a
                // report with parameters and OK a report without, so Next and OK are never enabled
                // together.
                return new FilterModel(wizard.stateSM.getModel(), new CreateLinkWizard.ChooseReportDialog.NextEnabledFilter(this));
            }

            public Model getPrevEnabled()
            {
                return new ConstModel(java.lang.Boolean.FALSE);
            }

            public Model getOkEnabled()
            {
                return new FilterModel(wizard.stateSM.getModel(), new CreateLinkWizard.ChooseReportDialog.OkEnabledFilter(this));
            }

            public void dispose()
            {
                engine.dispose();
            }

            public CompHandle getHeader()
            {
                return engine.getHeaderPanel();
            }

            public CompHandle getContent()
            {
                return engine.getContentPanel();
            }

            private void createContent(Panel panel, DialogContent dialog)
            {
                CompHandle tree = createTree();
                // The tree receives the initial focus of this step.
                initialFocusTransfer = tree.getFocusTransfer();
                CompsHelper.addToPanel(panel, tree);
                CompsHelper.addToPanel(panel, createText(dialog));
            }

            private CompHandle createText(DialogContent dialog)
            {
                StringValidator validator = ValidatorHelper.getEmptyStringValidator();
                ArgProc nameSetter = new CreateLinkWizard.ChooseReportDialog.LinkNameSetter(this);
                Filter nameFilter = new CreateLinkWizard.ChooseReportDialog.LinkNameFilter(this);
                Model nameModel = new FilterModel(wizard.getLinkSpecM(), nameFilter);
                InputField field = InputField.createStr(nameModel, nameSetter, wizard.dictionary.get(LabelDictLabelKeys.getLinkName()), validator, CharGraphicUnit.create(20), CompsHelper.MODEL_TRUE, ToStringFilterHelper.getFromAny(), dialog);
                return EditBox.create(wizard.cFactory, field);
            }

            private CompHandle createTree()
            {
                SingleTreeMM treeMM = new CreateLinkWizard.ChooseReportDialog.ReportTreeMM(this);
                // The tree is 410 by 290: the wizard size minus 30 horizontally and 60 vertically.
                Dim dim = Dim.create(CreateLinkWizard.WIZARD_DIM.getW() - 30, CreateLinkWizard.WIZARD_DIM.getH() - 60);
                // The tree's context menu has no items.
                return wizard.cFactory.createSingleTree(dim, wizard.getTreeViewM(), treeMM, new ConstModel(new Menu(Menu.ItemArray.ZERO)));
            }

            private ReposedReport tryGetSelectedReport(TreeView treeView)
            {
                ReposedReportPath path = tryGetSelectedReportPath(treeView);
                ReposedReport report;
                if (path == null) report = null;
                else report = wizard.tryGetReport(path);
                return report;
            }

            private ReposedReportPath tryGetSelectedReportPath(TreeView treeView)
            {
                // A node that has no report in the repository yields null instead of its path.
                ReposedReportPath path = getSelectedPath(treeView);
                ReposedReportPath retVal;
                if (wizard.tryGetReport(path) == null) retVal = null;
                else retVal = path;
                return retVal;
            }

            private ReposedReportPath getSelectedPath(TreeView treeView)
            {
                return RepositoryTreeFunc.convert(treeView.getNodePtr());
            }

            private bool linkNameCorrect(LinkSpec linkSpec)
            {
                System.String name = linkSpec.getName();
                // Any non-empty name is accepted, including one made only of spaces.
                return name.Length > 0;
            }

            private bool isReportWithParamsSelected(TreeView treeView)
            {
                return isReportSelected(treeView, true);
            }

            private bool isReportWithoutParamsSelected(TreeView treeView)
            {
                return isReportSelected(treeView, false);
            }

            /// <summary>
            /// With no report selected, both variants return false; otherwise withParams decides
            /// which kind of report counts.
            /// </summary>
            private bool isReportSelected(TreeView treeView, bool withParams)
            {
                ReposedReport report = tryGetSelectedReport(treeView);
                bool retVal;
                if (report == null) retVal = false;
                else
                {
                    bool hasParams = CreateLinkWizard.hasParameters(report);
                    retVal = withParams ? hasParams : !hasParams;
                }
                return retVal;
            }

            public WizardStep tryGetAfterOk()
            {
                // No further step follows OK.
                return null;
            }

            public class NextEnabledFilter : Filter
            {
                private CreateLinkWizard.ChooseReportDialog dialog;

                public NextEnabledFilter(CreateLinkWizard.ChooseReportDialog dialog)
                {
                    this.dialog = dialog;
                }

                public object filter(object o)
                {
                    CreateLinkWizardState state = (CreateLinkWizardState) o;
                    // Needs a selected report that has parameters and a non-empty link name.
                    bool enabled = dialog.isReportWithParamsSelected(state.getTreeView()) && dialog.linkNameCorrect(state.getLinkSpec());
                    return new java.lang.Boolean(enabled);
                }
            }

            public class OkEnabledFilter : Filter
            {
                private CreateLinkWizard.ChooseReportDialog dialog;

                public OkEnabledFilter(CreateLinkWizard.ChooseReportDialog dialog)
                {
                    this.dialog = dialog;
                }

                public object filter(object o)
                {
                    CreateLinkWizardState state = (CreateLinkWizardState) o;
                    // Needs a selected report with no parameters and a non-empty link name.
                    bool enabled = dialog.isReportWithoutParamsSelected(state.getTreeView()) && dialog.linkNameCorrect(state.getLinkSpec());
                    return new java.lang.Boolean(enabled);
                }
            }

            public class LinkNameSetter : ArgProc
            {
                private CreateLinkWizard.ChooseReportDialog dialog;

                public LinkNameSetter(CreateLinkWizard.ChooseReportDialog dialog)
                {
                    this.dialog = dialog;
                }

                public void run(object linkName)
                {
                    // The edited input is reduced to plain text; the name is checked by
                    // linkNameCorrect, not by this setter.
                    dialog.wizard.setLinkName(InputHelper.getString((StringInput) linkName));
                }
            }

            public class LinkNameFilter : Filter
            {
                private CreateLinkWizard.ChooseReportDialog dialog;

                public LinkNameFilter(CreateLinkWizard.ChooseReportDialog dialog)
                {
                    this.dialog = dialog;
                }

                public object filter(object o)
                {
                    // Ignores its input and reads the name from the wizard's current link spec,
                    // wrapping it as valid input.
                    return StringInput.createValid(dialog.wizard.getLinkSpec().getName());
                }
            }

            public class ReportTreeMM : SingleTreeMM
            {
                private CreateLinkWizard.ChooseReportDialog dialog;

                public ReportTreeMM(CreateLinkWizard.ChooseReportDialog dialog)
                {
                    this.dialog = dialog;
                }

                public void setSelectedNode(TreeNodePtr ptr)
                {
                    // The tree view is updated first, so getSelectedPath below reads the node that
                    // was just selected.
                    TreeView treeView = dialog.wizard.getTreeView().setNodePtr(ptr);
                    dialog.wizard.setTreeView(treeView);
                    // Marks the selection as changed and commits it at once, which clears the
                    // mappings and replaces the tree view with one rebuilt from the new
                    // destination.
                    lock (dialog.wizard.stateSM)
                    {
                        dialog.changed = true;
                        dialog.selected = dialog.getSelectedPath(dialog.wizard.getTreeView());
                        dialog.wizard.setSelectedPath(dialog.selected, dialog.changed);
                    }
                }

                public bool startDrag(bool special)
                {
                    return false;
                }

                public void expand(TreeNodePtr ptr)
                {
                    TreeView treeView = dialog.wizard.getTreeView();
                    // TreeViewHelper computes the new expanded set for ptr; only the tree view
                    // changes, not the link spec.
                    TreeNodePtrSet expanded = TreeViewHelper.changeExpNodePtrSet(treeView.getExpandedNodes(), ptr);
                    dialog.wizard.setTreeView(treeView.setExpandedNodes(expanded));
                }

                /// <summary>
                /// Double-click has no effect in this tree.
                /// </summary>
                public void handleDoubleClick(TreeNodePtr ptr)
                {
                }

                public void collapse(TreeNodePtr ptr)
                {
                    TreeView treeView = dialog.wizard.getTreeView();
                    // Collapsing removes ptr from the expanded set as TreeViewHelper computes it;
                    // the selection and link spec stay as they are.
                    TreeNodePtrSet expanded = TreeViewHelper.getCollapsedNodePtrSet(treeView.getExpandedNodes(), ptr);
                    treeView = treeView.setExpandedNodes(expanded);
                    dialog.wizard.setTreeView(treeView);
                }
            }
        }

        /// <summary>
        /// Second and last step: one expression field per value parameter and, when the parameter
        /// mapper offers remappers, an entity mapping section. It is built from
        /// ChooseReportDialog.getNext after a destination has been committed.
        /// </summary>
        public class ParamsMappingDialog : WizardStep
        {
            private readonly ReposedReport report;
            private readonly DialogEngine engine;
            private readonly Disposable listener;
            private Proc initialFocusTransferOrNull;
            private CreateLinkWizard wizard;

            public ParamsMappingDialog(CreateLinkWizard wizard)
            {
                this.wizard = wizard;
                report = getReport();
                // Remappers offered for the report's entity parameters; a null result is treated
                // as none.
                DataRemapperArray remappers = wizard.paramMapper.tryGetMappings(CreateLinkWizard.getEntityParamsDef(report));
                if (remappers == null)
                {
                    remappers = DataRemapperArray.EMPTY;
                }
                RemapperDialog remapperDialog = new RemapperDialog(wizard.cFactory, remappers, wizard.erschema, wizard.ufn, wizard.getUFSCompConfig(), wizard.dictionary);
                Model selectedMappersM = remapperDialog.getSelectedMappersModel();
                // The initial mapping is created only when none exists, as on the first visit or
                // after the report changed; on return visits the user's edits are kept.
                if (wizard.getLinkSpec().tryGetParams() == null)
                {
                    ParamMappings initialMapping = CreateLinkWizard.createInitialMapping(report, getSelecterRemappers(selectedMappersM));
                    wizard.setParamsMapping(initialMapping);
                }
                // Registered after the initial mapping exists, because the listener writes through
                // getParamsMapping, which needs non-null mappings.
                listener = registerEntityMappingListener(selectedMappersM);
                CompHandle entityMappingHandle = remapperDialog.getContentHandle();
                // With no remappers, the entity mapping section is left out of the content.
                if (remappers.size() == 0)
                {
                    entityMappingHandle = null;
                }
                engine = new DialogEngine(wizard.cFactory, createContent(entityMappingHandle));
            }

            private Disposable registerEntityMappingListener(Model selectedMappersModel)
            {
                return selectedMappersModel.addListener(new CreateLinkWizard.ParamsMappingDialog.EntityMappingListener(this, selectedMappersModel));
            }

            private SelectedRemapperArray getSelecterRemappers(Model selectedMappersM)
            {
                return (SelectedRemapperArray) selectedMappersM.get();
            }

            private ReposedReport getReport()
            {
                ReposedReportPath dest = wizard.getLinkSpec().getDest();
                ReposedReport rr = wizard.tryGetReport(dest);
                // The destination must resolve to a report; Next on the first step is enabled only
                // when the tree's selection is a report with parameters.
                Err.errN(rr);
                return rr;
            }

            private DialogContent createContent(CompHandle entityMappingHandleOrNull)
            {
                Panel panel = FrameworkCreator.createPanel(new UniLayout(1, 0, 0, 0));
                DialogContent dialog = new DialogContent(wizard.dictionary.get(HeaderDictLabelKeys.getChooseParamsMapping()), panel.getHandle());
                Panel paramsPanel = FrameworkCreator.createPanelWithInsets(Insets.create(5, 5, 5, 5), new UniLayout(1, 0, 0, 0));
                wizard.addValueParamControls(CreateLinkWizard.getValueParamsDef(report), paramsPanel, dialog);
                // Read right after addValueParamControls, which sets the dialog's initial focus to
                // the group of value fields.
                initialFocusTransferOrNull = dialog.tryGetInitalFocusTransfer();
                // The scroll panel is 435 by 213: the wizard size minus 5 horizontally and 137
                // vertically.
                CompHandle scrollPanel = wizard.cFactory.createScrollPanel(paramsPanel.getHandle(), CreateLinkWizard.WIZARD_DIM.getW() - 5, CreateLinkWizard.WIZARD_DIM.getH() - 137);
                CompsHelper.addToPanel(panel, scrollPanel);
                if (entityMappingHandleOrNull != null)
                {
                    CompsHelper.addToPanel(panel, entityMappingHandleOrNull);
                }
                return dialog;
            }

            public Proc tryGetInitialFocusTransfer()
            {
                return initialFocusTransferOrNull;
            }

            public WizardStep getNext()
            {
                // This is the last step and Next is always disabled, so reaching this is an error.
                throw Err.err();
            }

            public WizardStep getPrev()
            {
                // Back builds a new ChooseReportDialog, which rebuilds the tree from the current
                // destination and starts with changed false.
                return new CreateLinkWizard.ChooseReportDialog(wizard);
            }

            public Model getNextEnabled()
            {
                return new ConstModel(java.lang.Boolean.FALSE);
            }

            public Model getPrevEnabled()
            {
                return new ConstModel(java.lang.Boolean.TRUE);
            }

            public Model getOkEnabled()
            {
                return isMappingValidM();
            }

            public void dispose()
            {
                // The listener is stopped before the engine is disposed, so later remapper
                // selection changes no longer write into the wizard state.
                listener.dispose();
                engine.dispose();
            }

            public CompHandle getHeader()
            {
                return engine.getHeaderPanel();
            }

            public CompHandle getContent()
            {
                return engine.getContentPanel();
            }

            private Model isMappingValidM()
            {
                Filter f = new CreateLinkWizard.ParamsMappingDialog.MappingValidFilter(this);
                // OK is enabled while mappings exist and haveErrors finds no error in them.
                return new FilterModel(wizard.getLinkSpecM(), f);
            }

            public WizardStep tryGetAfterOk()
            {
                return null;
            }

            public class EntityMappingListener : Proc
            {
                private CreateLinkWizard.ParamsMappingDialog dialog;
                public readonly Model selectedMappersModel;

                public EntityMappingListener(CreateLinkWizard.ParamsMappingDialog dialog, Model selectedMappersModel)
                {
                    this.dialog = dialog;
                    this.selectedMappersModel = selectedMappersModel;
                }

                public void run()
                {
                    SelectedRemapperArray remappers = dialog.getSelecterRemappers(selectedMappersModel);
                    // Replaces only the entity remappers and keeps the value mappings already
                    // entered.
                    dialog.wizard.setParamsMapping(dialog.wizard.getParamsMapping().setEntityParams(remappers));
                }
            }

            public class MappingValidFilter : Filter
            {
                private CreateLinkWizard.ParamsMappingDialog dialog;

                public MappingValidFilter(CreateLinkWizard.ParamsMappingDialog dialog)
                {
                    this.dialog = dialog;
                }

                public object filter(object o)
                {
                    // Ignores its input and reads the current mappings from the wizard; null
                    // mappings disable OK.
                    ParamMappings mappings = dialog.wizard.getLinkSpec().tryGetParams();
                    object retVal;
                    if (mappings != null)
                    {
                        bool errors = dialog.wizard.haveErrors(mappings.getValueParams(), CreateLinkWizard.getValueParamsDef(dialog.report));
                        retVal = new java.lang.Boolean(!errors);
                    }
                    else retVal = java.lang.Boolean.FALSE;
                    return retVal;
                }
            }
        }

        public class LinkSpecFilter : Filter
        {
            private CreateLinkWizard wizard;

            public LinkSpecFilter(CreateLinkWizard wizard)
            {
                this.wizard = wizard;
            }

            public object filter(object o)
            {
                CreateLinkWizardState state = (CreateLinkWizardState) o;
                // Projects the link spec out of the whole wizard state.
                return state.getLinkSpec();
            }
        }

        public class TreeViewFilter : Filter
        {
            private CreateLinkWizard wizard;

            public TreeViewFilter(CreateLinkWizard wizard)
            {
                this.wizard = wizard;
            }

            public object filter(object o)
            {
                CreateLinkWizardState state = (CreateLinkWizardState) o;
                // Projects the tree view out of the whole wizard state.
                return state.getTreeView();
            }
        }

        public class ValueParamSetter : ArgProc
        {
            private CreateLinkWizard wizard;
            public readonly System.String paramName;

            public ValueParamSetter(CreateLinkWizard wizard, System.String paramName)
            {
                this.wizard = wizard;
                this.paramName = paramName;
            }

            /// <summary>
            /// Replaces the value of one parameter and stores the whole mapping back; through
            /// setLinkSpec this also rebuilds the tree view.
            /// </summary>
            public void run(object exprValue)
            {
                StringInput expr = (StringInput) exprValue;
                ParamMappings mappings = wizard.getParamsMapping();
                mappings = CreateLinkWizard.setValueParam(mappings, paramName, expr);
                wizard.setParamsMapping(mappings);
            }
        }

        public class ValueParamFilter : Filter
        {
            private CreateLinkWizard wizard;
            public readonly System.String paramName;

            public ValueParamFilter(CreateLinkWizard wizard, System.String paramName)
            {
                this.wizard = wizard;
                this.paramName = paramName;
            }

            /// <summary>
            /// Ignores its input and reads the current mappings; the parameter must be present,
            /// which createInitialMapping ensures for every value parameter.
            /// </summary>
            public object filter(object o)
            {
                ParamMappings mappings = wizard.getParamsMapping();
                var valueParams = mappings.getValueParams();
                var mapping = valueParams.tryGet(paramName);
                Err.errN(mapping);
                return mapping.getValue();
            }
        }

        public class StringInputValueFilter : Filter
        {
            private CreateLinkWizard wizard;

            public StringInputValueFilter(CreateLinkWizard wizard)
            {
                this.wizard = wizard;
            }

            public object filter(object o)
            {
                return getValue((StringInput) o);
            }

            /// <summary>
            /// Returns the typed text whether the input is valid, semantically invalid or
            /// syntactically invalid, so the expression creator starts from what the user wrote;
            /// any other state throws.
            /// </summary>
            private System.String getValue(StringInput input)
            {
                System.String retVal;
                if (input.isValid()) retVal = input.asValid();
                else if (input.isSemInvalid()) retVal = input.asSemInvalid().getValue();
                else if (input.isSynInvalid()) retVal = input.asSynInvalid().getValue();
                else throw Err.errM(input);
                return retVal;
            }
        }

        public class ExprCreatedHandler : ExpressionCreatorMM
        {
            private CreateLinkWizard wizard;
            public readonly ArgProc exprSetter;

            public ExprCreatedHandler(CreateLinkWizard wizard, ArgProc exprSetter)
            {
                this.wizard = wizard;
                this.exprSetter = exprSetter;
            }

            /// <summary>
            /// A created expression is stored as valid input, and haveErrors still checks its
            /// syntax and type before OK is enabled.
            /// </summary>
            public void created(System.String expression)
            {
                exprSetter.run(StringInput.createValid(expression));
            }
        }
    }
}
