/*
 * Rewrites the data parts of a report document after identifiers are renamed, using an IdDict of
 * old-to-new names. Grids and charts get their base identifier renamed and their iteration query
 * walked. Report expressions are classified by IdHelper into global, folio-new, wordy or plain-id
 * references, and each form has its ids and queries rewritten. Prompts have their conditions,
 * defaults and value lists walked. Every value expression goes through a fresh VarRefWalker driven
 * by IdChangeRefVisitor with the same IdDict, so all parts share one rename map.
 */
using System;
namespace genrap.manip.impl.common.visitors
{
	public class IdChangeVisitor : DataWalkerVisitor
	{
		/// <summary>
		/// Expression dictionary handed to every VarRefWalker built here; this class never reads it
		/// directly.
		/// </summary>
		private readonly genrap.odl.intf.types.query.ExprDict exprs;
		/// <summary>
		/// Old-to-new identifier map; a null from tryGet means the identifier keeps its name.
		/// </summary>
		private readonly genrap.odl.intf.types.query.IdDict ids;
		
		public IdChangeVisitor(genrap.odl.intf.types.query.IdDict ids, genrap.odl.intf.types.query.ExprDict exprs)
		{
			this.ids = ids;
			this.exprs = exprs;
		}
		
		/// <summary>
		/// The base ref's ident is renamed before its query is walked, so the query rewrite works
		/// on the renamed ref. Setters return updated values, so each result is reassigned and the
		/// grid is rebuilt with setBaseRef.
		/// </summary>
		public virtual genrap.reportschema.document.RSGrid walkGrid(genrap.odl.intf.types.query.QueryEnv env, genrap.reportschema.document.RSGrid grid)
		{
			genrap.reportschema.document.IterRef baseRef = grid.getBaseRef();
			System.String oldId = baseRef.getIdent();
			System.String newId = ids.tryGet(oldId);
			if (newId != null)
			{
				baseRef = baseRef.setIdent(newId);
			}
			baseRef = walkIterRef(env, baseRef);
			grid = grid.setBaseRef(baseRef);
			return grid;
		}
		
		/// <summary>
		/// Same steps as walkGrid, applied to the base ref of a chart.
		/// </summary>
		public virtual genrap.reportschema.document.RSChart walkChart(genrap.odl.intf.types.query.QueryEnv env, genrap.reportschema.document.RSChart chart)
		{
			genrap.reportschema.document.IterRef baseRef = chart.getBaseRef();
			System.String oldId = baseRef.getIdent();
			System.String newId = ids.tryGet(oldId);
			if (newId != null)
			{
				baseRef = baseRef.setIdent(newId);
			}
			baseRef = walkIterRef(env, baseRef);
			chart = chart.setBaseRef(baseRef);
			return chart;
		}
		
		/// <summary>
		/// Returns the mapped name or the id itself; with "a" mapped to "b", "a" gives "b" and "c"
		/// gives "c".
		/// </summary>
		private System.String getNewId(System.String id)
		{
			System.String result = id;
			System.String newId = ids.tryGet(id);
			if (newId != null)
			{
				result = newId;
			}
			return result;
		}
		
		/// <summary>
		/// Builds a fresh VarRef from the ident and query of vRef and walks it with a rename
		/// visitor. Callers take only the rewritten query from the result and set the id separately
		/// through getNewId.
		/// </summary>
		private genrap.reportschema.document.VarRef getNewVarRef(genrap.reportschema.document.VarRef vRef, genrap.odl.intf.types.query.QueryEnv env)
		{
			IdChangeRefVisitor exprIdChangeChange = new IdChangeRefVisitor(ids);
			VarRefWalker varRefWalker = new VarRefWalker(exprs, exprIdChangeChange, null);
			return varRefWalker.walk(genrap.reportschema.document.VarRef.create(vRef.getIdent(), vRef.getQuery()), env);
		}
		
