/*
 * Runs a modal gap detection dialog whose rules live in a separate impl. Each control event
 * becomes a GapDetectionDlgCmd passed to invoke, which hands the impl the current state, the
 * command and extMM, then keeps the state the impl returns. While it handles a command, the impl
 * calls back through extMM into ExtCmdHandler. ExtCmdHandler updates the SimpleModels the controls
 * are bound to, plus the okEnabled, closeRequested and message fields. The static show builds the
 * dialog, sends the start commands and opens an OK/Cancel dialog whose close handler consults the
 * impl. On OK it converts the final state into a GapDetectionSetup.
 */
namespace genrap.ui.appLogic.mgrs
{
	/// <summary>
	/// The gap detection dialog over GapDetectionDlgNianioImpl: every control sends a
	/// GapDetectionDlgCmd, the state comes back from the impl and the GapDetectionDlgExtCmd it
	/// emits drive the models of the controls. OK gives a GapDetectionSetup built from the state,
	/// Cancel gives none.
	/// </summary>
	public class GapDetectionDlg
	{
		private readonly genrap.ui.framework.ParentComp pc;

		private readonly genrap.ui.compLib.@base.CompsFactory cf;

		private readonly genrap.ui.brireRelmpLib.@base.BrireRelmpsFactory gFactory;

		private readonly string[] fontsName;

		private readonly ocean.models.Model userColorM;

		private readonly genrap.logic.intf.appliers.ConfigCmd.MMIntf configMM;

		private readonly genrap.odl.intf.types.query.ExtendedEnv env;

		private readonly genrap.logic.intf.types.FilterAvailableFields avlFields;

		private readonly genrap.ui.appLogic.filter.FilterMgr.EntityIntf entityIntf;

		private readonly genrap.ui.appLogic.filter.FilterMgr.EntityLabelIntf entityLabelIntf;

		private readonly genrap.ui.lang.Dictionary dictionary;

		/// <summary>
		/// Holds the dialog rules. invoke passes it the state and keeps the state it returns, and
		/// the impl reports changes to the controls only through extMM.
		/// </summary>
		private readonly genrap.ui.appLogic.mgrs.analysis.GapDetectionDlgNianioIntf nianio;

		/// <summary>
		/// Wraps an ExtCmdHandler bound to this dialog. It is the sink the impl receives on every
		/// invoke.
		/// </summary>
		private readonly genrap.ui.appLogic.mgrs.types.GapDetectionDlgExtCmd.MM extMM;

		/// <summary>
		/// The current dialog state. Only invoke and showFormatDialog replace it, and mkSetup reads
		/// it when OK is chosen.
		/// </summary>
		private genrap.ui.appLogic.mgrs.types.GapDetectionDlgState state;

		/// <summary>
		/// Value models bound to the controls in createPanel. The starting values below hold only
		/// until the impl's callbacks write them.
		/// </summary>
		private readonly ocean.models.SimpleModel fieldSM = new ocean.models.SimpleModel(null);

		private readonly ocean.models.SimpleModel exprTextSM = new ocean.models.SimpleModel("");

		private readonly ocean.models.SimpleModel gapTextSM = new ocean.models.SimpleModel("");

		private readonly ocean.models.SimpleModel datePartSM = new ocean.models.SimpleModel(genrap.odl.intf.types.expr.DatePart.createDay());

		private readonly ocean.models.SimpleModel colorSM = new ocean.models.SimpleModel(genrap.ui.compLib.types.ChoosedColorOption.createNone());

		/// <summary>
		/// The two panel models start as true and false, matching the fields panel of the initial
		/// state. They also act as the enabled models of the field combo and of the expression box
		/// and creator button.
		/// </summary>
		private readonly ocean.models.SimpleModel fieldPanelSM = new ocean.models.SimpleModel(java.lang.Boolean.TRUE);

		private readonly ocean.models.SimpleModel exprPanelSM = new ocean.models.SimpleModel(java.lang.Boolean.FALSE);

		private readonly ocean.models.SimpleModel selectSM = new ocean.models.SimpleModel(java.lang.Boolean.FALSE);

		private readonly ocean.models.SimpleModel filterSM = new ocean.models.SimpleModel(java.lang.Boolean.FALSE);

		private readonly ocean.models.SimpleModel showGapSM = new ocean.models.SimpleModel(java.lang.Boolean.FALSE);

		private readonly ocean.models.SimpleModel showGapRangeSM = new ocean.models.SimpleModel(java.lang.Boolean.FALSE);

		private readonly ocean.models.SimpleModel nullAsGapSM = new ocean.models.SimpleModel(java.lang.Boolean.FALSE);

		private readonly ocean.models.SimpleModel gapEnableSM = new ocean.models.SimpleModel(java.lang.Boolean.TRUE);

		/// <summary>
		/// The date-part combo starts disabled and stays so until the impl calls setDataTypeEnable.
		/// </summary>
		private readonly ocean.models.SimpleModel dataTypeEnableSM = new ocean.models.SimpleModel(java.lang.Boolean.FALSE);

		private readonly ocean.models.SimpleModel selectOptionsEnableSM = new ocean.models.SimpleModel(java.lang.Boolean.TRUE);

		private readonly ocean.models.SimpleModel addOptionsEnableSM = new ocean.models.SimpleModel(java.lang.Boolean.TRUE);

		/// <summary>
		/// Set by setOkEnable and setOkDisable. While it is false, checkClose refuses to close
		/// without asking the impl.
		/// </summary>
		private bool okEnabled = true;

		/// <summary>
		/// Written by the impl's close or cancel callback during an OkPressed invoke. checkClose
		/// resets it first, so a value from an earlier press is not reused.
		/// </summary>
		private bool closeRequested = false;

		/// <summary>
		/// The current message and its colour. showMsg combines the two, so a change to either one
		/// redraws the header.
		/// </summary>
		private genrap.ui.appLogic.mgrs.types.Msgs msg = genrap.ui.appLogic.mgrs.types.Msgs.createInfo();

		private genrap.ui.appLogic.mgrs.types.MsgColor msgColor = genrap.ui.appLogic.mgrs.types.MsgColor.createBlack();

		private readonly genrap.ui.appLogic.ctrls.exprcreator.ExpressionCreatorMgr ecMgr;

