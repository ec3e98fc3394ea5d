/*
 * Maintains the derived-attribute expressions of a UF schema, where each expression is identified
 * by its entity and attribute pair. Lookup, removal and format changes locate an expression by a
 * linear scan on that pair. Setting an expression removes any existing one with the same pair
 * before adding, so the pair stays unique. Expressions can also be pushed into an ER schema as
 * attributes. Before an expression is accepted, `checkDAG` resolves the attribute references
 * inside each expression and uses a depth-first search to reject any set in which expressions
 * depend on each other in a cycle.
 */
namespace genrap.ufn.impl
{
	public class UFExpressions
	{
		/// <summary>
		/// Returns the first expression whose entity and attribute both compare equal with `eq`, or
		/// null when there is none or the list is empty.
		/// </summary>
		public static genrap.ufn.intf.types.UFExpr tryGetUFExpr(genrap.ufn.intf.types.UFExprs exprs, genrap.odl.intf.types.expr.EntityRef ent, genrap.odl.intf.types.expr.AttrRef attr)
		{
			for (int i = 0; i < exprs.size(); i++)
			{
				if (matches(exprs.get(i), ent, attr))
					return exprs.get(i);
			}
			return null;
		}

		private static bool matches(genrap.ufn.intf.types.UFExpr expr, genrap.odl.intf.types.expr.EntityRef ent, genrap.odl.intf.types.expr.AttrRef attr)
		{
			return expr.getEntity().eq(ent) && expr.getAttr().eq(attr);
		}

		/// <summary>
		/// Drops both the expression and its entry in the schema's names, so no name remains for a
		/// removed expression; when no expression matches, the expression list comes back
		/// unchanged.
		/// </summary>
		public static genrap.ufn.intf.types.UFSchema removeUFExpr(genrap.ufn.intf.types.UFSchema ufs, genrap.odl.intf.types.erschema.EntityAttrRef attr)
		{
			genrap.ufn.intf.types.UFNames names;
			ufs = ufs.setExprs(removeUFExpr(ufs.getExprs(), attr.getEntity(), attr.getAttr()));
			names = genrap.ufn.impl.UFNImplHelpers.removeUFName(ufs.getNames(), genrap.ufn.intf.types.UFSchemaElem.createUfExpr(attr));
			ufs = ufs.setNames(names);
			return ufs;
		}

		/// <summary>
		/// Only the first match is removed; the scan stops there.
		/// </summary>
		private static genrap.ufn.intf.types.UFExprs removeUFExpr(genrap.ufn.intf.types.UFExprs exprs, genrap.odl.intf.types.expr.EntityRef ent, genrap.odl.intf.types.expr.AttrRef attr)
		{
			for (int i = 0; i < exprs.size(); i++)
			{
				if (matches(exprs.get(i), ent, attr))
					return exprs.remove(i);
			}
			return exprs;
		}

		public static genrap.ufn.intf.types.UFSchema setUFExpr(genrap.ufn.intf.types.UFSchema ufs, genrap.ufn.intf.types.UFExpr ufe)
		{
			genrap.ufn.intf.types.UFSchema result;
			genrap.ufn.intf.types.UFExprs exprs;
			exprs = setUFExpr(ufs.getExprs(), ufe);
			result = ufs.setExprs(exprs);
			return result;
		}

		/// <summary>
		/// Replace-or-insert: removing any existing match first keeps at most one expression per
		/// entity and attribute pair.
		/// </summary>
		private static genrap.ufn.intf.types.UFExprs setUFExpr(genrap.ufn.intf.types.UFExprs exprs, genrap.ufn.intf.types.UFExpr ufe)
		{
			genrap.ufn.intf.types.UFExprs result;
			exprs = removeUFExpr(exprs, ufe.getEntity(), ufe.getAttr());
			result = exprs.add(ufe);
			return result;
		}

		/// <summary>
		/// Tests the set as it would be after `ufe` is set, so callers can reject an edit before
		/// applying it; the passed list itself is not reassigned here.
		/// </summary>
		public static bool checkDAG(genrap.ufn.intf.types.UFExprs exprs, genrap.ufn.intf.types.UFExpr ufe, genrap.odl.intf.types.erschema.ERSchema er)
		{
			bool result;
			genrap.ufn.intf.types.UFExprs newExprs;
			newExprs = setUFExpr(exprs, ufe);
			result = checkDAG(newExprs, er);
			return result;
		}

		private static bool checkDAG(genrap.ufn.intf.types.UFExprs exprs, genrap.odl.intf.types.erschema.ERSchema er)
		{
			if (exprs.size() == 0)
				return true;
			return new DagChecker(exprs, er).dfs();
		}

		private static int findIx(genrap.odl.intf.types.erschema.EntityAttrRef entAttrRef, genrap.ufn.intf.types.UFExprs exprs)
		{
			for (int i = 0; i < exprs.size(); i++)
			{
				if (matches(exprs.get(i), entAttrRef.getEntity(), entAttrRef.getAttr()))
					return i;
			}
			return -1;
		}

