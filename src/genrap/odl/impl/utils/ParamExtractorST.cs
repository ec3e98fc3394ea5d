/*
 * Gathers the query parameters used inside a value expression or a for-expression. It recurses
 * over the expression tree, with one overload for each node kind, and each node tests its variant
 * and descends into its children. Parameters used as values go into one set and parameters used as
 * environment references go into another. The two sets are built into the result by dispose. Each
 * public entry point creates a fresh extractor, so the sets start empty for every call. A variant
 * that no branch handles throws the exception built by Err.errM.
 */
using ocean.common;
using com.ms.vjsharp.lang;
using genrap.odl.intf.types.query;
using genrap.odl.intf.types.expr;
namespace genrap.odl.impl.utils
{
	public class ParamExtractorST
	{
        ///<summary>
        ///wyłącz z expra parametry dla zapytań 
        ///
        ///
        /// 
        /// </summary>
        /// RSQueryParamKeys
        public static RSQueryParamKeys getRSQueryParamKeys(ValueExpr expr)
        {
            // The instance holds the accumulating key sets, so it is used for one walk only and
            // then turned into the result.
            ParamExtractorST extr = new ParamExtractorST();
            extr.process(expr);
            return extr.dispose();
        }
        public static RSQueryParamKeys getRSQueryParamKeys(ForExpr expr)
        {
            ParamExtractorST extr = new ParamExtractorST();
            extr.process(expr);
            return extr.dispose();
        }
		private void  process(ValueExpr expr)
		{
			ParamExtractorST self = this;
			
			// Constants, value and expression references, error nodes, special SQL and empty
			// expressions add no keys and are not descended into.
			if (expr.isConstVal())
			{
				// nic 
			}
			else if (expr.isParentheses())
			{
				self.process(expr.asParentheses());
			}
			else if (expr.isValueParam())
			{
				// A value parameter node adds a key to the value set, not to the entity set.
				values = values.put(ParamKey.create(expr.asValueParam()));
			}
			else if (expr.isEmpty())
			{
				self.process(expr.asEmpty());
			}
			else if (expr.isUnary())
			{
				self.process(expr.asUnary());
			}
			else if (expr.isBinaryExpr())
			{
				self.process(expr.asBinaryExpr());
			}
			else if (expr.isMultiExpr())
			{
				self.process(expr.asMultiExpr());
			}
			else if (expr.isAttribute())
			{
				// An attribute contributes only through its environment reference, so an attribute
				// of a parameter environment adds a key to the entity set.
				self.process(expr.asAttribute().getEnvRef());
			}
			else if (expr.isValueRef() || expr.isExprRef() || expr.isError() || expr.isSpecialSql())
			{
				// no-op 
			}
			else if (expr.isAggregationWithRef())
			{
				self.process(expr.asAggregationWithRef());
			}
			else if (expr.isExistsWithRef())
			{
				self.process(expr.asExistsWithRef());
			}
			else if (expr.isCountWithRef())
			{
				self.process(expr.asCountWithRef());
			}
			else
			{
				throw Err.errM(expr);
			}
		}
		private void  process(ForExprVal val)
		{
			ParamExtractorST self = this;
			if (val.isForExpr())
			{
				self.process(val.asForExpr());
			}
			else if (val.isRef())
			{
				// no-op 
			}
			else
			{
				throw Err.errM(val);
			}
		}
		private void  process(ForExpr expr)
		{
			ParamExtractorST self = this;
			if (expr.isForEntity())
			{
				self.process(expr.asForEntity());
			}
			else if (expr.isForJoin())
			{
				self.process(expr.asForJoin());
			}
			else if (expr.isGroupBy())
			{
				self.process(expr.asGroupBy());
			}
			else if (expr.isIterGroup())
			{
				self.process(expr.asIterGroup());
			}
			else if (expr.isError())
			{
				// no-op 
			}
			else
			{
				throw Err.errM(expr);
			}
		}
		private void  process(ForEntity entity)
		{
			ParamExtractorST self = this;
			// Both the filter and the domain of an entity iteration may hold parameters, so both
			// are walked.
			self.process(entity.getFilter());
			self.process(entity.getDomain());
		}
		private void  process(DomainExpr expr)
		{
			ParamExtractorST self = this;
			if (expr.isLink())
			{
				// A link's environment reference is handled like an attribute's: a parameter
				// reference adds an entity-set key, and a local reference adds nothing.
				self.process(expr.asLink());
			}
			else if (expr.isAll())
			{
				// no-op 
			}
			else if (expr.isWhere())
			{
				self.process(expr.asWhere());
			}
			else if (expr.isUserFunct())
			{
				self.process(expr.asUserFunct());
			}
			else
			{
				throw Err.errM(expr);
			}
		}
		private void  process(UserFunct funct)
		{
			ParamExtractorST self = this;
			self.process(funct.getArgs());
		}
		private void  process(ValueExprs args)
		{
			ParamExtractorST self = this;
			for (int i = 0, size = args.size(); i < size; i++)
			{
				self.process(args.get(i));
			}
		}
		private void  process(WhereDomain domain)
		{
			ParamExtractorST self = this;
			self.process(domain.getCondition());
		}
		private void  process(LinkExpr expr)
		{
			ParamExtractorST self = this;
			self.process(expr.getEnvRef());
		}
		/// <summary>
		/// Only a parameter reference adds a key; a local reference adds none, and any other kind
		/// throws.
		/// </summary>
		private void  process(EnvRef envRef)
		{
			if (envRef.isParam())
			{
				entities = entities.put(ParamKey.create(envRef.asParam()));
			}
			else if (envRef.isLocal())
			{
				// no-op 
			}
			else
			{
				throw Err.errM(envRef);
			}
		}
		private void  process(ForEntities expr)
		{
			ParamExtractorST self = this;
			for (int i = 0, size = expr.size(); i < size; i++)
			{
				self.process(expr.get(i));
			}
		}
		private void  process(GroupByExpr expr)
		{
			ParamExtractorST self = this;
			// The filter, the grouping items and the iterated expression are all walked. Within
			// the items, only expression items can add keys, because entity items add none.
			self.process(expr.getFilter());
			self.process(expr.getGroupItems());
			self.process(expr.getIter());
		}
		private void  process(GroupByForExpr expr)
		{
			ParamExtractorST self = this;
			if (expr.isForEntity())
			{
				self.process(expr.asForEntity());
			}
			else if (expr.isIterGroup())
			{
				self.process(expr.asIterGroup());
			}
			else
			{
				throw Err.errM(expr);
			}
		}
		private void  process(GroupItems groupItems)
		{
			ParamExtractorST self = this;
			for (int i = 0, size = groupItems.size(); i < size; i++)
			{
				self.process(groupItems.get(i));
			}
		}
		private void  process(GroupItem expr)
		{
			ParamExtractorST self = this;
			if (expr.isExpr())
			{
				self.process(expr.asExpr());
			}
			else if (expr.isEntity())
			{
				// no-op 
			}
			else
			{
				throw Err.errM(expr);
			}
		}
		private void  process(IterGroupExpr expr)
		{
			ParamExtractorST self = this;
			// Only the filter of an iteration group is searched for parameters.
			self.process(expr.getFilter());
		}
		private void  process(AggregationWithRefExpr expr)
		{
			ParamExtractorST self = this;
			self.process(expr.getExpr());
			// An aggregation with a reference can hold parameters both in its aggregated
			// expression and in its iteration, so both are walked.
			self.process(expr.getIter());
		}
		private void  process(MultiValueExpr expr)
		{
			ParamExtractorST self = this;
			self.process(expr.getExprs());
		}
		private void  process(BinaryValueExpr expr)
		{
			ParamExtractorST self = this;
			self.process(expr.getE1());
			self.process(expr.getE2());
		}
		private void  process(UnaryValueExpr expr)
		{
			ParamExtractorST self = this;
			self.process(expr.getExpr());
		}
		private void  process(EmptyValueExpr expr)
		{
			// no-op 
		}
		private RSQueryParamKeys dispose()
		{
			// The two sets gathered during the walk are combined into the result.
			return RSQueryParamKeys.create(values, entities);
		}
		
		private ParamKeys values;
		private ParamKeys entities;
		public ParamExtractorST()
		{
			// Both sets start as the shared empty key sets and are replaced as keys are added.
			values = ParamKeys.EMPTY;
			entities = ParamKeys.EMPTY;
		}
	}
}
