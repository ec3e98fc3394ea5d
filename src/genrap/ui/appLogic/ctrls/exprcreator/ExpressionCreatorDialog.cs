/*
 * Runs a modal dialog in which the user builds an expression from a function tree and a field
 * tree, then validates it on OK and returns the joined text, or null for every other button. The
 * static tryShow flattens the special functions into a FunctionDict and builds the dialog. The
 * constructor reformats the incoming text and lays out the two trees in a vertical split above a
 * grid that holds a label, a rich text box and an info label, all inside a horizontal split. Caret
 * moves run doCaretAction, which describes the token under the caret and refreshes the field
 * tree's environment stack. Tree selections write descriptions into infoSM, and tree insertions
 * put text at the cursor. After the dialog closes, the split offsets and size go into cfg, which
 * is passed to ecIntf only when it differs from the stored config.
 */
using com.ms.vjsharp.lang;
using genrap.config;
using genrap.lang.helpers;
using genrap.logic.intf.types;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.query;
using genrap.ui.appLogic.comps;
using genrap.ui.appLogic.comps.types;
using genrap.ui.appLogic.ctrls.exprcreator.helpers;
using genrap.ui.appLogic.ctrls.exprcreator.types;
using genrap.ui.appLogic.dialogs;
using genrap.ui.appLogic.helpers;
using genrap.ui.appLogic.layouts;
using genrap.ui.compLib.@base;
using genrap.ui.compLib.types;
using genrap.ui.framework;
using genrap.ui.framework.types;
using genrap.ui.lang;
using genrap.ufn.intf.types;
using java.lang;
using ocean.common;
using ocean.models;
using Dim = genrap.ui.framework.types.Dim;

namespace genrap.ui.appLogic.ctrls.exprcreator
{
	public class ExpressionCreatorDialog
	{
		/// <summary>
		/// Shared blank info shown whenever no description applies; every text edit resets the info
		/// label to it through ExprChangedProc.
		/// </summary>
		private static readonly InfoLabelData EMPTY_INFO = InfoLabelData.create("", false);

		private readonly CompHandle mainComp;

		private readonly Dictionary dict;

		private readonly SimpleModel exprSM;

		private readonly SimpleModel infoSM;

		private readonly TextBoxHandle exprBox;

		private readonly ExpressionCreatorIntf ecIntf;

		private readonly ExpressionCreatorReturnType type;

		private readonly Proc initialFocusTransfer;

		private readonly VSplitHandle upperPanel;

		private readonly HSplitHandle mainPanel;

		private readonly FunctionDict fdict;

		private readonly FunctionDefs dbFunctions;

		/// <summary>
		/// Set by showErrorInformation so that the next doCaretAction call does nothing except
		/// clear the flag, which keeps the error text visible for one caret event.
		/// </summary>
		private bool showError;

		private readonly UFNames ufn;

		/// <summary>
		/// Not readonly: PrefferedApplier and tryShow replace it with updated copies.
		/// </summary>
		private ExpressionWizardConfig cfg;

		private readonly FieldsTree fieldsTree;

		/// <summary>
		/// Environment stack last passed to fieldsTree; getExtEnv compares stacks by size only.
		/// </summary>
		private EnvStack prefEnvStack;

		/// <summary>
		/// lastPos, lastName and lastDesc cache the previous caret lookup, so a one-step move
		/// inside the same name reuses the description.
		/// </summary>
		private int lastPos;

		private string lastName;

		private string lastDesc;