		private static genrap.odl.intf.types.erschema.EntityAttrRefs filterUFExprs(genrap.odl.intf.types.erschema.EntityAttrRefs attrs, genrap.ufn.intf.types.UFExprs exprs)
		{
			genrap.odl.intf.types.erschema.EntityAttrRefs result;
			genrap.odl.intf.types.erschema.EntityAttrRef attr;
			result = genrap.odl.intf.types.erschema.EntityAttrRefs.EMPTY;
			for (int i = 0; i < attrs.size(); i++)
			{
				attr = attrs.get(i);
				if (findIx(attr, exprs) != -1)
					result = result.add(attr);
			}
			return result;
		}

		/// <summary>
		/// Builds a query environment of a single stack item whose current entity is the
		/// expression's entity, with no items, unknown identity, no previous element and no group,
		/// so that unqualified attribute names in the expression resolve against that entity.
		/// </summary>
		public static genrap.odl.intf.types.erschema.EntityAttrRefs extractAttrRefs(genrap.ufn.intf.types.UFExpr expr, genrap.odl.intf.types.erschema.ERSchema er)
		{
			genrap.odl.intf.types.query.EnvStack envStack;
			genrap.odl.intf.types.query.QueryEnv env;
			envStack = genrap.odl.intf.types.query.EnvStack.EMPTY.add(genrap.odl.intf.types.query.EnvStackItem.create(
				genrap.odl.intf.types.query.EnvItem.createEntity(genrap.odl.intf.types.query.EntityRefOption.createEntity(expr.getEntity())),
				genrap.odl.intf.types.query.EnvItems.EMPTY,
				genrap.odl.intf.types.query.EnvIdent.createUnknown(),
				genrap.odl.intf.types.query.PrevElem.createNone(),
				(genrap.odl.intf.types.query.GroupEnv)null));
			env = genrap.odl.intf.types.query.QueryEnv.create(envStack, genrap.odl.intf.types.query.RSQueryParams.EMPTY, genrap.odl.intf.types.query.RSQueryValueParams.EMPTY);
			return genrap.odl.ODLFactory.create().extractAttrRefs(expr.getExpr(), env, er);
		}

		public static genrap.odl.intf.types.erschema.ERSchema addUFExprs(genrap.odl.intf.types.erschema.ERSchema er, genrap.ufn.intf.types.UFExprs exprs)
		{
			for (int i = 0; i < exprs.size(); i++)
			{
				er = putUFExpr(er, exprs.get(i));
			}
			return er;
		}

		/// <summary>
		/// Registers the expression's attribute under its key on the owning entity with the
		/// expression's type; an entity missing from the ER schema is skipped silently.
		/// </summary>
		private static genrap.odl.intf.types.erschema.ERSchema putUFExpr(genrap.odl.intf.types.erschema.ERSchema er, genrap.ufn.intf.types.UFExpr ufe)
		{
			string entityName;
			genrap.odl.intf.types.erschema.EntityDefs entities;
			genrap.odl.intf.types.erschema.Entity entity;
			genrap.odl.intf.types.erschema.RecAttrType attrType;
			entityName = ufe.getEntity().getEntityName();
			entities = er.getEntities();
			entity = entities.tryGet(entityName);
			if ((object)entity == null)
				return er;
			attrType = entity.getAttr();
			attrType = attrType.put(ufe.getAttr().getKey(), genrap.odl.intf.types.erschema.FieldAttrType.create(ufe.getType(), true));
			entity = entity.setAttr(attrType);
			entities = entities.put(entityName, entity);
			er = er.setEntities(entities);
			return er;
		}

		/// <summary>
		/// For each candidate expression, stores it with plain format and no break symbol, and
		/// records its name with that same format; a later candidate with the same entity and
		/// attribute replaces an earlier one.
		/// </summary>
		public static genrap.ufn.intf.types.UFSchema addUFExprs(genrap.ufn.intf.types.UFSchema ufs, genrap.ufn.intf.types.UFPotExprs exprs)
		{
			genrap.ufn.intf.types.UFSchema result;
			genrap.ufn.intf.types.UFExprs ufExprs;
			genrap.ufn.intf.types.UFNames names;
			genrap.ufn.intf.types.UFPotExpr potExpr;
			ufExprs = ufs.getExprs();
			names = ufs.getNames();
			for (int i = 0; i < exprs.size(); i++)
			{
				potExpr = exprs.get(i);
				ufExprs = setUFExpr(ufExprs, toExpr(potExpr));
				names = genrap.ufn.impl.UFNImplHelpers.setAttrName(names, genrap.odl.intf.types.erschema.EntityAttrRef.create(potExpr.getEntity(), potExpr.tryGetAttr()), potExpr.tryGetName(), genrap.ufn.intf.types.ExprFormat.create(genrap.ufn.intf.types.ExprFormatKind.createPlain(), genrap.ufn.intf.types.BreakSymbolFormat.createNone()));
			}
			result = ufs.setExprs(ufExprs).setNames(names);
			return result;
		}

