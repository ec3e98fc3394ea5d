/*
 * Rebuilds a query expression tree so that every identifier referring to another named expression
 * is passed through an ExprRefVisitor and replaced by what it returns. The public walk overloads
 * are entry points for a variable reference, a for-expression value, a value expression and a
 * for-expression, and all lead into the mutually recursive checkValueExpr and checkForExpr. Those
 * two call the helpers for aggregations, comparisons, group-bys, entities and domains, which call
 * back into them for nested parts. Each level reads a child, checks it and writes it back through
 * a setter or factory, so the tree keeps its shape while referenced identifiers change. Error
 * variants stop the walk with an exception, and a variant matched by no branch throws via
 * Err.errM.
 */
using System;
using ocean.common;
using genrap.fileformat.types.document;
using genrap.fileformat.types.expr;
using VarRef = genrap.fileformat.types.document.VarRef;

namespace genrap.fileformat.mapper.helpers.convert
{
	public class VarRefWalker
	{
		/// <summary>
		/// Supplies the replacement for each referenced identifier; visitRef is called for every
		/// ExprRef value and every identifier held in a ForExprVal, and its return value is used in
		/// place of the original.
		/// </summary>
		private readonly ExprRefVisitor visitor;
		private String badRef;
		public VarRefWalker(ExprRefVisitor visitor)
		{
			this.visitor = visitor;
			badRef = "";
		}

		/// <summary>
		/// Only the expression inside the reference's query is walked; the result is rebuilt around
		/// the same identifier, and the original query text is not kept.
		/// </summary>
		virtual public VarRef walk(VarRef @ref)
		{
			VarRefWalker _this = this;
			ValueExpr valueExpr = _this.checkValueExpr(@ref.getQuery().getExpr().getExpr());
			return _this.getVarRef(valueExpr, @ref.getIdent());
		}

		virtual public ForExprVal walk(ForExprVal fVal)
		{
			VarRefWalker _this = this;
			return _this.checkForExprVal(fVal);
		}

		virtual public ValueExpr walk(ValueExpr vExpr)
		{
			VarRefWalker _this = this;
			ValueExpr @checked = _this.checkValueExpr(vExpr);
			return @checked;
		}

		virtual public ForExpr walk(ForExpr expr)
		{
			VarRefWalker _this = this;
			return _this.checkForExpr(expr);
		}

		virtual public String getBadRef()
		{
			return badRef;
		}

		private VarRef getVarRef(ValueExpr vExpr, String id)
		{
			return VarRef.create(id, genrap.fileformat.types.query.RSQueryVarRef.create(ValueExprWithText.create("", vExpr)));
		}