		private ExpressionCreatorDialog(ParentComp pc, SimpleModel exprSM, CompsFactory cFactory, Dictionary dict, ExpressionCreatorIntf ecIntf, ExpressionCreatorReturnType type, FunctionDict fd)
		{
			showError = false;
			lastName = "";
			lastDesc = "";
			this.dict = dict;
			this.exprSM = exprSM;
			infoSM = new SimpleModel(EMPTY_INFO);
			this.ecIntf = ecIntf;
			this.type = type;
			cfg = ecIntf.getConfig();
			fdict = fd;
			ufn = ecIntf.getUFNames();
			// The text is reformatted before the box is created, so the box starts with the
			// reformatted text; the caret from the original state is carried over unchanged.
			string text = ecIntf.reformatExpression(((TextBoxState)exprSM.get()).getText());
			exprSM.set(TextBoxState.create(text, ((TextBoxState)exprSM.get()).getCaret()));
			exprBox = createExpresionBox(cFactory);
			FunctionsTree.FunctionsTreeMM functionsMM = getFunctionsMM();
			CompHandle tree = new FunctionsTree(cFactory, functionsMM, ecIntf.getSpecialFunctionsAccess(), dict).getHandle();
			FieldsTree.FieldsTreeMM fieldsMM = getFieldsMM();
			fieldsTree = new FieldsTree(cFactory, fieldsMM, dict, ecIntf);
			CompHandle tree2 = fieldsTree.getHandle();
			// The info label gets the expression box's focus transfer.
			CompHandle comp = createInformationBox(pc, infoSM.getModel(), exprBox.getFocusTransfer(), cFactory);
			// Used by doCaretAction as the fallback when fdict has no description for a function.
			dbFunctions = ecIntf.getFunctions();
			// The split offsets are restored from cfg; tryShow reads them back after the dialog
			// closes.
			upperPanel = cFactory.createVSplitPanel(cfg.getVsplit(), 50);
			upperPanel.addLeft(mkTree(tree, dict.get(LabelDictLabelKeys.getAvailableFunctions()), cFactory));
			upperPanel.addRigth(mkTree(tree2, dict.get(LabelDictLabelKeys.getAvailableFields()), cFactory));
			Panel panel = FrameworkCreator.createPanel(new GridLayout(2, 0));
			addToGridPanel(panel, mkLabel(dict.get(LabelDictLabelKeys.getCreatedExpression()), cFactory), GridLocation.createTop());
			addToGridPanel(panel, exprBox.getHandle(), GridLocation.createCenter());
			addToGridPanel(panel, comp, GridLocation.createBottom());
			mainPanel = cFactory.createHSplitPanel(cfg.getHsplit(), 85);
			mainPanel.addTop(upperPanel.getHandle());
			mainPanel.addBottom(panel.getHandle());
			mainComp = mainPanel.getHandle();
			// Built after exprBox exists, because the proc focuses and selects all of that box.
			initialFocusTransfer = getInitialFocusTransfer();
			// Starts as the base environment stack, which is the same fallback that getEnvStack
			// uses.
			prefEnvStack = ecIntf.getEnv().getEnv().getStack();
		}

		private static CompHandle mkTree(CompHandle tree, Model desc, CompsFactory cFactory)
		{
			Panel panel = FrameworkCreator.createPanel(new GridLayout(0, 2));
			addToGridPanel(panel, mkLabel(desc, cFactory), GridLocation.createTop());
			addToGridPanel(panel, tree, GridLocation.createCenter());
			return panel.getHandle();
		}

		/// <summary>
		/// Flattens the special-function tree into a new FunctionDict keyed by spec; tryShow builds
		/// it before the dialog, and doCaretAction uses it for function descriptions.
		/// </summary>
		private static FunctionDict storeFunctionSpecs(SpecialFunctionsAccess access, Dictionary dict)
		{
			FunctionTypes functions = FunctionHelper.getFunctions(access, dict);
			FunctionDict dict2 = FunctionDict.create();
			dict2 = storeFunctionSpecs(functions, dict2);
			return dict2;
		}