		private static genrap.ufn.intf.types.UFExpr toExpr(genrap.ufn.intf.types.UFPotExpr expr)
		{
			genrap.odl.intf.types.expr.AttrRef attr;
			attr = expr.tryGetAttr();
			// The attribute is passed through `Err.errN` before its key is read, because the
			// expression's key is taken from that attribute.
			ocean.common.Err.errN(attr);
			return genrap.ufn.intf.types.UFExpr.create(attr.getKey(), expr.getEntity(), attr, expr.getExpr(), expr.getType(), genrap.ufn.intf.types.ExprFormat.create(genrap.ufn.intf.types.ExprFormatKind.createPlain(), genrap.ufn.intf.types.BreakSymbolFormat.createNone()));
		}

		/// <summary>
		/// Does nothing when no expression exists for the pair; otherwise re-sets the updated
		/// expression, which replaces the old one.
		/// </summary>
		public static genrap.ufn.intf.types.UFSchema setUFExprFormat(genrap.ufn.intf.types.UFSchema ufs, genrap.odl.intf.types.erschema.EntityAttrRef entAttrRef, genrap.ufn.intf.types.ExprFormat format)
		{
			genrap.ufn.intf.types.UFExpr expr;
			genrap.ufn.intf.types.UFExprs exprs;
			expr = tryGetUFExpr(ufs.getExprs(), entAttrRef.getEntity(), entAttrRef.getAttr());
			if ((object)expr == null)
				return ufs;
			expr = expr.setFormat(format);
			exprs = setUFExpr(ufs.getExprs(), expr);
			return ufs.setExprs(exprs);
		}

		/// <summary>
		/// Depth-first cycle detector over the expression list: `mark` records visited indexes and
		/// `stack` records the indexes on the current recursion path. Both arrays are sized to the
		/// list.
		/// </summary>
		private sealed class DagChecker
		{
			private readonly genrap.ufn.intf.types.UFExprs exprs;
			private genrap.ufn.impl.types.BoolArray mark;
			private genrap.ufn.impl.types.BoolArray stack;
			private readonly genrap.odl.intf.types.erschema.ERSchema er;

			public DagChecker(genrap.ufn.intf.types.UFExprs exprs, genrap.odl.intf.types.erschema.ERSchema er)
			{
				this.exprs = exprs;
				this.mark = mkBoolArray(false, exprs.size());
				this.stack = mkBoolArray(false, exprs.size());
				this.er = er;
			}

			private static genrap.ufn.impl.types.BoolArray mkBoolArray(bool def, int number)
			{
				genrap.ufn.impl.types.BoolArray result;
				result = genrap.ufn.impl.types.BoolArray.EMPTY;
				for (int i = 0; i < number; i++)
				{
					result = result.add(def);
				}
				return result;
			}

			public bool dfs()
			{
				for (int i = 0; i < exprs.size(); i++)
				{
					if (!dfs(i))
						return false;
				}
				return true;
			}

			/// <summary>
			/// Reaching an index that is already on the path means a cycle. Example: A refers to B
			/// and B refers to A. `dfs(0)` puts A on the path and follows it to B, `dfs(1)` follows
			/// B back to index 0, which is still on the path, so the result is false. Visited nodes
			/// return true at once, so the references of each expression are extracted at most once
			/// per check.
			/// </summary>
			public bool dfs(int v)
			{
				genrap.odl.intf.types.erschema.EntityAttrRefs attrs;
				int[] refs;
				if (stack.get(v))
					return false;
				if (mark.get(v))
					return true;
				mark = mark.put(v, true);
				stack = stack.put(v, true);
				attrs = UFExpressions.extractAttrRefs(exprs.get(v), er);
				refs = filterUFExprRefs(attrs);
				for (int i = 0; i < refs.Length; i++)
				{
					if (!dfs(refs[i]))
						return false;
				}
				// Popping only on success is enough, because any false result ends the whole
				// search.
				stack = stack.put(v, false);
				return true;
			}

			/// <summary>
			/// Keeps only references that are themselves defined by an expression and turns them
			/// into list indexes; plain stored attributes cannot form cycles.
			/// </summary>
			private int[] filterUFExprRefs(genrap.odl.intf.types.erschema.EntityAttrRefs attrs)
			{
				int[] indexes;
				attrs = UFExpressions.filterUFExprs(attrs, exprs);
				indexes = new int[attrs.size()];
				for (int i = 0; i < attrs.size(); i++)
				{
					indexes[i] = UFExpressions.findIx(attrs.get(i), exprs);
					// Cannot fail in normal use, since `filterUFExprs` just kept exactly those
					// references that `findIx` finds.
					ocean.common.Err.ensure(indexes[i] != -1);
				}
				return indexes;
			}
		}
	}
}