		/// <summary>
		/// Rewrites one local slot of an expression: ix selects the slot, and both the walked query
		/// and the new name are written into that same slot.
		/// </summary>
		private genrap.reportschema.document.Expr changeExprLocal(genrap.reportschema.document.Expr expr, genrap.reportschema.document.VarRef vRef, genrap.odl.intf.types.query.QueryEnv env, int ix)
		{
			System.String newId = getNewId(vRef.getIdent());
			genrap.reportschema.document.VarRef varRef = getNewVarRef(vRef, env);
			expr = genrap.manip.impl.common.helpers.IdHelper.setVarRefForLocal(expr, varRef.getQuery(), ix);
			expr = genrap.manip.impl.common.helpers.IdHelper.setIdForLocal(expr, newId, ix);
			return expr;
		}
		
		/// <summary>
		/// An identifier definition whose name is in the rename map raises an internal error;
		/// otherwise the expression passes through unchanged.
		/// </summary>
		public virtual genrap.odl.intf.types.query.IdentExpr walkExpr(genrap.odl.intf.types.query.QueryEnv env, System.String id, genrap.odl.intf.types.query.IdentExpr expr)
		{
			if (ids.tryGet(id) != null)
			{
				throw genrap.manip.impl.err.ManipErrors.internalError();
			}
			return expr;
		}
		
		public virtual genrap.reportschema.document.Expr walkExpr(genrap.odl.intf.types.query.QueryEnv env, genrap.odl.intf.types.query.QueryEnv folioEnv, genrap.reportschema.document.Expr expr, genrap.odl.intf.types.query.ExprOrigin origin)
		{
			// The reference form chosen by IdHelper decides which environment is used for the walk
			// and where the rewritten query is stored.
			genrap.manip.impl.types.VarRefOption varRef = genrap.manip.impl.common.helpers.IdHelper.getVarRefOption(expr);
			if (varRef.isGlobal())
			{
				// Global references are walked against env and their query is written back with
				// setVarRefForGlobal.
				genrap.reportschema.document.VarRef vRef = varRef.asGlobal();
				System.String newId = getNewId(vRef.getIdent());
				genrap.reportschema.document.VarRef varRefNew = getNewVarRef(vRef, env);
				expr = genrap.manip.impl.common.helpers.IdHelper.setVarRefForGlobal(expr, varRefNew.getQuery());
				expr = expr.setId(newId);
			}
			else if (varRef.isFolioNew())
			{
				// Folio-new references are walked against folioEnv rather than env, and their
				// query is stored in local slot 0.
				genrap.reportschema.document.VarRef vRef = varRef.asFolioNew();
				System.String newId = getNewId(vRef.getIdent());
				genrap.reportschema.document.VarRef varRefNew = getNewVarRef(vRef, folioEnv);
				expr = genrap.manip.impl.common.helpers.IdHelper.setVarRefForLocal(expr, varRefNew.getQuery(), 0);
				expr = expr.setId(newId);
			}
			else if (varRef.isWordy())
			{
				// Wordy references rename the main id, then rewrite value, major and minor in
				// local slots 0, 1 and 2 in that order.
				genrap.manip.impl.types.VarRefWordyStruct wordyStr = varRef.asWordy();
				System.String newId = getNewId(wordyStr.getMainId());
				expr = expr.setId(newId);
				expr = changeExprLocal(expr, wordyStr.getValue(), env, 0);
				expr = changeExprLocal(expr, wordyStr.getMajor(), env, 1);
				expr = changeExprLocal(expr, wordyStr.getMinor(), env, 2);
			}
			else if (varRef.isId())
			{
				// A plain id reference only has its id swapped.
				expr = expr.setId(getNewId(varRef.asId()));
			}
			else
			{
				throw ocean.common.Err.errM(varRef);
			}
			return expr;
		}
		
		/// <summary>
		/// Walks the iteration and then the sort order of the ordered query, and wraps the result
		/// in a new RSQueryBaseRef so the base ref carries it.
		/// </summary>
		private genrap.reportschema.document.IterRef walkIterRef(genrap.odl.intf.types.query.QueryEnv env, genrap.reportschema.document.IterRef baseRef)
		{
			genrap.odl.intf.types.query.OrderedForExpr expr = baseRef.getQuery().getExpr();
			expr = expr.setIter(walkForExpr(env, expr.getIter()));
			expr = expr.setSortOrder(walkSortOrder(env, expr.getSortOrder()));
			return baseRef.setQuery(genrap.odl.intf.types.query.RSQueryBaseRef.create(expr));
		}
		
