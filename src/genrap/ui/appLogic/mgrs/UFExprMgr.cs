/*
 * Manages user-defined expressions that hang off an entity: it creates them, edits their text,
 * renames them and removes them. Public calls open UFExprDialog, parse the returned text against a
 * query environment scoped to that one entity, infer a data type, and reject the result if it
 * would form a dependency cycle. Changes are written through logicMM, and each expression gets a
 * matching user-facing name entry whose key is the expression's attribute key. The expression
 * schema and the ER schema are read again from logicM and docM on every use instead of being held
 * here.
 */
namespace genrap.ui.appLogic.mgrs{
	using com.ms.vjsharp.lang;
	using EntityRef=genrap.odl.intf.types.expr.EntityRef;
	using AttrRef=genrap.odl.intf.types.expr.AttrRef;
	using EntityAttrRef=genrap.odl.intf.types.erschema.EntityAttrRef;
	using EntityAttrRefs=genrap.odl.intf.types.erschema.EntityAttrRefs;
	using ODDLHelper=genrap.ui.appLogic.helpers.ODDLHelper;
	using ERSchema=genrap.odl.intf.types.erschema.ERSchema;
	using ValueExpr=genrap.odl.intf.types.expr.ValueExpr;
	using DataType=genrap.odl.intf.types.datatypes.DataType;
	using UFExpr=genrap.ufn.intf.types.UFExpr;
	using UFSchema=genrap.ufn.intf.types.UFSchema;
	using UFExprs=genrap.ufn.intf.types.UFExprs;
	using UFName=genrap.ufn.intf.types.UFName;
	using UFNames=genrap.ufn.intf.types.UFNames;
	using ExprFormat=genrap.ufn.intf.types.ExprFormat;
	using DefaultFields=genrap.ufn.intf.types.DefaultFields;
	using UFSchemaElem=genrap.ufn.intf.types.UFSchemaElem;
	using ExprFormatKind=genrap.ufn.intf.types.ExprFormatKind;
	using BreakSymbolFormat=genrap.ufn.intf.types.BreakSymbolFormat;
	using UFExprDialogResult=genrap.ufn.intf.types.UFExprDialogResult;
	using UFNHelpers=genrap.ufn.helpers.UFNHelpers;
	using UFNIntf=genrap.ufn.intf.UFNIntf;
	using UFExprsIntf=genrap.ufn.intf.UFExprsIntf;
	using UFNFactory=genrap.ufn.UFNFactory;
	using QueryEnv=genrap.odl.intf.types.query.QueryEnv;
	using EnvStack=genrap.odl.intf.types.query.EnvStack;
	using EnvStackItem=genrap.odl.intf.types.query.EnvStackItem;
	using EnvItem=genrap.odl.intf.types.query.EnvItem;
	using EntityRefOption=genrap.odl.intf.types.query.EntityRefOption;
	using EnvItems=genrap.odl.intf.types.query.EnvItems;
	using EnvIdent=genrap.odl.intf.types.query.EnvIdent;
	using PrevElem=genrap.odl.intf.types.query.PrevElem;
	using GroupEnv=genrap.odl.intf.types.query.GroupEnv;
	using RSQueryParams=genrap.odl.intf.types.query.RSQueryParams;
	using RSQueryValueParams=genrap.odl.intf.types.query.RSQueryValueParams;
	using ExtendedEnv=genrap.odl.intf.types.query.ExtendedEnv;
	using ExprDict=genrap.odl.intf.types.query.ExprDict;
	using ExprKind=genrap.reportschema.document.ExprKind;
	using RSQueryVarRef=genrap.odl.intf.types.query.RSQueryVarRef;
	using Model=global::ocean.models.Model;
	using ParentComp=genrap.ui.framework.ParentComp;
	using CompsFactory=genrap.ui.compLib.@base.CompsFactory;
	using DocumentOption=genrap.logic.intf.appliers.DocumentOption;
	using ExtLogic=genrap.logic.intf.appliers.ExtLogic;
	using genrap.lang.helpers;
	using genrap.ui.appLogic.dialogs;
	using genrap.ui.appLogic.intf;
	using genrap.ui.appLogic.ufscomp;
	using Dictionary=genrap.ui.lang.Dictionary;
	using ExpressionCreatorFactory=genrap.ui.appLogic.ctrls.exprcreator.ExpressionCreatorFactory;
	
	
	public class UFExprMgr{
		
