/*
 * Shows a modal OK/Cancel dialog where the user enters the name and expression text of a
 * user-defined expression column for one entity. tryShowDialog builds an instance holding two
 * SimpleModels seeded with the given name and text, then tryShow lays out two validated input
 * fields. The text field has a button next to it that opens the expression creator, and a created
 * expression is written back into the text model. On OK the name and text are read from the
 * models; on Cancel the result is null. The nested validator, filter and handler classes keep a
 * reference to the dialog and use its private state.
 */
using System;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.util;
using genrap.lang.helpers;
using genrap.logic.intf.types;
using genrap.ui.appLogic.comps;
using genrap.ui.appLogic.ctrls.exprcreator;
using genrap.ui.appLogic.ctrls.exprcreator.types;
using genrap.ui.appLogic.dialog;
using genrap.ui.appLogic.dialog.types;
using genrap.ui.appLogic.helpers;
using genrap.ui.appLogic.intf;
using genrap.ui.appLogic.layouts;
using genrap.ui.compLib.@base;
using genrap.ui.framework;
using genrap.ui.framework.types;
using genrap.ui.lang;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.expr;
using genrap.odl.intf.types.query;
using genrap.ufn.intf.types;
using ocean.common;
using ocean.models;
using genrap.ui.appLogic.ufscomp;
using Action = genrap.ui.compLib.@base.Action;
using RecAttrType = genrap.odl.intf.types.erschema.RecAttrType;
namespace genrap.ui.appLogic.mgrs
{
	public class UFExprDialog
	{
		private readonly CompsFactory cf;
		private readonly SimpleModel exprNameSM;
		private readonly SimpleModel exprTextSM;
		private readonly Dictionary dictionary;
		private readonly ExpressionCreatorFactory ecFactory;
		private readonly ExpressionIntf expressionFunc;
		private readonly ParentComp pc;
		private readonly EntityRef entityRef;
		private readonly UFNames ufn;
		/// <summary>
		/// Read once from ufn when the dialog is built and passed unchanged to the name check.
		/// </summary>
		private readonly UFExprs ufExprsOrNull;
		/// <summary>
		/// The name the dialog opened with; NameValidator accepts it unchanged, so an edited column
		/// does not clash with itself.
		/// </summary>
		private readonly String oldName;
		private readonly RecAttrType entityAttrsOrNull;
		private readonly Model ufsConfM;
		
		private UFExprDialog(ParentComp pc, CompsFactory cf, ExpressionCreatorFactory ecFactory, RecAttrType entityAttrsOrNull, ExpressionIntf expressionFunc, UFNames ufn, String exprName, String exprText, EntityRef entityRef, Model ufsConfM,Dictionary dictionary)
		{
			this.pc= pc;
			this.cf= cf;
			this.entityRef = entityRef;
			this.ecFactory= ecFactory;
			this.entityAttrsOrNull= entityAttrsOrNull;
			this.dictionary= dictionary;
			// Both models start as valid StringInputs built straight from the arguments, not from
			// validator output.
			this.exprNameSM = new SimpleModel(StringInput.createValid(exprName));
			this.exprTextSM = new SimpleModel(StringInput.createValid(exprText));
			this.expressionFunc = expressionFunc;
			this.ufn = ufn;
			this.ufsConfM = ufsConfM;
		
			this.ufExprsOrNull = ufn.tryGetUfExprs();
			this.oldName= exprName;
		}

		private Panel createPanel()
		{
			return FrameworkCreator.createPanel(new UniLayout(1, 0, 20, 10));
		}

		private void addPanel(Panel panel, CompHandle handle)
		{
			panel.add(handle, ImmOption.createNone());
		}

		/// <summary>
		/// The creator reads the filtered text model, so it sees the current text even when that
		/// text is invalid. Its environment is the entity from createEnv, and when it reports an
		/// expression ExprCreatedHandler stores that expression in exprTextSM. The button's second
		/// procedure is CompsHelper.EMPTY_PROC.
		/// </summary>
		private CompHandle mkExprCreatorButton()
		{
			
			ExpressionCreatorMM mm = new ExprCreatedHandler(this);
			ExpressionCreatorMgr mgr = new ExpressionCreatorMgr(getExprTextModel(), mm, pc, cf, CompsHelper.MODEL_TRUE, dictionary, ecFactory.create(new ConstModel(createEnv()), ufsConfM), ExpressionCreatorReturnType.createValue());
			Action creatorAction = mgr.creatorAction;
			return cf.createToolbarButton(creatorAction, CompsHelper.EMPTY_PROC);
		}