		/// <summary>
		/// Starts from SortOrder.EMPTY and adds each walked order expression in index order, so the
		/// result keeps the original order and length; an empty sort order gives EMPTY.
		/// </summary>
		private genrap.odl.intf.types.query.SortOrder walkSortOrder(genrap.odl.intf.types.query.QueryEnv env, genrap.odl.intf.types.query.SortOrder sortOrder)
		{
			genrap.odl.intf.types.query.SortOrder result = genrap.odl.intf.types.query.SortOrder.EMPTY;
			int size = sortOrder.size();
			for (int ix = 0; ix < size; ix++)
			{
				genrap.odl.intf.types.query.OrderExpr orderExpr = sortOrder.get(ix);
				orderExpr = orderExpr.setExpr(walkExpr(env, orderExpr.getExpr()));
				result = result.add(orderExpr);
			}
			return result;
		}
		
		/// <summary>
		/// Entity, group-by and iteration-group iterations are rebuilt from their walked parts. An
		/// error iteration passes through unchanged, and an unknown kind raises inconsistentSchema.
		/// </summary>
		private genrap.odl.intf.types.expr.ForExpr walkForExpr(genrap.odl.intf.types.query.QueryEnv env, genrap.odl.intf.types.expr.ForExpr iter)
		{
			genrap.odl.intf.types.expr.ForExpr result;
			if (iter.isForEntity())
			{
				result = genrap.odl.intf.types.expr.ForExpr.createForEntity(walkForEntity(env, iter.asForEntity()));
			}
			else if (iter.isForJoin())
			{
				throw genrap.manip.impl.err.ManipErrors.notYetImplemented();
			}
			else if (iter.isGroupBy())
			{
				result = genrap.odl.intf.types.expr.ForExpr.createGroupBy(walkGroupBy(env, iter.asGroupBy()));
			}
			else if (iter.isIterGroup())
			{
				result = genrap.odl.intf.types.expr.ForExpr.createIterGroup(walkIterGroup(env, iter.asIterGroup()));
			}
			else if (iter.isError())
			{
				result = iter;
			}
			else
				throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
			return result;
		}
		
		private genrap.odl.intf.types.expr.IterGroupExpr walkIterGroup(genrap.odl.intf.types.query.QueryEnv env, genrap.odl.intf.types.expr.IterGroupExpr expr)
		{
			expr = expr.setFilter(walkExpr(env, expr.getFilter()));
			return expr;
		}
		
		private genrap.odl.intf.types.expr.GroupByExpr walkGroupBy(genrap.odl.intf.types.query.QueryEnv env, genrap.odl.intf.types.expr.GroupByExpr expr)
		{
			// The inner iteration is walked before the filter.
			expr = expr.setIter(walkGroupByForExpr(env, expr.getIter()));
			expr = expr.setFilter(walkExpr(env, expr.getFilter()));
			return expr;
		}
		
		/// <summary>
		/// Converts to a ForExpr so walkForExpr can handle it, then converts the result back, so
		/// group-by iterations reuse the same branches.
		/// </summary>
		private genrap.odl.intf.types.expr.GroupByForExpr walkGroupByForExpr(genrap.odl.intf.types.query.QueryEnv env, genrap.odl.intf.types.expr.GroupByForExpr iter)
		{
			genrap.odl.intf.types.expr.ForExpr nIter = walkForExpr(env, genrap.odl.helpers.ForExprHelpers.toForExpr(iter));
			return genrap.odl.helpers.ForExprHelpers.toGroupByForExpr(nIter);
		}
		
		private genrap.odl.intf.types.expr.ForEntity walkForEntity(genrap.odl.intf.types.query.QueryEnv env, genrap.odl.intf.types.expr.ForEntity entity)
		{
			// The domain is walked before the filter, and both results are reassigned into entity.
			entity = entity.setDomain(walkDomain(env, entity.getDomain()));
			entity = entity.setFilter(walkExpr(env, entity.getFilter()));
			return entity;
		}
		