		/// <summary>
		/// Assigned in the constructor after createPanel. showMsg does nothing while it is null.
		/// </summary>
		private readonly genrap.ui.appLogic.dialog.DialogEngine engine;

		// GapDetectionDlg(ParentComp pc, CompsFactory cf, BrireRelmpsFactory gFactory, String[] fontsName, Model userColorM, ConfigCmd.MMIntf configMM, ExpressionCreatorFactory ecFact, ExtendedEnv env, Model ufsConfM, FilterAvailableFields avlFields, FilterMgr.EntityIntf entityIntf, FilterMgr.EntityLabelIntf entityLabelIntf, Dictionary dictionary, ValueRefExpr startExpr)
		private GapDetectionDlg(genrap.ui.framework.ParentComp pc, genrap.ui.compLib.@base.CompsFactory cf, genrap.ui.brireRelmpLib.@base.BrireRelmpsFactory gFactory, string[] fontsName, ocean.models.Model userColorM, genrap.logic.intf.appliers.ConfigCmd.MMIntf configMM, genrap.ui.appLogic.ctrls.exprcreator.ExpressionCreatorFactory ecFact, genrap.odl.intf.types.query.ExtendedEnv env, ocean.models.Model ufsConfM, genrap.logic.intf.types.FilterAvailableFields avlFields, genrap.ui.appLogic.filter.FilterMgr.EntityIntf entityIntf, genrap.ui.appLogic.filter.FilterMgr.EntityLabelIntf entityLabelIntf, genrap.ui.lang.Dictionary dictionary, genrap.logic.intf.types.ValueRefExpr startExpr)
		{
			this.pc = pc;
			this.cf = cf;
			this.gFactory = gFactory;
			this.fontsName = fontsName;
			this.userColorM = userColorM;
			this.configMM = configMM;
			this.env = env;
			this.avlFields = avlFields;
			this.entityIntf = entityIntf;
			this.entityLabelIntf = entityLabelIntf;
			this.dictionary = dictionary;
			// The impl and the callback sink must exist before any invoke, and the constructor's
			// start commands below use both.
			this.nianio = new genrap.ui.appLogic.mgrs.analysis.GapDetectionDlgNianioImpl(entityIntf);
			this.extMM = genrap.ui.appLogic.mgrs.types.GapDetectionDlgExtCmd.MMConv.asSimple(new ExtCmdHandler(this));
			// The style starts empty: the mark colour and the font come from the colour selector
			// and the format dialog.
			genrap.reportschema.document.RSStyleModifier style = genrap.reportschema.document.RSStyleModifier.create(genrap.reportschema.document.RSFontModifier.create(null, null, null, null, null, null, null, null, null, null, null), null, null, null);
			// The start commands below begin from this state. createSetField then passes startExpr
			// to the impl again rather than relying on the state alone.
			this.state = genrap.ui.appLogic.mgrs.types.GapDetectionDlgState.create(genrap.ui.appLogic.mgrs.types.ResultType.createSelect(), 1, false, false, false, genrap.odl.intf.types.query.DataTypeExt.createError(), style, genrap.ui.appLogic.mgrs.types.ActivePanel.createFields(), genrap.ui.appLogic.mgrs.types.Field.createValueRef(startExpr), null, true, true, true);
			// The expression creator sees the fixed env through a ConstModel, and the ufsConfM
			// model as given.
			genrap.ui.appLogic.ctrls.exprcreator.ExpressionCreatorIntf ecIntf = ecFact.create(new ocean.models.ConstModel(env), ufsConfM);
			// The creator manager is given exprTextSM, exprPanelSM and ExprCreatedHandler, so a
			// created expression comes back into the dialog as a SetExpr command.
			this.ecMgr = new genrap.ui.appLogic.ctrls.exprcreator.ExpressionCreatorMgr(exprTextSM.getModel(), new ExprCreatedHandler(this), pc, cf, exprPanelSM.getModel(), dictionary, ecIntf, genrap.ui.appLogic.ctrls.exprcreator.types.ExpressionCreatorReturnType.createValue());
			// createPanel has to run here, before engine is assigned, because the content is built
			// from its handle. The header starts with the same info text that showMsg uses for an
			// Info message.
			genrap.ui.appLogic.dialog.DialogContent content = new genrap.ui.appLogic.dialog.DialogContent(dictionary.get(genrap.lang.helpers.HeaderDictLabelKeys.getAnalysisGapDetectionDialogInfo()), this.createPanel().getHandle());
			this.engine = new genrap.ui.appLogic.dialog.DialogEngine(cf, content);
			// The controls show the starting state: the message line, the start field with the
			// enable flags of its type, the gap, the mark result and the field panel.
			this.invoke(genrap.ui.appLogic.mgrs.types.GapDetectionDlgCmd.createStart());
			this.invoke(genrap.ui.appLogic.mgrs.types.GapDetectionDlgCmd.createSetField(startExpr));
			// The gap text is the state's gap as a decimal string, for example "1" for a gap of 1.
			// It is sent the same way TextSetter sends typed gap text.
			this.invoke(genrap.ui.appLogic.mgrs.types.GapDetectionDlgCmd.createSetGapValue(java.lang.Integer.toString(state.getGap())));
			// selectSM starts false, so this command is what lets the impl mark the select radio
			// through its selectResult callback.
			this.invoke(genrap.ui.appLogic.mgrs.types.GapDetectionDlgCmd.createSelectResult(genrap.ui.appLogic.mgrs.types.ResultType.createSelect()));
			this.invoke(genrap.ui.appLogic.mgrs.types.GapDetectionDlgCmd.createShowFieldPanel());
		}

