/*
 * Checks the identifiers of a report's grids, charts, named expressions and variable references.
 * Each identifier must pass IdHelper.isIdLegal and must not have been seen before in this pass.
 * Any failure throws ManipErrors.internalError. Accepted ids build up in usedExprs across calls,
 * so one instance covers one pass over one report, and ids from grids, charts and expressions
 * share the same namespace. Grid and chart base queries, prompt conditions, prompt types and
 * defaults are also walked, with a VarRefWalker driven by a fresh IdValidateRefVisitor for each
 * expression.
 */
using genrap.manip.impl.common.helpers;
using genrap.manip.impl.err;
using genrap.manip.impl.types;
using genrap.odl.helpers;
using genrap.odl.intf.types.expr;
using genrap.odl.intf.types.query;
using genrap.reportschema.document;
using ocean.common;

namespace genrap.manip.impl.common.visitors
{
	public class IdValidateVisitor : DataWalkerVisitor
	{
		/// <summary>
		/// All named expressions of the report, handed to every VarRefWalker so references can be
		/// resolved; it is only read here.
		/// </summary>
		private readonly ExprDict exprs;
		
		/// <summary>
		/// Ids accepted so far, stored as placeholder NamedExprs (unsupported kind, empty stack,
		/// other origin); only the keys matter, through tryGet. It is reassigned after each put,
		/// because the value put returns is what later checks read.
		/// </summary>
		private ExprDict usedExprs;
		
		public IdValidateVisitor(ExprDict exprs)
		{
			this.exprs = exprs;
			// Starting empty means the first legal id of any kind is accepted.
			this.usedExprs = ExprDict.EMPTY;
		}
		
		//------------------------------------------------------------------------
		// grid & chart

		public virtual RSGrid walkGrid(QueryEnv env, RSGrid grid)
		{
			string ident = grid.getBaseRef().getIdent();
			
			if(!IdHelper.isIdLegal(ident))
			{
				throw ManipErrors.internalError();
			}
			
			// Duplicate check across all kinds: if a named expression "sales" was accepted
			// earlier, a grid whose base ref is also "sales" throws here.
			if(usedExprs.tryGet(ident) != null)
			{
				throw ManipErrors.internalError();
			}
			
			// Walks the base query's iteration, meaning filters, group-by iterations and
			// user-function arguments. References found there go to IdValidateRefVisitor and are
			// not recorded in usedExprs.
			walkIterRef(env, grid.getBaseRef());

			usedExprs = usedExprs.put(NamedExpr.create(ident, NamedExprKind.createUnsupported(), EnvStack.EMPTY, ExprOrigin.createOther()));
			
			return grid;
		}
		
		/// <summary>
		/// Same checks as walkGrid, applied to the chart's base reference.
		/// </summary>
		public virtual RSChart walkChart(QueryEnv env, RSChart chart)
		{
			string ident = chart.getBaseRef().getIdent();
			
			if(!IdHelper.isIdLegal(ident))
			{
				throw ManipErrors.internalError();
			}
			
			if(usedExprs.tryGet(ident) != null)
			{
				throw ManipErrors.internalError();
			}
			
			walkIterRef(env, chart.getBaseRef());
			
			usedExprs = usedExprs.put(NamedExpr.create(ident, NamedExprKind.createUnsupported(), EnvStack.EMPTY, ExprOrigin.createOther()));
			
			return chart;
		}
		
		/// <summary>
		/// Only the id is checked and recorded; the expression itself is not walked.
		/// </summary>
		public virtual IdentExpr walkExpr(QueryEnv env, string id, IdentExpr expr)
		{
			if(!IdHelper.isIdLegal(id))
			{
				throw ManipErrors.internalError();
			}
			
			if(usedExprs.tryGet(id) != null)
			{
				throw ManipErrors.internalError();
			}
			
			usedExprs = usedExprs.put(NamedExpr.create(id, NamedExprKind.createUnsupported(), EnvStack.EMPTY, ExprOrigin.createOther()));
			
			return expr;
		}
		

		//--------------------------------------------------------------------
		