		private genrap.odl.intf.types.expr.DomainExpr walkDomain(genrap.odl.intf.types.query.QueryEnv env, genrap.odl.intf.types.expr.DomainExpr domain)
		{
			genrap.odl.intf.types.expr.DomainExpr result;
			// Link, all and where domains are returned as they are; only user-function domains
			// have their arguments walked and are rebuilt.
			if (domain.isLink() || domain.isAll())
			{
				result = domain;
			}
			else if (domain.isWhere())
			{
				result = domain;
			}
			else if (domain.isUserFunct())
			{
				genrap.odl.intf.types.expr.UserFunct funct = domain.asUserFunct();
				funct = funct.setArgs(walkArgs(env, funct.getArgs()));
				result = genrap.odl.intf.types.expr.DomainExpr.createUserFunct(funct);
			}
			else
				throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
			return result;
		}
		
		private genrap.odl.intf.types.expr.ValueExprs walkArgs(genrap.odl.intf.types.query.QueryEnv env, genrap.odl.intf.types.expr.ValueExprs args)
		{
			// size is read once before the loop. Each argument is replaced at its own index with
			// put, whose result is reassigned to args.
			int size = args.size();
			for (int ix = 0; ix < size; ix++)
			{
				args = args.put(ix, walkExpr(env, args.get(ix)));
			}
			return args;
		}
		
		private genrap.odl.intf.types.expr.ValueExpr walkExpr(genrap.odl.intf.types.query.QueryEnv env, genrap.odl.intf.types.expr.ValueExpr vExpr)
		{
			// A new visitor and walker are created on each call; both only hold the shared
			// dictionaries.
			IdChangeRefVisitor exprIdChangeChange = new IdChangeRefVisitor(ids);
			VarRefWalker varRefWalker = new VarRefWalker(exprs, exprIdChangeChange, null);
			return varRefWalker.walk(vExpr, env);
		}
		
		public virtual genrap.reportschema.document.ParamPrompt walkPrompt(genrap.odl.intf.types.query.QueryEnv env, genrap.reportschema.document.ParamPrompt prompt)
		{
			// Display condition, read-only condition and prompt type are each walked and written
			// back in turn.
			prompt = prompt.setDisplayCondition(walkPromptCondition(prompt.getDisplayCondition(), env));
			prompt = prompt.setReadOnly(walkPromptCondition(prompt.getReadOnly(), env));
			prompt = prompt.setParamType(walkPromptType(prompt.getParamType(), env));
			return prompt;
		}
		
		private genrap.reportschema.document.ParamPromptType walkPromptType(genrap.reportschema.document.ParamPromptType paramType, genrap.odl.intf.types.query.QueryEnv env)
		{
			genrap.reportschema.document.ParamPromptType result;
			// Entity, single-value and value-list prompts each have their own walker; any other
			// type raises inconsistentSchema.
			if (paramType.isEntity())
			{
				result = genrap.reportschema.document.ParamPromptType.createEntity(walkPromptEV(paramType.asEntity(), env));
			}
			else if (paramType.isSingleValue())
			{
				result = genrap.reportschema.document.ParamPromptType.createSingleValue(walkPromptSV(paramType.asSingleValue(), env));
			}
			else if (paramType.isValueList())
			{
				result = genrap.reportschema.document.ParamPromptType.createValueList(walkPromptVL(paramType.asValueList(), env));
			}
			else
				throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
			return result;
		}
		
		private genrap.reportschema.document.SingleValueParamPrompt walkPromptSV(genrap.reportschema.document.SingleValueParamPrompt prompt, genrap.odl.intf.types.query.QueryEnv env)
		{
			// A from-list is walked only when one is present.
			genrap.reportschema.document.ValueFromList fromList = prompt.tryGetFromList();
			if (fromList != null)
			{
				fromList = walkPromptFromList(fromList, env);
				prompt = prompt.setFromList(fromList);
			}
			genrap.reportschema.document.SingleValueParamDefault def_ = prompt.getDefaultValue();
			// An expression default is walked. Value, none and not-set defaults are kept, and any
			// other default raises inconsistentSchema.
			if (def_.isExpr())
			{
				def_ = genrap.reportschema.document.SingleValueParamDefault.createExpr(walkExpr(env, def_.asExpr()));
				prompt = prompt.setDefaultValue(def_);
			}
			else if (!(def_.isVal() || def_.isNone() || def_.isNotSet()))
			{
				throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
			}
			return prompt;
		}
		