		/// <summary>
		/// Starting expression text offered in the dialog when a new expression is created.
		/// </summary>
		private const string DEFAULT_EXPR_VALUE="true";
		
		private readonly CompsFactory cf;
		
		private readonly ParentComp pc;
		
		/// <summary>
		/// Must hold an ExtLogic, because getUFSchema and getERSchema cast its value without a
		/// check.
		/// </summary>
		private readonly Model logicM;
		
		/// <summary>
		/// Must hold a DocumentOption, which getERSchema casts to.
		/// </summary>
		private readonly Model docM;
		
		/// <summary>
		/// Every change goes through this: expressions, user-facing names and removals.
		/// </summary>
		private readonly genrap.logic.intf.appliers.LogicCmd.MMIntf logicMM;
		
		/// <summary>
		/// Does the parsing, typing and pretty-printing of expression text. The methods below
		/// return null from it as failure.
		/// </summary>
		private readonly ExprTextIntf func;
		
		private readonly ExpressionIntf expressionFunc;
		
		private readonly ErrorDialog errDialog;
		
		private readonly Dictionary dictionary;
		
		private readonly ExpressionCreatorFactory ecFactory;
		
		private readonly UFFolderMgr folderMgr;
		
		private readonly Model ufsConfM;
		
		public UFExprMgr(CompsFactory cf, ExpressionCreatorFactory ecFactory, ParentComp pc, UFFolderMgr folderMgr, Model logicM, Model docM, genrap.logic.intf.appliers.LogicCmd.MMIntf logicMM, ExprTextIntf func, ExpressionIntf expressionFunc, ErrorDialog errDialog, Dictionary dictionary, Model ufsConfM){
			this.cf=cf;
			this.ecFactory=ecFactory;
			this.pc=pc;
			this.folderMgr=folderMgr;
			this.logicM=logicM;
			this.docM=docM;
			this.logicMM=logicMM;
			this.func=func;
			this.expressionFunc=expressionFunc;
			this.errDialog=errDialog;
			this.dictionary=dictionary;
			this.ufsConfM=ufsConfM;
		}
		
		private UFSchema getUFSchema(){
			UFSchema ufs=((ExtLogic)logicM.get()).getUfs();
			
			return ufs;
		}
		
		private UFNames getUFNames(){
			// Enhanced names from the current schema; dialogs and parsing use them to resolve
			// names in expression text.
			UFNames ufn=UFNHelpers.getEnhancedUFNames(this.getUFSchema());
			return ufn;
		}
		
		private UFExprs getUFExprs(){
			UFSchema ufSchema=this.getUFSchema();
			UFExprs ufExpr=ufSchema.getExprs();
			return ufExpr;
		}
		
		private ERSchema getERSchema(){
			DocumentOption opt=(DocumentOption)docM.get();
			ERSchema ers=ODDLHelper.getERSchema(opt);
			// Merges the existing user expressions into the document's ER schema, so attribute
			// lookups and cycle checks also see attributes defined by expressions.
			ERSchema ers2=ODDLHelper.includeUFExprs(ers, ((ExtLogic)logicM.get()).getUfs().getExprs());
			return ers2;
		}
		
		/// <summary>
		/// Keeps reopening the dialog until the user cancels (null result) or setUFExpr accepts the
		/// input. Each retry works out a fresh default column name but reuses the names read before
		/// the loop.
		/// </summary>
		public virtual void  addUFExpr(EntityRef ent){
			bool repeat=true;
			UFNames ufn=this.getUFNames();
			while (repeat){
				UFExprDialogResult res=UFExprDialog.tryShowDialog(this.pc, this.cf, this.ecFactory, UFNHelpers.tryGetEntityAttrs(this.getERSchema(), ent), this.expressionFunc, ufn, this.getDefaultColName(ent), DEFAULT_EXPR_VALUE, ent, this.dictionary, false, this.ufsConfM);
				if (res == null){
					repeat=false;
				}else{
					bool resRepeat=this.setUFExpr(res, ent, ufn);
					// setUFExpr returns false on any validation failure, and that keeps the loop
					// going.
					repeat = resRepeat != (true);
				}
			}
		}
		