		/// <summary>
		/// Leaves such as constants, parameters, value references, attributes and hierarchy
		/// expressions are returned as they are, and composite forms are rebuilt from their checked
		/// children. ExprRef is the one leaf whose identifier goes through the visitor. For
		/// example, a binary expression of ExprRef "a" and a constant, with visitRef mapping "a" to
		/// "b", comes back as a binary expression of ExprRef "b" and the same constant.
		/// </summary>
		private ValueExpr checkValueExpr(ValueExpr expr)
		{
			VarRefWalker _this = this;
			ForExpr iter;
			String @ref;
			ValueExpr result;
			if (expr.isConstVal())
			{
				result = expr;
			}
			else if (expr.isValueParam())
			{
				result = expr;
			}
			else if (expr.isSpecialSql())
			{
				result = expr;
			}
			else if (expr.isForExpr())
			{
				// A plain for-expression value is walked into, like the Exists and Count forms
				// below.
				result = ValueExpr.createForExpr(_this.checkForExpr(expr.asForExpr()));
			}
			else if (expr.isValueRef())
			{
				result = expr;
			}
			else if (expr.isValueRefExt())
			{
				result = expr;
			}
			else if (expr.isAttribute())
			{
				result = expr;
			}
			else if (expr.isParentheses())
			{
				result = ValueExpr.createParentheses(_this.checkValueExpr(expr.asParentheses()));
			}
			else if (expr.isUnary())
			{
				result = ValueExpr.createUnary(_this.checkUnary(expr.asUnary()));
			}
			else if (expr.isBinaryExpr())
			{
				result = ValueExpr.createBinaryExpr(_this.checkBinary(expr.asBinaryExpr()));
			}
			else if (expr.isMultiExpr())
			{
				result = ValueExpr.createMultiExpr(_this.checkMulti(expr.asMultiExpr()));
			}
			else if (expr.isAggregation())
			{
				result = ValueExpr.createAggregation(_this.checkAggregation(expr.asAggregation()));
			}
			else if (expr.isCmpMany())
			{
				result = ValueExpr.createCmpMany(_this.checkCmdMany(expr.asCmpMany()));
			}
			else if (expr.isExists())
			{
				result = ValueExpr.createExists(_this.checkForExpr(expr.asExists()));
			}
			else if (expr.isCount())
			{
				iter = _this.checkForExpr(expr.asCount());
				result = ValueExpr.createCount(iter);
			}
			else if (expr.isEmpty())
			{
				result = expr;
			}
			else if (expr.isExprRef())
			{
				@ref = expr.asExprRef();
				result = ValueExpr.createExprRef(_this.visitor.visitRef(@ref));
			}
			else if (expr.isError())
			{
				// Error expressions are not walked; reaching one aborts the whole walk with
				// Err.err().
				throw Err.err();
			}
			else if (expr.isAggregationWithRef())
			{
				result = ValueExpr.createAggregationWithRef(_this.checkAggregationWithRef(expr.asAggregationWithRef()));
			}
			else if (expr.isCmpManyWithRef())
			{
				result = ValueExpr.createCmpManyWithRef(_this.checkCmdMany(expr.asCmpManyWithRef()));
			}
			else if (expr.isExistsWithRef())
			{
				result = ValueExpr.createExistsWithRef(_this.checkForExprVal(expr.asExistsWithRef()));
			}
			else if (expr.isCountWithRef())
			{
				result = ValueExpr.createCountWithRef(_this.checkForExprVal(expr.asCountWithRef()));
			}
			else if (expr.isHierarchyExpr())
			{
				result = expr;
			}
			else if (expr.isUnknownVariant())
			{
				// Unknown variants pass through unchanged rather than failing.
				result = expr;
			}
			else
			{
				throw Err.errM(expr);
			}
			return result;
		}

		/// <summary>
		/// Checks the compared value, then the iteration, then the right-hand expression, so
		/// visitRef calls happen in that order; each setter's result is stored back before the next
		/// getter is read.
		/// </summary>
		private CmpManyWithRefExpr checkCmdMany(CmpManyWithRefExpr expr)
		{
			VarRefWalker _this = this;
			ValueExpr valueExpr = _this.checkValueExpr(expr.getValueExpr());
			expr = expr.setValueExpr(valueExpr);
			ForExprVal iter = _this.checkForExprVal(expr.getIter());
			expr = expr.setIter(iter);
			valueExpr = _this.checkValueExpr(expr.getExpr());
			expr = expr.setExpr(valueExpr);
			return expr;
		}

		private AggregationWithRefExpr checkAggregationWithRef(AggregationWithRefExpr expr)
		{
			VarRefWalker _this = this;
			ForExprVal iter = _this.checkForExprVal(expr.getIter());
			expr = expr.setIter(iter);
			ValueExpr valueExpr = _this.checkValueExpr(expr.getExpr());
			expr = expr.setExpr(valueExpr);
			return expr;
		}

		/// <summary>
		/// When the value carries an identifier, only that identifier is remapped and any
		/// for-expression is not walked; otherwise an inline for-expression is walked and
		/// rewrapped; with neither, the value is returned unchanged.
		/// </summary>
		private ForExprVal checkForExprVal(ForExprVal forExpr)
		{
			VarRefWalker _this = this;
			ForExpr forExprFromVal = IdHelper.tryGetForExpr(forExpr);
			String id = IdHelper.tryGetId(forExpr);
			if (id != null)
			{
				id = _this.visitor.visitRef(id);
				forExpr = IdHelper.setId(forExpr, id);
			}
			else if (forExprFromVal != null)
			{
				forExprFromVal = _this.checkForExpr(forExprFromVal);
				forExpr = ForExprVal.createForExpr(forExprFromVal);
			}
			return forExpr;
		}