		//Entities serve as an environment in expression creator.
		private ExtendedEnv createEnv()
		{
			// A single stack item: the entity, identified by its entity name, with no previous
			// element, no nested items, empty query parameters and an empty expression dictionary.
			EnvStackItem enstackItem = EnvStackItem.create(EnvItem.createEntity(EntityRefOption.createEntity(entityRef)), EnvItems.EMPTY, EnvIdent.createIdent(entityRef.getEntityName()), PrevElem.createNone(), null);
			EnvStack enStack = EnvStack.EMPTY.add(enstackItem);
			QueryEnv queryEnv = QueryEnv.create(enStack, RSQueryParams.EMPTY, RSQueryValueParams.EMPTY);
			return ExtendedEnv.create(queryEnv, ExprDict.EMPTY);
		}

		public static UFExprDialogResult tryShowDialog(ParentComp pc, CompsFactory cf, ExpressionCreatorFactory ecFactory, RecAttrType entityAttrsOrNull, ExpressionIntf expressionFunc, UFNames ufn, String exprName, String exprText, EntityRef ent, Dictionary dictionary, bool isEdit,Model ufsConfM)
		{
			UFExprDialog ufExprDialog = new UFExprDialog(pc, cf, ecFactory, entityAttrsOrNull, expressionFunc, ufn, exprName, exprText, ent, ufsConfM,dictionary);
			return ufExprDialog.tryShow(pc, isEdit);
		}

		private UFExprDialogResult tryShow(ParentComp pc, bool isEdit)
		{
			
			// Editing shows the column-properties title; creating shows the wizard title.
			Model title = !isEdit?this.dictionary.get(TitleDictLabelKeys.getUfexprWizardDialog()):this.dictionary.get(TitleDictLabelKeys.getColumnProperties());
			Panel contentPanel = this.createPanel();
			DialogContent content = new DialogContent(title, contentPanel.getHandle());
			StringValidator nameValidator = this.getInputValidator();
			Model visModel = new ConstModel(java.lang.Boolean.TRUE);
			// Both fields share the always-true visibility model and a width of 30 character
			// units; only the text field has the creator button beside it.
			InputField nameField = InputField.createStr(this.exprNameSM.getModel(), this.exprNameSM.getSetter(), this.dictionary.get(LabelDictLabelKeys.getNameField()), nameValidator, CharGraphicUnit.create(30), visModel, ToStringFilterHelper.getFromAny(), content);
			InputField expressionField = InputField.createStrWithNeighbour(this.exprTextSM.getModel(), this.exprTextSM.getSetter(), this.dictionary.get(LabelDictLabelKeys.getExprField()), ValidatorHelper.getStringValidator(new ExprValidator(this), this.dictionary.get(OtherlabelDictLabelKeys.getUfexprDialogExprObject()), this.dictionary), CharGraphicUnit.create(30), visModel, ToStringFilterHelper.getFromAny(), content, this.mkExprCreatorButton());
			InputField.Array fields = InputField.Array.EMPTY;
			fields = fields.add(nameField);
			fields = fields.add(expressionField);
			CompHandle groupHandle = EditBox.createGroup(cf, fields);
			this.addPanel(contentPanel, groupHandle);
			// Initial focus goes to the field group, so the dialog opens with an input field
			// ready.
			content.setInitialFocusTransfer(groupHandle.getFocusTransfer());
			DialogResult dialogResult = OkCancelDialog.show(pc, this.cf, title, content, this.dictionary);
			UFExprDialogResult result;
			// OK returns the name and text stored in the models when the dialog closed, Cancel
			// returns null, and any other dialog result throws.
			if(dialogResult.isOK())
			{
				result = UFExprDialogResult.create(this.getExprName(), this.getExprText());
			}
			else
			{
				if(dialogResult.isCANCEL())
				{
					result = null;
				}
				else
				{
					throw Err.errM(dialogResult);
				}
			}
			return result;
		}

		private StringValidator getInputValidator()
		{
			
			return ValidatorHelper.getStringValidator(new NameValidator(this), this.dictionary.get(OtherlabelDictLabelKeys.getUfnameObject()), this.dictionary);
		}

		private String getExprName()
		{
			// The model always holds a StringInput, so this cast is relied upon;
			// InputHelper.getString turns it back into text.
			return InputHelper.getString(((StringInput)this.exprNameSM.getModel().get()));
		}

		private Model getExprTextModel()
		{
			return new FilterModel(this.exprTextSM.getModel(), new ExprTextFilter(this));
		}