		private string getDefaultColName(EntityRef ent){
			// Takes the localized default label and asks findUnusedAttr for a key based on it that
			// is not yet used on the entity.
			string defaultName=(string)this.dictionary.get(OtherlabelDictLabelKeys.getUfexprDefaultName()).get();
			AttrRef attr=this.findUnusedAttr(this.getERSchema(), ent, defaultName);
			string colName=attr.getKey();
			return colName;
		}
		
		/// <summary>
		/// Runs its checks in order and stops at the first failure: empty text, empty name, parse
		/// failure, then dependency cycle. Only when all pass does it store the expression and its
		/// name entry. Returns true on success.
		/// </summary>
		private bool setUFExpr(UFExprDialogResult res, EntityRef ent, UFNames ufn){
			UFExprMgr thisUFExprMgr=this;
			string exprText=res.getExprText();
			string newName=res.getName();
			bool retVal;
			if (StringImpl.length(exprText) == 0){
				thisUFExprMgr.showError(this.dictionary.get(HeaderDictLabelKeys.getUfexprEmptyExpr()));
				retVal=false;
			}else{
				if (StringImpl.length(newName) == 0){
					thisUFExprMgr.showError(this.dictionary.get(HeaderDictLabelKeys.getUfexprEmptyName()));
					retVal=false;
				}else{
					ERSchema er=thisUFExprMgr.getERSchema();
					ValueExpr expr=thisUFExprMgr.tryParseExpr(res.getExprText(), ent, ufn);
					if (expr == null){
						thisUFExprMgr.showError(this.dictionary.get(MessageDictLabelKeys.getIncorrectExpr()));
						retVal=false;
					}else{
						AttrRef attrRef=AttrRef.create(newName);
						DataType type=thisUFExprMgr.getExprType(expr, ent);
						// The id comes from findUnusedId over the stored expressions. The format
						// starts out plain with no break symbol.
						UFExpr ufe=UFExpr.create(thisUFExprMgr.findUnusedId(ent, attrRef, thisUFExprMgr.getUFExprs()), ent, attrRef, expr, type, ExprFormat.create(ExprFormatKind.createPlain(), BreakSymbolFormat.createNone()));
						// checkDAG has already shown its own cyclic message when it returns false.
						// This second dialog is added on top of that one.
						if ( ! thisUFExprMgr.checkDAG(ufe, er, thisUFExprMgr.getUFExprs())){
							this.errDialog.show(this.dictionary.get(MessageDictLabelKeys.getFailureCaption()), this.dictionary.get(MessageDictLabelKeys.getExprCreateCycle()));
							retVal=false;
						}else{
							this.logicMM.setUFExpr(ufe);
							UFNIntf ufnIntf=UFNFactory.create();
							UFSchemaElem attr=UFSchemaElem.createUfExpr(EntityAttrRef.create(ent, attrRef));
							// Default fields and format come from the name set read before the
							// dialog opened, for the new entity/attribute element.
							DefaultFields fields=UFNHelpers.getEntityUFFields(ufn, attr);
							ExprFormat exprFormat=ufnIntf.getUFFormat(ufn, attr);
							this.logicMM.setUFName(attr, UFName.createNormal(newName), exprFormat, fields);
							retVal=true;
						}
					}
				}
			}
			return retVal;
		}
		
		/// <summary>
		/// Tries the bare key first, then appends a counter starting at 0. Example: if key "Sum"
		/// and "Sum0" are taken on this entity, the loop checks "Sum", then "Sum0", and returns
		/// "Sum1".
		/// </summary>
		private string findUnusedId(EntityRef ent, AttrRef attr, UFExprs exprs){
			UFExprMgr thisUFExprMgr=this;
			string key=attr.getKey();
			string id=key;
			int i=0;
			while (thisUFExprMgr.findExpr(exprs, ent, id)){
				id = new System.Text.StringBuilder().Append(key).Append(i).ToString();
				i = (i+1);
			}
			return id;
		}
		