		/// <summary>
		/// Walks the tree depth first: node entries recurse into their child types, leaf entries
		/// have their specs stored, and any other entry throws. The dictionary is reassigned
		/// because put returns the resulting dictionary.
		/// </summary>
		private static FunctionDict storeFunctionSpecs(FunctionTypes types, FunctionDict dict)
		{
			int i;
			for (i = 0; i < types.size(); i++)
			{
				FunctionType functionType = types.get(i);
				if (functionType.isFunctionNode())
				{
					dict = storeFunctionSpecs(functionType.asFunctionNode().getTypes(), dict);
					continue;
				}
				if (functionType.isFunctionLeaf())
				{
					FunctionLeaf leaf = functionType.asFunctionLeaf();
					dict = storeLeaf(dict, leaf);
					continue;
				}
				throw Err.errM(functionType);
			}
			return dict;
		}

		/// <summary>
		/// Stores only value, func and local func specs; infix and prefix operators are skipped, so
		/// fdict holds no description for them, and any other kind throws.
		/// </summary>
		private static FunctionDict storeLeaf(FunctionDict dict, FunctionLeaf leaf)
		{
			FunctionSpecs funcs = leaf.getFuncs();
			int i;
			for (i = 0; i < funcs.size(); i++)
			{
				FunctionSpec functionSpec = funcs.get(i);
				FunctionSpecKind kind = functionSpec.getKind();
				if (kind.isValue() || kind.isFunc() || kind.isLocalFunc())
				{
					dict = dict.put(functionSpec);
					continue;
				}
				if (kind.isInfix() || kind.isPrefix())
				{
					continue;
				}
				throw Err.errM(kind);
			}
			return dict;
		}

		private Proc getInitialFocusTransfer()
		{
			return new InitialFocusProc(this);
		}

		private static CompHandle mkLabel(Model expr, CompsFactory cFactory)
		{
			return cFactory.createTextLabel(expr);
		}

		private static void addToGridPanel(Panel panel, CompHandle comp, GridLocation location)
		{
			panel.add(comp, GridLayout.createLocation(location));
		}

		/// <summary>
		/// Joins the lines of the box with one space after each line. For "a\n b\n" with trim, the
		/// segments "a", " b" and "" become "a b ", because an empty trimmed segment adds nothing.
		/// Without trim the result is "a  b  ", which keeps every character at its original index.
		/// Capacity length+1 is enough because there is one more segment than there are newlines.
		/// </summary>
		private string getExpr(bool trim)
		{
			string text = ((TextBoxState)exprSM.get()).getText();
			StringBuild stringBuild = new StringBuild(StringImpl.length(text) + 1);
			int num = 0;
			int i;
			int length;
			for (i = 0, length = StringImpl.length(text); i <= length; i++)
			{
				if (i == length || StringImpl.charAt(text, i) == '\n')
				{
					string text2 = StringImpl.substring(text, num, i);
					stringBuild.append((!trim) ? text2 : StringImpl.trim(text2));
					if (StringImpl.length(text2) > 0 || !trim)
					{
						stringBuild.append(' ');
					}
					num = i + 1;
				}
			}
			return stringBuild.dispose();
		}

		private CompHandle createInformationBox(ParentComp pc, Model model, Proc focusTransfer, CompsFactory cFactory)
		{
			return InfoLabel.create(pc, model, UnitConfigHelper.EXPR_CREATOR_INFO_WIDTH, focusTransfer, cFactory, dict, false);
		}

		private TextBoxHandle createExpresionBox(CompsFactory cFactory)
		{
			Model isDataBase = new ConstModel(java.lang.Boolean.TRUE);
			return cFactory.createFormattedRichTextBox(UnitConfigHelper.EXPRESSION_BOX_ROWS, CharGraphicUnit.create(1), exprSM.getModel(), exprSM.getSetter(), isDataBase, getExprChangedProc(), true, false, getCaretProc());
		}

		private Proc getCaretProc()
		{
			return new CaretProc(this);
		}