		public virtual Expr walkExpr(QueryEnv env, QueryEnv folioEnv, Expr expr, ExprOrigin origin)
		{
			// Dispatches on the kind of variable reference the expression carries; every branch
			// records at least one id, so an expression id reused elsewhere throws.
			VarRefOption varRefO = IdHelper.getVarRefOption(expr);		
			
			if(varRefO.isGlobal())
			{
				validate(env, varRefO.asGlobal());
			}
			else if(varRefO.isFolioNew())
			{
				// A new folio reference is resolved against folioEnv rather than the outer env.
				validate(folioEnv, varRefO.asFolioNew());
			}
			else if(varRefO.isWordy())
			{
				VarRefWordyStruct w = varRefO.asWordy();
				
				// A wordy reference records its main id and then the idents of value, major and
				// minor, so all four must be distinct: if value and major both had ident "x", the
				// second validate(env, major) would throw.
				validate(w.getMainId());
				
				VarRef value = w.getValue();
				VarRef major = w.getMajor();
				VarRef minor = w.getMinor();
				
				validate(env, value);
				validate(env, major);
				validate(env, minor);
			}
			else if(varRefO.isId())
			{
				validate(varRefO.asId());
			}
			else
			{
				// Any other reference kind is rejected through Err.errM.
				throw Err.errM(varRefO);
			}
			
			return expr;
		}
		
		/// <summary>
		/// Shared check-and-record step; order matters, since the duplicate test must run before
		/// the id is put.
		/// </summary>
		private void validate(string id)
		{
			if(!IdHelper.isIdLegal(id))
			{
				throw ManipErrors.internalError();
			}
			
			if(usedExprs.tryGet(id) != null)
			{
				throw ManipErrors.internalError();
			}
			
			usedExprs = usedExprs.put(NamedExpr.create(id, NamedExprKind.createUnsupported(), EnvStack.EMPTY, ExprOrigin.createOther()));
		}
		
		private void validate(QueryEnv env, VarRef vRef)
		{
			// The reference's own ident is checked and recorded first, then its content is walked
			// without recording further ids; no schema is given to the walker here.
			validate(vRef.getIdent());
			
			IdValidateRefVisitor visitor = new IdValidateRefVisitor();
			
			VarRefWalker walker = new VarRefWalker(exprs, visitor, null);
			
			walker.walk(vRef, env);
		}

		
		//------------------------------------------------------------------------
		
		private void walkIterRef(QueryEnv env, IterRef baseRef)
		{
			// Only the iteration of the ordered query is walked; its sort order is not visited.
			OrderedForExpr query = baseRef.getQuery().getExpr();
			
			walkForExpr(env, query.getIter());
		}
		