		/// <summary>
		/// Linear scan comparing each expression's entity and temporary ident. It stops at the
		/// first match, and an empty list gives false.
		/// </summary>
		private bool findExpr(UFExprs exprs, EntityRef ent, string id){
			bool retVal=false;
			for (int i=0; i<exprs.size(); i = (i+1)){
				UFExpr item=exprs.get(i);
				if (item.getEntity().eq(ent) && StringImpl.equals(item.getTmpIdent(), id)){
					retVal=true;
					break;
				}
			}
			return retVal;
		}
		
		/// <summary>
		/// True means adding or replacing ufe keeps the expression graph acyclic. When it is false,
		/// the cyclic-error dialog is shown here before the caller reacts.
		/// </summary>
		private bool checkDAG(UFExpr ufe, ERSchema er, UFExprs exprs){
			bool isFalse=UFNFactory.createUFExprs().checkDAG(exprs, ufe, er);
			if (!isFalse){
				this.errDialog.show(this.dictionary.get(MessageDictLabelKeys.getFailureCaption()), this.dictionary.get(ErrorDictLabelKeys.getUfexprCyclic()));
			}
			return isFalse;
		}
		
		private AttrRef findUnusedAttr(ERSchema er, EntityRef ent, string ufName){
			UFExprMgr thisUFExprMgr=this;
			AttrRef retVal=UFExprHelper.findUnusedAttr(er, thisUFExprMgr.getUFNames(), ent, ufName);
			return retVal;
		}
		
		/// <summary>
		/// Splits the reference and hands it to the private editUFExpr overload.
		/// </summary>
		public virtual void  editUFExpr(EntityAttrRef attr){
			UFExprMgr thisUFExprMgr=this;
			thisUFExprMgr.editUFExpr(attr.getEntity(), attr.getAttr());
		}
		
		/// <summary>
		/// An unknown reference returns quietly. For a known one, ufeCopy is ufe itself, so
		/// changeExprName stores the same expression under the new attribute key.
		/// </summary>
		public virtual void  setNameForExpr(EntityAttrRef @ref, string name){
			UFExprMgr thisUFExprMgr=this;
			UFExprsIntf ufnIntf=UFNFactory.createUFExprs();
			UFExpr ufe=ufnIntf.tryGetUFExpr(thisUFExprMgr.getUFExprs(), @ref.getEntity(), @ref.getAttr());
			if (ufe == null){
				return ;
			}
			
			UFExpr ufeCopy=ufe;
			UFSchema ufSchema=thisUFExprMgr.getUFSchema();
			
			// The return value is dropped, so ufSchema below is still the schema fetched before
			// the rename.
			thisUFExprMgr.changeExprName(@ref.getEntity(), @ref.getAttr(), ufnIntf, ufe, name, ufeCopy, ufSchema);
			
			// By this point changeExprName has already written the rename to logicMM. A failed
			// check only shows a dialog and skips registering the new name.
			if ( ! thisUFExprMgr.checkDAG(ufe, thisUFExprMgr.getERSchema(), ufSchema.getExprs())){
				this.errDialog.show(this.dictionary.get(MessageDictLabelKeys.getFailureCaption()), this.dictionary.get(MessageDictLabelKeys.getExprCreateCycle()));
			}else{
				thisUFExprMgr.addUFNameForExpr(@ref.getEntity(), thisUFExprMgr.getUFNames(), name);
			}
		}
		