		/// <summary>
		/// Syntax-checks only the text before the caret. On an error, the stack is taken from the
		/// error when it has one. A clean or blank prefix, or an error without a stack, falls back
		/// to the base environment, and any result that is neither ok nor an error throws.
		/// </summary>
		private EnvStack getEnvStack(string expr, int pos)
		{
			EnvStack envStack = null;
			if (StringImpl.trim(expr) != "")
			{
				ExprCorrectOption exprCorrectOption = ecIntf.checkSyntaxExprCorrect(StringImpl.substring(expr, 0, pos));
				if (!exprCorrectOption.isOk())
				{
					if (exprCorrectOption.isError())
					{
						envStack = exprCorrectOption.asError().tryGetStackOrNull();
					}
					else
					{
						throw Err.errM(exprCorrectOption);
					}
				}
			}
			if (envStack == null)
			{
				envStack = ecIntf.getEnv().getEnv().getStack();
			}
			return envStack;
		}

		/// <summary>
		/// Refreshes fieldsTree only when the stack size changes, so two different stacks of equal
		/// size do not trigger an update.
		/// </summary>
		private void getExtEnv(string expr, int pos)
		{
			EnvStack envStack = getEnvStack(expr, pos);
			if (prefEnvStack.size() != envStack.size())
			{
				fieldsTree.updateStack(envStack);
				prefEnvStack = envStack;
			}
		}

		/// <summary>
		/// Runs on caret events: it updates the field environment, then looks up a description of
		/// the name under the caret and shows it.
		/// </summary>
		private void doCaretAction()
		{
			if (showError)
			{
				showError = false;
				return;
			}
			TextBoxState textBoxState = (TextBoxState)exprSM.get();
			int num = textBoxState.getCaret().getBegin();
			string text = textBoxState.getText();
			// With empty text it returns before caching, so lastPos keeps its old value.
			if (text == "")
			{
				return;
			}
			// The environment is recomputed only when the caret has moved since the last lookup.
			if (num != lastPos)
			{
				getExtEnv(text, num);
			}
			string text2 = "";
			int[] array = new int[1]
			{
				2
			};
			CaretHelperResult caretHelperResult = CaretListenerHelper.create(text, num, ecIntf.getRegexFactory().createRegexUtils(array));
			string name = caretHelperResult.getName();
			// For example, if lastName is "X" and lastPos is 10, moving to 11 or 9 while still on
			// "X" reuses lastDesc with no lookup. A jump to 12 does the full lookup.
			if (name == lastName && (num == lastPos + 1 || num == lastPos - 1))
			{
				showInfo(InfoLabelData.create(lastDesc, false));
				lastPos = num;
				return;
			}
			ItemType type = caretHelperResult.getType();
			if (type.isValue())
			{
				text2 = "";
			}
			else if (type.isAttribute())
			{
				text2 = ExpressionCreatorDescriptionFinder.getAttributeDesc(ecIntf, dict, ufn, name, type.asAttribute(), getEnvStack(text, num));
			}
			else if (type.isRef())
			{
				text2 = ExpressionCreatorDescriptionFinder.getRefsDesc(ecIntf, dict, name, type.asRef(), getEnvStack(text, num));
			}
			else if (type.isValueParam())
			{
				text2 = ExpressionCreatorDescriptionFinder.getParamDesc(ecIntf, dict, name);
			}
			else if (type.isEntityParam())
			{
				text2 = ExpressionCreatorDescriptionFinder.getEntityParamDesc(ecIntf, dict, name, type.asEntityParam());
			}
			else if (type.isPlain())
			{
				text2 = ExpressionCreatorDescriptionFinder.getPlainDesc(ecIntf, dict, caretHelperResult);
			}
			else if (type.isFunction())
			{
				// The special-function dictionary is tried first; an empty result falls through to
				// the database functions.
				text2 = ExpressionCreatorDescriptionFinder.getFunctionDesc(fdict, name);
				if (text2 == "")
				{
					text2 = ExpressionCreatorDescriptionFinder.getdbFunctionDesc(ecIntf, dbFunctions, dict, caretHelperResult.getName());
				}
			}
			else if (type.isEntity())
			{
				// An entity is described as the data-set label, a space and then the name.
				text2 = new java.lang.StringBuffer().append(dict.get(OtherlabelDictLabelKeys.getDataSet()).get()).append(" ").append(name).ToString();
			}
			else
			{
				// Unknown items get no description; any type not handled above throws.
				if (!type.isUnknown())
				{
					throw Err.errM(type);
				}
				text2 = "";
			}
			// An empty description shows the shared blank info instead of a new empty label.
			if (text2 == "")
			{
				showInfo(EMPTY_INFO);
			}
			else
			{
				showInfo(InfoLabelData.create(text2, false));
			}
			lastName = name;
			lastDesc = text2;
			lastPos = num;
		}

