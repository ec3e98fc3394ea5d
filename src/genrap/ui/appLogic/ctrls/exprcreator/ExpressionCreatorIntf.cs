/*
 * Backs an expression-building dialog by answering its questions from several shared Model
 * objects, whose values it reads fresh on every call instead of caching. It lists and
 * permission-checks the entities, functions, attributes, relations and folders the user may use.
 * It parses typed text through ExprTextIntf and tests whether the text matches a requested return
 * type. It builds display labels and bracketed path text from the user-friendly names, the
 * environment stack and the dictionary. A MelvoRoIntfFunc obtained from createMelvoRoIntf is
 * passed back into the check and listing methods, which pair it with the current privilege group.
 * It also reads the ODDL schema mapping to classify entities as SQL query, union or filtered.
 */
using System;
using System.Text;
using ocean.common;
using genrap.ui.appLogic.erschema.types;
using genrap.ufn;
using genrap.ufn.helpers;
using genrap.ufn.intf;
using genrap.ufn.intf.types;
using genrap.logic.intf.appliers;
using genrap.logic.intf.types;
using genrap.odl;
using genrap.odl.intf.types.query;
using genrap.odl.intf.types.datatypes;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.expr;
using genrap.ui.appLogic.helpers;
using genrap.ui.appLogic.intf;
using genrap.ui.appLogic.ctrls.exprcreator.types;
using genrap.ui.appLogic.ufscomp;
using genrap.melvoro.intf;
using genrap.ui.lang;
using genrap.lang.helpers;
using genrap.melvoro;
using genrap.melvoro.factory;
using genrap.melvoro.types;
using genrap.reportschema.document;
using genrap.reportschema;
using genrap.config;
using ocean.models;
using genrap.ui.brireRelmpLib.@base.regex;
using AttrRefArray = genrap.ufn.intf.types.AttrRefArray;
using UFSCompConfig = genrap.melvoro.types.UFSCompConfig;