		/// <summary>
		/// Pretty-prints the stored expression back to text, reopens the dialog in edit mode, then
		/// reparses and retypes the result. It returns early if the expression is missing, cannot
		/// be printed, the dialog is cancelled, or the new text fails to parse.
		/// </summary>
		private void  editUFExpr(EntityRef ent, AttrRef attr){
			UFExprMgr thisUFExprMgr=this;
			UFExprsIntf ufn=UFNFactory.createUFExprs();
			UFExpr ufe=ufn.tryGetUFExpr(thisUFExprMgr.getUFExprs(), ent, attr);
			if (ufe == null){
				return ;
			}
			
			UFNames ufNames=thisUFExprMgr.getUFNames();
			
			string exprText=thisUFExprMgr.tryGetExprText(ufe.getExpr(), ent, ufNames);
			
			if (exprText == null){
				this.errDialog.showOperationFailed();
				return ;
			}
			
			string attrKey=attr.getKey();
			// Passing true and the current key and text opens the dialog on the existing
			// expression rather than on the defaults.
			UFExprDialogResult res=UFExprDialog.tryShowDialog(this.pc, this.cf, this.ecFactory, UFNHelpers.tryGetEntityAttrs(thisUFExprMgr.getERSchema(), ent), this.expressionFunc, ufNames, attrKey, exprText, ent, this.dictionary, true, this.ufsConfM);
			
			if (res == null){
				return ;
			}
			
			ERSchema er=thisUFExprMgr.getERSchema();
			ValueExpr expr=thisUFExprMgr.tryParseExpr(res.getExprText(), ent, ufNames);
			
			if (expr == null){
				thisUFExprMgr.showError(this.dictionary.get(MessageDictLabelKeys.getIncorrectExpr()));
				return ;
			}
			
			string newName=res.getName();
			
			DataType type=thisUFExprMgr.getExprType(expr, ent);
			UFExpr ufeCopy=ufe.setExpr(expr).setType(type);
			UFSchema ufSchema=thisUFExprMgr.getUFSchema();
			
			// The cycle check takes the edited copy against the expressions as they were before
			// the edit, and runs before the store is updated.
			if ( ! thisUFExprMgr.checkDAG(ufeCopy, er, ufSchema.getExprs())){
				this.errDialog.show(this.dictionary.get(MessageDictLabelKeys.getFailureCaption()), this.dictionary.get(MessageDictLabelKeys.getExprCreateCycle()));
			}else{
				// A rename happens only when the dialog name is non-empty and differs from the
				// current key. Otherwise the updated expression replaces the old one under the
				// same key.
				if ( ! StringImpl.equals(ufeCopy.getAttr().getKey(), newName) && StringImpl.length(newName) > 0){
					ufSchema=thisUFExprMgr.changeExprName(ent, attr, ufn, ufe, newName, ufeCopy, ufSchema);
				}else{
					this.logicMM.setUFExpr(ufeCopy);
				}
				// Runs on both branches, with the name from the dialog.
				thisUFExprMgr.addUFNameForExpr(ent, ufNames, newName);
			}
		}
		
		/// <summary>
		/// Rebuilds a local schema copy (old removed, renamed one added) and returns it. It also
		/// pushes the same change to logicMM: remove the old expression and its name entry, set the
		/// renamed expression, and move the folder entry for the old reference to the new name.
		/// </summary>
		private UFSchema changeExprName(EntityRef ent, AttrRef attr, UFExprsIntf ufExprsIntf, UFExpr ufe, string ufName, UFExpr newUfe, UFSchema ufSchema){
			UFExprMgr thisUFExprMgr=this;
			newUfe=newUfe.setAttr(AttrRef.create(ufName));
			ufSchema=ufExprsIntf.removeUFExpr(ufSchema, EntityAttrRef.create(ufe.getEntity(), ufe.getAttr()));
			ufSchema=ufExprsIntf.setUFExpr(ufSchema, newUfe);
			// The old key is removed before the renamed expression is set, so no entry is left
			// under the old key.
			this.logicMM.removeUFExprs(EntityAttrRefs.EMPTY.add(EntityAttrRef.create(ufe.getEntity(), ufe.getAttr())));
			thisUFExprMgr.removeAttrUFName(ent, attr);
			this.logicMM.setUFExpr(newUfe);
			this.folderMgr.updateFolderForUFExpr(EntityAttrRef.create(ent, attr), UFName.createNormal(ufName));
			return ufSchema;
		}
		