		private Proc getExprChangedProc()
		{
			return new ExprChangedProc(this);
		}

		private FieldsTree.FieldsTreeMM getFieldsMM()
		{
			return new FieldsListener(this);
		}

		/// <summary>
		/// Inserts the field text, then calls moveCursor with the field index minus the inserted
		/// length: for example, 6 characters with index 4 gives -2. It then gives focus back to the
		/// box.
		/// </summary>
		private void doInsertField(FieldSpecInfo fsi)
		{
			exprBox.insertTextAtCursor(fsi.getInfo());
			exprBox.moveCursor(fsi.getIx() - StringImpl.length(fsi.getInfo()), true);
			exprBox.getFocusTransfer().run();
		}

		private FunctionsTree.FunctionsTreeMM getFunctionsMM()
		{
			return new FunctionsListener(this);
		}

		/// <summary>
		/// argSpecIx is -1 when a plain function is inserted, or the argument spec index when a
		/// specific argument form is inserted.
		/// </summary>
		private void doInsertFunction(int argSpecIx, FunctionSpec fs)
		{
			FunctionSpecInfo funcInfo = FunctionHelper.getFuncInfo(argSpecIx, fs);
			exprBox.insertTextAtCursor(funcInfo.getInfo());
			exprBox.moveCursor(funcInfo.getIx() - StringImpl.length(funcInfo.getInfo()), true);
			exprBox.getFocusTransfer().run();
		}

		/// <summary>
		/// The flag is set before the cursor moves, so the caret handler leaves this error text in
		/// place.
		/// </summary>
		private void showErrorInformation(int ix, string desc)
		{
			showError = true;
			showInfo(InfoLabelData.create(desc, true));
			exprBox.moveCursor(ix, false);
			exprBox.getFocusTransfer().run();
		}

		private void showInfo(InfoLabelData data)
		{
			infoSM.set(data);
		}

		/// <summary>
		/// Public entry point. The caret starts at the end of expr, with begin and end both at its
		/// length. It returns the trimmed expression on OK and null otherwise.
		/// </summary>
		public static string tryShow(string expr, ParentComp pc, CompsFactory cFactory, Dictionary dict, ExpressionCreatorIntf ecIntf, ExpressionCreatorReturnType type)
		{
			int length;
			TextBoxCaret caret = TextBoxCaret.create(length = StringImpl.length(expr), length);
			SimpleModel model = new SimpleModel(TextBoxState.create(expr, caret));
			FunctionDict fd = storeFunctionSpecs(ecIntf.getSpecialFunctionsAccess(), dict);
			ExpressionCreatorDialog expressionCreatorDialog = new ExpressionCreatorDialog(pc, model, cFactory, dict, ecIntf, type, fd);
			return expressionCreatorDialog.tryShow(pc, cFactory);
		}

