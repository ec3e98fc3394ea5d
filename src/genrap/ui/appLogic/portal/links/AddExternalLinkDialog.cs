/*
 * Shows a modal form where the user names an external link and enters its expression, and returns
 * the edited ExternalLinkSpec, or null if the user leaves without OK. Both text boxes and the
 * expression creator read the spec through filters on one SimpleModel. They write back by storing
 * a modified spec returned by setName or setExprString. tryShow builds the panel, and
 * tryShowWithCheck reshows that same panel until the user cancels or the input passes every check:
 * a non-blank name, a non-empty expression, then a syntax check and a semantic check for a string
 * result. The panel handle is disposed once that loop ends.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.lang.helpers;
using genrap.logic.intf.types;
using genrap.ui.appLogic.ctrls.exprcreator;
using genrap.ui.appLogic.ctrls.exprcreator.types;
using genrap.ui.appLogic.dialogs;
using genrap.ui.appLogic.helpers;
using genrap.ui.appLogic.layouts;
using genrap.ui.appLogic.portal.common.types;
using genrap.ui.compLib.@base;
using genrap.ui.framework;
using genrap.ui.framework.types;
using genrap.ui.lang;
using ocean.common;
using ocean.models;
using UnitHelper = genrap.ui.appLogic.helpers.UnitHelper;

namespace genrap.ui.appLogic.portal.links
{
	/// <exclude></exclude>
	public class AddExternalLinkDialog
	{
		private readonly CompHandle mainHandle;
		private readonly ParentComp parentComp;
		private readonly CompsFactory cFactory;
		private readonly ErrorDialog dialog;
		private readonly Dictionary dictionary;
		private readonly ExpressionCreatorIntf exprCreator;
		private readonly SimpleModel linkSpecSM;
		private readonly Boolean isEdited;

		/// <summary>
		/// Replaced in createExprPanel by the name box's focus transfer, which is passed to
		/// CustomMsgBox.show each time the dialog opens.
		/// </summary>
		private Proc initialFocusTransfer = CompsHelper.EMPTY_PROC;

		private static readonly Proc EMPTY_PROC = genrap.ui.appLogic.helpers.CompsHelper.EMPTY_PROC;

		/// <summary>
		/// Fields are assigned before createExprPanel runs, because the builders read cFactory,
		/// dictionary, exprCreator and linkSpecSM.
		/// </summary>
		private AddExternalLinkDialog(ParentComp pc, CompsFactory cFactory, ErrorDialog dialog, Model logicM, ExternalLinkSpec mod, Dictionary dictionary, ExpressionCreatorIntf ecIntf, Boolean isEdited)
		{
			this.dialog = dialog;
			parentComp = pc;
			this.cFactory = cFactory;
			this.dictionary = dictionary;
			exprCreator = ecIntf;
			linkSpecSM = new SimpleModel(mod);
			this.isEdited = isEdited;

			Panel mainPanel = createExprPanel();
			mainHandle = mainPanel.getHandle();
		}

		/// <summary>
		/// Stacks four rows in column 0: the name label, the name box, the expression label, and
		/// the expression row.
		/// </summary>
		private Panel createExprPanel()
		{
			Panel panel = FrameworkCreator.createPanel(new NewGridLayout());

			panel.add(createTextLabel(dictionary.get(LabelDictLabelKeys.getLinkName())), NewGridLayout.createConstrain(0, 1, 0, 1, LayoutConstsFunc.VERT_CONN_HORIZ_ZERO_INSETS));

			CompHandle titleBox = createTitleBox();
			initialFocusTransfer = titleBox.getFocusTransfer();
			panel.add(titleBox, NewGridLayout.createConstrain(0, 1, 1, 2, LayoutConstsFunc.VERT_NORMAL_HORIZ_ZERO_INSETS));

			panel.add(createTextLabel(dictionary.get(LabelDictLabelKeys.getExternalLinkExpr())), NewGridLayout.createConstrain(0, 1, 2, 3, LayoutConstsFunc.VERT_CONN_HORIZ_ZERO_INSETS));

			panel.add(createExprEdit(), NewGridLayout.createConstrain(0, 1, 3, 4, LayoutConstsFunc.VERT_ZERO_HORIZ_ZERO_INSETS));

			return panel;
		}

		private CompHandle createTextLabel(Model textM)
		{
			return cFactory.createTextLabel(textM);
		}

		private static void addToPanel(Panel panel, CompHandle handle)
		{
			panel.add(handle, ImmOption.createNone());
		}
		
		/// <summary>
		/// The text box and the ExpressionCreatorMgr share fieldM, a view of the expression in
		/// linkSpecSM. ExprCreatedHandler writes the created expression back into linkSpecSM. The
		/// toolbar button runs ecm.creatorAction.
		/// </summary>
		private CompHandle createExprEdit()
		{			
			Filter fieldModelFilter = new AddExternalLinkDialog.ExprStringGetter(this);	

			Model fieldM = new FilterModel(linkSpecSM.getModel(), fieldModelFilter);
			ArgProc run = new AddExternalLinkDialog.ExprStringSetter(this);

			CompHandle exprCreatorHandle = cFactory.createTextBox(UnitHelper.ROW_1, UnitConfigHelper.EXPRESSION_FIELD_SIZE, fieldM, run, new ConstModel(java.lang.Boolean.TRUE));

			Model enabledM = new ConstModel(java.lang.Boolean.TRUE);
			ExpressionCreatorMM cm = new AddExternalLinkDialog.ExprCreatedHandler(this);

			ExpressionCreatorMgr ecm = new ExpressionCreatorMgr(fieldM, cm, parentComp, cFactory, enabledM, dictionary, exprCreator, ExpressionCreatorReturnType.createString());

			Panel panel = FrameworkCreator.createPanel(new UniLayout(2, 0, 1, 0));

			addToPanel(panel, exprCreatorHandle);
			addToPanel(panel, cFactory.createToolbarButton(ecm.creatorAction, EMPTY_PROC));

			CompHandle exprPanel = panel.getHandle();

			return exprPanel;
		}

		private CompHandle createTitleBox()
		{			
			Filter getVisibleLinkName = new AddExternalLinkDialog.LinkNameGetter(this);
			Model linkNameM = new FilterModel(linkSpecSM.getModel(), getVisibleLinkName);		

			ArgProc titleBoxProc = new AddExternalLinkDialog.LinkNameSetter(this);

			// The name box is 17 character units wide and always enabled.
			CompHandle linkNameBox = cFactory.createTextBox(UnitHelper.ROW_1, CharGraphicUnit.create(17), linkNameM, titleBoxProc, new ConstModel(java.lang.Boolean.TRUE));

			return linkNameBox;
		}

		/// <summary>
		/// Builds a new dialog for each call, so edits from one call do not carry into the next.
		/// mod supplies the initial name and expression.
		/// </summary>
		public static ExternalLinkSpec tryShow(ParentComp pc, CompsFactory cFactory, ErrorDialog errDialog, Model logicM, ExternalLinkSpec mod, Dictionary dictionary, ExpressionCreatorIntf ecIntf, Boolean isEdited)
		{
			AddExternalLinkDialog dialog = new AddExternalLinkDialog(pc, cFactory, errDialog, logicM, mod, dictionary, ecIntf, isEdited);
			return dialog.tryShowWithCheck(pc);
		}

		private ExternalLinkSpec tryShowWithCheck(ParentComp pc)
		{
			AddExternalLinkDialog _enclosing = this;
			ExternalLinkSpec resultSpec;

			// The wrapper handle is shown in every round, and mainHandle is disposed explicitly
			// only after the loop ends. This lets a retry show the user's earlier entries again.
			CompHandle dialogHandle = CompHandleHelper.createHandleWithoutDisposer(mainHandle);

			while (true)
			{
				resultSpec = tryShow(pc, dialogHandle);

				// null means the user left without OK; it ends the loop with no further checks.
				if (resultSpec == null)
				{
					break;
				}

				String elementName = resultSpec.getName();

				// The name is trimmed before the check, so "  " is refused. The expression below
				// is only tested for zero length, so "  " goes on to the syntax check.
				if (elementName.Trim().Length == 0)
				{
					MsgBox.show(parentComp, cFactory, MsgBoxIcon.createWARNING(), _enclosing.getDialogTitle(), dictionary.get(ErrorDictLabelKeys.getSetLinkTitle()), ButtonsConsts.OK, MsgBoxButton.createOK(), dictionary);
					continue;
				}

				String exprString = resultSpec.getExprString();

				if (exprString.Length == 0)
				{
					MsgBox.show(parentComp, cFactory, MsgBoxIcon.createWARNING(), dictionary.get(LabelDictLabelKeys.getExpr()), dictionary.get(ErrorDictLabelKeys.getNoLinkExpr()), ButtonsConsts.OK, MsgBoxButton.createOK(), dictionary);
					continue;
				}

				// A null error means the expression passed both checks, and the loop returns the
				// spec.
				String error = _enclosing.tryCheckExpression(exprString);

				if (error == null)
				{
					break;
				}
				else
				{
					// Shows the checker's error text; the loop then shows the form again with the
					// same entries.
					MsgBox.show(parentComp, cFactory, MsgBoxIcon.createERROR(), dictionary.get(LabelDictLabelKeys.getExpr()), new ConstModel(error), ButtonsConsts.OK, MsgBoxButton.createOK(), dictionary);
				}
			}

			mainHandle.dispose();

			ExternalLinkSpec retSpec = resultSpec;

			return retSpec;
		}

		/// <summary>
		/// The semantic check runs only after a successful syntax check, and it requires a string
		/// result. Returns the dictionary's type-mismatch text, a syntax error description, or null
		/// when the expression is valid. Any other option throws.
		/// </summary>
		private String tryCheckExpression(String expr)
		{
			ExprCorrectOption syntaxOption = exprCreator.checkSyntaxExprCorrect(expr);

			String retError;

			if (syntaxOption.isOk())
			{
				Boolean isSemanticCorrect = exprCreator.checkSemanticExprCorrect(expr, ExpressionCreatorReturnType.createString());

				if (!isSemanticCorrect)
				{
					retError = (String)dictionary.get(MessageDictLabelKeys.getTypeMismatch()).get();
				}
				else
				{
					retError = null;
				}
			}
			else if (syntaxOption.isError())
			{
				retError = ExprErrorHelper.getErrorDesc(syntaxOption.asError(), dictionary);
			}
			else
			{
				throw Err.errM(syntaxOption);
			}

			return retError;
		}

		/// <summary>
		/// The title depends on isEdited and is used both for the form and for the blank-name
		/// warning.
		/// </summary>
		private Model getDialogTitle()
		{
			Model title;

			if (isEdited)
			{
				title = dictionary.get(TitleDictLabelKeys.getExternalLinkEdit());
			}
			else
			{
				title = dictionary.get(TitleDictLabelKeys.getExternalLinkCreate());
			}

			return title;
		}

		/// <summary>
		/// Only OK returns the spec, read from linkSpecSM, which holds every edit made through the
		/// setters. Each other listed result returns null, which tryShowWithCheck treats as leaving
		/// the form. An unknown result throws.
		/// </summary>
		private ExternalLinkSpec tryShow(ParentComp pc, CompHandle handle)
		{
			AddExternalLinkDialog _enclosing = this;

			MsgBoxResult result = CustomMsgBox.show(pc, cFactory, _enclosing.getDialogTitle(), handle, initialFocusTransfer, ButtonsConsts.OK_CANCEL, dictionary, false);

			ExternalLinkSpec retSpec;

			if (result.isOK())
			{
				retSpec = (ExternalLinkSpec)linkSpecSM.get();
			}
			else if (result.isCANCEL())
			{
				retSpec = null;
			}
			else if (result.isYES())
			{
				retSpec = null;
			}
			else if (result.isNO())
			{
				retSpec = null;
			}
			else if (result.isAPPLY())
			{
				retSpec = null;
			}
			else if (result.isDialogCancel())
			{
				retSpec = null;
			}
			else
			{
				throw Err.errM(result);
			}

			return retSpec;
		}

		/// <summary>Empty procedure</summary> 
		public class EmptyProc : Proc
		{
			public virtual void run()
			{
			}
		}

		public class ExprStringGetter : Filter
		{
			private readonly AddExternalLinkDialog owner;
			
			public virtual Object filter(Object o)
			{
				ExternalLinkSpec spec = (ExternalLinkSpec)o;
				Object retObject = spec.getExprString();
			
				return retObject;
			}
			
			public ExprStringGetter(AddExternalLinkDialog enclosing_0)
			{
				owner = enclosing_0;
			}
		}

		public class ExprStringSetter : ArgProc
		{
			private readonly AddExternalLinkDialog owner;
			
			/// <summary>
			/// Replaces only the expression; the name already in linkSpecSM is kept by reading the
			/// current spec first.
			/// </summary>
			public virtual void run(Object o)
			{
				String value = (String)o;
			
				ExternalLinkSpec retSpec = (ExternalLinkSpec)owner.linkSpecSM.get();
				retSpec = retSpec.setExprString(value);
			
				owner.linkSpecSM.set(retSpec);
			}
			
			public ExprStringSetter(AddExternalLinkDialog enclosing_0)
			{
				owner = enclosing_0;
			}
		}

		public class ExprCreatedHandler : ExpressionCreatorMM
		{
			private readonly AddExternalLinkDialog owner;
			
			/// <summary>
			/// The text box shows the new expression too, since its model filters the same
			/// linkSpecSM.
			/// </summary>
			public virtual void created(String expression)
			{
				ExternalLinkSpec spec = (ExternalLinkSpec)owner.linkSpecSM.get();
				spec = spec.setExprString(expression);
			
				owner.linkSpecSM.set(spec);
			}
			
			public ExprCreatedHandler(AddExternalLinkDialog enclosing_0)
			{
				owner = enclosing_0;
			}
		}

		public class LinkNameGetter : Filter
		{
			private readonly AddExternalLinkDialog owner;
			
			public virtual Object filter(Object o)
			{
				ExternalLinkSpec spec = (ExternalLinkSpec)o;
				Object retObject = spec.getName();
			
				return retObject;
			}
			
			public LinkNameGetter(AddExternalLinkDialog enclosing_0)
			{
				owner = enclosing_0;
			}
		}

		public class LinkNameSetter : ArgProc
		{
			private readonly AddExternalLinkDialog owner;
			
			/// <summary>
			/// Replaces only the name and keeps the current expression, using the same read, modify
			/// and store order as ExprStringSetter.
			/// </summary>
			public virtual void run(Object o)
			{
				ExternalLinkSpec retSpec = (ExternalLinkSpec)owner.linkSpecSM.get();
				retSpec = retSpec.setName((String)o);
			
				owner.linkSpecSM.set(retSpec);
			}
			
			public LinkNameSetter(AddExternalLinkDialog enclosing_0)
			{
				owner = enclosing_0;
			}
		}		
	}
}