		private void  addUFNameForExpr(EntityRef ent, UFNames ufn, string ufName){
			UFNIntf ufnIntf=UFNFactory.create();
			// The name element uses ufName as the attribute key, so it matches the renamed or
			// newly stored expression.
			UFSchemaElem attr=UFSchemaElem.createUfExpr(EntityAttrRef.create(ent, AttrRef.create(ufName)));
			DefaultFields fields=UFNHelpers.getEntityUFFields(ufn, attr);
			ExprFormat exprFormat=ufnIntf.getUFFormat(ufn, attr);
			this.logicMM.setUFName(attr, UFName.createNormal(ufName), exprFormat, fields);
		}
		
		private void  removeAttrUFName(EntityRef ent, AttrRef attr){
			this.logicMM.removeUFName(UFSchemaElem.createUfExpr(EntityAttrRef.create(ent, attr)));
		}
		
		private void  setAttrUFName(EntityRef ent, AttrRef attr, string ufName, ExprFormat exprFormat, DefaultFields fields){
			this.logicMM.setUFName(UFSchemaElem.createUfExpr(EntityAttrRef.create(ent, attr)), UFName.createNormal(ufName), exprFormat, fields);
		}
		
		/// <summary>
		/// Text is resolved against a single-entity scope with an empty expression dictionary. A
		/// null result means the text did not parse.
		/// </summary>
		private ValueExpr tryParseExpr(string text, EntityRef ent, UFNames ufn){
			UFExprMgr thisUFExprMgr=this;
			QueryEnv env=thisUFExprMgr.mkEnv(ent);
			ValueExpr expr=this.func.tryParseValueExpr(text, ExtendedEnv.create(env, ExprDict.EMPTY), ufn);
			return expr;
		}
		
		private DataType getExprType(ValueExpr expr, EntityRef ent){
			UFExprMgr thisUFExprMgr=this;
			QueryEnv env=thisUFExprMgr.mkEnv(ent);
			DataType foundType=this.func.tryGetDataType(expr, ExtendedEnv.create(env, ExprDict.EMPTY));
			// An expression whose type cannot be determined is stored as a string.
			DataType type=foundType == null ? DataType.createString() : foundType;
			return type;
		}
		
		private QueryEnv mkEnv(EntityRef ent){
			// The environment stack has one item: the entity itself, with no extra items, an
			// unknown ident, no previous element and no group environment. Query and value
			// parameters are empty.
			QueryEnv queryEnv=QueryEnv.create(EnvStack.EMPTY.add(EnvStackItem.create(EnvItem.createEntity(EntityRefOption.createEntity(ent)), EnvItems.EMPTY, EnvIdent.createUnknown(), PrevElem.createNone(), (GroupEnv)null)), RSQueryParams.EMPTY, RSQueryValueParams.EMPTY);
			return queryEnv;
		}
		
		private string tryGetExprText(ValueExpr expr, EntityRef ent, UFNames ufn){
			UFExprMgr thisUFExprMgr=this;
			QueryEnv env=thisUFExprMgr.mkEnv(ent);
			// The expression is wrapped as a global variable reference. The same environment is
			// passed for both environment arguments, and null means it could not be printed.
			string tmpNameStr=this.func.tryPrettyPrintExpr(ExprKind.createGlobal(RSQueryVarRef.create(expr)), ExtendedEnv.create(env, ExprDict.EMPTY), ExtendedEnv.create(env, ExprDict.EMPTY), ufn);
			return tmpNameStr;
		}
		
		public virtual void  removeUFExprs(EntityAttrRefs attrs){
			// Passes straight to logicMM; no cycle or name cleanup is done here.
			this.logicMM.removeUFExprs(attrs);
		}
		
		private void  showError(Model messageM){
			// Modal error box with a single OK button and the localized error caption.
			MsgBox.show(this.pc, this.cf, MsgBoxIcon.createERROR(), this.dictionary.get(OtherlabelDictLabelKeys.getMessageError()), messageM, ButtonsConsts.OK, MsgBoxButton.createOK(), this.dictionary);
		}
	}
}