		private string tryShow(ParentComp pc, CompsFactory cFactory)
		{
			MsgBoxValidator validator = new MyValidator(this);
			// The validator is consulted for the OK result; the preferred size comes from cfg, and
			// size changes are applied through PrefferedApplier.
			MsgBoxResult msgBoxResult = CustomMsgBox.show(pc, cFactory, dict.get(TitleDictLabelKeys.getExpressionCreatorDialog()), mainComp, initialFocusTransfer, ButtonsConsts.OK_CANCEL, validator, dict, false, getPrefferedApplier(), getPrefferedDim());
			// The split offsets are recorded whichever button closed the dialog.
			cfg = cfg.setVsplit(upperPanel.getOffset());
			cfg = cfg.setHsplit(mainPanel.getOffset());
			if (!ecIntf.getConfig().eq(cfg))
			{
				ecIntf.setConfig(cfg);
			}
			string result;
			if (msgBoxResult.isOK())
			{
				// Trimmed join; the result can end with a space, as the getExpr example shows.
				result = getExpr(true);
			}
			else if (msgBoxResult.isCANCEL() || msgBoxResult.isYES() || msgBoxResult.isNO() || msgBoxResult.isAPPLY() || msgBoxResult.isDialogCancel())
			{
				result = null;
			}
			else
			{
				throw Err.errM(msgBoxResult);
			}
			return result;
		}

		private Dim getPrefferedDim()
		{
			return Dim.create(cfg.getWidth(), cfg.getHeight());
		}

		private ArgProc getPrefferedApplier()
		{
			return new PrefferedApplier(this);
		}

		/// <summary>
		/// Uses the untrimmed join so that syntax error indices match positions in the box when
		/// passed to moveCursor. A semantic type mismatch has no position, so it is reported at
		/// index 0.
		/// </summary>
		private bool validateExpr()
		{
			string expr = getExpr(false);
			ExprCorrectOption exprCorrectOption = ecIntf.checkSyntaxExprCorrect(expr);
			bool result;
			if (exprCorrectOption.isOk())
			{
				bool flag = ecIntf.checkSemanticExprCorrect(expr, type);
				if (!flag)
				{
					string text = str(dict.get(MessageDictLabelKeys.getTypeMismatch()));
					string text2 = str(dict.get(MessageDictLabelKeys.getExpectedReturnType()));
					string typeName = getTypeName(type, dict);
					showErrorInformation(0, new java.lang.StringBuffer().append(text).append(". ").append(text2).append(": ").append(typeName).ToString());
				}
				result = flag;
			}
			else
			{
				if (exprCorrectOption.isError())
				{
					ExprErrorDescr expr2 = exprCorrectOption.asError();
					string errorDesc = ExprErrorHelper.getErrorDesc(expr2, dict);
					showErrorInformation(expr2.getIx(), errorDesc);
					result = false;
				}
				else
				{
					throw Err.errM(exprCorrectOption);
				}
			}
			return result;
		}

		private static string str(Model model)
		{
			return (string)model.get();
		}

		/// <summary>
		/// Maps the expected return type to its dictionary label; the types are tested in a fixed
		/// order and any type not listed throws.
		/// </summary>
		private static string getTypeName(ExpressionCreatorReturnType type, Dictionary dict)
		{
			string result;
			if (type.isEntity())
			{
				result = str(dict.get(ControlconstDictLabelKeys.getListingType()));
			}
			else if (type.isValue())
			{
				result = str(dict.get(ControlconstDictLabelKeys.getValueType()));
			}
			else if (type.isInteger())
			{
				result = str(dict.get(ControlconstDictLabelKeys.getInteger()));
			}
			else if (type.isBoolean())
			{
				result = str(dict.get(ControlconstDictLabelKeys.getBoolean()));
			}
			else if (type.isDecimal())
			{
				result = str(dict.get(ControlconstDictLabelKeys.getDecimal()));
			}
			else if (type.isString())
			{
				result = str(dict.get(ControlconstDictLabelKeys.getString()));
			}
			else
			{
				if (!type.isDatetime())
				{
					throw Err.errM(type);
				}
				result = str(dict.get(ControlconstDictLabelKeys.getDateTime()));
			}
			return result;
		}

		/// <summary>
		/// Runs validateExpr only for OK; every other result is accepted without checking.
		/// </summary>
		private class MyValidator : MsgBoxValidator
		{
			private readonly ExpressionCreatorDialog parent;

			public MyValidator(ExpressionCreatorDialog parent)
			{
				this.parent = parent;
			}