		// GapDetectionResult show(ParentComp pc, CompsFactory cf, BrireRelmpsFactory gFactory, String[] fontsName, Model userColorM, ConfigCmd.MMIntf configMM, ExpressionCreatorFactory ecFact, ExtendedEnv env, Model ufsConfM, FilterAvailableFields avlFields, FilterMgr.EntityIntf entityIntf, FilterMgr.EntityLabelIntf entityLabelIntf, Dictionary dictionary, ValueRefExpr startExpr)
		public static genrap.logic.intf.appliers.GapDetectionResult show(genrap.ui.framework.ParentComp pc, genrap.ui.compLib.@base.CompsFactory cf, genrap.ui.brireRelmpLib.@base.BrireRelmpsFactory gFactory, string[] fontsName, ocean.models.Model userColorM, genrap.logic.intf.appliers.ConfigCmd.MMIntf configMM, genrap.ui.appLogic.ctrls.exprcreator.ExpressionCreatorFactory ecFact, genrap.odl.intf.types.query.ExtendedEnv env, ocean.models.Model ufsConfM, genrap.logic.intf.types.FilterAvailableFields avlFields, genrap.ui.appLogic.filter.FilterMgr.EntityIntf entityIntf, genrap.ui.appLogic.filter.FilterMgr.EntityLabelIntf entityLabelIntf, genrap.ui.lang.Dictionary dictionary, genrap.logic.intf.types.ValueRefExpr startExpr)
		{
			// A new dialog object is built for each call, so no state or model value carries over
			// between showings.
			GapDetectionDlg dlg = new GapDetectionDlg(pc, cf, gFactory, fontsName, userColorM, configMM, ecFact, env, ufsConfM, avlFields, entityIntf, entityLabelIntf, dictionary, startExpr);
			return dlg.show();
		}

		// GapDetectionResult show()
		private genrap.logic.intf.appliers.GapDetectionResult show()
		{
			// DialogCloseHandler's answer decides whether a close request goes through, so OK can
			// leave the dialog open.
			genrap.ui.appLogic.dialog.types.DialogResult result = genrap.ui.appLogic.dialog.OkCancelDialog.show(pc, cf, dictionary.get(genrap.lang.helpers.TitleDictLabelKeys.getAnalysisGapDetectionDialog()), engine, new DialogCloseHandler(this), dictionary);
			genrap.logic.intf.appliers.GapDetectionResult ret;
			if (result.isOK())
			{
				// mkSetup reads only the final state, so OK sends no further command to the impl.
				ret = genrap.logic.intf.appliers.GapDetectionResult.createGapDetectionSetup(this.mkSetup());
			}
			else
			{
				if (result.isCANCEL())
				{
					// Cancel is passed to the impl before None is returned, so it can run its own
					// cancel handling.
					this.invoke(genrap.ui.appLogic.mgrs.types.GapDetectionDlgCmd.createCancel());
					ret = genrap.logic.intf.appliers.GapDetectionResult.createNone();
				}
				else
				{
					// Only OK and CANCEL are expected here, and any other result is raised as an
					// error.
					throw ocean.common.Err.errM(result);
				}
			}

			return ret;
		}

		// void invoke(GapDetectionDlgCmd cmd)
		private void invoke(genrap.ui.appLogic.mgrs.types.GapDetectionDlgCmd cmd)
		{
			// The impl gets the current state and the sink for its callbacks, and the state it
			// returns replaces the field.
			state = nianio.invoke(state, cmd, extMM);
		}

		/// <summary>
		/// OK closes only while the impl allows it; a blocked OK leaves the error message shown.
		/// </summary>
		// boolean checkClose()
		private bool checkClose()
		{
			if (!okEnabled)
			{
				// A disabled OK returns false without sending OkPressed to the impl.
				return false;
			}

			// Reset first, because only a close callback during the OkPressed command below sets
			// it true. The result therefore reflects this press alone.
			closeRequested = false;
			this.invoke(genrap.ui.appLogic.mgrs.types.GapDetectionDlgCmd.createOkPressed());
			return closeRequested;
		}

		/// <summary>
		/// A field picked from the list is detected as a field when it is an attribute reference;
		/// a variable reference and a typed expression are detected as expressions over the
		/// entity of the available fields.
		/// </summary>
		// GapDetectionSetup mkSetup()
		private genrap.logic.intf.appliers.GapDetectionSetup mkSetup()
		{
			genrap.ui.appLogic.mgrs.types.Field field = state.getField();
			genrap.logic.intf.appliers.DetectionType detection;
			// An attribute reference becomes a field detection directly, with no parsing.
			if (field.isValueRef() && field.asValueRef().isAttrRefExpr())
			{
				detection = genrap.logic.intf.appliers.DetectionType.createField(field.asValueRef().asAttrRefExpr());
			}
			else
			{
				genrap.odl.intf.types.expr.ValueExpr expr;
				if (field.isValueRef())
				{
					// Apart from attribute references, a value reference must be a RefExpr, and
					// anything else is raised as an error.
					if (!field.asValueRef().isRefExpr())
					{
						throw ocean.common.Err.errM(field);
					}
					// A variable reference is detected by expression: the entity interface parses
					// its id. A null from this parse, or from the state's expression below, is
					// raised as an error.
					expr = entityIntf.tryParse(field.asValueRef().asRefExpr().getId());
				}
				else
				{
					expr = state.tryGetExpr();
				}
				if (expr == null)
				{
					throw ocean.common.Err.errM(field);
				}
				// Expression detection also carries the entity name, which is "" when no entity is
				// available, and the env.
				detection = genrap.logic.intf.appliers.DetectionType.mkExpr(expr, this.getEntityName(), env);
			}

			genrap.logic.intf.appliers.PresentingType presenting;
			// Select marks the gaps with the current style, filter carries no style, and any other
			// result type is an error.
			if (state.getResultType().isSelect())
			{
				presenting = genrap.logic.intf.appliers.PresentingType.createSelect(state.getStyleModifier());
			}
			else
			{
				if (state.getResultType().isFilter())
				{
					presenting = genrap.logic.intf.appliers.PresentingType.createFilter();
				}
				else
				{
					throw ocean.common.Err.errM(state.getResultType());
				}
			}

			// The three option flags are copied from the state in the order
			// AdditionalOptions.create takes them.
			genrap.logic.intf.appliers.AdditionalOptions options = genrap.logic.intf.appliers.AdditionalOptions.create(state.getShowGapValue(), state.getShowGapRange(), state.getNullAsGap());
			// The gap column titles come from the dictionary of the current language, so the setup
			// carries text ready for display.
			string gapTitle = (string)dictionary.get(genrap.lang.helpers.TitleDictLabelKeys.getAnalysisGapDetectionGap()).get();
			string gapRangeTitle = (string)dictionary.get(genrap.lang.helpers.TitleDictLabelKeys.getAnalysisGapDetectionGapRange()).get();
			return genrap.logic.intf.appliers.GapDetectionSetup.create(detection, state.getGap(), presenting, options, state.getDataType(), gapTitle, gapRangeTitle);
		}