		private String getExprText()
		{
			return InputHelper.getString(((StringInput)this.exprTextSM.getModel().get()));
		}

		/// <summary>
		/// Maps the three-way option to a bool: ok gives true, error gives false, and any other
		/// state throws instead of counting as false.
		/// </summary>
		private bool isExprCorrect(String exprText)
		{
			ExprCorrectOption exprCOption = this.expressionFunc.checkExprCorrect(exprText);
			bool isExprCorrect;
			if(exprCOption.isOk())
			{
				isExprCorrect = true;
			}
			else
			{
				if(exprCOption.isError())
				{
					isExprCorrect = false;
				}
				else
				{
					throw Err.errM(exprCOption);
				}
			}
			return isExprCorrect;
		}

		/// <summary>
		/// Called by the expression creator with the finished expression, which replaces the
		/// field's text as a valid input.
		/// </summary>
		public class ExprCreatedHandler : ExpressionCreatorMM
		{
			private UFExprDialog owner;

			public virtual void created(String expression)
			{
				owner.exprTextSM.set(StringInput.createValid(expression));
			}

			public ExprCreatedHandler(UFExprDialog owner)
			{
				this.owner = owner;
			}
		}

		public class ExprValidator : Validator
		{
			private UFExprDialog owner;

			/// <summary>
			/// A correct expression passes through as valid text; a rejected one becomes a semantic
			/// error that carries the localized incorrect-expression message together with the
			/// rejected text.
			/// </summary>
			public virtual ValidationResult validate(Object o)
			{
				String exprToCheck = VerifierFix.genCastToString(o);
				ValidationResult validationResult;
				if(owner.isExprCorrect(exprToCheck))
				{
					validationResult = ValidationResult.createValid(exprToCheck);
				}
				else
				{
					validationResult = ValidationResult.createSemInvalid(InvalidString.create(VerifierFix.genCastToString(owner.dictionary.get(MessageDictLabelKeys.getIncorrectExpr()).get()), exprToCheck));
				}
				return validationResult;
			}

			public ExprValidator(UFExprDialog owner)
			{
				this.owner = owner;
			}
		}

		public class NameValidator : Validator
		{
			private UFExprDialog owner;

			public virtual ValidationResult validate(Object o)
			{
				String nameToCheck = VerifierFix.genCastToString(o);
				ValidationResult validationResult;
				// The original name is always accepted. For example, editing column "A" and
				// keeping "A" passes, while renaming it to a name that already exists as a column
				// fails. The valid result wraps the original object o.
				if(!StringImpl.equals(nameToCheck, owner.oldName) && this.columnNameExists(nameToCheck))
				{
					validationResult = ValidationResult.createSemInvalid(InvalidString.create(VerifierFix.genCastToString(owner.dictionary.get(HeaderDictLabelKeys.getUfexprColumnExists()).get()), nameToCheck));
				}
				else
				{
					validationResult = ValidationResult.createValid(o);
				}
				return validationResult;
			}

			private bool columnNameExists(String name)
			{
				// Passes the entity's attributes, the user-defined attribute found under this name
				// (if any), the stored expressions and the entity to the shared checker.
				return UFNameChecker.columnNameExists(name, owner.entityAttrsOrNull, owner.ufn.getAttr().getByName().tryGet(name), owner.ufExprsOrNull, owner.entityRef);
			}

			public NameValidator(UFExprDialog owner)
			{
				this.owner = owner;
			}
		}

		public class ExprTextFilter : Filter
		{
			private UFExprDialog owner;

			/// <summary>
			/// Ignores its argument and reads exprTextSM directly. It returns the raw text whether
			/// the input is valid, semantically invalid or syntactically invalid, so the creator
			/// can still open with text that failed validation; any other input state throws.
			/// </summary>
			public virtual System.Object filter(Object o)
			{
				StringInput exprInput = (StringInput)owner.exprTextSM.getModel().get();
				Object response;
				if(exprInput.isValid())
				{
					response = exprInput.asValid();
				}
				else
				{
					if(exprInput.isSemInvalid())
					{
						response = exprInput.asSemInvalid().getValue();
					}
					else
					{
						if(exprInput.isSynInvalid())
						{
							response = exprInput.asSynInvalid().getValue();
						}
						else
						{
							throw Err.errM(exprInput);
						}
					}
				}
				return response;
			}

			public ExprTextFilter(UFExprDialog owner)
			{
				this.owner = owner;
			}
		}
	}
}