			public virtual bool isValid(MsgBoxResult result)
			{
				bool result2;
				if (result.eq(MsgBoxResult.createOK()))
				{
					result2 = parent.validateExpr();
				}
				else
				{
					result2 = true;
				}
				return result2;
			}
		}

		/// <summary>
		/// Focuses the expression box and selects all its text, so typing replaces the initial
		/// expression.
		/// </summary>
		public class InitialFocusProc : Proc
		{
			private ExpressionCreatorDialog owner;

			public virtual void run()
			{
				owner.exprBox.getFocusTransfer().run();
				owner.exprBox.selectAll();
			}

			public InitialFocusProc(ExpressionCreatorDialog owner)
			{
				this.owner = owner;
			}
		}

		public class CaretProc : Proc
		{
			private ExpressionCreatorDialog owner;

			public virtual void run()
			{
				owner.doCaretAction();
			}

			public CaretProc(ExpressionCreatorDialog owner)
			{
				this.owner = owner;
			}
		}

		/// <summary>
		/// Any text change clears the info label, so a stale description or error does not stay on
		/// screen.
		/// </summary>
		public class ExprChangedProc : Proc
		{
			private ExpressionCreatorDialog owner;

			public virtual void run()
			{
				owner.showInfo(ExpressionCreatorDialog.EMPTY_INFO);
			}

			public ExprChangedProc(ExpressionCreatorDialog owner)
			{
				this.owner = owner;
			}
		}

		/// <summary>
		/// Bridges the field tree to the dialog: insertion puts the field text at the cursor, and
		/// selection shows the field text as info.
		/// </summary>
		public class FieldsListener : FieldsTree.FieldsTreeMM
		{
			private ExpressionCreatorDialog owner;

			public virtual void insertField(FieldSpecInfo fsi)
			{
				owner.doInsertField(fsi);
			}

			public virtual void selectedField(FieldSpecInfo fsi)
			{
				owner.showInfo(InfoLabelData.create(fsi.getInfo(), false));
			}

			public virtual void selectedEmpty()
			{
				owner.showInfo(ExpressionCreatorDialog.EMPTY_INFO);
			}

			public FieldsListener(ExpressionCreatorDialog owner)
			{
				this.owner = owner;
			}
		}

		/// <summary>
		/// Bridges the function tree to the dialog: inserts and selections route to
		/// doInsertFunction or to the info label.
		/// </summary>
		public class FunctionsListener : FunctionsTree.FunctionsTreeMM
		{
			private ExpressionCreatorDialog owner;

			public virtual void insertFunction(FunctionSpec fs)
			{
				owner.doInsertFunction(-1, fs);
			}

			public virtual void selectedFunction(FunctionSpec fs)
			{
				owner.showInfo(InfoLabelData.create(fs.getDesc(), false));
			}

			public virtual void insertFunctionWithArgSpec(FunctionArgSpec fas)
			{
				owner.doInsertFunction(fas.getSpec(), fas.getFunc());
			}

			public virtual void selectedFunctionWithArgSpec(FunctionArgSpec fas)
			{
				owner.showInfo(InfoLabelData.create(fas.getDesc(), false));
			}

			public virtual void selectedEmpty()
			{
				owner.showInfo(ExpressionCreatorDialog.EMPTY_INFO);
			}

			public FunctionsListener(ExpressionCreatorDialog owner)
			{
				this.owner = owner;
			}
		}

		/// <summary>
		/// Receives a Dim and stores its width and height in the owner's cfg, which tryShow later
		/// compares against the stored config and saves if it differs.
		/// </summary>
		public class PrefferedApplier : ArgProc
		{
			private ExpressionCreatorDialog owner;

			public virtual void run(object param)
			{
				Dim dim = (Dim)param;
				owner.cfg = owner.cfg.setWidth(dim.getW()).setHeight(dim.getH());
			}

			public PrefferedApplier(ExpressionCreatorDialog owner)
			{
				this.owner = owner;
			}
		}
	}
}
