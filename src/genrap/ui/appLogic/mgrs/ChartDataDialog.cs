/*
 * Lays out a chart data page: a base reference field with expression helper and sort buttons, a
 * labels field, a series list with add and remove buttons, and name and value expression fields
 * for the selected series. Widgets read through FilterModel projections of chartM. The nested
 * setter and Proc classes build a new ChartInputs and pass it to chartSetter. Selection, naming
 * and removal all index the series array with the current index. Helpers for expressions inside
 * the chart share insideChartEnvSM, which SortProc and ExprCreatorProc refresh from the typed base
 * before each run.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.lang.helpers;
using genrap.odl.intf.types.datatypes;
using genrap.odl.intf.types.expr;
using genrap.odl.intf.types.query;
using genrap.reportschema.document;
using genrap.ui.appLogic.comps;
using genrap.ui.appLogic.ctrls.exprcreator;
using genrap.ui.appLogic.ctrls.exprcreator.types;
using genrap.ui.appLogic.dialog;
using genrap.ui.appLogic.dialog.types;
using genrap.ui.appLogic.dialogs;
using genrap.ui.appLogic.helpers;
using genrap.ui.appLogic.intf;
using genrap.ui.appLogic.layouts;
using genrap.ui.appLogic.mgrs.charts;
using genrap.ui.appLogic.mgrs.types;
using genrap.ui.appLogic.resources;
using genrap.ui.compLib.@base;
using genrap.ui.compLib.types;
using genrap.ui.framework;
using genrap.ui.framework.types;
using genrap.ui.lang;
using ocean.@common;
using ocean.models;
using System;
using System.ComponentModel;
using ListItem = genrap.ui.compLib.types.ListItem;

namespace genrap.ui.appLogic.mgrs
{
    /// <summary>
    /// Builds the chart data page of the dialog. Every edit reads the current ChartInputs from
    /// chartM, derives a new value and passes it to chartSetter; nothing is changed in place.
    /// </summary>
    public class ChartDataDialog
    {
        /// <summary>
        /// Parent component handed to each expression helper manager and to the sort dialog.
        /// </summary>
        private readonly ParentComp pc;
        /// <summary>
        /// Supplies every label, the default name and expression of a new series, and the wording
        /// used by the validators. Each get returns a model whose own get yields the value.
        /// </summary>
        private readonly Dictionary dictionary;
        /// <summary>
        /// Creates every widget on the page. It is also passed on to the expression helper managers
        /// and to the sort dialog.
        /// </summary>
        private readonly CompsFactory cFactory;
        /// <summary>
        /// Creates one expression helper for each helper button and one more each time the sort
        /// dialog opens. Each helper is paired with ufsConfM.
        /// </summary>
        private readonly ExpressionCreatorFactory ecFactory;
        /// <summary>
        /// Holds the ChartInputs that every getter filter and setter reads. Its value must already
        /// be a ChartInputs at construction, because getEnv(false) reads the base from it there.
        /// </summary>
        private readonly Model chartM;
        /// <summary>
        /// Each derived ChartInputs leaves this class only through this setter. The widgets show an
        /// edit once chartM reflects it.
        /// </summary>
        private readonly ArgProc chartSetter;
        /// <summary>
        /// Environment for the base expression helper. It is resolved once when the dialog is built
        /// and is never replaced afterwards.
        /// </summary>
        private readonly Model baseChartEnvM;
        /// <summary>
        /// Environment for the helpers inside the chart. Those helpers receive its getModel result,
        /// and set replaces the value just before the sort dialog or a helper opens.
        /// </summary>
        private readonly SimpleModel insideChartEnvSM;
        /// <summary>
        /// Passed unchanged to each expression helper this class creates.
        /// </summary>
        private readonly Model ufsConfM;
        /// <summary>
        /// A constant true model. The input fields and the sort button are therefore never disabled
        /// by this class; only the list and its two buttons have their own rules.
        /// </summary>
        private readonly Model enabled;
        /// <summary>
        /// Resolves the environment behind a typed base reference. A null result makes getEnv fall
        /// back to the text expression.
        /// </summary>
        private readonly SelIntf logic;
        /// <summary>
        /// Used only by the sort dialog opened from SortProc.
        /// </summary>
        private readonly ErrorDialog errorDialog;
        /// <summary>
        /// Provides the outer environment. It also serves as the inner environment whenever the
        /// typed base reference resolves to none.
        /// </summary>
        private readonly ExprTextIntf textExpr;
        /// <summary>
        /// Read only by isAlphaInSeries, to choose the alpha setting for a newly added series.
        /// </summary>
        private readonly ChartDesc desc;
        private const string DUMMY_SERIE_COLOR = "#FFFFFF";
        /// <summary>
        /// Has no owner, so one shared instance serves every expression helper button.
        /// </summary>
        private static readonly Filter INPUT_TO_STRING_FILTER = new InputToStringFilter();
        /// <summary>
        /// Starts as the caller's transfer. After getResult it holds the base field's transfer
        /// instead, so getInitialFocusTransfer returns different values before and after the page
        /// is built.
        /// </summary>
        private Proc initialFocusTransfer;

        /// <summary>
        /// Stores the dependencies and resolves both environments. No widget exists until getResult
        /// is called.
        /// </summary>
        public ChartDataDialog(CompsFactory cFactory, ParentComp pc, Dictionary dictionary, ExpressionCreatorFactory ecFactory, SelIntf logic, ErrorDialog errorDialog, ExprTextIntf textExpr, ChartDesc desc, Model chartM, ArgProc chartSetter, Model ufsConfM, Proc initialFocusTransfer)
            : base()
        {
            // chartM, logic and textExpr must all be assigned before the getEnv calls at the end,
            // because getEnv(false) reads all three.
            this.pc = pc;
            this.dictionary = dictionary;
            this.cFactory = cFactory;
            this.ecFactory = ecFactory;
            this.chartM = chartM;
            this.chartSetter = chartSetter;
            this.ufsConfM = ufsConfM;
            this.enabled = new ConstModel(java.lang.Boolean.TRUE);
            this.textExpr = textExpr;
            this.logic = logic;
            this.errorDialog = errorDialog;
            this.desc = desc;
            this.initialFocusTransfer = initialFocusTransfer;
            // The base environment is fixed once here. The inner environment is a settable model,
            // because it has to follow later edits of the base; see SortProc and ExprCreatorProc.
            this.baseChartEnvM = new ConstModel(this.getEnv(true));
            this.insideChartEnvSM = new SimpleModel(this.getEnv(false));
        }

        /// <summary>
        /// Each call builds a new panel and new widgets over the same models and environments. The
        /// returned content is titled with the chart data header and wraps the panel's handle.
        /// </summary>
        public virtual DialogContent getResult()
        {
            Panel panel = FrameworkCreator.createPanel(new NewGridLayout());
            DialogContent dialogContent = new DialogContent(dictionary.get(HeaderDictLabelKeys.getChartData()), panel.getHandle());
            // The data box has to be added before the focus transfer is set below, because it
            // replaces initialFocusTransfer.
            addChartDataBox(dialogContent, panel);
            addSeriesPanel(dialogContent, panel);
            // At this point initialFocusTransfer is the base field's transfer stored by
            // addChartDataBox, not the one given to the constructor.
            dialogContent.setInitialFocusTransfer(initialFocusTransfer);
            return dialogContent;
        }

        /// <summary>
        /// Returns the constructor's transfer until getResult has run, then the base field's
        /// transfer.
        /// </summary>
        public virtual Proc getInitialFocusTransfer()
        {
            return initialFocusTransfer;
        }

        /// <summary>
        /// Adds the divider, then the series list with its buttons, then the name and expression
        /// fields for the current series.
        /// </summary>
        private void addSeriesPanel(DialogContent content, Panel panel)
        {
            panel.add(cFactory.createDivider(dictionary.get(OtherlabelDictLabelKeys.getChartSeriesDivider())), NewGridLayout.createConstrain(0, 7, 2, 3, LayoutConstsFunc.DIVIDER_INSETS, 1, 0));
            addSeriesListPanel(panel);
            addSerieDataPanel(content, panel);
        }

        /// <summary>
        /// The list and its buttons share one sub-panel, which is then placed as a whole in the
        /// outer grid.
        /// </summary>
        private void addSeriesListPanel(Panel panel)
        {
            Panel panel2 = FrameworkCreator.createPanel(new NewGridLayout());
            // Turns each ChartSerie produced by SeriesConverter into a numbered list row.
            ListFilter function = new SerieListFilter(this);
            // Selection, the add button and the enabled state all go through the chart model, so
            // each change made through chartSetter updates the list.
            ListAction listAction = new ListAction(getCurrentSerieSetter(), getListEnabled(), new FilterModel(chartM, getCurrentSerieGetter()), convertChartSeries(), function);
            // The list is seven rows tall and thirteen characters wide, with an empty context
            // menu.
            CompHandle handle = cFactory.createList(RowGraphicUnit.create(7), CharGraphicUnit.create(13), listAction, new Menu(Menu.ItemArray.ZERO));
            panel2.add(handle, NewGridLayout.createConstrain(0, 2, 0, 1, LayoutConstsFunc.DIVIDER_INDENT_VERT_GROUP_HORIZ_ZERO_INSETS));
            // The add and remove buttons go into the same sub-panel as the list.
            addListButtons(panel2);
            panel.add(panel2.getHandle(), NewGridLayout.createConstrain(0, 2, 3, 7, LayoutConstsFunc.VERT_ZERO_HORIZ_NORMAL_INSETS, 0, 0));
        }

        /// <summary>
        /// Called twice, once for the list and once for the add button, so each gets its own
        /// FilterModel over chartM applying the same rule.
        /// </summary>
        private Model getListEnabled()
        {
            // The list and the add button stay disabled while the current series has an invalid
            // name or expression. This keeps the user from leaving a broken series behind.
            return new FilterModel(chartM, new ListEnabledFilter(this));
        }

        /// <summary>
        /// Shared by the list, add button and remove button filters. Only the current series is
        /// checked, so the verdict changes whenever the current index or that series's inputs
        /// change.
        /// </summary>
        private static bool areSeriesOk(ChartInputs ci)
        {
            // With no series and no current index, the list counts as consistent. Otherwise the
            // current series must have a name and an expression, neither semantically nor
            // syntactically invalid.
            int indexId = ci.getCurrentSerie();
            ChartSerieInputs chartSerieInputs;
            bool result;
            if (indexId < 0 && ci.getSeries().size() == 0)
            {
                result = true;
            }
            else
            {
                chartSerieInputs = ci.getSeries().get(indexId);
                // The name is checked first. When the name is invalid the expression is not
                // inspected, so an expression in an unexpected state throws only when the name is
                // valid.
                if (ChartDataDialog.isInvalid(chartSerieInputs.getName()))
                {
                    result = false;
                }
                else if (ChartDataDialog.isInvalid(chartSerieInputs.getExpr()))
                {
                    result = false;
                }
                else
                {
                    result = true;
                }
            }
            return result;
        }

        /// <summary>
        /// Reports whether a StringInput is semantically or syntactically invalid. areSeriesOk
        /// calls it on the current series's name and expression.
        /// </summary>
        private static bool isInvalid(StringInput input)
        {
            bool result;
            // Valid maps to false, and either kind of invalid maps to true. An input in any other
            // state throws rather than being treated as valid.
            if (input.isValid())
            {
                result = false;
            }
            else if (input.isSemInvalid())
            {
                result = true;
            }
            else if (input.isSynInvalid())
            {
                result = true;
            }
            else
            {
                throw Err.errM(input);
            }
            return result;
        }

        /// <summary>
        /// Builds the add and remove buttons in a ButtonsLayout panel, which is placed inside the
        /// list's sub-panel.
        /// </summary>
        private void addListButtons(Panel panel)
        {
            Panel panel2 = FrameworkCreator.createPanel(new ButtonsLayout(true));
            // The add button shares the list's enabled rule, so no new series can be appended
            // while the current one is invalid. It has no image, no shortcut and no selected
            // state.
            genrap.ui.compLib.@base.Action action = new genrap.ui.compLib.@base.Action(getAddSerieProc(), ImageOption.createNone(), Shortcut.createNone(), dictionary.get(ButtonDictLabelKeys.getChartAddSerie()), getListEnabled(), null);
            CompHandle handle = cFactory.createButton(action, CompsHelper.EMPTY_PROC);
            CompsHelper.addToPanel(panel2, handle);
            // The remove button uses a stricter rule that also needs more than one series.
            genrap.ui.compLib.@base.Action action2 = new genrap.ui.compLib.@base.Action(getRemoveSerieProc(), ImageOption.createNone(), Shortcut.createNone(), dictionary.get(ButtonDictLabelKeys.getChartRemoveSerie()), getRemoveButtonEnabled(), null);
            CompHandle handle2 = cFactory.createButton(action2, CompsHelper.EMPTY_PROC);
            CompsHelper.addToPanel(panel2, handle2);
            panel.add(panel2.getHandle(), NewGridLayout.createConstrain(0, 2, 1, 2, LayoutConstsFunc.DIVIDER_INDENT_VERT_ZERO_HORIZ_ZERO_INSETS));
        }

        /// <summary>
        /// Each call wraps chartM in a new model driven by RemoveEnabledFilter.
        /// </summary>
        private Model getRemoveButtonEnabled()
        {
            return new FilterModel(chartM, new RemoveEnabledFilter(this));
        }

        /// <summary>
        /// Returns a RemoveSerieProc bound to this dialog. On a click it reads chartM and calls
        /// chartSetter.
        /// </summary>
        private Proc getRemoveSerieProc()
        {
            return new RemoveSerieProc(this);
        }

        /// <summary>
        /// Returns an AddSerieProc bound to this dialog, with the same read-then-set flow as
        /// removal.
        /// </summary>
        private Proc getAddSerieProc()
        {
            return new AddSerieProc(this);
        }

        /// <summary>
        /// Decides whether a new series uses an alpha fill, based on the chart description rather
        /// than on the edited inputs.
        /// </summary>
        private bool isAlphaInSeries()
        {
            // The description is the chart as passed in, not the edited series list. Adding or
            // removing series on this page therefore never changes this choice.
            Series series = desc.getSeries();
            bool result;
            if (series.size() > 0)
            {
                // The alpha choice follows the first series. With no series, the default is alpha
                // on.
                result = series.get(0).getFillColor().getIsAlpha();
            }
            else
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// A list selection arrives as an ObjectOption, and CurrentSerieSetter turns the chosen
        /// row's id into the current index.
        /// </summary>
        private ArgProc getCurrentSerieSetter()
        {
            return new CurrentSerieSetter(this);
        }

        /// <summary>
        /// Each read of this model rebuilds the row array from the series currently in chartM.
        /// </summary>
        private Model convertChartSeries()
        {
            Filter filter = new SeriesConverter(this);
            return new FilterModel(chartM, filter);
        }

        /// <summary>
        /// The selected row is the one whose id equals the current index.
        /// </summary>
        private Filter getCurrentSerieGetter()
        {
            return new CurrentSerieGetter(this);
        }

        /// <summary>
        /// The name and expression fields are each fifteen characters wide. Their labels are added
        /// as separate components, which is why both edit boxes are created without a label of
        /// their own.
        /// </summary>
        private void addSerieDataPanel(DialogContent content, Panel panel)
        {
            CharGraphicUnit charGraphicUnit = CharGraphicUnit.create(15);
            InputField inputField = createSerieNameField(charGraphicUnit, content);
            InputField inputField2 = createSerieExprField(charGraphicUnit, content);
            panel.add(cFactory.createTextLabel(dictionary.get(LabelDictLabelKeys.getChartSerieName())), NewGridLayout.createConstrain(2, 3, 3, 4, LayoutConstsFunc.VERT_GROUP_HORIZ_CONN_INSETS, 0, 0));
            panel.add(cFactory.createTextLabel(dictionary.get(LabelDictLabelKeys.getChartSerie())), NewGridLayout.createConstrain(2, 3, 4, 5, LayoutConstsFunc.VERT_ZERO_HORIZ_CONN_INSETS, 0, 0));
            panel.add(EditBox.createWithoutLabel(cFactory, inputField), NewGridLayout.createConstrain(3, 6, 3, 4, LayoutConstsFunc.VERT_GROUP_HORIZ_GROUP_INSETS, 0, 0));
            panel.add(EditBox.createWithoutLabel(cFactory, inputField2), NewGridLayout.createConstrain(3, 6, 4, 5, LayoutConstsFunc.VERT_ZERO_HORIZ_GROUP_INSETS, 0, 0));
        }

        private InputField createSerieNameField(CharGraphicUnit fieldWidth, DialogContent content)
        {
            // The series name may be empty; the value expression and the other fields use the
            // stricter string validator.
            StringValidator stringOrNullValidator = ValidatorHelper.getStringOrNullValidator(ValidatorHelper.EMPTY, dictionary.get(OtherlabelDictLabelKeys.getChartSerieNameObject()), dictionary);
            StringValidator validator = stringOrNullValidator;
            // Bound to SerieNameGetter and SerieNameSetter, so the field always shows and edits
            // whichever series is current. Unlike the expression field, it has no neighbour
            // button.
            return InputField.createStr(getSerieNameGetter(), getSerieNameSetter(), dictionary.get(LabelDictLabelKeys.getChartSerieName()), validator, fieldWidth, enabled, ToStringFilterHelper.getFromAny(), content);
        }

        /// <summary>
        /// Projects the stored name input of the current series from chartM.
        /// </summary>
        private Model getSerieNameGetter()
        {
            return new FilterModel(chartM, new SerieNameGetter(this));
        }

        private ArgProc getSerieNameSetter()
        {
            return new SerieNameSetter(this);
        }

        /// <summary>
        /// Builds the value expression field with an expression helper button beside it. The field
        /// and the button share one getter and one setter.
        /// </summary>
        private InputField createSerieExprField(CharGraphicUnit fieldWidth, DialogContent content)
        {
            Model serieExprGetter = getSerieExprGetter();
            ArgProc serieExprSetter = getSerieExprSetter();
            // Series values are numeric, so the expression helper is asked for a decimal result.
            ExpressionCreatorReturnType paramType = convertType(DataType.createDecimal());
            // false selects the inner environment, so the helper sees the fields of the base as
            // they were at the last refresh.
            CompHandle handle = mkExprCreatorButton(paramType, serieExprGetter, serieExprSetter, false);
            StringValidator validator = ValidatorHelper.getStringValidator(dictionary.get(OtherlabelDictLabelKeys.getChartSerieExprObject()), dictionary);
            Model getter = serieExprGetter;
            ArgProc setter = serieExprSetter;
            Model label = dictionary.get(LabelDictLabelKeys.getChartSerie());
            ToStringFilter toStringFilter = ToStringFilterHelper.getFromAny();
            // The helper button is passed as the neighbour. Helper results reach the model through
            // the same setter as typed text.
            return InputField.createStrWithNeighbour(getter, setter, label, validator, fieldWidth, enabled, toStringFilter, content, handle);
        }

        private ArgProc getSerieExprSetter()
        {
            return new SerieExprSetter(this);
        }

        /// <summary>
        /// Maps a data type to the helper's return type. An error type throws without a message;
        /// any unmapped type throws with the type attached.
        /// </summary>
        private ExpressionCreatorReturnType convertType(DataType paramType)
        {
            ExpressionCreatorReturnType result;
            // Only the decimal branch is reached from this class, through createSerieExprField.
            // The other branches map the remaining data types to their counterparts.
            if (paramType.isInteger())
            {
                result = ExpressionCreatorReturnType.createInteger();
            }
            else if (paramType.isBoolean())
            {
                result = ExpressionCreatorReturnType.createBoolean();
            }
            else if (paramType.isDecimal())
            {
                result = ExpressionCreatorReturnType.createDecimal();
            }
            else if (paramType.isString())
            {
                result = ExpressionCreatorReturnType.createString();
            }
            else if (paramType.isDatetime())
            {
                result = ExpressionCreatorReturnType.createDatetime();
            }
            else
            {
                if (paramType.isError())
                {
                    throw Err.err();
                }
                throw Err.errM(paramType);
            }
            return result;
        }

        /// <summary>
        /// Projects the stored expression input of the current series. The helper button reads the
        /// same value through INPUT_TO_STRING_FILTER.
        /// </summary>
        private Model getSerieExprGetter()
        {
            return new FilterModel(chartM, new SerieExprGetter(this));
        }

        /// <summary>
        /// Builds the base reference and labels rows, thirty characters wide. Each field gets its
        /// own neighbour panel holding the helper buttons.
        /// </summary>
        private void addChartDataBox(DialogContent content, Panel panel)
        {
            CharGraphicUnit charGraphicUnit = CharGraphicUnit.create(30);
            // The base field is created first. Its edit box handle is kept below as the page's
            // initial focus.
            InputField inputField = createBaseField(charGraphicUnit, content);
            InputField.Array array = InputField.Array.EMPTY;
            array = array.add(inputField);
            InputField inputField2 = createLabelsField(charGraphicUnit, content);
            array = array.add(inputField2);
            panel.add(cFactory.createTextLabel(dictionary.get(LabelDictLabelKeys.getChartBaseRef())), NewGridLayout.createConstrain(0, 1, 0, 1, LayoutConstsFunc.DIVIDER_INDENT_VERT_GROUP_HORIZ_CONN_INSETS, 0, 0));
            panel.add(cFactory.createTextLabel(dictionary.get(LabelDictLabelKeys.getChartLabels())), NewGridLayout.createConstrain(0, 1, 1, 2, LayoutConstsFunc.DIVIDER_INDENT_VERT_ZERO_HORIZ_CONN_INSETS, 0, 0));
            CompHandle handle = EditBox.createWithoutLabel(cFactory, inputField);
            panel.add(handle, NewGridLayout.createConstrain(1, 6, 0, 1, LayoutConstsFunc.VERT_GROUP_HORIZ_GROUP_INSETS, 0, 0));
            panel.add(EditBox.createWithoutLabel(cFactory, inputField2), NewGridLayout.createConstrain(1, 6, 1, 2, LayoutConstsFunc.VERT_ZERO_HORIZ_GROUP_INSETS, 0, 0));
            // Focus initially goes to the base field. This overwrites the transfer passed to the
            // constructor, so getResult must call addChartDataBox before setInitialFocusTransfer.
            initialFocusTransfer = handle.getFocusTransfer();
        }

        /// <summary>
        /// The sort button is always enabled, never shown as selected, and shows the ascending sort
        /// icon. A click runs SortProc.
        /// </summary>
        private CompHandle createSortButton()
        {
            Proc handler = new SortProc(this);
            genrap.ui.compLib.@base.Action action = new genrap.ui.compLib.@base.Action(handler, ImageHelper.getImage(IconsFunc.SORT_ASCENDING), Shortcut.createNone(), dictionary.get(ButtonDictLabelKeys.getChartSort()), enabled, new ConstModel(BoolOption.createFalse()));
            genrap.ui.compLib.@base.Action action2 = action;
            return cFactory.createToolbarButton(action2, CompsHelper.EMPTY_PROC);
        }

        /// <summary>
        /// Wraps an expression helper for one field. The helper reads the field's model as text and
        /// writes its result back through exprSetter, and baseExpr chooses between the fixed outer
        /// environment and the refreshed inner one.
        /// </summary>
        private CompHandle mkExprCreatorButton(ExpressionCreatorReturnType paramType, Model exprModel, ArgProc exprSetter, bool baseExpr)
        {
            // Helper results come back through ExprCreatedHandler into exprSetter, for example
            // BaseSetter for the base field or LabelsSetter for the labels field.
            ExpressionCreatorMM expressionCreatorMM = new ExprCreatedHandler(this, exprSetter);
            ExpressionCreatorMM expressionCreatorMM2 = expressionCreatorMM;
            // The helper works on plain text, so the StringInput model is converted to a string
            // before it is passed on.
            Model exprM = new FilterModel(exprModel, ChartDataDialog.INPUT_TO_STRING_FILTER);
            ExpressionCreatorIntf exprCreator = getExprCreator(baseExpr);
            // The manager's own action is used here only for its handler and its display settings,
            // which the wrapping action below reuses.
            ExpressionCreatorMgr expressionCreatorMgr = new ExpressionCreatorMgr(exprM, expressionCreatorMM2, pc, cFactory, CompsHelper.MODEL_TRUE, dictionary, exprCreator, paramType);
            genrap.ui.compLib.@base.Action creatorAction = expressionCreatorMgr.creatorAction;
            // ExprCreatorProc refreshes the inner environment and then runs the manager's original
            // handler.
            Proc handler = new ExprCreatorProc(this, expressionCreatorMgr);
            // Wraps the manager's own action with an environment refresh, while keeping its image,
            // shortcut, label and enabled state.
            genrap.ui.compLib.@base.Action action = new genrap.ui.compLib.@base.Action(handler, creatorAction.image, creatorAction.shortcut, creatorAction.label, creatorAction.enabled, creatorAction.selectedOrNull);
            genrap.ui.compLib.@base.Action action2 = action;
            return cFactory.createToolbarButton(action2, CompsHelper.EMPTY_PROC);
        }

        /// <summary>
        /// The constructor calls this with true and with false, and SortProc and ExprCreatorProc
        /// call it with false. With true the base lookup is skipped, so the outer environment comes
        /// from the text expression or is empty.
        /// </summary>
        private ExtendedEnv getEnv(bool @base)
        {
            ExtendedEnv extendedEnv = null;
            ExtendedEnv result;
            if (!@base)
            {
                // For the inner environment, the base reference currently typed in the chart is
                // tried first. If it yields no environment, this falls back to the text
                // expression's environment, then to an empty one.
                extendedEnv = logic.tryGetExprEnvForBaseRef(InputHelper.getAnything(((ChartInputs)chartM.get()).getBase()));
                if (extendedEnv != null)
                {
                    return extendedEnv;
                }
            }
            // Reached for the outer environment, or for the inner one when the typed base
            // reference gave null.
            extendedEnv = textExpr.tryGetCurrentExprEnv();
            if (extendedEnv != null)
            {
                result = extendedEnv;
            }
            else
            {
                // This is the last resort: an empty query environment with no parameters and an
                // empty expression dictionary, so the expression helper always gets an
                // environment.
                result = ExtendedEnv.create(QueryEnv.create(EnvStack.EMPTY, RSQueryParams.EMPTY, RSQueryValueParams.EMPTY), ExprDict.EMPTY);
            }
            return result;
        }

        /// <summary>
        /// Each call creates a new helper from ecFactory, so every button has its own instance.
        /// </summary>
        private ExpressionCreatorIntf getExprCreator(bool @base)
        {
            ExpressionCreatorIntf result;
            // The base expression is built against the fixed outer environment. Every other
            // expression uses the inner environment model, which is re-set before each helper run.
            if (@base)
            {
                result = ecFactory.create(baseChartEnvM, ufsConfM);
            }
            else
            {
                result = ecFactory.create(insideChartEnvSM.getModel(), ufsConfM);
            }
            return result;
        }

        /// <summary>
        /// The labels field and its helper button share one getter model and one setter. Helper
        /// output is therefore stored the same way as typed input.
        /// </summary>
        private InputField createLabelsField(CharGraphicUnit fieldWidth, DialogContent content)
        {
            Model model = new FilterModel(chartM, new LabelsGetter(this));
            ArgProc argProc = new LabelsSetter(this);
            StringValidator validator = ValidatorHelper.getStringValidator(dictionary.get(OtherlabelDictLabelKeys.getChartLabelsObject()), dictionary);
            return InputField.createStrWithNeighbour(model, argProc, dictionary.get(LabelDictLabelKeys.getChartLabels()), validator, fieldWidth, enabled, ToStringFilterHelper.getFromAny(), content, createLablesNeighbour(model, argProc));
        }

        /// <summary>
        /// Wraps the single helper button in its own panel so it can be passed as the field's
        /// neighbour.
        /// </summary>
        private CompHandle createLablesNeighbour(Model labelsGetter, ArgProc labelsSetter)
        {
            Panel panel = FrameworkCreator.createPanel(new UniLayout(1, 0, 0, 0));
            // Labels accept any value type and are built in the inner environment.
            CompHandle handle = mkExprCreatorButton(ExpressionCreatorReturnType.createValue(), labelsGetter, labelsSetter, false);
            panel.add(handle, ImmOption.createNone());
            return panel.getHandle();
        }

        /// <summary>
        /// Builds the base reference field. Typed edits and helper results both go through
        /// BaseSetter, which also maintains the changed flag.
        /// </summary>
        private InputField createBaseField(CharGraphicUnit fieldWidth, DialogContent content)
        {
            Model model = new FilterModel(chartM, new BaseGetter(this));
            ArgProc argProc = new BaseSetter(this);
            StringValidator validator = ValidatorHelper.getStringValidator(dictionary.get(OtherlabelDictLabelKeys.getChartBaseObject()), dictionary);
            return InputField.createStrWithNeighbour(model, argProc, dictionary.get(LabelDictLabelKeys.getChartBaseRef()), validator, fieldWidth, enabled, ToStringFilterHelper.getFromAny(), content, createBaseNeighbour(model, argProc));
        }

        /// <summary>
        /// Holds the base helper button followed by the sort button, in one panel passed as the
        /// field's neighbour.
        /// </summary>
        private CompHandle createBaseNeighbour(Model baseGetter, ArgProc baseSetter)
        {
            Panel panel = FrameworkCreator.createPanel(new UniLayout(2, 0, 5, 0));
            // Only the base helper gets the entity return type and the fixed outer environment.
            // The sort button sits beside it.
            CompHandle handle = mkExprCreatorButton(ExpressionCreatorReturnType.createEntity(), baseGetter, baseSetter, true);
            panel.add(handle, ImmOption.createNone());
            CompHandle handle2 = createSortButton();
            CompsHelper.addToPanel(panel, handle2);
            return panel.getHandle();
        }

        /// <summary>
        /// Returns a shallow copy made by the runtime's MemberwiseClone, so the copy shares every
        /// model, factory and environment with this dialog.
        /// </summary>
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        [JavaFlags(4227073)]
        public override string ToString()
        {
            return ObjectImpl.jloToString(this);
        }

        /// <summary>
        /// Turns a StringInput model value into its text, which is the form the expression helpers
        /// are given.
        /// </summary>
        [JavaInterfaces("1;ocean/models/Filter;")]
        [JavaFlags(32)]
        [InnerAttribute]
        public class InputToStringFilter : Filter
        {
            public virtual object filter(object o)
            {
                // The cast assumes the wrapped model yields a StringInput, as the base, labels and
                // series expression getters do.
                return InputHelper.getAnything((StringInput)o);
            }

            /// <summary>
            /// Unlike the other nested classes this one keeps no owner, which lets a single static
            /// instance be shared.
            /// </summary>
            public InputToStringFilter()
                : base()
            {
            }

            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [JavaFlags(4227077)]
            public virtual object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }
        }

        /// <summary>
        /// Renders the rows of the series list.
        /// </summary>
        [InnerAttribute]
        [JavaInterfaces("1;genrap/ui/compLib/base/ListFilter;")]
        [JavaFlags(32)]
        public class SerieListFilter : ListFilter
        {
            [JavaFlags(32770)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            private ChartDataDialog owner;

            /// <summary>
            /// Called for each element of the SeriesConverter array. The cast fails for any other
            /// element type.
            /// </summary>
            public virtual ListItem convert(object o)
            {
                ChartSerie chartSerie = (ChartSerie)o;
                // The shown number is one-based: id 0 is displayed as "1. " followed by the label.
                return ListItem.create(StringImpl.valueOf(chartSerie.getId() + 1 + ". ") + chartSerie.getLabel(), chartSerie.getLabel(), null, null);
            }

            public SerieListFilter(ChartDataDialog owner)
                : base()
            {
                this.owner = owner;
                // Dereferencing a null owner makes construction fail at once instead of at first
                // use. The same check appears in every nested class.
                if (owner == null)
                {
                    ObjectImpl.getClass(owner);
                }
            }

            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [JavaFlags(4227077)]
            public virtual object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }
        }

        /// <summary>
        /// Backs the enabled state of both the list and the add button.
        /// </summary>
        [JavaInterfaces("1;ocean/models/Filter;")]
        [JavaFlags(32)]
        [InnerAttribute]
        public class ListEnabledFilter : Filter
        {
            [JavaFlags(32770)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            private ChartDataDialog owner;

            /// <summary>
            /// The rule is boxed as a java.lang.Boolean because model values are objects.
            /// </summary>
            public virtual object filter(object o)
            {
                ChartInputs ci = (ChartInputs)o;
                bool flag = ChartDataDialog.areSeriesOk(ci);
                return new java.lang.Boolean(flag);
            }

            public ListEnabledFilter(ChartDataDialog owner)
                : base()
            {
                this.owner = owner;
                if (owner == null)
                {
                    ObjectImpl.getClass(owner);
                }
            }

            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [JavaFlags(4227077)]
            public virtual object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }
        }

        /// <summary>
        /// Backs the remove button's enabled state.
        /// </summary>
        [JavaInterfaces("1;ocean/models/Filter;")]
        [JavaFlags(32)]
        [InnerAttribute]
        public class RemoveEnabledFilter : Filter
        {
            [JavaFlags(32770)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            private ChartDataDialog owner;

            public virtual object filter(object o)
            {
                ChartInputs ci = (ChartInputs)o;
                bool flag = ChartDataDialog.areSeriesOk(ci);
                int num = ci.getSeries().size();
                int num2;
                // Removal needs a consistent current series and at least two series, so the list
                // can never be emptied through this button. With 1 series the result is false;
                // with 2 valid series it is true.
                if (!flag || num <= 1)
                {
                    num2 = 0;
                }
                else
                {
                    num2 = 1;
                }
                // Convert.ToBoolean turns the 0 or 1 into false or true before it is boxed for the
                // model.
                return new java.lang.Boolean(Convert.ToBoolean(num2));
            }

            public RemoveEnabledFilter(ChartDataDialog owner)
                : base()
            {
                this.owner = owner;
                if (owner == null)
                {
                    ObjectImpl.getClass(owner);
                }
            }

            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [JavaFlags(4227077)]
            public virtual object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }
        }

        /// <summary>
        /// Removes the current series and keeps the current index inside the shortened array.
        /// </summary>
        [JavaInterfaces("1;ocean/common/Proc;")]
        [JavaFlags(32)]
        [InnerAttribute]
        public class RemoveSerieProc : Proc
        {
            [EditorBrowsable(EditorBrowsableState.Never)]
            [JavaFlags(32770)]
            private ChartDataDialog owner;

            /// <summary>
            /// The button is enabled only with two or more series, so at least one series remains
            /// and the clamp below cannot produce -1 from a click. Removing a middle series keeps
            /// the index unchanged, so the next series becomes current. For example, with 3 series
            /// and index 0, the former index 1 becomes current.
            /// </summary>
            public virtual void run()
            {
                ChartInputs chartInputs = (ChartInputs)owner.chartM.get();
                int currentSerie = chartInputs.getCurrentSerie();
                // After removing the last entry, the current index would point one past the end,
                // so it is pulled back to the new last element. For example, with 3 series and
                // current index 2, removal leaves 2 series and the current index becomes 1.
                chartInputs = chartInputs.setSeries(chartInputs.getSeries().remove(currentSerie));
                if (currentSerie >= chartInputs.getSeries().size())
                {
                    chartInputs = chartInputs.setCurrentSerie(chartInputs.getSeries().size() - 1);
                }
                owner.chartSetter.run(chartInputs);
            }

            public RemoveSerieProc(ChartDataDialog owner)
                : base()
            {
                this.owner = owner;
                if (owner == null)
                {
                    ObjectImpl.getClass(owner);
                }
            }

            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [JavaFlags(4227077)]
            public virtual object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }
        }

        /// <summary>
        /// Appends a series built from the dictionary defaults and makes it current.
        /// </summary>
        [JavaInterfaces("1;ocean/common/Proc;")]
        [JavaFlags(32)]
        [InnerAttribute]
        public class AddSerieProc : Proc
        {
            [EditorBrowsable(EditorBrowsableState.Never)]
            [JavaFlags(32770)]
            private ChartDataDialog owner;

            public virtual void run()
            {
                ChartInputs chartInputs = (ChartInputs)owner.chartM.get();
                // The dictionary returns models, and their values are the default name and
                // expression texts.
                string value = (String)owner.dictionary.get(OtherlabelDictLabelKeys.getChartNewSerieName()).get();
                string value2 = (String)owner.dictionary.get(OtherlabelDictLabelKeys.getChartNewSerieExpr()).get();
                // The new series copies its formatting from the last existing series and takes its
                // alpha setting from the first series in the description. Its name and expression
                // are the dictionary defaults, stored as valid inputs.
                ChartSerieInputs value3 = ChartSerieInputs.create(value, StringInput.createValid(value), StringInput.createValid(value2), ChartAlphaFillInput.create(true, "#FFFFFF", ChartConfig.DEFAULT_SERIE_LINE, owner.isAlphaInSeries(), false), ChartDialogHelper.createEmptyFontOption(), chartInputs.getSeries().get(chartInputs.getSeries().size() - 1).getFormatting());
                // add appends at the end. With 3 series the new one sits at index 3, which the
                // next line makes current.
                chartInputs = chartInputs.setSeries(chartInputs.getSeries().add(value3));
                // The newly appended series becomes the current one, so the name and expression
                // fields show it right away.
                chartInputs = chartInputs.setCurrentSerie(chartInputs.getSeries().size() - 1);
                owner.chartSetter.run(chartInputs);
            }

            public AddSerieProc(ChartDataDialog owner)
                : base()
            {
                this.owner = owner;
                if (owner == null)
                {
                    ObjectImpl.getClass(owner);
                }
            }

            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [JavaFlags(4227077)]
            public virtual object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }
        }

        /// <summary>
        /// Maps a list selection back into the current series index.
        /// </summary>
        [JavaInterfaces("1;ocean/common/ArgProc;")]
        [JavaFlags(32)]
        [InnerAttribute]
        public class CurrentSerieSetter : ArgProc
        {
            [EditorBrowsable(EditorBrowsableState.Never)]
            [JavaFlags(32770)]
            private ChartDataDialog owner;

            public virtual void run(object o)
            {
                ChartInputs chartInputs = (ChartInputs)owner.chartM.get();
                ObjectOption objectOption = (ObjectOption)o;
                // Only a selected value changes the current series. No selection leaves the model
                // unchanged, and any other option state throws.
                if (objectOption.isValue())
                {
                    // The id comes from SeriesConverter, where it equals the array position, so it
                    // indexes the same series array.
                    int id = ((ChartSerie)objectOption.asValue()).getId();
                    chartInputs = chartInputs.setCurrentSerie(id);
                    owner.chartSetter.run(chartInputs);
                }
                else
                {
                    if (objectOption.isNone())
                    {
                        return;
                    }
                    throw Err.errM(objectOption);
                }
            }

            public CurrentSerieSetter(ChartDataDialog owner)
                : base()
            {
                this.owner = owner;
                if (owner == null)
                {
                    ObjectImpl.getClass(owner);
                }
            }

            [JavaFlags(4227077)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }
        }

        /// <summary>
        /// Builds the list rows from the chart inputs, one ChartSerie per series.
        /// </summary>
        [JavaInterfaces("1;ocean/models/Filter;")]
        [JavaFlags(32)]
        [InnerAttribute]
        public class SeriesConverter : Filter
        {
            [JavaFlags(32770)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            private ChartDataDialog owner;

            /// <summary>
            /// Only the names are carried over. For two series named A and B the result is
            /// ChartSerie(0, A) followed by ChartSerie(1, B).
            /// </summary>
            public virtual object filter(object o)
            {
                ChartSerieInputsArray chartSerieInputsArray = ((ChartInputs)o).getSeries();
                ChartSerie[] array = null;
                int num = chartSerieInputsArray.size();
                if (num < 0)
                {
                    throw new java.lang.NegativeArraySizeException();
                }
                array = new ChartSerie[num];
                for (int i = 0; i < chartSerieInputsArray.size(); i++)
                {
                    // List ids are positions in the series array. The current series index and the
                    // "n. " prefix in the list both depend on this, so the order must match the
                    // model.
                    array[i] = ChartSerie.create(i, InputHelper.getAnything(chartSerieInputsArray.get(i).getName()));
                }
                return array;
            }

            public SeriesConverter(ChartDataDialog owner)
                : base()
            {
                this.owner = owner;
                if (owner == null)
                {
                    ObjectImpl.getClass(owner);
                }
            }

            [JavaFlags(4227077)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }
        }

        /// <summary>
        /// Supplies the list selection as a value option holding the current series's id and name.
        /// </summary>
        [JavaInterfaces("1;ocean/models/Filter;")]
        [JavaFlags(32)]
        [InnerAttribute]
        public class CurrentSerieGetter : Filter
        {
            [EditorBrowsable(EditorBrowsableState.Never)]
            [JavaFlags(32770)]
            private ChartDataDialog owner;

            public virtual object filter(object o)
            {
                // This reads the chart model directly instead of the filtered argument; the
                // current index must be within the series array.
                ChartInputs chartInputs = (ChartInputs)owner.chartM.get();
                int currentSerie = chartInputs.getCurrentSerie();
                // The result is always a value and never none, so the list has a selected row
                // whenever this model is read.
                return ObjectOption.createValue(ChartSerie.create(currentSerie, InputHelper.getAnything(chartInputs.getSeries().get(currentSerie).getName())));
            }

            public CurrentSerieGetter(ChartDataDialog owner)
                : base()
            {
                this.owner = owner;
                if (owner == null)
                {
                    ObjectImpl.getClass(owner);
                }
            }

            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [JavaFlags(4227077)]
            public virtual object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }
        }

        /// <summary>
        /// Projects the current series's name for the name field.
        /// </summary>
        [JavaInterfaces("1;ocean/models/Filter;")]
        [JavaFlags(32)]
        [InnerAttribute]
        public class SerieNameGetter : Filter
        {
            [JavaFlags(32770)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            private ChartDataDialog owner;

            public virtual object filter(object o)
            {
                ChartInputs chartInputs = (ChartInputs)o;
                // Returns the stored StringInput, valid or not, rather than plain text.
                return chartInputs.getSeries().get(chartInputs.getCurrentSerie()).getName();
            }

            public SerieNameGetter(ChartDataDialog owner)
                : base()
            {
                this.owner = owner;
                if (owner == null)
                {
                    ObjectImpl.getClass(owner);
                }
            }

            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [JavaFlags(4227077)]
            public virtual object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }
        }

        /// <summary>
        /// Writes a new name input into the current series.
        /// </summary>
        [JavaFlags(32)]
        [InnerAttribute]
        [JavaInterfaces("1;ocean/common/ArgProc;")]
        public class SerieNameSetter : ArgProc
        {
            [EditorBrowsable(EditorBrowsableState.Never)]
            [JavaFlags(32770)]
            private ChartDataDialog owner;

            /// <summary>
            /// An invalid input is stored as well. That stored state is what areSeriesOk reads to
            /// disable the list and the add button.
            /// </summary>
            public virtual void run(object o)
            {
                ChartInputs chartInputs = (ChartInputs)owner.chartM.get();
                // Series are replaced immutably: the current entry is rebuilt with the new name
                // and put back at the same index, and then the whole chart inputs object is handed
                // to the setter.
                chartInputs = chartInputs.setSeries(chartInputs.getSeries().put(chartInputs.getCurrentSerie(), chartInputs.getSeries().get(chartInputs.getCurrentSerie()).setName((StringInput)o)));
                owner.chartSetter.run(chartInputs);
            }

            public SerieNameSetter(ChartDataDialog owner)
                : base()
            {
                this.owner = owner;
                if (owner == null)
                {
                    ObjectImpl.getClass(owner);
                }
            }

            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [JavaFlags(4227077)]
            public virtual object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }
        }

        [JavaFlags(32)]
        [InnerAttribute]
        [JavaInterfaces("1;ocean/common/ArgProc;")]
        public class SerieExprSetter : ArgProc
        {
            [JavaFlags(32770)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            private ChartDataDialog owner;

            /// <summary>
            /// Receives typed input from the expression field and also helper output, which
            /// ExprCreatedHandler wraps as valid.
            /// </summary>
            public virtual void run(object o)
            {
                ChartInputs chartInputs = (ChartInputs)owner.chartM.get();
                // Same replace-at-current-index pattern as the name setter, but for the value
                // expression.
                chartInputs = chartInputs.setSeries(chartInputs.getSeries().put(chartInputs.getCurrentSerie(), chartInputs.getSeries().get(chartInputs.getCurrentSerie()).setExpr((StringInput)o)));
                owner.chartSetter.run(chartInputs);
            }

            public SerieExprSetter(ChartDataDialog owner)
                : base()
            {
                this.owner = owner;
                if (owner == null)
                {
                    ObjectImpl.getClass(owner);
                }
            }

            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [JavaFlags(4227077)]
            public virtual object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }
        }

        /// <summary>
        /// Projects the current series's expression for the field and, through
        /// INPUT_TO_STRING_FILTER, for its helper.
        /// </summary>
        [JavaFlags(32)]
        [InnerAttribute]
        [JavaInterfaces("1;ocean/models/Filter;")]
        public class SerieExprGetter : Filter
        {
            [JavaFlags(32770)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            private ChartDataDialog owner;

            public virtual object filter(object o)
            {
                ChartInputs chartInputs = (ChartInputs)o;
                return chartInputs.getSeries().get(chartInputs.getCurrentSerie()).getExpr();
            }

            public SerieExprGetter(ChartDataDialog owner)
                : base()
            {
                this.owner = owner;
                if (owner == null)
                {
                    ObjectImpl.getClass(owner);
                }
            }

            [JavaFlags(4227077)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }
        }

        /// <summary>
        /// Opens the sort order dialog for the base and stores the chosen order.
        /// </summary>
        [JavaInterfaces("1;ocean/common/Proc;")]
        [JavaFlags(32)]
        [InnerAttribute]
        public class SortProc : Proc
        {
            [JavaFlags(32770)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            private ChartDataDialog owner;

            public virtual void run()
            {
                // The sort dialog reads the environment of the current base, so it is refreshed
                // from the model just before the dialog opens. Otherwise field lookups would use
                // the base that was active when the dialog was built.
                owner.insideChartEnvSM.set(owner.getEnv(false));
                ChartInputs chartInputs = (ChartInputs)owner.chartM.get();
                string anything = InputHelper.getAnything(chartInputs.getBase());
                // The offered sort fields are those of the entity named by the base text.
                SortAvailableFields fields = SortAvailableFields.createEntityRef(EntityRef.create(anything));
                // The dialog starts from the stored sort order. It gets a new helper over the
                // inner environment that was just refreshed.
                SortOrderText sortOrderText = SortOrderDialog.tryShow(owner.pc, owner.cFactory, owner.errorDialog, fields, chartInputs.getSortOrder(), owner.dictionary, owner.ecFactory.create(owner.insideChartEnvSM.getModel(), owner.ufsConfM));
                // A null result means the sort dialog was left without a new order, so the chart
                // inputs stay untouched.
                if (sortOrderText != null)
                {
                    // The chosen order replaces the old one whole, and one setter call hands the
                    // new inputs on.
                    chartInputs = chartInputs.setSortOrder(sortOrderText);
                    owner.chartSetter.run(chartInputs);
                }
            }

            public SortProc(ChartDataDialog owner)
                : base()
            {
                this.owner = owner;
                if (owner == null)
                {
                    ObjectImpl.getClass(owner);
                }
            }

            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [JavaFlags(4227077)]
            public virtual object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }
        }

        /// <summary>
        /// Feeds text built in an expression helper into one field's setter.
        /// </summary>
        [JavaInterfaces("1;genrap/ui/appLogic/ctrls/exprcreator/ExpressionCreatorMM;")]
        [JavaFlags(32)]
        [InnerAttribute]
        public class ExprCreatedHandler : ExpressionCreatorMM
        {
            [EditorBrowsable(EditorBrowsableState.Never)]
            [JavaFlags(32770)]
            private ChartDataDialog owner;

            /// <summary>
            /// The setter of the field this helper belongs to, such as SerieExprSetter,
            /// LabelsSetter or BaseSetter.
            /// </summary>
            [JavaFlags(16)]
            public readonly ArgProc setter;

            public virtual void created(string expression)
            {
                // Text produced by the expression helper is stored as a valid input without
                // further checking here.
                setter.run(StringInput.createValid(expression));
            }

            public ExprCreatedHandler(ChartDataDialog owner, ArgProc setter)
                : base()
            {
                this.owner = owner;
                if (owner == null)
                {
                    ObjectImpl.getClass(owner);
                }
                this.setter = setter;
            }

            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [JavaFlags(4227077)]
            public virtual object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }
        }

        /// <summary>
        /// Handler of each helper button. It runs the manager's own action after refreshing the
        /// environment.
        /// </summary>
        [JavaFlags(32)]
        [InnerAttribute]
        [JavaInterfaces("1;ocean/common/Proc;")]
        public class ExprCreatorProc : Proc
        {
            [EditorBrowsable(EditorBrowsableState.Never)]
            [JavaFlags(32770)]
            private ChartDataDialog owner;

            /// <summary>
            /// The manager created in mkExprCreatorButton. Only the handler of its creatorAction is
            /// used here.
            /// </summary>
            [JavaFlags(16)]
            public readonly ExpressionCreatorMgr mgr;

            public virtual void run()
            {
                // Refreshes the shared inner environment before the expression helper runs, so
                // expressions written inside the chart see the fields of the base as it is now
                // rather than as it was at construction.
                owner.insideChartEnvSM.set(owner.getEnv(false));
                mgr.creatorAction.handler.run();
            }

            public ExprCreatorProc(ChartDataDialog owner, ExpressionCreatorMgr mgr)
                : base()
            {
                this.owner = owner;
                if (owner == null)
                {
                    ObjectImpl.getClass(owner);
                }
                this.mgr = mgr;
            }

            [JavaFlags(4227077)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }
        }

        /// <summary>
        /// Projects the labels input for the labels field and its helper.
        /// </summary>
        [JavaInterfaces("1;ocean/models/Filter;")]
        [InnerAttribute]
        [JavaFlags(32)]
        public class LabelsGetter : Filter
        {
            [EditorBrowsable(EditorBrowsableState.Never)]
            [JavaFlags(32770)]
            private ChartDataDialog owner;

            public virtual object filter(object o)
            {
                ChartInputs chartInputs = (ChartInputs)o;
                return chartInputs.getLabels();
            }

            public LabelsGetter(ChartDataDialog owner)
                : base()
            {
                this.owner = owner;
                if (owner == null)
                {
                    ObjectImpl.getClass(owner);
                }
            }

            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [JavaFlags(4227077)]
            public virtual object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }
        }

        /// <summary>
        /// Stores a new labels input. Unlike the base, no changed flag is kept for the labels.
        /// </summary>
        [JavaFlags(32)]
        [InnerAttribute]
        [JavaInterfaces("1;ocean/common/ArgProc;")]
        public class LabelsSetter : ArgProc
        {
            [EditorBrowsable(EditorBrowsableState.Never)]
            [JavaFlags(32770)]
            private ChartDataDialog owner;

            public virtual void run(object o)
            {
                ChartInputs chartInputs = (ChartInputs)owner.chartM.get();
                chartInputs = chartInputs.setLabels((StringInput)o);
                owner.chartSetter.run(chartInputs);
            }

            public LabelsSetter(ChartDataDialog owner)
                : base()
            {
                this.owner = owner;
                if (owner == null)
                {
                    ObjectImpl.getClass(owner);
                }
            }

            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [JavaFlags(4227077)]
            public virtual object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }
        }

        /// <summary>
        /// Projects the base input for the base field and its helper.
        /// </summary>
        [JavaFlags(32)]
        [JavaInterfaces("1;ocean/models/Filter;")]
        [InnerAttribute]
        public class BaseGetter : Filter
        {
            [JavaFlags(32770)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            private ChartDataDialog owner;

            public virtual object filter(object o)
            {
                ChartInputs chartInputs = (ChartInputs)o;
                return chartInputs.getBase();
            }

            public BaseGetter(ChartDataDialog owner)
                : base()
            {
                this.owner = owner;
                if (owner == null)
                {
                    ObjectImpl.getClass(owner);
                }
            }

            [JavaFlags(4227077)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }
        }

        [JavaInterfaces("1;ocean/common/ArgProc;")]
        [JavaFlags(32)]
        [InnerAttribute]
        public class BaseSetter : ArgProc
        {
            [JavaFlags(32770)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            private ChartDataDialog owner;

            public virtual void run(object o)
            {
                // Replaces the base data source expression and records whether it moved away from
                // the reference the chart was opened with.
                ChartInputs chartInputs = (ChartInputs)owner.chartM.get();
                StringInput stringInput = (StringInput)o;
                chartInputs = chartInputs.setBase(stringInput);
                // The base is stored first, whatever its validity. A valid base sets the changed
                // flag only when it differs from the old reference. A semantically or
                // syntactically invalid base always sets the flag. Any other input state throws.
                if (stringInput.isValid())
                {
                    // Comparison with the old base reference ignores case, so retyping the same
                    // reference in different letter case does not mark the base as changed.
                    if (!StringImpl.equalsIgnoreCase(stringInput.asValid(), chartInputs.getOldBaseRef()))
                    {
                        // For example, with an old reference of Orders, typing ORDERS leaves the
                        // flag unchanged and typing Items sets it. Nothing here sets the flag back
                        // to false, so retyping the old reference after a change leaves it set.
                        chartInputs = chartInputs.setBaseChanged(true);
                    }
                }
                else if (stringInput.isSemInvalid() || stringInput.isSynInvalid())
                {
                    chartInputs = chartInputs.setBaseChanged(true);
                }
                else
                {
                    throw Err.errM(stringInput);
                }
                // A single setter call carries both the new base and its flag.
                owner.chartSetter.run(chartInputs);
            }

            public BaseSetter(ChartDataDialog owner)
                : base()
            {
                this.owner = owner;
                if (owner == null)
                {
                    ObjectImpl.getClass(owner);
                }
            }

            [JavaFlags(4227077)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }
        }
    }
}