		private CmpManyExpr checkCmdMany(CmpManyExpr expr)
		{
			VarRefWalker _this = this;
			ValueExpr valueExpr = _this.checkValueExpr(expr.getValueExpr());
			expr = expr.setValueExpr(valueExpr);
			ForExpr forExpr = _this.checkForExpr(expr.getIter());
			expr = expr.setIter(forExpr);
			valueExpr = _this.checkValueExpr(expr.getExpr());
			expr = expr.setExpr(valueExpr);
			return expr;
		}

		private AggregationExpr checkAggregation(AggregationExpr expr)
		{
			VarRefWalker _this = this;
			ForExpr iter = _this.checkForExpr(expr.getIter());
			expr = expr.setIter(iter);
			ValueExpr valueExpr = _this.checkValueExpr(expr.getExpr());
			expr = expr.setExpr(valueExpr);
			return expr;
		}

		/// <summary>
		/// IterGroup is returned as is, while IterGroupExt has its filter checked; single entities,
		/// joins and group-bys are walked into.
		/// </summary>
		private ForExpr checkForExpr(ForExpr expr)
		{
			VarRefWalker _this = this;
			ForEntity entity;
			ForEntities entities;
			GroupByExpr group;
			ForExpr result;
			if (expr.isForEntity())
			{
				entity = expr.asForEntity();
				result = ForExpr.createForEntity(_this.checkForEntity(entity));
			}
			else if (expr.isForJoin())
			{
				entities = expr.asForJoin();
				result = ForExpr.createForJoin(_this.checkForEntities(entities));
			}
			else if (expr.isGroupBy())
			{
				group = expr.asGroupBy();
				result = ForExpr.createGroupBy(_this.checkGroup(group));
			}
			else if (expr.isIterGroup())
			{
				result = expr;
			}
			else if (expr.isIterGroupExt())
			{
				result = ForExpr.createIterGroupExt(_this.checkIterGroup(expr.asIterGroupExt()));
			}
			else if (expr.isError())
			{
				throw Err.err();
			}
			else if (expr.isUnknownVariant())
			{
				result = expr;
			}
			else
			{
				throw Err.errM(expr);
			}
			return result;
		}

		private IterGroupExpr checkIterGroup(IterGroupExpr expr)
		{
			VarRefWalker _this = this;
			ValueExpr filter = _this.checkValueExpr(expr.getFilter());
			return expr.setFilter(filter);
		}

		/// <summary>
		/// The optional extended iteration is checked first and only when present, then the base
		/// iteration, the group key, each group item and finally the filter.
		/// </summary>
		private GroupByExpr checkGroup(GroupByExpr group)
		{
			VarRefWalker _this = this;
			GroupByForExpr iter = group.tryGetIterExt();
			if (iter != null)
			{
				iter = _this.checkGroupByForExpr(iter);
				group = group.setIterExt(iter);
			}
			ForEntity forEntity = _this.checkForEntity(group.getIter());
			group = group.setIter(forEntity);
			group = group.setGroup(_this.checkGroupItem(group.getGroup()));
			group = group.setGroupItems(_this.checkGroupItems(group.getGroupItems()));
			return group.setFilter(_this.checkValueExpr(group.getFilter()));
		}

		/// <summary>
		/// Converts to a general for-expression and back, so checkForExpr can be reused for the
		/// group-by iteration.
		/// </summary>
		private GroupByForExpr checkGroupByForExpr(GroupByForExpr iter)
		{
			VarRefWalker _this = this;
			GroupByForExpr @checked = ForExprHelpers.toGroupByForExpr(_this.checkForExpr(ForExprHelpers.toForExpr(iter)));
			return @checked;
		}