		private genrap.reportschema.document.ListValueParamPrompt walkPromptVL(genrap.reportschema.document.ListValueParamPrompt prompt, genrap.odl.intf.types.query.QueryEnv env)
		{
			genrap.reportschema.document.ListValueParamInKind inputKind = prompt.getInputKind();
			// Only editable input kinds are accepted; every other kind raises inconsistentSchema
			// before the defaults are looked at.
			if (inputKind.isEditable())
			{
				// no expressions must be inside.
			}
			else
				throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
			genrap.reportschema.document.ListValueParamDefault def_ = prompt.getDefaultValue();
			// A value default is itself a list and is walked like a from-list. None and not-set
			// defaults stay, and anything else raises.
			if (def_.isVal())
			{
				def_ = genrap.reportschema.document.ListValueParamDefault.createVal(walkPromptFromList(def_.asVal(), env));
				prompt = prompt.setDefaultValue(def_);
			}
			else if (!(def_.isNone() || def_.isNotSet()))
			{
				throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
			}
			genrap.reportschema.document.NewListValueDefault newDef = prompt.getDefaultValueForNewField();
			// The default for new fields is walked only when it is an expression. Value and
			// not-set stay, and other kinds raise.
			if (newDef.isExpr())
			{
				newDef = genrap.reportschema.document.NewListValueDefault.createExpr(walkExpr(env, newDef.asExpr()));
				prompt = prompt.setDefaultValueForNewField(newDef);
			}
			else if (!(newDef.isVal() || newDef.isNotSet()))
			{
				throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
			}
			return prompt;
		}
		
		private genrap.reportschema.document.ValueFromList walkPromptFromList(genrap.reportschema.document.ValueFromList list, genrap.odl.intf.types.query.QueryEnv env)
		{
			// Static lists hold no expressions and are returned unchanged.
			if (list.isStatic())
			{
			}
			else if (list.isDynamic())
			{
				// The walked column and iteration are assigned to dynList, and the list is rebuilt
				// from it.
				genrap.reportschema.document.DynamicValueList dynList = list.asDynamic();
				dynList = dynList.setColumn(walkExpr(env, dynList.getColumn()));
				dynList = dynList.setForExpr(walkForExpr(env, dynList.getForExpr()));
				list = genrap.reportschema.document.ValueFromList.createDynamic(dynList);
			}
			else
				throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
			return list;
		}
		
		private genrap.reportschema.document.EntityParamPrompt walkPromptEV(genrap.reportschema.document.EntityParamPrompt prompt, genrap.odl.intf.types.query.QueryEnv env)
		{
			// Both the display expression and the value filter are optional; each is walked only
			// when its tryGet result is non-null.
			genrap.odl.intf.types.expr.ValueExpr displayExpr = prompt.tryGetDisplayExpr();
			if (displayExpr != null)
			{
				prompt = prompt.setDisplayExpr(walkExpr(env, displayExpr));
			}
			genrap.odl.intf.types.expr.ValueExpr valueFilter = prompt.tryGetDisplayValueFilter();
			if (valueFilter != null)
			{
				prompt = prompt.setDisplayValueFilter(walkExpr(env, valueFilter));
			}
			return prompt;
		}
		
		private genrap.reportschema.document.ParamPromptCondition walkPromptCondition(genrap.reportschema.document.ParamPromptCondition cond, genrap.odl.intf.types.query.QueryEnv env)
		{
			genrap.reportschema.document.ParamPromptCondition result;
			// Never and always conditions carry no expression. Only a when-true condition has one
			// to walk, and it is rebuilt around the walked expression.
			if (cond.isNever())
			{
				result = cond;
			}
			else if (cond.isAllways())
			{
				result = cond;
			}
			else if (cond.isWhenTrue())
			{
				genrap.odl.intf.types.expr.ValueExpr condExpr = walkExpr(env, cond.asWhenTrue());
				result = genrap.reportschema.document.ParamPromptCondition.createWhenTrue(condExpr);
			}
			else
				throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
			return result;
		}
	}
}