namespace genrap.ui.appLogic.ctrls.exprcreator
{
	public class ExpressionCreatorIntf
	{
		private readonly ExprTextIntf textExpr;
		/// <summary>
		/// Holds the ExpressionIntf passed as checkExpr; it serves the syntax check and the
		/// grid-accessible expression lists.
		/// </summary>
		private readonly ExpressionIntf dah;
		private readonly Model documentM;
		private readonly Model privilegeGroupM;
		/// <summary>
		/// Each get returns a Model whose value is read as a string through getStr; all type,
		/// unknown-entity and anonymous-listing texts come from here.
		/// </summary>
		private readonly Dictionary dict;
		private readonly UFNIntf ufnIntf;
		private readonly Model logicM;
		private readonly Model envM;
		private readonly Model folioEnvM;
		private readonly Model ufsConfM;
		/// <summary>
		/// Passed unchanged to EntityUtils and to the folder methods of MelvoRoIntfFunc; exposed
		/// through getUserMode.
		/// </summary>
		private readonly bool userMode;
		private readonly Model entityParamsM;
		/// <summary>
		/// When false, getEntities returns EntityDefs.EMPTY, which also makes getAttributeTypeLabel
		/// return an empty string.
		/// </summary>
		private readonly bool showDataSet;
		private readonly genrap.logic.intf.appliers.ConfigCmd.MMIntf configMM;
		private readonly Model configM;
		private readonly RegexFactory regexFactory;
		/// <summary>
		/// Every Model is stored by reference and read again on each call, so later changes to the
		/// models show up without rebuilding this object; only ufnIntf is created here instead of
		/// passed in.
		/// </summary>
		public ExpressionCreatorIntf(Model documentM, Model logicM, Model privilegeGroupM, Model envM, Model folioEnvM, ExpressionIntf checkExpr, ExprTextIntf textExpr, Dictionary dict, bool userMode, Model entityParamsM, Model ufsConfM, bool showDataSet, genrap.logic.intf.appliers.ConfigCmd.MMIntf configMM, Model configM, RegexFactory regexFactory)
			: base()
		{
			this.documentM = documentM;
			this.dict = dict;
			this.dah = checkExpr;
			this.textExpr = textExpr;
			this.ufnIntf = UFNFactory.create();
			this.logicM = logicM;
			this.privilegeGroupM = privilegeGroupM;
			this.envM = envM;
			this.folioEnvM = folioEnvM;
			this.userMode = userMode;
			this.entityParamsM = entityParamsM;
			this.ufsConfM = ufsConfM;
			this.showDataSet = showDataSet;
			this.configMM = configMM;
			this.configM = configM;
			this.regexFactory = regexFactory;
		}
		public virtual void setConfig(ExpressionWizardConfig config)
		{
			// The new config is sent as a command through configMM, while getConfig reads configM,
			// so this method never writes configM itself.
			this.configMM.setDialogConfig(DialogConfigCmd.createSetExpressionWizardConfig(config));
		}
		public virtual ExpressionWizardConfig getConfig()
		{
			// The model value must be a FullConfig; any other type makes the cast throw
			// InvalidCastException.
			FullConfig cfg = (FullConfig)this.configM.get();
			return cfg.getConfig().getWizards().getExpressionWizard();
		}
		public virtual UFNames getUFNames()
		{
			// Rebuilt from the logic model's ufs on every call, and many label methods call it
			// once or more per label.
			return UFNHelpers.getEnhancedUFNames(((ExtLogic)this.logicM.get()).getUfs());
		}
		private ERSchema getERSchema()
		{
			// The document model must hold a DocumentOption; schema and ODDL value are derived
			// from it on each call.
			DocumentOption doc = (DocumentOption)this.documentM.get();
			return ODDLHelper.getERSchema(doc);
		}
		private ODDLIndex getODDLIndex()
		{
			return this.getODDLValue().getIndex();
		}
		private ODDLValue getODDLValue()
		{
			DocumentOption doc = (DocumentOption)this.documentM.get();
			return ODDLHelper.getODDLValue(doc);
		}
		public virtual ExtendedEnv getEnv()
		{
			return (ExtendedEnv)this.envM.get();
		}
		private ExtendedEnv getFolioEnv()
		{
			return (ExtendedEnv)this.folioEnvM.get();
		}
		/// <summary>
		/// Only this list is gated by showDataSet; getFunctions and getERSchema are not.
		/// </summary>
		public virtual EntityDefs getEntities()
		{
			EntityDefs result;
			if (!this.showDataSet)
			{
				result = EntityDefs.EMPTY;
			}
			else
			{
				ERSchema erSchema = this.getERSchema();
				result = erSchema.getEntities();
			}
			return result;
		}
		public virtual FunctionDefs getFunctions()
		{
			return this.getERSchema().getFunctions();
		}
		public virtual bool checkEntity(MelvoRoIntfFunc melvoRoIntf, EntityRef entity)
		{
			// Each permission check reads the current privilege group and delegates the decision
			// to the given MelvoRoIntfFunc.
			PrivilegeGroup privilegeGroup = (PrivilegeGroup)this.privilegeGroupM.get();
			return melvoRoIntf.checkEntity(privilegeGroup, entity);
		}
		public virtual bool checkProcedure(MelvoRoIntfFunc melvoRoIntf, FunctionRef function)
		{
			PrivilegeGroup privilegeGroup = (PrivilegeGroup)this.privilegeGroupM.get();
			return melvoRoIntf.checkFunction(privilegeGroup, function);
		}
		public virtual bool checkAttr(MelvoRoIntfFunc melvoRoIntf, EntityRef ent, AttrRef attr)
		{
			PrivilegeGroup privilegeGroup = (PrivilegeGroup)this.privilegeGroupM.get();
			return melvoRoIntf.checkAttr(privilegeGroup, ent, attr);
		}
		public virtual bool checkExpr(MelvoRoIntfFunc melvoRoIntf, UFExpr expr)
		{
			PrivilegeGroup privilegeGroup = (PrivilegeGroup)this.privilegeGroupM.get();
			// A newly created, empty UFExprs collection is passed with each check.
			return melvoRoIntf.checkExpr(privilegeGroup, expr, UFNFactory.createUFExprs());
		}
		public virtual ExprCorrectOption checkSyntaxExprCorrect(string expr)
		{
			// Syntax checking is the only check that is given both the current env and the folio
			// env.
			return dah.checkExprCorrect(expr, this.getEnv(), this.getFolioEnv());
		}
		/// <summary>
		/// An entity return type is accepted whenever the text parses as a ForExpr. Otherwise the
		/// text must parse to a non-error ExprKind whose DataType matches the type. For example, a
		/// Value type accepts any global or local parse, even when no data type could be derived,
		/// because isType returns true for Value before looking at the type.
		/// </summary>
		public virtual bool checkSemanticExprCorrect(string expr, ExpressionCreatorReturnType type)
		{
			ExtendedEnv env = this.getEnv();
			UFNames names = this.getUFNames();
			bool result;
			// isEntity runs before any parsing, so an unrecognised return type throws here
			// regardless of the text.
			if (this.isEntity(type))
			{
				ForExpr forExpr = this.textExpr.tryParseForExpr(expr, env, names);
				result = (forExpr != null) ? true : false;
			}
			else
			{
				ExprKind exprKind = this.textExpr.tryParseExprKind(expr, env, names);
				// The null test must come first, because isError dereferences the kind.
				if (exprKind == null || this.isError(exprKind))
				{
					result = false;
				}
				else
				{
					DataType dataType = this.getType(exprKind, env);
					result = isType(dataType, type);
				}
			}
			return result;
		}
		public virtual ExprKind tryGetExpressionKind(string expr)
		{
			ExtendedEnv env = this.getEnv();
			UFNames names = this.getUFNames();
			return this.textExpr.tryParseExprKind(expr, env, names);
		}
		public virtual ForExpr tryGetForExpr(string expr)
		{
			ExtendedEnv env = this.getEnv();
			UFNames names = this.getUFNames();
			return this.textExpr.tryParseForExpr(expr, env, names);
		}
		/// <summary>
		/// Global and local kinds are not errors and an error kind is; any other kind throws the
		/// exception built by Err.errM.
		/// </summary>
		private bool isError(ExprKind kind)
		{
			bool result;
			if (kind.isGlobal())
			{
				result = false;
			}
			else
			{
				if (kind.isLocal())
				{
					result = false;
				}
				else
				{
					if (kind.isError())
					{
						result = true;
					}
					else
					{
						throw Err.errM(kind);
					}
				}
			}
			return result;
		}
		/// <summary>
		/// A global kind whose data type cannot be derived becomes the error type instead of null,
		/// so isMatchingType always receives a value.
		/// </summary>
		private DataType getType(ExprKind ek, ExtendedEnv env)
		{
			DataType dataType;
			if (ek.isGlobal())
			{
				dataType = textExpr.tryGetDataType(ek.asGlobal().getExpr(), env);
				if (dataType == null)
				{
					dataType = DataType.createError();
				}
			}
			else
			{
				if (ek.isLocal())
				{
					dataType = this.getType(ek.asLocal());
				}
				else
				{
					if (ek.isError())
					{
						dataType = DataType.createError();
					}
					else
					{
						throw Err.errM(ek);
					}
				}
			}
			return dataType;
		}
		/// <summary>
		/// Maps each built-in local value to a fixed type: folio sum to decimal, the page and row
		/// numbers and counts to integer, wordy to string, even and odd row to boolean. Any other
		/// local value throws.
		/// </summary>
		private DataType getType(NewLocalExpr expr)
		{
			DataType result;
			if (expr.isFolioSum())
			{
				result = DataType.createDecimal();
			}
			else
			{
				if (expr.isPageNr() || expr.isPagesCount() || expr.isRowNr() || expr.isRowsCount())
				{
					result = DataType.createInteger();
				}
				else
				{
					if (expr.isWordy())
					{
						result = DataType.createString();
					}
					else
					{
						if (expr.isEvenRow() || expr.isOddRow())
						{
							result = DataType.createBoolean();
						}
						else
						{
							throw Err.errM(expr);
						}
					}
				}
			}
			return result;
		}
		/// <summary>
		/// Value and the five scalar types are not entities; any type that is neither scalar, value
		/// nor entity throws.
		/// </summary>
		private bool isEntity(ExpressionCreatorReturnType type)
		{
			bool result;
			if (type.isValue() || type.isInteger() || type.isBoolean() || type.isDecimal() || type.isString() || type.isDatetime())
			{
				result = false;
			}
			else
			{
				if (type.isEntity())
				{
					result = true;
				}
				else
				{
					throw Err.errM(type);
				}
			}
			return result;
		}
		/// <summary>
		/// Entity yields false; from checkSemanticExprCorrect that case is already handled by the
		/// ForExpr branch before this method is called. Value matches any data type, and each
		/// scalar type is compared with a newly created instance of that type.
		/// </summary>
		private static bool isType(DataType dt, ExpressionCreatorReturnType type)
		{
			bool result;
			if (type.isEntity())
			{
				result = false;
			}
			else
			{
				if (type.isValue())
				{
					result = true;
				}
				else
				{
					if (type.isBoolean())
					{
						result = isMatchingType(dt, DataType.createBoolean());
					}
					else
					{
						if (type.isString())
						{
							result = isMatchingType(dt, DataType.createString());
						}
						else
						{
							if (type.isDatetime())
							{
								result = isMatchingType(dt, DataType.createDatetime());
							}
							else
							{
								if (type.isInteger())
								{
									result = isMatchingType(dt, DataType.createInteger());
								}
								else
								{
									if (type.isDecimal())
									{
										result = isMatchingType(dt, DataType.createDecimal());
									}
									else
									{
										throw Err.errM(type);
									}
								}
							}
						}
					}
				}
			}
			return result;
		}
		/// <summary>
		/// A new type evaluator is created for each comparison; the first argument is the derived
		/// type, the second the expected one.
		/// </summary>
		private static bool isMatchingType(DataType dt1, DataType dt2)
		{
			return ODLFactory.createTypeEval().isMatchingType(dt1, dt2);
		}
		public virtual GridAccessibleExprs tryGetAvlFields()
		{
			return dah.tryGetGridAccessibleExprs(this.getEnv(), this.getFolioEnv());
		}
		/// <summary>
		/// Replaces only the stack inside the current env, and passes the result as both
		/// environments, so the folio env is not consulted by this overload.
		/// </summary>
		public virtual GridAccessibleExprs tryGetAvlFields(EnvStack stack)
		{
			ExtendedEnv env = this.getEnv();
			env = env.setEnv(env.getEnv().setStack(stack));
			return dah.tryGetGridAccessibleExprs(env, env);
		}
		/// <summary>
		/// Does the same conversion as convertEnvStack, applied to the stack of the current env.
		/// </summary>
		public virtual Stack getStack()
		{
			EnvStack envStack = this.getEnv().getEnv().getStack();
			Stack stack = Stack.EMPTY;
			int i = 0;
			while (i < envStack.size())
			{
				EnvStackItem e = envStack.get(i);
				// The item from getItem is inserted at index 0 ahead of the other items. For
				// example, item A with items [B, C] becomes [A, B, C], which matches
				// getLabel(EnvRef) printing no index suffix for item 0.
				EnvItems items = e.getItems().insert(0, e.getItem());
				// The group flag is true exactly when the stack item has a group.
				stack = stack.add(getStackElem(items, e.getIdent(), e.tryGetGroup() != null ? true : false));
				i++;
			}
			return stack;
		}
		public virtual Stack convertEnvStack(EnvStack env)
		{
			Stack result = Stack.EMPTY;
			int i = 0;
			while (i < env.size())
			{
				EnvStackItem e = env.get(i);
				EnvItems items = e.getItems().insert(0, e.getItem());
				result = result.add(getStackElem(items, e.getIdent(), e.tryGetGroup() != null ? true : false));
				i++;
			}
			return result;
		}
		/// <summary>
		/// Copies the items in order, so positions in the resulting StackItems match the EnvItems
		/// positions.
		/// </summary>
		private StackElem getStackElem(EnvItems items, EnvIdent ident, bool group)
		{
			StackItems stackItemList = StackItems.EMPTY;
			int i = 0;
			while (i < items.size())
			{
				stackItemList = stackItemList.add(this.getStackItem(items.get(i)));
				i++;
			}
			StackItems stackItems = stackItemList;
			return StackElem.create(ident, group, stackItems);
		}
		/// <summary>
		/// Entity items keep their entity reference; value items keep only their data type. Any
		/// other item throws.
		/// </summary>
		private StackItem getStackItem(EnvItem item)
		{
			StackItem result;
			if (item.isEntity())
			{
				EntityRefOption entity = item.asEntity();
				result = StackItem.createEntity(entity);
			}
			else
			{
				if (item.isValue())
				{
					DataItem val = item.asValue();
					result = StackItem.createValue(val.getType());
				}
				else
				{
					throw Err.errM(item);
				}
			}
			return result;
		}
		/// <summary>
		/// Produces "name : type", with the name from getName and the type label taken from the
		/// reference's own type.
		/// </summary>
		public virtual string getLabel(ValueRefExpr expr)
		{
			string name = this.getName(expr);
			string result;
			if (expr.isRefExpr())
			{
				result = this.getLabelDesc(name, expr.asRefExpr().getType());
			}
			else
			{
				if (expr.isAttrRefExpr())
				{
					result = this.getLabelDesc(name, expr.asAttrRefExpr().getType());
				}
				else
				{
					throw Err.errM(expr);
				}
			}
			return result;
		}
		/// <summary>
		/// A ref expression uses its id. An attribute ref uses its id when it has one; otherwise it
		/// falls back to the friendly attribute name, which for a user expression is looked up by
		/// the expression's name.
		/// </summary>
		public virtual string getName(ValueRefExpr expr)
		{
			string result;
			if (expr.isRefExpr())
			{
				genrap.logic.intf.types.RefFilterExpr refFilter = expr.asRefExpr();
				result = refFilter.getId();
			}
			else
			{
				if (expr.isAttrRefExpr())
				{
					genrap.logic.intf.types.AttrRefExpr attr = expr.asAttrRefExpr();
					string sId = attr.tryGetId();
					if (sId != null)
					{
						result = sId;
					}
					else
					{
						AttrExpr attrExpr = attr.getAttrExpr();
						if (attrExpr.isAttrValueExpr())
						{
							result = this.getLabelForAttr(attrExpr.asAttrValueExpr(), attr.getEntity());
						}
						else
						{
							if (attrExpr.isUserExpr())
							{
								result = this.getLabelForUserExpr(attrExpr.asUserExpr(), attr.getEntity());
							}
							else
							{
								throw Err.errM(attrExpr);
							}
						}
					}
				}
				else
				{
					throw Err.errM(expr);
				}
			}
			return result;
		}
		/// <summary>
		/// Unlike getName, an attribute ref here yields its bracketed path or pretty-printed
		/// expression, and any id it carries is not used.
		/// </summary>
		public virtual string getExpr(ValueRefExpr expr)
		{
			string result;
			if (expr.isRefExpr())
			{
				genrap.logic.intf.types.RefFilterExpr refExpr = expr.asRefExpr();
				result = refExpr.getId();
			}
			else
			{
				if (expr.isAttrRefExpr())
				{
					genrap.logic.intf.types.AttrRefExpr attr = expr.asAttrRefExpr();
					result = this.getExprForAttr(attr);
				}
				else
				{
					throw Err.errM(expr);
				}
			}
			return result;
		}
		public virtual string getEntityLabel(EntityRef entity)
		{
			// Looks up the user-friendly name by the entity name and falls back to the raw entity
			// name when none is defined.
			string name = entity.getEntityName();
			genrap.ufn.intf.types.UFEntityName ufName = this.getUFNames().getEnt().getByEnt().tryGet(name);
			return (ufName != null) ? ufName.getName() : name;
		}
		/// <summary>
		/// An unknown entity reference is shown with the dictionary's unknown-entity text; any
		/// other option throws.
		/// </summary>
		private string getEntityLabel(EntityRefOption entRef)
		{
			string result;
			if (entRef.isEntity())
			{
				result = this.getEntityLabel(entRef.asEntity());
			}
			else
			{
				if (entRef.isUnknown())
				{
					result = getStr(this.dict.get(OtherlabelDictLabelKeys.getUnknownEntity()));
				}
				else
				{
					throw Err.errM(entRef);
				}
			}
			return result;
		}
		/// <summary>
		/// Delegates to EntityUtils with the current schema, names, ODDL index, privilege group and
		/// user mode, so results depend on permissions as well as on the schema.
		/// </summary>
		public virtual EntityAttrOrExprArray getAttrOrExprArray(MelvoRoIntfFunc melvoRoIntf, EntityRef entity)
		{
			return EntityUtils.getAttrOrExprArray(entity, this.getERSchema(), this.getUFNames(), this.getODDLIndex(), (PrivilegeGroup)this.privilegeGroupM.get(), this.userMode, melvoRoIntf);
		}
		public virtual genrap.ui.appLogic.ctrls.exprcreator.types.EntityRelArray getRefs(MelvoRoIntfFunc melvoRoIntf, EntityRef entity)
		{
			return ExpressionCreatorIntf.convert(EntityUtils.getEntityRelArray(entity, this.getERSchema(), this.getUFNames(), this.getODDLIndex(), (PrivilegeGroup)this.privilegeGroupM.get(), this.userMode, melvoRoIntf));
		}
		/// <summary>
		/// Copies each relation in order into the dialog's own relation type.
		/// </summary>
		private static genrap.ui.appLogic.ctrls.exprcreator.types.EntityRelArray convert(genrap.ui.appLogic.erschema.types.EntityRelArray era)
		{
			genrap.ui.appLogic.ctrls.exprcreator.types.EntityRelArray rels = genrap.ui.appLogic.ctrls.exprcreator.types.EntityRelArray.EMPTY;
			int i = 0;
			while (i < era.size())
			{
				genrap.ui.appLogic.erschema.types.EntityRel e = era.get(i);
				rels = rels.add(ExpressionCreatorIntf.convert(e));
				i++;
			}
			return rels;
		}
		/// <summary>
		/// To-many and to-one relations are both reduced to their link and target entity, so the
		/// result no longer records which kind it was.
		/// </summary>
		private static genrap.ui.appLogic.ctrls.exprcreator.types.EntityRel convert(genrap.ui.appLogic.erschema.types.EntityRel rel)
		{
			genrap.ui.appLogic.erschema.types.ToEntityRel etr;
			if (rel.isToMany())
			{
				etr = rel.asToMany();
			}
			else
			{
				if (rel.isToOne())
				{
					etr = rel.asToOne();
				}
				else
				{
					throw Err.errM(rel);
				}
			}
			return genrap.ui.appLogic.ctrls.exprcreator.types.EntityRel.create(etr.getLink(), etr.getToEntity());
		}
		public virtual string getRelLabel(RelLink link)
		{
			return this.ufnIntf.getLinkUFName(this.getUFNames(), link.getRelRef(), link.getForward());
		}
		public virtual string getRelLabel(RelRef @ref, bool forward)
		{
			return this.ufnIntf.getLinkUFName(this.getUFNames(), @ref, forward);
		}
		public virtual string getValueLabel(EnvIdent ident, DataType type)
		{
			return this.getLabelDesc(this.getIdentLabel(ident), type);
		}
		public virtual string getEntityLabel(EnvIdent ident, EntityRefOption entRef)
		{
			// Produces "ident : entity label"; an unknown ident shows the anonymous-listing text.
			return new StringBuilder().Append(this.getIdentLabel(ident)).Append(" : ").Append(this.getEntityLabel(entRef)).ToString();
		}
		/// <summary>
		/// A named ident is shown as is; an unknown one uses the dictionary's anonymous-listing
		/// text; any other ident throws.
		/// </summary>
		public virtual string getIdentLabel(EnvIdent ident)
		{
			string result;
			if (ident.isIdent())
			{
				result = ident.asIdent();
			}
			else
			{
				if (ident.isUnknown())
				{
					result = getStr(this.dict.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getAnonymousListing()));
				}
				else
				{
					throw Err.errM(ident);
				}
			}
			return result;
		}
		private string getLabelDesc(string id, DataType type)
		{
			return new StringBuilder().Append(id).Append(" : ").Append(this.getTypeLabel(type)).ToString();
		}
		/// <summary>
		/// Tries a direct lookup first, then scans every entry for an exact, case-sensitive key
		/// match. It returns an empty string when no entity or attribute matches, including when
		/// showDataSet is false.
		/// </summary>
		public virtual string getAttributeTypeLabel(string attrName, string entityName)
		{
			Entity entity = this.getEntities().tryGet(entityName);
			if (entity != null)
			{
				FieldAttrType fieldAttrType = entity.getAttr().tryGet(attrName);
				if (fieldAttrType != null)
				{
					{
						return this.getTypeLabel(fieldAttrType.getType());
					}
				}
			}
			EntityDefs entityDefs = this.getEntities();
			EntityDefs.Entry[] entries = entityDefs.getAll();
			EntityDefs.Entry[] array = entries;
			int arrayLength = array.Length;
			int i = 0;
			while (i < arrayLength)
			{
				EntityDefs.Entry fn = array[i];
				if (fn != null && string.Equals(fn.key, entityName))
				{
					FieldAttrType fieldAttrType2 = fn.value.getAttr().tryGet(attrName);
					if (fieldAttrType2 != null)
					{
						{
							return this.getTypeLabel(fieldAttrType2.getType());
						}
					}
				}
				i++;
			}
			return "";
		}
		/// <summary>
		/// Each simple type and the error type map to a dictionary text; any other type throws.
		/// </summary>
		public virtual string getTypeLabel(DataType type)
		{
			string result;
			if (type.isInteger())
			{
				result = getStr(this.dict.get(genrap.lang.helpers.ControlconstDictLabelKeys.getInteger()));
			}
			else
			{
				if (type.isBoolean())
				{
					result = getStr(this.dict.get(genrap.lang.helpers.ControlconstDictLabelKeys.getBoolean()));
				}
				else
				{
					if (type.isDecimal())
					{
						result = getStr(this.dict.get(genrap.lang.helpers.ControlconstDictLabelKeys.getDecimal()));
					}
					else
					{
						if (type.isString())
						{
							result = getStr(this.dict.get(genrap.lang.helpers.ControlconstDictLabelKeys.getString()));
						}
						else
						{
							if (type.isDatetime())
							{
								result = getStr(this.dict.get(genrap.lang.helpers.ControlconstDictLabelKeys.getDateTime()));
							}
							else
							{
								if (type.isError())
								{
									result = getStr(this.dict.get(genrap.lang.helpers.ControlconstDictLabelKeys.getErrorType()));
								}
								else
								{
									throw Err.errM(type);
								}
							}
						}
					}
				}
			}
			return result;
		}
		public virtual string getLabelForAttr(AttrValueExpr v, EntityRef type)
		{
			return this.ufnIntf.getAttrUFName(this.getUFNames(), type, v.getAttrRef());
		}
		private string getLabelForUserExpr(ExprWithName ewn, EntityRef type)
		{
			return this.ufnIntf.getAttrUFName(this.getUFNames(), type, AttrRef.create(ewn.getName()));
		}
		/// <summary>
		/// The expression is printed in an environment holding only the owning entity. If printing
		/// fails, the result is the friendly attribute name, the same text getName would give.
		/// </summary>
		private string getExprForUserExpr(ExprWithName ewn, EntityRef type)
		{
			UFNames names = this.getUFNames();
			ExtendedEnv env = ExpressionCreatorIntf.mkEntityEnv(type);
			string exprStr = this.textExpr.tryPrettyPrintValueExpr(ewn.getExpr(), names, env);
			string result;
			if (exprStr != null)
			{
				result = exprStr;
			}
			else
			{
				result = this.getLabelForUserExpr(ewn, type);
			}
			return result;
		}
		/// <summary>
		/// Wraps an entity environment under an unknown ident with an empty ExprDict, so printing
		/// and type evaluation see only that entity's attributes.
		/// </summary>
		private static ExtendedEnv mkEntityEnv(EntityRef ent)
		{
			return ExtendedEnv.create(ODLFactory.createEnvHelpers().mkEntityEnv(EnvIdent.createUnknown(), ent), ExprDict.EMPTY);
		}
		/// <summary>
		/// Builds "[" + environment label + link path label + attribute name + "]". For example, a
		/// local ref with stack index 1 and item index 0, one forward link named L and attribute A
		/// gives "[./../-&gt;L/A]".
		/// </summary>
		private string getExprForAttr(genrap.logic.intf.types.AttrRefExpr attr)
		{
			AttrExpr attrExpr = attr.getAttrExpr();
			string result;
			if (attrExpr.isAttrValueExpr())
			{
				AttrValueExpr av = attrExpr.asAttrValueExpr();
				string attrLabel = this.doGetLabelForAttr(av, attr.getEntity());
				string envLabel = this.getLabel(av.getEnvRef());
				string linkLabel = this.getLabel(av.getLinkPath());
				result = new StringBuilder().Append("[").Append(envLabel).Append(linkLabel).Append(attrLabel).Append("]").ToString();
			}
			else
			{
				if (attrExpr.isUserExpr())
				{
					string userLabel = this.getExprForUserExpr(attrExpr.asUserExpr(), attr.getEntity());
					result = userLabel;
				}
				else
				{
					throw Err.errM(attrExpr);
				}
			}
			return result;
		}
		private string doGetLabelForAttr(AttrValueExpr v, EntityRef type)
		{
			return this.ufnIntf.getAttrUFName(this.getUFNames(), type, v.getAttrRef());
		}
		/// <summary>
		/// A parameter becomes "/name/". A local ref becomes "./" followed by one "../" per stack
		/// level, plus "n/" when the item index n is above zero. For example, stack index 2 and
		/// item index 3 give "./../../3/", and 0 and 0 give "./".
		/// </summary>
		public virtual string getLabel(EnvRef envRef)
		{
			string result;
			if (envRef.isParam())
			{
				result = new StringBuilder().Append("/").Append(envRef.asParam()).Append("/").ToString();
			}
			else
			{
				if (envRef.isLocal())
				{
					LocalEnvRef lref = envRef.asLocal();
					string stackLabel = "./";
					int level = 0;
					int stackIx = lref.getStackIx();
					while (level < stackIx)
					{
						stackLabel = string.Concat(stackLabel, "../");
						level++;
					}
					if (lref.getItemIx() > 0)
					{
						// Item index 0 adds nothing, because item 0 is the primary item placed
						// first by getStack.
						stackLabel = string.Concat(stackLabel, new StringBuilder().Append(lref.getItemIx()).Append("/").ToString());
					}
					result = stackLabel;
				}
				else
				{
					throw Err.errM(envRef);
				}
			}
			return result;
		}
		/// <summary>
		/// Each link adds "-&gt;" when forward or "&lt;-" when backward, then the link's friendly
		/// name and "/"; an empty path yields "".
		/// </summary>
		private string getLabel(LinkPath linkPath)
		{
			UFNames names = this.getUFNames();
			string path = "";
			int i = 0;
			int length = linkPath.size();
			while (i < length)
			{
				RelLink rl = linkPath.get(i);
				string separator = (!rl.getForward()) ? "<-" : "->";
				path = string.Concat(path, separator);
				path = string.Concat(path, this.ufnIntf.getLinkUFName(names, rl.getRelRef(), rl.getForward()));
				path = string.Concat(path, "/");
				i++;
			}
			return path;
		}
		/// <summary>
		/// Entity parameters come first, filtered by checkEntity, followed by all value parameters
		/// of the current query env.
		/// </summary>
		public virtual VEParams getParams(MelvoRoIntfFunc melvoRoIntf)
		{
			QueryEnv env = this.getEnv().getEnv();
			VEParams @params = VEParams.EMPTY;
			@params = this.addEntityParams(melvoRoIntf, @params, this.getEntityParams());
			@params = this.addValueParams(@params, env.getVParams());
			return @params;
		}
		/// <summary>
		/// Parameters passed through entityParamsM take precedence; without them the logic's rs
		/// parameters are used, and with no logic the list is empty.
		/// </summary>
		private RSEntityParams getEntityParams()
		{
			RSEntityParams result = this.tryGetPassedEntityParams();
			if (result == null)
			{
				Logic logic = this.tryGetLogic();
				if (logic == null)
				{
					result = RSEntityParams.EMPTY;
				}
				else
				{
					result = logic.getRs().getEntityParams();
				}
			}
			return result;
		}
		private RSEntityParams tryGetPassedEntityParams()
		{
			// The model must hold an RSEntityParamsOption; none maps to null, so the caller can
			// fall back.
			RSEntityParamsOption epo = (RSEntityParamsOption)this.entityParamsM.get();
			RSEntityParams result;
			if (epo.isNone())
			{
				result = null;
			}
			else
			{
				if (epo.isValue())
				{
					result = epo.asValue();
				}
				else
				{
					throw Err.errM(epo);
				}
			}
			return result;
		}
		/// <summary>
		/// None maps to null; any option that is neither none nor logic throws.
		/// </summary>
		private Logic tryGetLogic()
		{
			LogicOption l = ((ExtLogic)this.logicM.get()).getLogicOption();
			Logic result;
			if (l.isNone())
			{
				result = null;
			}
			else
			{
				if (l.isLogic())
				{
					result = l.asLogic();
				}
				else
				{
					throw Err.errM(l);
				}
			}
			return result;
		}
		private VEParams addEntityParams(MelvoRoIntfFunc melvoRoIntf, VEParams @params, RSEntityParams entityParams)
		{
			RSEntityParams.Entry[] entries = entityParams.getAll();
			RSEntityParams.Entry[] entryArray = entries;
			int arrayLength = entryArray.Length;
			int i = 0;
			while (i < arrayLength)
			{
				RSEntityParams.Entry e = entryArray[i];
				// Err.errN is applied to each entry before it is used.
				Err.errN(e);
				// Entity parameters the privilege group may not see are left out rather than
				// reported.
				if (this.checkEntity(melvoRoIntf, e.value.getRef()))
				{
					@params = @params.add(VEParam.mkEntity(e.value.getTitle(), e.key, e.value.getRef()));
				}
				i++;
			}
			return @params;
		}
		private VEParams addValueParams(VEParams @params, genrap.odl.intf.types.query.RSQueryValueParams valueParams)
		{
			genrap.odl.intf.types.query.RSQueryValueParams.Entry[] entries = valueParams.getAll();
			genrap.odl.intf.types.query.RSQueryValueParams.Entry[] entryArray = entries;
			int arrayLength = entryArray.Length;
			int i = 0;
			while (i < arrayLength)
			{
				genrap.odl.intf.types.query.RSQueryValueParams.Entry k = entryArray[i];
				Err.errN(k);
				// The label is "key : type label" and the key is also the parameter's name.
				string s = this.getLabelDesc(k.key, k.value.getSimpleType());
				@params = @params.add(VEParam.mkValue(s, k.key, k.value.getSimpleType(), k.value.getList()));
				i++;
			}
			return @params;
		}
		/// <summary>
		/// The dictionary model's value must be a string; any other type makes the cast throw.
		/// </summary>
		private static string getStr(Model strModel)
		{
			return (string)strModel.get();
		}
		public virtual ValueExpr tryRemapExpr(ValueExpr expr, EntityRef entityRef, EnvRef envRef, LinkPath path)
		{
			return this.textExpr.tryRemapExpr(expr, entityRef, envRef, path, this.getEnv());
		}
		private UFSCompConfig getUFSConfig()
		{
			return (UFSCompConfig)this.ufsConfM.get();
		}
		/// <summary>
		/// The type is evaluated against an environment holding only the given entity, not against
		/// the current env.
		/// </summary>
		public virtual DataType tryGetDataType(ValueExpr expr, EntityRef entityRef)
		{
			ExtendedEnv env = ExpressionCreatorIntf.mkEntityEnv(entityRef);
			return this.textExpr.tryGetDataType(expr, env);
		}
		/// <summary>
		/// SQL mappings yield their entity map; XML mappings yield null, so isUserQuery and
		/// isUnionEnt report false for every key; any other mapping throws.
		/// </summary>
		private static EntitiesSQLMapping tryGetEntitiesSQLMapping(ODDLValue oddl)
		{
			Mapping m = oddl.getSchema().getSchema().getMapping();
			EntitiesSQLMapping result;
			if (m.isSql())
			{
				result = m.asSql().getEntities();
			}
			else
			{
				if (m.isXml())
				{
					result = null;
				}
				else
				{
					throw Err.errM(m);
				}
			}
			return result;
		}
		/// <summary>
		/// True only when the SQL mapping has the key, the entry is found and its table definition
		/// is a SQL query; a missing key or entry gives false.
		/// </summary>
		public virtual bool isUserQuery(string key)
		{
			EntitiesSQLMapping entities = ExpressionCreatorIntf.tryGetEntitiesSQLMapping(this.getODDLValue());
			bool result;
			if (entities == null)
			{
				result = false;
			}
			else
			{
				if (!entities.hasKey(key))
				{
					result = false;
				}
				else
				{
					EntitiesSQLMapping.Entry entry = entities.tryGetEntry(key);
					if (entry == null)
					{
						result = false;
					}
					else
					{
						result = this.isUserQuery(entry.value.getSqlTable());
					}
				}
			}
			return result;
		}
		/// <summary>
		/// Only a SQL query counts; table names, filtered entities and unions do not, and any other
		/// definition throws.
		/// </summary>
		private bool isUserQuery(SQLTableDef sqlTableDef)
		{
			bool result;
			if (sqlTableDef.isSqlTableName())
			{
				result = false;
			}
			else
			{
				if (sqlTableDef.isSqlQuery())
				{
					result = true;
				}
				else
				{
					if (sqlTableDef.isEntWithFilter())
					{
						result = false;
					}
					else
					{
						if (sqlTableDef.isUnionEnt())
						{
							result = false;
						}
						else
						{
							throw Err.errM(sqlTableDef);
						}
					}
				}
			}
			return result;
		}
		/// <summary>
		/// Same lookup as isUserQuery, but true only for a union definition.
		/// </summary>
		public virtual bool isUnionEnt(string key)
		{
			EntitiesSQLMapping entities = ExpressionCreatorIntf.tryGetEntitiesSQLMapping(this.getODDLValue());
			bool result;
			if (entities == null)
			{
				result = false;
			}
			else
			{
				if (!entities.hasKey(key))
				{
					result = false;
				}
				else
				{
					EntitiesSQLMapping.Entry entry = entities.tryGetEntry(key);
					if (entry == null)
					{
						result = false;
					}
					else
					{
						result = this.isUnionEnt(entry.value.getSqlTable());
					}
				}
			}
			return result;
		}
		private bool isUnionEnt(SQLTableDef sqlTableDef)
		{
			bool result;
			if (sqlTableDef.isSqlTableName() || sqlTableDef.isSqlQuery() || sqlTableDef.isEntWithFilter())
			{
				result = false;
			}
			else
			{
				if (sqlTableDef.isUnionEnt())
				{
					result = true;
				}
				else
				{
					throw Err.errM(sqlTableDef);
				}
			}
			return result;
		}
		/// <summary>
		/// Unlike the two methods above, this one handles XML too. For SQL only a filtered-entity
		/// definition counts; for XML an entity counts when it has a filter. A missing key or entry
		/// gives false, and any other mapping throws.
		/// </summary>
		public virtual bool isFilterEnt(string key)
		{
			Mapping mapping = this.getODDLValue().getSchema().getSchema().getMapping();
			bool result;
			if (mapping.isSql())
			{
				EntitiesSQLMapping slm = mapping.asSql().getEntities();
				if (!slm.hasKey(key))
				{
					result = false;
				}
				else
				{
					EntitiesSQLMapping.Entry se = slm.tryGetEntry(key);
					if (se == null)
					{
						result = false;
					}
					else
					{
						SQLTableDef std = se.value.getSqlTable();
						if (std.isSqlTableName())
						{
							result = false;
						}
						else
						{
							if (std.isSqlQuery())
							{
								result = false;
							}
							else
							{
								if (std.isEntWithFilter())
								{
									result = true;
								}
								else
								{
									if (std.isUnionEnt())
									{
										result = false;
									}
									else
									{
										throw Err.errM(std);
									}
								}
							}
						}
					}
				}
			}
			else
			{
				if (mapping.isXml())
				{
					EntitiesXMLMapping exml = mapping.asXml().getEntities();
					if (!exml.hasKey(key))
					{
						result = false;
					}
					else
					{
						EntityXMLMapping entityXmlMapping = exml.tryGet(key);
						if (entityXmlMapping == null)
						{
							result = false;
						}
						else
						{
							result = (entityXmlMapping.tryGetFilter() != null) ? true : false;
						}
					}
				}
				else
				{
					throw Err.errM(mapping);
				}
			}
			return result;
		}
		public virtual bool getUserMode()
		{
			return this.userMode;
		}
		public virtual SpecialFunctionsAccess getSpecialFunctionsAccess()
		{
			// Comparing a negated flag with true yields the negation, so each special function is
			// allowed exactly when its forbidden flag is false.
			bool t = true;
			PrivilegeGroup privilegeGroup = (PrivilegeGroup)this.privilegeGroupM.get();
			bool where = !privilegeGroup.getForbidden().getWhere() == t;
			bool sql = !privilegeGroup.getForbidden().getSql() == t;
			// The arguments are passed as sql then where.
			return SpecialFunctionsAccess.create(sql, where);
		}
		/// <summary>
		/// Tries a value expression first and a for-expression only when that parse fails. The
		/// input text is returned unchanged if neither parses or pretty-printing returns null.
		/// </summary>
		public virtual string reformatExpression(string expr)
		{
			string reformattedValueExpr = null;
			ExtendedEnv env = this.getEnv();
			UFNames names = this.getUFNames();
			ValueExpr valueExpr = textExpr.tryParseValueExpr(expr, env, names);
			if (valueExpr == null)
			{
				ForExpr forExpr = textExpr.tryParseForExpr(expr, env, names);
				if (forExpr != null)
				{
					reformattedValueExpr = textExpr.tryNicePrettyPrintForExpr(forExpr, names, env);
				}
			}
			else
			{
				reformattedValueExpr = textExpr.tryNicePrettyPrintValueExpr(valueExpr, names, env);
			}
			return reformattedValueExpr != null ? reformattedValueExpr : expr;
		}
		/// <summary>
		/// Produces "name : type", where a table return shows the data-set text and an unknown
		/// return the unknown-type text.
		/// </summary>
		public virtual string getProcedureLabel(FunctionRef funRef, ReturnType ret)
		{
			string funName = this.getProcedureLabel(funRef);
			string @type = this.getProcedureType(ret);
			return new StringBuilder().Append(funName).Append(" : ").Append(@type).ToString();
		}
		public virtual string getProcedureLabel(FunctionRef funRef)
		{
			// Uses the user-friendly function name when one exists and falls back to the
			// function's own fn name otherwise.
			string result = this.ufnIntf.tryGetFunUFName(this.getUFNames(), funRef);
			result = ((result != null) ? result : funRef.getFn());
			return result;
		}
		/// <summary>
		/// A simple return type uses the normal type label; table and unknown use their own
		/// dictionary texts; any other return type throws.
		/// </summary>
		private string getProcedureType(ReturnType ret)
		{
			string result;
			if (ret.isSimple())
			{
				result = this.getTypeLabel(ret.asSimple());
			}
			else
			{
				if (ret.isTable())
				{
					result = getStr(this.dict.get(genrap.lang.helpers.ControlconstDictLabelKeys.getDataSetType()));
				}
				else
				{
					if (ret.isUnknown())
					{
						result = getStr(this.dict.get(genrap.lang.helpers.ControlconstDictLabelKeys.getUnknownType()));
					}
					else
					{
						throw Err.errM(ret);
					}
				}
			}
			return result;
		}
		public virtual string getProcedureParamLabel(FunctionParam param)
		{
			return new StringBuilder().Append(param.getName()).Append(" : ").Append(this.getTypeLabel(param.getType())).ToString();
		}
		public virtual string getProcedureReturnValueLabel(AttrRef attrRef, FieldAttrType value)
		{
			return new StringBuilder().Append(attrRef.getKey()).Append(" : ").Append(this.getTypeLabel(value.getType())).ToString();
		}
		/// <summary>
		/// Produces "[*entity label]", for example "[*Orders]" when the entity's friendly name is
		/// Orders.
		/// </summary>
		public virtual string getDomainLabel(EntityRef entRef)
		{
			return new StringBuilder().Append("[*").Append(this.getEntityLabel(entRef)).Append("]").ToString();
		}
		/// <summary>
		/// Produces "[" + environment label + link path + "]", for example "[./-&gt;L/]" for one
		/// forward link named L from the current stack level.
		/// </summary>
		public virtual string getLinkLabel(LinkPath link, EnvRef envRef)
		{
			return new StringBuilder().Append("[").Append(this.getLabel(envRef)).Append(this.getLabel(link)).Append("]").ToString();
		}
		public virtual UFFolderArray getSafeFolders(MelvoRoIntfFunc melvoRoIntf)
		{
			return melvoRoIntf.getSafeFolders((PrivilegeGroup)this.privilegeGroupM.get(), this.userMode, this.getUFNames());
		}
		public virtual AttrRefArray getSafeFolderChildren(MelvoRoIntfFunc melvoRoIntf, UFFolder folder)
		{
			return melvoRoIntf.getSafeFolderChildren(folder, this.getUFNames(), (PrivilegeGroup)this.privilegeGroupM.get(), this.userMode);
		}
		/// <summary>
		/// Built from the current names, schema and UFS config; callers pass the result back into
		/// the check, listing and folder methods.
		/// </summary>
		public virtual MelvoRoIntfFunc createMelvoRoIntf()
		{
			return MelvoRoFactoryFunc.createMelvoRoIntf(this.getUFNames(), this.getERSchema(), this.getUFSConfig());
		}
		public virtual genrap.ui.framework.types.Image getIconForAttr(EntityRef ent, AttrRef attr)
		{
			return EntityUtils.getIconForAttr(this.getUFNames(), ent, attr);
		}
		public virtual genrap.ui.framework.types.Image getIconForFun(FunctionRef funRef)
		{
			return EntityUtils.getIconForFun(this.getUFNames(), funRef);
		}
		public virtual genrap.ui.framework.types.Image getIconForRel(EntityRef fromEntity, EntityRef toEntity, RelLink relLink)
		{
			return EntityUtils.getIconForRel(this.getERSchema(), this.getUFNames(), fromEntity, toEntity, relLink);
		}
		public virtual genrap.ui.framework.types.Image getIconForEntity(EntityRef @ref)
		{
			return EntityUtils.getIconForEntity(this.getUFNames(), @ref);
		}
		public virtual genrap.ui.framework.types.Image getIconForUserQuery(EntityRef @ref)
		{
			return EntityUtils.getIconForUserQuery(this.getUFNames(), @ref);
		}
		/// <summary>
		/// An expression that cannot be printed yields an empty string rather than null.
		/// </summary>
		public virtual string printExpr(ValueExpr ex)
		{
			string str = this.textExpr.tryPrettyPrintValueExpr(ex, this.getUFNames(), this.getEnv());
			string result;
			if (str != null)
			{
				result = str;
			}
			else
			{
				result = "";
			}
			return result;
		}
		public virtual string printExpr(ForExpr ex)
		{
			string str = this.textExpr.tryPrettyPrintForExpr(ex, this.getEnv(), this.getUFNames());
			string result;
			if (str != null)
			{
				result = str;
			}
			else
			{
				result = "";
			}
			return result;
		}
		/// <summary>
		/// A link domain is pretty-printed, an all domain shows its entity name and a user function
		/// shows its fn name. A where domain shows the entity name immediately followed by the
		/// condition text, with no separator, or the name alone if printing fails. Any other domain
		/// throws.
		/// </summary>
		public virtual string printForEntity(ForEntity en)
		{
			DomainExpr domain = en.getDomain();
			string result;
			if (domain.isLink())
			{
				string s = this.textExpr.tryPrettyPrintLinkExpr(domain.asLink(), this.getUFNames(), this.getEnv());
				if (s == null)
				{
					// A link that cannot be printed yields an empty string rather than null.
					result = "";
				}
				else
				{
					result = s;
				}
			}
			else
			{
				if (domain.isAll())
				{
					result = domain.asAll().getEntityName();
				}
				else
				{
					if (domain.isWhere())
					{
						domain.asWhere().getEntity();
						string str1 = domain.asWhere().getEntity().getEntityName();
						string str2 = this.textExpr.tryPrettyPrintValueExpr(domain.asWhere().getCondition(), this.getUFNames(), this.getEnv());
						if (str2 != null)
						{
							str1 = string.Concat(str1, str2);
						}
						result = str1;
					}
					else
					{
						if (domain.isUserFunct())
						{
							result = domain.asUserFunct().getName().getFn();
						}
						else
						{
							throw Err.errM(domain);
						}
					}
				}
			}
			return result;
		}
		public virtual RegexFactory getRegexFactory()
		{
			return this.regexFactory;
		}
	}
}