		private void walkForExpr(QueryEnv env, ForExpr iter)
		{
			if(iter.isForEntity())
			{
				walkForEntity(env, iter.asForEntity());
			}
			else if(iter.isForJoin())
			{
				// Join iterations are rejected with notYetImplemented, so a grid or chart over a
				// join fails validation.
				throw ManipErrors.notYetImplemented();
			}
			else if(iter.isGroupBy())
			{
				walkGroupBy(env, iter.asGroupBy());
			}
			else if(iter.isIterGroup())
			{
				walkIterGroup(env, iter.asIterGroup());
			}
			else if(iter.isError())
			{
				// An iteration already marked as an error is skipped without throwing.
				return;			
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
		}
		
		private void walkIterGroup(QueryEnv env, IterGroupExpr expr)
		{
			walkExpr(env, expr.getFilter());		
		}
		
		private void walkGroupBy(QueryEnv env, GroupByExpr expr)
		{
			// Group-by recurses into its inner iteration first, then walks its own filter.
			walkForExpr(env, ForExprHelpers.toForExpr(expr.getIter()));
			
			walkExpr(env, expr.getFilter());		
		}
		
		private void walkForEntity(QueryEnv env, ForEntity entity)
		{
			walkDomain(env, entity.getDomain());
			
			walkExpr(env, entity.getFilter());
		}
		
		//------------------------------------------------------------------------
		// domain

		
		private void walkDomain(QueryEnv env, DomainExpr domain)
		{
			// Link, all and where domains are not walked; only user-function arguments are.
			if(domain.isLink() || domain.isAll())
			{
				return;
			}
			else if(domain.isWhere())
			{
				return;
			}
			else if(domain.isUserFunct())
			{
				UserFunct func = domain.asUserFunct();
				
				walkArgs(env, func.getArgs());
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
		}
		
		private void walkArgs(QueryEnv env, ValueExprs args)
		{
			int size = args.size();
			
			for(int i = 0; i < size; i++)
			{
				ValueExpr vExpr = args.get(i);
				
				walkExpr(env, vExpr);
			}
		}
		
		//------------------------------------------------------------------------
		// general expression
		
		private void walkExpr(QueryEnv env, ValueExpr vExpr)
		{
			// A new visitor and walker are built for every expression, so no state carries from
			// one expression to the next.
			IdValidateRefVisitor visitor = new IdValidateRefVisitor();
			
			VarRefWalker walker = new VarRefWalker(exprs, visitor, null);
			
			walker.walk(vExpr, env);
		}
		
		//------------------------------------------------------------------------

		
		public virtual ParamPrompt walkPrompt(QueryEnv env, ParamPrompt prompt)
		{
			// Display condition, read-only condition and type are walked in that order; the prompt
			// is returned as given.
			walkPromptCondition(prompt.getDisplayCondition(), env);
			
			walkPromptCondition(prompt.getReadOnly(), env);
			
			walkPromptType(prompt.getParamType(), env);
			
			return prompt;
		}
		
		
		private void walkPromptType(ParamPromptType paramType, QueryEnv env)
		{
			if(paramType.isEntity())
			{
				EntityParamPrompt entity = paramType.asEntity();
				
				walkPromptEV(entity, env);
			}
			else if(paramType.isSingleValue())
			{
				SingleValueParamPrompt single = paramType.asSingleValue();
				
				walkPromptSV(single, env);			
			}
			else if(paramType.isValueList())
			{
				ListValueParamPrompt valueList = paramType.asValueList();
				
				walkPromptVL(valueList, env);
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
		}
		
		
		private void walkPromptSV(SingleValueParamPrompt prompt, QueryEnv env)
		{
			// The optional from-list is walked first; then, of the default kinds, only an
			// expression default is walked, while value, none and not-set end the method.
			ValueFromList fromList = prompt.tryGetFromList();
			
			if(fromList != null)
			{
				walkPromptFromList(fromList, env);
			}
			
			SingleValueParamDefault def = prompt.getDefaultValue();
			
			if(def.isExpr())
			{
				walkExpr(env, def.asExpr());
				
				prompt = prompt.setDefaultValue(def);
			}
			else if(def.isVal())
			{
				return;
			}
			else if(def.isNone())
			{
				return;
			}
			else if(def.isNotSet())
			{
				return;
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
		}
		
		private void walkPromptVL(ListValueParamPrompt prompt, QueryEnv env)
		{
			ListValueParamInKind inKind = prompt.getInputKind();
			
			// A value-list prompt whose input kind is not editable is treated as an inconsistent
			// schema.
			if(!inKind.isEditable())
			{
				throw ManipErrors.inconsistentSchema();
			}
			
			ListValueParamDefault def = prompt.getDefaultValue();
			
			// A value default is itself a ValueFromList and is walked like a from-list; none and
			// not-set are accepted with nothing to walk.
			if(def.isVal())
			{
				walkPromptFromList(def.asVal(), env);
				
				prompt = prompt.setDefaultValue(def);
			}
			else if(def.isNone() || def.isNotSet())
			{
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
			
			// The default for a new field is checked independently of the list default above; only
			// an expression is walked.
			NewListValueDefault newDef = prompt.getDefaultValueForNewField();
			
			if(newDef.isExpr())
			{
				walkExpr(env, newDef.asExpr());
			}
			else if(newDef.isVal() || newDef.isNotSet())
			{
				return;
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
		}
		
		private void walkPromptFromList(ValueFromList list, QueryEnv env)
		{
			// Static lists carry no expressions; a dynamic list walks its column expression and
			// then its for-expression.
			if(list.isStatic())
			{
				return;
			}
			else if(list.isDynamic())
			{
				DynamicValueList dynamic = list.asDynamic();
				
				walkExpr(env, dynamic.getColumn());
				
				walkForExpr(env, dynamic.getForExpr());
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
		}
		
		private void walkPromptEV(EntityParamPrompt prompt, QueryEnv env)
		{
			// Both the display expression and the display value filter are optional and are walked
			// only when present.
			ValueExpr dExpr = prompt.tryGetDisplayExpr();
			
			if(dExpr != null)
			{
				walkExpr(env, dExpr);
			}
			
			ValueExpr dVF = prompt.tryGetDisplayValueFilter();
			
			if(dVF != null)
			{
				walkExpr(env, dVF);
			}
		}

		private void walkPromptCondition(ParamPromptCondition cond, QueryEnv env)
		{
			// Only a when-true condition holds an expression to walk; never and always pass
			// without any check.
			if(cond.isNever())
			{
				return;
			}
			else if(cond.isAllways())
			{
				return;
			}
			else if(cond.isWhenTrue())
			{
				ValueExpr vExpr = cond.asWhenTrue();
				
				walkExpr(env, vExpr);
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
		}
	}
}