		// String getEntityName()
		private string getEntityName()
		{
			genrap.logic.intf.types.EntityField entity = avlFields.tryGetEntity();
			if (entity == null)
			{
				// When the available fields have no entity, the name is empty rather than null.
				return "";
			}
			return entity.getType().getEntityName();
		}

		// Panel createPanel()
		private genrap.ui.framework.Panel createPanel()
		{
			// The dialog body holds the kind radios, the field row, the expression row, the gap
			// row, the presentation label and row, the options label and the three option boxes,
			// added in that order.
			genrap.ui.framework.Panel panel = genrap.ui.framework.FrameworkCreator.createPanel(new genrap.ui.appLogic.layouts.UniLayout(1, 0, 10, 4));
			// Field or expression: the radio pair switches the active panel.
			genrap.ui.framework.Panel kindPanel = this.createRowPanel();
			// Both radios are always enabled through MODEL_TRUE. Their selection follows the panel
			// models, which change only when the impl sends showFieldPanel or showExprPanel back,
			// not on the click itself.
			this.addToPanel(kindPanel, cf.createRadioButton(this.mkAction(new CmdProc(this, genrap.ui.appLogic.mgrs.types.GapDetectionDlgCmd.createShowFieldPanel()), dictionary.get(genrap.lang.helpers.ControlconstDictLabelKeys.getAnalysisGapDetectionToolbarField()), genrap.ui.appLogic.helpers.CompsHelper.MODEL_TRUE, fieldPanelSM.getModel()), genrap.ui.appLogic.helpers.CompsHelper.EMPTY_PROC));
			this.addToPanel(kindPanel, cf.createRadioButton(this.mkAction(new CmdProc(this, genrap.ui.appLogic.mgrs.types.GapDetectionDlgCmd.createShowExprPanel()), dictionary.get(genrap.lang.helpers.ControlconstDictLabelKeys.getAnalysisGapDetectionToolbarExpression()), genrap.ui.appLogic.helpers.CompsHelper.MODEL_TRUE, exprPanelSM.getModel()), genrap.ui.appLogic.helpers.CompsHelper.EMPTY_PROC));
			this.addToPanel(panel, kindPanel.getHandle());
			genrap.ui.framework.Panel fieldPanel = this.createRowPanel();
			this.addToPanel(fieldPanel, cf.createTextLabel(dictionary.get(genrap.lang.helpers.LabelDictLabelKeys.getAnalysisGapDetectionDialogEditField())));
			// The field list is copied into an array once, so the combo's ConstModel does not
			// follow later changes to avlFields.
			genrap.logic.intf.types.ValueRefExpr[] fields = new genrap.logic.intf.types.ValueRefExpr[avlFields.getVarRefs().size()];
			for (int i = 0; i < fields.Length; i++)
			{
				fields[i] = avlFields.getVarRefs().get(i);
			}
			// The combo takes fieldPanelSM and fieldSM as its models, labels the copied fields
			// through FieldListFilter and sends a pick through FieldSetter.
			genrap.ui.compLib.@base.ListAction fieldAction = new genrap.ui.compLib.@base.ListAction(new FieldSetter(this), fieldPanelSM.getModel(), fieldSM.getModel(), new ocean.models.ConstModel(fields), new FieldListFilter(this));
			this.addToPanel(fieldPanel, cf.createComboBox(fieldAction, genrap.ui.appLogic.helpers.CompsHelper.EMPTY_PROC, genrap.ui.framework.types.CharGraphicUnit.create(30)));
			this.addToPanel(panel, fieldPanel.getHandle());
			genrap.ui.framework.Panel exprPanel = this.createRowPanel();
			// The expression box shares exprPanelSM with the creator button, so both follow the
			// active panel. Its TextSetter is built with false, so edits go to the impl as
			// SetExpr.
			this.addToPanel(exprPanel, cf.createTextBox(genrap.ui.framework.types.RowGraphicUnit.create(1), genrap.ui.framework.types.CharGraphicUnit.create(30), exprTextSM.getModel(), new TextSetter(this, false), exprPanelSM.getModel()));
			genrap.ui.compLib.@base.Action creator = ecMgr.creatorAction;
			// Keeps the creator action's image, shortcut and label but swaps its proc. A press
			// therefore goes through the impl as ShowExprCreator, and the creator opens only on
			// the showExprCreator callback.
			genrap.ui.compLib.@base.Action creatorBtn = new genrap.ui.compLib.@base.Action(new CmdProc(this, genrap.ui.appLogic.mgrs.types.GapDetectionDlgCmd.createShowExprCreator()), creator.image, creator.shortcut, creator.label, exprPanelSM.getModel(), null);
			this.addToPanel(exprPanel, cf.createToolbarButton(creatorBtn, genrap.ui.appLogic.helpers.CompsHelper.EMPTY_PROC));
			this.addToPanel(panel, exprPanel.getHandle());
			// Gap and the date unit it is counted in.
			genrap.ui.framework.Panel gapPanel = this.createRowPanel();
			this.addToPanel(gapPanel, cf.createTextLabel(dictionary.get(genrap.lang.helpers.LabelDictLabelKeys.getAnalysisGapDetectionDialogEditGap())));
			// A TextSetter built with true sends edits as gap values, and gapEnableSM lets the
			// impl disable the box.
			this.addToPanel(gapPanel, cf.createTextBox(genrap.ui.framework.types.RowGraphicUnit.create(1), genrap.ui.framework.types.CharGraphicUnit.create(8), gapTextSM.getModel(), new TextSetter(this, true), gapEnableSM.getModel()));
			this.addToPanel(gapPanel, cf.createTextLabel(dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getAnalysisGapDetectionDialogEditGapSubject())));
			this.addToPanel(gapPanel, cf.createTextLabel(dictionary.get(genrap.lang.helpers.LabelDictLabelKeys.getAnalysisGapDetectionDialogEditDatepart())));
			// Six units, from year down to second. datePartSM starts at day.
			genrap.odl.intf.types.expr.DatePart[] parts = new genrap.odl.intf.types.expr.DatePart[] { genrap.odl.intf.types.expr.DatePart.createYear(), genrap.odl.intf.types.expr.DatePart.createMonth(), genrap.odl.intf.types.expr.DatePart.createDay(), genrap.odl.intf.types.expr.DatePart.createHour(), genrap.odl.intf.types.expr.DatePart.createMinute(), genrap.odl.intf.types.expr.DatePart.createSecond() };
			genrap.ui.compLib.@base.ListAction partAction = new genrap.ui.compLib.@base.ListAction(new DatePartSetter(this), dataTypeEnableSM.getModel(), datePartSM.getModel(), new ocean.models.ConstModel(parts), new DatePartListFilter(this));
			this.addToPanel(gapPanel, cf.createComboBox(partAction, genrap.ui.appLogic.helpers.CompsHelper.EMPTY_PROC, genrap.ui.framework.types.CharGraphicUnit.create(12)));
			this.addToPanel(panel, gapPanel.getHandle());
			// Presentation: mark the gaps with a style, or filter the rows.
			this.addToPanel(panel, cf.createTextLabel(dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getAnalysisGapDetectionDialogPresentation())));
			genrap.ui.framework.Panel presPanel = this.createRowPanel();
			this.addToPanel(presPanel, cf.createRadioButton(this.mkAction(new CmdProc(this, genrap.ui.appLogic.mgrs.types.GapDetectionDlgCmd.createSelectResult(genrap.ui.appLogic.mgrs.types.ResultType.createSelect())), dictionary.get(genrap.lang.helpers.TooltipDictLabelKeys.getAnalysisGapDetectionDialogPresentationMark()), genrap.ui.appLogic.helpers.CompsHelper.MODEL_TRUE, selectSM.getModel()), genrap.ui.appLogic.helpers.CompsHelper.EMPTY_PROC));
			// The colour selector and the format button share selectOptionsEnableSM, so the impl
			// enables or disables the mark options together. User colours reach the selector
			// through UserColorsFilter over userColorM.
			genrap.ui.framework.CompHandle colorSel = cf.createColorSel(pc, colorSM.getModel(), new ocean.models.FilterModel(userColorM, new UserColorsFilter()), new ColorSetter(this), selectOptionsEnableSM.getModel(), genrap.ui.appLogic.helpers.ColorHelper.DEFAULT_BG_COLOR_OPT, genrap.ui.appLogic.helpers.ColorHelper.getBaseRGBColors(), genrap.ui.appLogic.helpers.CompsHelper.EMPTY_PROC, dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getDefaultColours()), dictionary, 90);
			this.addToPanel(presPanel, colorSel);
			this.addToPanel(presPanel, cf.createButton(this.mkAction(new CmdProc(this, genrap.ui.appLogic.mgrs.types.GapDetectionDlgCmd.createFormatPressed()), dictionary.get(genrap.lang.helpers.TooltipDictLabelKeys.getAnalysisGapDetectionDialogPresentationFormat()), selectOptionsEnableSM.getModel(), null), genrap.ui.appLogic.helpers.CompsHelper.EMPTY_PROC));
			this.addToPanel(presPanel, cf.createRadioButton(this.mkAction(new CmdProc(this, genrap.ui.appLogic.mgrs.types.GapDetectionDlgCmd.createSelectResult(genrap.ui.appLogic.mgrs.types.ResultType.createFilter())), dictionary.get(genrap.lang.helpers.TooltipDictLabelKeys.getAnalysisGapDetectionDialogPresentationFilter()), genrap.ui.appLogic.helpers.CompsHelper.MODEL_TRUE, filterSM.getModel()), genrap.ui.appLogic.helpers.CompsHelper.EMPTY_PROC));
			this.addToPanel(panel, presPanel.getHandle());
			// Additional columns and the null rule.
			this.addToPanel(panel, cf.createTextLabel(dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getAnalysisGapDetectionDialogAddOptionsInfo())));
			// The three option boxes share addOptionsEnableSM, and each one sends its own toggle
			// command. Their checked state shows the models the impl sets.
			this.addToPanel(panel, cf.createCheckBox(this.mkAction(new CmdProc(this, genrap.ui.appLogic.mgrs.types.GapDetectionDlgCmd.createSetShowGap()), dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getAnalysisGapDetectionDialogAddOptionsGap()), addOptionsEnableSM.getModel(), showGapSM.getModel()), genrap.ui.appLogic.helpers.CompsHelper.EMPTY_PROC));
			this.addToPanel(panel, cf.createCheckBox(this.mkAction(new CmdProc(this, genrap.ui.appLogic.mgrs.types.GapDetectionDlgCmd.createSetShowGapRange()), dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getAnalysisGapDetectionDialogAddOptionsGapRange()), addOptionsEnableSM.getModel(), showGapRangeSM.getModel()), genrap.ui.appLogic.helpers.CompsHelper.EMPTY_PROC));
			this.addToPanel(panel, cf.createCheckBox(this.mkAction(new CmdProc(this, genrap.ui.appLogic.mgrs.types.GapDetectionDlgCmd.createSetNullAsGap()), dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getAnalysisGapDetectionDialogAddOptionsTreatNull()), addOptionsEnableSM.getModel(), nullAsGapSM.getModel()), genrap.ui.appLogic.helpers.CompsHelper.EMPTY_PROC));
			return panel;
		}

		// Panel createRowPanel()
		private genrap.ui.framework.Panel createRowPanel()
		{
			return genrap.ui.framework.FrameworkCreator.createPanel(new genrap.ui.appLogic.layouts.UniLayout(0, 1, 10, 4));
		}

		// Action mkAction(Proc proc, Model labelM, Model enabledM, Model selectedOrNull)
		private genrap.ui.compLib.@base.Action mkAction(ocean.common.Proc proc, ocean.models.Model labelM, ocean.models.Model enabledM, ocean.models.Model selectedOrNull)
		{
			// A null selected model gives a plain action. Otherwise
			// DialogHelper.getBoolOptionModel wraps the Boolean model for the control's selection.
			return new genrap.ui.compLib.@base.Action(proc, genrap.ui.framework.types.ImageOption.createNone(), genrap.ui.compLib.types.Shortcut.createNone(), labelM, enabledM, selectedOrNull == null ? null : genrap.ui.appLogic.mgrs.prompting.helper.DialogHelper.getBoolOptionModel(selectedOrNull));
		}

		// void addToPanel(Panel panel, CompHandle handle)
		private void addToPanel(genrap.ui.framework.Panel panel, genrap.ui.framework.CompHandle handle)
		{
			panel.add(handle, genrap.ui.framework.types.ImmOption.createNone());
		}

		/// <summary>
		/// The message line: red messages go to the header as errors, black ones as normal text.
		/// </summary>
		// void showMsg()
		private void showMsg()
		{
			// Covers a call made before the constructor assigns engine. Such a call changes no
			// header.
			if (engine == null)
			{
				return;
			}
			ocean.models.Model textM;
			if (msg.isInfo())
			{
				textM = dictionary.get(genrap.lang.helpers.HeaderDictLabelKeys.getAnalysisGapDetectionDialogInfo());
			}
			else
			{
				if (msg.isErrGapValue())
				{
					textM = dictionary.get(genrap.lang.helpers.ErrorDictLabelKeys.getAnalysisGapDetectionDialogGap());
				}
				else
				{
					if (msg.isErrExpr())
					{
						textM = dictionary.get(genrap.lang.helpers.ErrorDictLabelKeys.getAnalysisGapDetectionDialogExpr());
					}
					else
					{
						// Only the three message kinds have dictionary texts here, and any other
						// kind raises an error.
						throw ocean.common.Err.errM(msg);
					}
				}
			}
			if (msgColor.isRed())
			{
				engine.setHeaderError((string)textM.get());
			}
			else
			{
				engine.setHeaderNormal((string)textM.get());
			}
		}

		/// <summary>
		/// The format dialog edits the font of the mark style; only the values it returns replace
		/// those of the current style.
		/// </summary>
		// void showFormatDialog()
		private void showFormatDialog()
		{
			genrap.reportschema.document.RSFontModifier fs = state.getStyleModifier().getFontStyle();
			// The current font of the style is passed as a FontOption, so the font dialog opens on
			// the values in use.
			genrap.logic.intf.types.FontOption font = genrap.logic.intf.types.FontOption.create(fs.tryGetFontName(), fs.tryGetFontSize(), fs.tryGetDensity(), fs.tryGetColor(), fs.tryGetBgColor(), fs.tryGetBold(), fs.tryGetItalic(), fs.tryGetStrike(), fs.tryGetSubSup(), fs.tryGetUnderline(), fs.tryGetShade());
			genrap.logic.intf.types.StyleModify m = genrap.ui.appLogic.mgrs.FontDialog.tryShow(pc, cf, gFactory, new ocean.models.ConstModel(fontsName), font, dictionary, userColorM, configMM);
			// A cancelled font dialog returns null, which leaves the style and the colour selector
			// unchanged.
			if (m == null)
			{
				return;
			}
			// Each of the eleven values takes the dialog's value when it is non-null and keeps the
			// current one otherwise. For example, a result with only bold set changes bold and
			// leaves the name, size and colours as they were.
			fs = genrap.reportschema.document.RSFontModifier.create(m.tryGetFontName() != null ? m.tryGetFontName() : fs.tryGetFontName(), m.tryGetFontSize() != null ? m.tryGetFontSize() : fs.tryGetFontSize(), m.tryGetDensity() != null ? m.tryGetDensity() : fs.tryGetDensity(), m.tryGetColor() != null ? m.tryGetColor() : fs.tryGetColor(), m.tryGetBgColor() != null ? m.tryGetBgColor() : fs.tryGetBgColor(), m.tryGetBold() != null ? m.tryGetBold() : fs.tryGetBold(), m.tryGetItalic() != null ? m.tryGetItalic() : fs.tryGetItalic(), m.tryGetStrike() != null ? m.tryGetStrike() : fs.tryGetStrike(), m.tryGetSubSub() != null ? m.tryGetSubSub() : fs.tryGetSubSup(), m.tryGetUnderline() != null ? m.tryGetUnderline() : fs.tryGetUnderline(), m.tryGetShade() != null ? m.tryGetShade() : fs.tryGetShade());
			// The state is replaced directly, without a command, so the impl receives no command
			// about the new style.
			state = state.setStyleModifier(state.getStyleModifier().setFontStyle(fs));
			// The colour selector is updated to the font's background colour after the change.
			colorSM.set(genrap.ui.appLogic.helpers.ColorHelper.convertColorToChoosedColor(fs.tryGetBgColor()));
		}

		/// <summary>
		/// Turns the commands emitted by the impl into the models of the controls.
		/// </summary>
		public class ExtCmdHandler : genrap.ui.appLogic.mgrs.types.GapDetectionDlgExtCmd.MMIntf
		{
			private readonly GapDetectionDlg owner;

			public ExtCmdHandler(GapDetectionDlg owner)
			{
				this.owner = owner;
			}

			/// <summary>
			/// close and cancel only set the flag that checkClose reads after sending OkPressed.
			/// </summary>
			public virtual void close() { owner.closeRequested = true; }
			public virtual void cancel() { owner.closeRequested = false; }
			/// <summary>
			/// The select and filter radios each have their own model, and resultSM picks the one
			/// for the given type.
			/// </summary>
			public virtual void selectResult(genrap.ui.appLogic.mgrs.types.ResultType value) { this.resultSM(value).set(java.lang.Boolean.TRUE); }
			public virtual void deselectResult(genrap.ui.appLogic.mgrs.types.ResultType value) { this.resultSM(value).set(java.lang.Boolean.FALSE); }
			public virtual void setColor(genrap.reportschema.@base.Color value) { owner.colorSM.set(genrap.ui.appLogic.helpers.ColorHelper.convertColorToChoosedColor(value)); }
			public virtual void setShowGap() { owner.showGapSM.set(java.lang.Boolean.TRUE); }
			public virtual void setShowGapRange() { owner.showGapRangeSM.set(java.lang.Boolean.TRUE); }
			public virtual void setNullAsGap() { owner.nullAsGapSM.set(java.lang.Boolean.TRUE); }
			public virtual void unsetShowGap() { owner.showGapSM.set(java.lang.Boolean.FALSE); }
			public virtual void unsetShowGapRange() { owner.showGapRangeSM.set(java.lang.Boolean.FALSE); }
			public virtual void unsetNullAsGap() { owner.nullAsGapSM.set(java.lang.Boolean.FALSE); }
			public virtual void formatPressed() { owner.showFormatDialog(); }
			public virtual void setDataType(genrap.odl.intf.types.expr.DatePart value) { owner.datePartSM.set(value); }
			/// <summary>
			/// Skips the set when the text already equals the model, for example when the impl
			/// repeats text that TextSetter has just stored.
			/// </summary>
			public virtual void setGapValue(string value) { if (!value.Equals(owner.gapTextSM.get())) owner.gapTextSM.set(value); }
			public virtual void setField(genrap.logic.intf.types.ValueRefExpr value) { owner.fieldSM.set(value); }
			public virtual void setExpr(string value) { if (!value.Equals(owner.exprTextSM.get())) owner.exprTextSM.set(value); }
			/// <summary>
			/// Opens the expression creator through its manager. The created text comes back
			/// through ExprCreatedHandler as a SetExpr command.
			/// </summary>
			public virtual void showExprCreator() { owner.ecMgr.creatorActionProc.run(); }
			/// <summary>
			/// The two panel models are set as a pair, one false and one true. In this class they
			/// are set nowhere else, so exactly one panel stays active.
			/// </summary>
			public virtual void showExprPanel() { owner.fieldPanelSM.set(java.lang.Boolean.FALSE); owner.exprPanelSM.set(java.lang.Boolean.TRUE); }
			public virtual void showFieldPanel() { owner.exprPanelSM.set(java.lang.Boolean.FALSE); owner.fieldPanelSM.set(java.lang.Boolean.TRUE); }
			/// <summary>
			/// Both message callbacks redraw the header, so a colour change alone redraws the
			/// stored message.
			/// </summary>
			public virtual void setMsg(genrap.ui.appLogic.mgrs.types.Msgs value) { owner.msg = value; owner.showMsg(); }
			public virtual void setMsgColor(genrap.ui.appLogic.mgrs.types.MsgColor value) { owner.msgColor = value; owner.showMsg(); }
			public virtual void setGapEnable() { owner.gapEnableSM.set(java.lang.Boolean.TRUE); }
			public virtual void setDataTypeEnable() { owner.dataTypeEnableSM.set(java.lang.Boolean.TRUE); }
			public virtual void setSelectOptionsEnable() { owner.selectOptionsEnableSM.set(java.lang.Boolean.TRUE); }
			public virtual void setAddOptionsEnable() { owner.addOptionsEnableSM.set(java.lang.Boolean.TRUE); }
			/// <summary>
			/// OK enablement is a plain field, not a model, and only checkClose reads it.
			/// </summary>
			public virtual void setOkEnable() { owner.okEnabled = true; }
			public virtual void setGapDisable() { owner.gapEnableSM.set(java.lang.Boolean.FALSE); }
			public virtual void setDataTypeDisable() { owner.dataTypeEnableSM.set(java.lang.Boolean.FALSE); }
			public virtual void setSelectOptionsDisable() { owner.selectOptionsEnableSM.set(java.lang.Boolean.FALSE); }
			public virtual void setAddOptionsDisable() { owner.addOptionsEnableSM.set(java.lang.Boolean.FALSE); }
			public virtual void setOkDisable() { owner.okEnabled = false; }

			private ocean.models.SimpleModel resultSM(genrap.ui.appLogic.mgrs.types.ResultType value)
			{
				if (value.isSelect())
				{
					return owner.selectSM;
				}
				if (value.isFilter())
				{
					return owner.filterSM;
				}
				// Result types other than select and filter are errors.
				throw ocean.common.Err.errM(value);
			}
		}

		/// <summary>
		/// Binds one fixed command to a control, and every run sends that same command through
		/// invoke.
		/// </summary>
		public class CmdProc : ocean.common.Proc
		{
			private readonly GapDetectionDlg owner;

			private readonly genrap.ui.appLogic.mgrs.types.GapDetectionDlgCmd cmd;

			public virtual void run()
			{
				owner.invoke(cmd);
			}

			public CmdProc(GapDetectionDlg owner, genrap.ui.appLogic.mgrs.types.GapDetectionDlgCmd cmd)
			{
				this.owner = owner;
				this.cmd = cmd;
			}
		}

		/// <summary>
		/// Typed text goes to the impl as the gap value or the expression.
		/// </summary>
		public class TextSetter : ocean.common.ArgProc
		{
			private readonly GapDetectionDlg owner;

			private readonly bool isGap;

			public virtual void run(object o)
			{
				string text = (string)o;
				if (isGap)
				{
					// The model is updated before the command. An echo of the same text through
					// setGapValue then finds it already stored and is skipped.
					owner.gapTextSM.set(text);
					owner.invoke(genrap.ui.appLogic.mgrs.types.GapDetectionDlgCmd.createSetGapValue(text));
				}
				else
				{
					owner.exprTextSM.set(text);
					owner.invoke(genrap.ui.appLogic.mgrs.types.GapDetectionDlgCmd.createSetExpr(text));
				}
			}

			public TextSetter(GapDetectionDlg owner, bool isGap)
			{
				this.owner = owner;
				this.isGap = isGap;
			}
		}

		public class ExprCreatedHandler : genrap.ui.appLogic.ctrls.exprcreator.ExpressionCreatorMM
		{
			private readonly GapDetectionDlg owner;

			public virtual void created(string expression)
			{
				// This handler itself does not write exprTextSM. It only sends the created text to
				// the impl as SetExpr.
				owner.invoke(genrap.ui.appLogic.mgrs.types.GapDetectionDlgCmd.createSetExpr(expression));
			}

			public ExprCreatedHandler(GapDetectionDlg owner)
			{
				this.owner = owner;
			}
		}

		public class FieldSetter : ocean.common.ArgProc
		{
			private readonly GapDetectionDlg owner;

			public virtual void run(object o)
			{
				// The picked list item is the ValueRefExpr itself, cast back from object.
				owner.invoke(genrap.ui.appLogic.mgrs.types.GapDetectionDlgCmd.createSetField((genrap.logic.intf.types.ValueRefExpr)o));
			}

			public FieldSetter(GapDetectionDlg owner)
			{
				this.owner = owner;
			}
		}

		public class DatePartSetter : ocean.common.ArgProc
		{
			private readonly GapDetectionDlg owner;

			public virtual void run(object o)
			{
				// The picked DatePart goes to the impl as the data type. In this class, datePartSM
				// is written only by the setDataType callback.
				owner.invoke(genrap.ui.appLogic.mgrs.types.GapDetectionDlgCmd.createSetDataType((genrap.odl.intf.types.expr.DatePart)o));
			}

			public DatePartSetter(GapDetectionDlg owner)
			{
				this.owner = owner;
			}
		}

		/// <summary>
		/// A colour choice saves the chooser's user colours, then goes to the impl as the mark
		/// colour; a None choice changes nothing.
		/// </summary>
		public class ColorSetter : ocean.common.ArgProc
		{
			private readonly GapDetectionDlg owner;

			public virtual void run(object o)
			{
				genrap.ui.compLib.types.ColorChooserContent content = (genrap.ui.compLib.types.ColorChooserContent)o;
				genrap.ui.compLib.types.ChoosedColorOption opt = content.getColor();
				// A None choice returns before the user colours are saved.
				if (opt.isNone())
				{
					return;
				}
				if (!opt.isColor())
				{
					throw ocean.common.Err.errM(opt);
				}
				// For any concrete colour choice, the chooser's user colours are stored in the
				// configuration before the mark colour is sent.
				owner.configMM.setUserColors(genrap.ui.appLogic.helpers.ColorHelper.convertUserColor(content.getUserColors()));
				// The chosen colour is converted to a report colour, with DEFAULT_BG_COLOR_OPT as
				// the default option.
				owner.invoke(genrap.ui.appLogic.mgrs.types.GapDetectionDlgCmd.createSetColor(genrap.ui.appLogic.helpers.ColorHelper.toReportColor(opt.asColor(), genrap.ui.appLogic.helpers.ColorHelper.DEFAULT_BG_COLOR_OPT)));
			}

			public ColorSetter(GapDetectionDlg owner)
			{
				this.owner = owner;
			}
		}

		/// <summary>
		/// Converts the configuration's RGBColors into the chooser's user-colour form, so the
		/// colour selector can show them.
		/// </summary>
		public class UserColorsFilter : ocean.models.Filter
		{
			public virtual object filter(object o)
			{
				return genrap.ui.appLogic.helpers.ColorHelper.convertUserColor((genrap.logic.intf.types.RGBColors)o);
			}
		}

		/// <summary>
		/// Fields are listed by their id, or by the label of their attribute when they have none.
		/// </summary>
		public class FieldListFilter : genrap.ui.compLib.@base.ListFilter
		{
			private readonly GapDetectionDlg owner;

			public virtual genrap.ui.compLib.types.ListItem convert(object o)
			{
				genrap.logic.intf.types.ValueRefExpr v = (genrap.logic.intf.types.ValueRefExpr)o;
				string label;
				if (v.isRefExpr())
				{
					label = v.asRefExpr().getId();
				}
				else
				{
					if (!v.isAttrRefExpr())
					{
						throw ocean.common.Err.errM(v);
					}
					// An attribute reference without an id is labelled through the entity label
					// interface: by attribute for a value expression, by user expression for a
					// user expression. Any other kind is an error.
					genrap.logic.intf.types.AttrRefExpr are = v.asAttrRefExpr();
					genrap.logic.intf.types.AttrExpr expr = are.getAttrExpr();
					if (are.tryGetId() != null)
					{
						label = are.tryGetId();
					}
					else
					{
						if (expr.isAttrValueExpr())
						{
							label = owner.entityLabelIntf.getLabelForAttr(expr.asAttrValueExpr(), are.getEntity());
						}
						else
						{
							if (!expr.isUserExpr())
							{
								throw ocean.common.Err.errM(expr);
							}
							label = owner.entityLabelIntf.getLabelForUserExpr(expr.asUserExpr(), are.getEntity());
						}
					}
				}
				// Only the text of the list item is set.
				return genrap.ui.compLib.types.ListItem.create(label, null, null, null);
			}

			public FieldListFilter(GapDetectionDlg owner)
			{
				this.owner = owner;
			}
		}

		public class DatePartListFilter : genrap.ui.compLib.@base.ListFilter
		{
			private readonly GapDetectionDlg owner;

			public virtual genrap.ui.compLib.types.ListItem convert(object o)
			{
				genrap.odl.intf.types.expr.DatePart p = (genrap.odl.intf.types.expr.DatePart)o;
				genrap.lang.DictLabelKey key;
				// Each of the six parts maps to its own dictionary label, and any other part is an
				// error.
				if (p.isYear()) key = genrap.lang.helpers.OtherlabelDictLabelKeys.getAnalysisGapDetectionDialogEditDatepartYear();
				else if (p.isMonth()) key = genrap.lang.helpers.OtherlabelDictLabelKeys.getAnalysisGapDetectionDialogEditDatepartMonth();
				else if (p.isDay()) key = genrap.lang.helpers.OtherlabelDictLabelKeys.getAnalysisGapDetectionDialogEditDatepartDay();
				else if (p.isHour()) key = genrap.lang.helpers.OtherlabelDictLabelKeys.getAnalysisGapDetectionDialogEditDatepartHour();
				else if (p.isMinute()) key = genrap.lang.helpers.OtherlabelDictLabelKeys.getAnalysisGapDetectionDialogEditDatepartMinute();
				else if (p.isSecond()) key = genrap.lang.helpers.OtherlabelDictLabelKeys.getAnalysisGapDetectionDialogEditDatepartSecond();
				else throw ocean.common.Err.errM(p);
				// The label is read from the dictionary at each conversion, in the current
				// language.
				return genrap.ui.compLib.types.ListItem.create((string)owner.dictionary.get(key).get(), null, null, null);
			}

			public DatePartListFilter(GapDetectionDlg owner)
			{
				this.owner = owner;
			}
		}

		public class DialogCloseHandler : genrap.ui.compLib.@base.CloseHandler
		{
			private readonly GapDetectionDlg owner;

			/// <summary>
			/// Returning false keeps the dialog open, and checkClose makes that decision.
			/// </summary>
			public virtual bool close()
			{
				return owner.checkClose();
			}

			public DialogCloseHandler(GapDetectionDlg owner)
			{
				this.owner = owner;
			}
		}
	}
}