		/// <summary>
		/// put returns the updated collection, which is stored back before the next index is read;
		/// size is re-read on each pass.
		/// </summary>
		private GroupItems checkGroupItems(GroupItems items)
		{
			VarRefWalker _this = this;
			for (int i = 0; i < items.size(); ++i)
				items = items.put(i, _this.checkGroupItem(items.get(i)));
			return items;
		}

		private GroupItem checkGroupItem(GroupItem item)
		{
			VarRefWalker _this = this;
			GroupItem result;
			if (item.isExpr())
				result = GroupItem.createExpr(_this.checkValueExpr(item.asExpr()));
			else if (item.isEntity())
				result = item;
			else if (item.isUnknownVariant())
				result = item;
			else
				throw Err.errM(item);
			return result;
		}

		private ForEntities checkForEntities(ForEntities entities)
		{
			VarRefWalker _this = this;
			for (int i = entities.size(), k = 0; k < i; ++k)
			{
				ForEntity entity = _this.checkForEntity(entities.get(k));
				entities = entities.put(k, entity);
			}
			return entities;
		}

		/// <summary>
		/// The domain is checked before the filter; the filter is rebuilt from the checked
		/// expression alone, so its original text is not carried over.
		/// </summary>
		private ForEntity checkForEntity(ForEntity entity)
		{
			VarRefWalker _this = this;
			entity = entity.setDomain(_this.checkDomain(entity.getDomain()));
			ValueExpr vExpr = _this.checkValueExpr(entity.getFilter().getExpr());
			return entity.setFilter(ValueExprWithText.create("", vExpr));
		}

		/// <summary>
		/// Link and All domains hold nothing to walk; a Where domain's condition and a user
		/// function's arguments are checked.
		/// </summary>
		private DomainExpr checkDomain(DomainExpr domain)
		{
			VarRefWalker _this = this;
			WhereDomain where;
			UserFunct userFunct;
			DomainExpr result;
			if (domain.isLink())
			{
				result = domain;
			}
			else if (domain.isAll())
			{
				result = domain;
			}
			else if (domain.isWhere())
			{
				where = domain.asWhere();
				result = DomainExpr.createWhere(where.setCondition(_this.checkValueExpr(where.getCondition())));
			}
			else if (domain.isUserFunct())
			{
				userFunct = domain.asUserFunct();
				userFunct = userFunct.setArgs(_this.checkExprs(userFunct.getArgs()));
				result = DomainExpr.createUserFunct(userFunct);
			}
			else if (domain.isUnknownVariant())
			{
				result = domain;
			}
			else
			{
				throw Err.errM(domain);
			}
			return result;
		}

		private MultiValueExpr checkMulti(MultiValueExpr expr)
		{
			VarRefWalker _this = this;
			return expr.setExprs(_this.checkExprs(expr.getExprs()));
		}

		/// <summary>
		/// Checks each expression in index order and stores each result back through put; an empty
		/// list is returned as it came.
		/// </summary>
		private ValueExprs checkExprs(ValueExprs vExprs)
		{
			VarRefWalker _this = this;
			for (int i = vExprs.size(), k = 0; k < i; ++k)
			{
				ValueExpr vExpr = _this.checkValueExpr(vExprs.get(k));
				vExprs = vExprs.put(k, vExpr);
			}
			return vExprs;
		}

		/// <summary>
		/// E1 is checked before E2, so references in the left operand reach the visitor first.
		/// </summary>
		private BinaryValueExpr checkBinary(BinaryValueExpr expr)
		{
			VarRefWalker _this = this;
			ValueExpr vExpr = _this.checkValueExpr(expr.getE1());
			expr = expr.setE1(vExpr);
			vExpr = _this.checkValueExpr(expr.getE2());
			expr = expr.setE2(vExpr);
			return expr;
		}

		private UnaryValueExpr checkUnary(UnaryValueExpr expr)
		{
			VarRefWalker _this = this;
			return expr.setExpr(_this.checkValueExpr(expr.getExpr()));
		}
	}
}
