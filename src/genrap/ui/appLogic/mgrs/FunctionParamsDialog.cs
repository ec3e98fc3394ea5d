/*
 * Shows a modal OK/Cancel dialog with one text field per function parameter, each prefilled with
 * that parameter's default value, and returns the parsed expressions. The static tryShow skips the
 * dialog when there are no parameters. Otherwise an instance keeps one SimpleModel per parameter,
 * builds labelled input fields with expression-creator toolbar buttons, and hands them to
 * OkCancelDialog. Typed edits and expression-creator results both write into the same funcParams
 * models through ParamSetter. On close, every field is parsed through textFunc, and a bad or
 * disallowed value keeps the dialog open with an error in its header.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.lang.helpers;
using genrap.odl.intf.types.datatypes;
using genrap.odl.intf.types.expr;
using genrap.odl.intf.types.query;
using genrap.ui.appLogic.comps;
using genrap.ui.appLogic.ctrls.exprcreator;
using genrap.ui.appLogic.ctrls.exprcreator.types;
using genrap.ui.appLogic.dialog;
using genrap.ui.appLogic.dialog.types;
using genrap.ui.appLogic.helpers;
using genrap.ui.appLogic.intf;
using genrap.ui.appLogic.layouts;
using genrap.ui.appLogic.mgrs.types;
using genrap.ui.compLib.@base;
using genrap.ui.framework;
using genrap.ui.framework.types;
using genrap.ui.lang;
using genrap.ufn.intf.types;
using System;
using ocean.common;
using ocean.models;
using Action = genrap.ui.compLib.@base.Action;

namespace genrap.ui.appLogic.mgrs
{
	public class FunctionParamsDialog
	{
		private readonly ParentComp pc;
		private readonly CompsFactory cFactory;
		
		private readonly ExprTextIntf textFunc;
		private readonly UFNames names;
		
		private readonly SimpleModel[] funcParams;
		
		private readonly Dictionary dictionary;
		/// <summary>
		/// Every parameter field gets this width of 40 character units.
		/// </summary>
		private static readonly CharGraphicUnit FIELD_WIDTH = CharGraphicUnit.create(40);

		private readonly ExpressionCreatorFactory ecFactory;
		private readonly ExtendedEnv dropEnv;
		/// <summary>
		/// When true, a parsed argument is accepted only if isConst reports it as a constant value.
		/// </summary>
		private readonly bool constsOnly;
		private readonly FunctionParameterArray @params;
		private readonly Model ufsConfM;
		
		/// <summary>
		/// Starts as a no-op and is replaced in fillDialogContent with the focus transfer of the
		/// edit box group.
		/// </summary>
		private Proc initialFocusTransfer = CompsHelper.EMPTY_PROC;
		
		/// <summary>
		/// Wraps each parameter's default value as a valid StringInput so the fields open with the
		/// defaults already filled in.
		/// </summary>
		private FunctionParamsDialog(ParentComp pc, CompsFactory cFactory,
		                ExprTextIntf textFunc, FunctionParameterArray @params,
		                ExtendedEnv dropEnv, UFNames names,
		                ExpressionCreatorFactory ecFactory, Dictionary dictionary,
		                bool constsOnly, Model ufsConfM)
		{
			this.pc = pc;
			this.cFactory = cFactory;
			this.textFunc = textFunc;
			this.@params = @params;
			this.dropEnv = dropEnv;			
			this.names = names;
			this.ecFactory = ecFactory;
			this.dictionary = dictionary;
			this.constsOnly = constsOnly;
			this.ufsConfM = ufsConfM;
			
			int n = @params.size();
			this.funcParams = new SimpleModel[n];
			
			for (int i = 0; i < funcParams.Length; i++) {
				FunctionParameter par = @params.get(i);
				SimpleModel pm = new SimpleModel(StringInput.createValid(par.getValue()));
				funcParams[i] = pm;
			}
		}
		
		/// <summary>
		/// Returns ValueExprs.EMPTY without opening a dialog when there are no parameters.
		/// Otherwise it returns the parsed arguments on OK, or null on Cancel.
		/// </summary>
		public static ValueExprs tryShow(ParentComp pc, CompsFactory cFactory, 
		                ExprTextIntf textFunc, ExtendedEnv dropEnv,
		                UFNames names, 
		                FunctionParameterArray defaultParams,
		                ExpressionCreatorFactory ecFactory,
		                Dictionary dictionary, bool constsOnly,
		                Model ufsConfM) {
			
			ValueExprs result;
			
			if (defaultParams.size() == 0) {
				result = ValueExprs.EMPTY;
			} else {
				FunctionParamsDialog me = new FunctionParamsDialog(pc, cFactory, textFunc, 
				                                                   defaultParams, dropEnv, names,
				                                                   ecFactory, dictionary,
				                                                   constsOnly, ufsConfM);
				
				result = me.tryShow(defaultParams);
			}
			
			return result;
		}
		
		/// <summary>
		/// Builds the dialog content, runs the modal OK/Cancel dialog, and turns its result into
		/// the return value.
		/// </summary>
		private ValueExprs tryShow(FunctionParameterArray defaultParams) {
			FunctionParamsDialog me = this;
			
			TableLayout tl = new TableLayout(1);
			Panel panel = FrameworkCreator.createPanel(tl);
			// The single-column panel holding the fields is wrapped in a 700 by 450 scroll panel,
			// so long parameter lists can scroll.
			CompHandle maskEditor = this.cFactory.createScrollPanel(panel.getHandle(), 700, 450);
			
			DialogContent content = new DialogContent(dictionary.get(OtherlabelDictLabelKeys
			                                                                .getFunctionParamsTitle()),
			                                          maskEditor);
			
			// Must run before setInitialFocusTransfer, because filling the content is what
			// replaces the no-op initialFocusTransfer.
			this.fillDialogContent(content, panel, defaultParams);
			content.setInitialFocusTransfer(this.initialFocusTransfer);
			
			DialogEngine dialog = new DialogEngine(cFactory, content);
			// The close handler re-validates every field, so OK only completes once all arguments
			// parse.
			DialogResult res = OkCancelDialog.show(pc, cFactory,
			                                       dictionary.get(OtherlabelDictLabelKeys.getFunctionParamsTitle()),
			                                       dialog,
			                                       me.getCloseHandler(dialog),
			                                       dictionary);
			
			ValueExprs result;
			
			if (res.isOK()) {
				result = me.getResult();
			} else if (res.isCANCEL()) {
				result = null;
			} else {
				// Any dialog result other than OK or CANCEL raises an error carrying that result.
				throw Err.errM(res);	
			}

			return result;
		}
		
		private CloseHandler getCloseHandler(DialogEngine engine) {
			CloseHandler ch = new ErrorCheckingCloseHandler(this, engine);
			
			return ch;
		}
		
		/// <summary>
		/// Parses each field's text against dropEnv and names, and yields one option per parameter
		/// in index order. For example, with three parameters where only the second fails to parse,
		/// the result is expression, error, expression. The error text comes from the dictionary
		/// with the parameter's name inserted.
		/// </summary>
		private ValueExprOpts getValueExprOpts()			
		{
			FunctionParamsDialog me = this;
			
			ValueExprOpts res = ValueExprOpts.EMPTY;
			
			for (int i=0; i<funcParams.Length; i++) {
				SimpleModel model = funcParams[i];
				
				Err.errN( model );
				
				StringInput input = (StringInput)model.getModel().get();
				String value = InputHelper.getString(input);
				
				ValueExpr ve = this.textFunc.tryParseValueExpr(value, 
				                                               this.dropEnv, 
				                                               this.names);
				
				if( ve == null ) {
					res = res.add( ValueExprOpt.createError(
					            (String)
					            this.dictionary.get(MessageDictLabelKeys.getBadFunctionArg()
					                                          , new ConstModel(@params.get( i ).getName()))
					                    .get()) );
				} else if( this.constsOnly && !me.isConst( ve ) ) {
					res = res.add( ValueExprOpt.createError(
					            (String)
					            this.dictionary.get(MessageDictLabelKeys.getFunctionArgConst()
					                                          , new ConstModel(@params.get( i ).getName()))
					                    .get()) );
				} else {
					res = res.add( ValueExprOpt.createValueExpr( ve ) );
				}
				
			}

			return res;
		}
		
		/// <summary>
		/// Re-parses all fields on every call and returns the first error message in parameter
		/// order, or null when every field parsed.
		/// </summary>
		private String tryGetError()
		{
			FunctionParamsDialog me = this;
			
			ValueExprOpts vs = me.getValueExprOpts();
			
			for (int i=0, n=vs.size(); i<n; i++) {
				ValueExprOpt virez = vs.get( i );
				
				if (virez.isValueExpr()) {
					continue;
				} else if (virez.isError()) {
					return virez.asError();
				} else {
					throw Err.errM( virez );
				}
				
			}
			
			return null;
		}
		
		/// <summary>
		/// Called only after OK, which ErrorCheckingCloseHandler allows only when tryGetError found
		/// nothing. Every option is therefore expected to be an expression, and an error option
		/// throws.
		/// </summary>
		private ValueExprs getResult()
		{
			FunctionParamsDialog me = this;
			
			ValueExprs res = ValueExprs.EMPTY;
			
			ValueExprOpts vs = me.getValueExprOpts();

			for (int i=0, n=vs.size(); i<n; i++) {
				ValueExprOpt virez = vs.get( i );
				
				if (virez.isValueExpr()) {
					res = res.add( virez.asValueExpr() );	
				} else if (virez.isError()) {
					throw Err.err();
				} else {
					throw Err.errM( virez );
				}
			}
			
			return res;
		}
		
		/// <summary>
		/// Adds one labelled field per parameter, each with an expression-creator button beside it,
		/// grouped into a single edit box.
		/// </summary>
		private void fillDialogContent(DialogContent content, Panel panel, FunctionParameterArray @params)
		{
			FunctionParamsDialog me = this;
			
			// Fields are always enabled.
			ConstModel enabledModel = new ConstModel(java.lang.Boolean.TRUE);
			
			InputField.Array input = InputField.Array.EMPTY;
			
			for (int i=0; i<funcParams.Length; i++) {
				FunctionParameter fp = @params.get( i );
				SimpleModel sm = funcParams[i];
				
				Err.errN( sm );
				
				ArgProc setter = me.getParamSetter( i );
				
				// The label is the parameter name followed by a colon. The empty-string validator
				// and the shared setter tie each field to slot i of funcParams.
				InputField f = InputField.createStrWithNeighbour( sm.getModel(),
				                                                 setter,
				                                                 new ConstModel(fp.getName() + ":"), 
				                                                 ValidatorHelper.getEmptyStringValidator(),
				                                                 FIELD_WIDTH,
				                                                 enabledModel,
				                                                 ToStringFilterHelper.getFromAny(),

				                                                 content, me.mkExprCreatorButton(fp.getType(), sm.getModel(), setter));
				
				input = input.add( f );
			}
			
			CompHandle eb = EditBox.createGroup(cFactory, input);
			// Focus transfer of the whole group, later used as the dialog's initial focus.
			this.initialFocusTransfer = eb.getFocusTransfer();
			
			panel.add( eb, ImmOption.createNone() );
		}
		
		private ArgProc getParamSetter(int i) {
			ArgProc proc = new ParamSetter(this, i);
			
			return proc;
		}
		
		/// <summary>
		/// The creator sees the field's model through a filter that unwraps the StringInput, and
		/// receives the parameter's DataType mapped by convertType. A created expression is written
		/// back through the same setter the text field uses.
		/// </summary>
		private CompHandle mkExprCreatorButton(DataType paramType, Model exprModel, ArgProc exprSetter) {
			ExpressionCreatorMM mm = new FunctionParamsDialog.ExprCreatedHandler(this, exprSetter);
			
			Model emModel = new FilterModel(exprModel, new FunctionParamsDialog.InputToAnythingFilter(this));

			ExpressionCreatorIntf mgr = this.ecFactory.create( new ConstModel( this.dropEnv ), 
			                                                  this.ufsConfM );
			
			ExpressionCreatorMgr ecMgr = new ExpressionCreatorMgr(emModel, mm, 
			                                                      this.pc, this.cFactory, 
			                                                      CompsHelper.MODEL_TRUE, 
			                                                      this.dictionary, mgr,
			                                                      convertType( paramType ));
			
			Action cA = ecMgr.creatorAction;
			
			// Builds a new Action from the creator action's handler, image, shortcut, label,
			// enabled state and selection, then places it on a toolbar button.
			Action action = new Action( cA.handler,
			                           cA.image,
			                           cA.shortcut,
			                           cA.label,
			                           cA.enabled,
			                           cA.selectedOrNull);
			
			CompHandle cH = this.cFactory.createToolbarButton( action, CompsHelper.EMPTY_PROC);
			
			return cH;
		}
		
		/// <summary>
		/// Only a constant value counts as constant. Each listed expression kind returns false, and
		/// any other kind throws an error carrying the expression.
		/// </summary>
		private bool isConst(ValueExpr expr)
		{
			if (expr.isConstVal()) {
				return true;
			} else if (expr.isParentheses() ||
				expr.isValueParam()	|| 
				expr.isUnary() || 
				expr.isBinaryExpr() || 
				expr.isMultiExpr() || 
				expr.isAttribute() || 
				expr.isValueRef() || 
				expr.isValueRef() || 
				expr.isExprRef() || 
				expr.isError() || 
				expr.isSpecialSql() || 
				expr.isAggregationWithRef() || 
				expr.isExistsWithRef() || 
				expr.isCountWithRef() || 
				expr.isEmpty()) {
				return false;
			} else {
				throw Err.errM( expr );
			}
		}
		
		/// <summary>
		/// Maps the integer, boolean, decimal, string and datetime parameter types to the matching
		/// creator return type. An error type throws, and any other type throws with the type
		/// attached.
		/// </summary>
		public static ExpressionCreatorReturnType convertType(DataType paramType ) {
			
			if (paramType.isInteger()) {
				return ExpressionCreatorReturnType.createInteger();
			} else if (paramType.isBoolean()) {
				return ExpressionCreatorReturnType.createBoolean();
			} else if (paramType.isDecimal()) {
				return ExpressionCreatorReturnType.createDecimal();
			} else if (paramType.isString()) {
				return ExpressionCreatorReturnType.createString();
			} else if (paramType.isDatetime()) {
				return ExpressionCreatorReturnType.createDatetime();
			} else if( paramType.isError()) {
				throw Err.err();
			} else {
				throw Err.errM( paramType );
			}
		}
		
		/// <summary>
		/// Allows the dialog to close only when tryGetError finds no problem. Otherwise it shows
		/// the first error in the dialog header and returns false so the dialog stays open.
		/// </summary>
		public class ErrorCheckingCloseHandler : CloseHandler {
			private FunctionParamsDialog owner;
			public readonly DialogEngine engine;
			
			public ErrorCheckingCloseHandler(FunctionParamsDialog owner, DialogEngine engine) {
				this.owner = owner;
				this.engine = engine;
			}
			
			public virtual bool close() {
				String error = owner.tryGetError();
				if (error == null) {
					return true;
				}
				engine.setHeaderError(error);
				return false;
			}
		}
		
		/// <summary>
		/// Stores the given value unchanged into the parameter's model. getValueExprOpts later
		/// casts that value to StringInput, so callers pass StringInput values.
		/// </summary>
		public class ParamSetter : ArgProc {
			private FunctionParamsDialog owner;
			public readonly int index;
			
			public ParamSetter(FunctionParamsDialog owner, int index) {
				this.owner = owner;
				this.index = index;
			}
			
			public virtual void run(object param) {
				SimpleModel sm = owner.funcParams[index];
				Err.errN( sm );
				sm.set( param );
			}
		}
		
		/// <summary>
		/// Receives the text produced by the expression creator and pushes it into the field as a
		/// valid StringInput.
		/// </summary>
		public class ExprCreatedHandler : ExpressionCreatorMM {
			private FunctionParamsDialog owner;
			public readonly ArgProc exprSetter;
			
			public ExprCreatedHandler(FunctionParamsDialog owner, ArgProc exprSetter) {
				this.owner = owner;
				this.exprSetter = exprSetter;
			}
			
			public virtual void created(String expression) {
				exprSetter.run( StringInput.createValid(expression) );
			}
		}
		
		/// <summary>
		/// Unwraps the field's StringInput for the expression creator. The cast means the wrapped
		/// model must hold StringInput values.
		/// </summary>
		public class InputToAnythingFilter : Filter {
			private FunctionParamsDialog owner;
			
			public InputToAnythingFilter(FunctionParamsDialog owner) {
				this.owner = owner;
			}
			
			public virtual object filter(object o) {
				return InputHelper.getAnything((StringInput)o);
			}
		}
	}
}
