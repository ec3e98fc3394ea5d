/*
 * Rewrites a value expression tree so that the first relation link of every attribute and link
 * expression points to a relation name derived for a given entity name. A static update builds a
 * LinkUpdater holding the user-function interface, relation array and names, and private update
 * overloads walk each expression kind, rebuilding composite nodes and returning leaves unchanged.
 * Each node is rebuilt from the values that setters and put return, never by changing it in place.
 * createDerivedRelName decides the new name, and the same name is then used to look up the
 * matching user-defined relation.
 */
using genrap.odl.helpers;
using genrap.odl.intf.types.expr;
using genrap.ufn.intf;
using genrap.ufn.intf.types;
using ocean.common;
namespace genrap.ui.appLogic.filterEntHelper
{
	public class LinkUpdater
	{
		private readonly UFNIntf ufnIntf;

		private readonly UFUserDefRelArray rels;

		private readonly UFNames ufNames;

		private LinkUpdater(UFNIntf ufnIntf, UFUserDefRelArray rels, UFNames ufNames)
		{
			this.ufnIntf = ufnIntf;
			this.rels = rels;
			this.ufNames = ufNames;
		}

		/// <summary>
		/// Entry point; the returned expression is the rewritten copy.
		/// </summary>
		public static ValueExpr update(ValueExpr expr, string name, UFNIntf ufnIntf, UFUserDefRelArray
			 rels, UFNames ufNames)
		{
			return new LinkUpdater(ufnIntf, rels, ufNames).update(expr, name);
		}

		private ValueExpr update(ValueExpr expr, string name)
		{
			LinkUpdater _Entity = this;
			// Leaf kinds (constants, parameters, empty, value and expression references, errors,
			// special SQL) contain no links and come back as they are; any kind not listed reaches
			// the throw at the end.
			if (expr.isConstVal())
			{
				return expr;
			}
			else if (expr.isParentheses())
			{
				return ValueExpr.createParentheses(_Entity.update(expr.asParentheses(), name));
			}
			else if (expr.isValueParam())
			{
				return expr;
			}
			else if (expr.isEmpty())
			{
				return expr;
			}
			else if (expr.isUnary())
			{
				return ValueExpr.createUnary(_Entity.update(expr.asUnary(), name));
			}
			else if (expr.isBinaryExpr())
			{
				return ValueExpr.createBinaryExpr(_Entity.update(expr.asBinaryExpr(), name));
			}
			else if (expr.isMultiExpr())
			{
				return ValueExpr.createMultiExpr(_Entity.update(expr.asMultiExpr(), name));
			}
			else if (expr.isAttribute())
			{
				return _Entity.update(expr.asAttribute(), name);
			}
			else if (expr.isValueRef())
			{
				return expr;
			}
			else if (expr.isExprRef())
			{
				return expr;
			}
			else if (expr.isError())
			{
				return expr;
			}
			else if (expr.isSpecialSql())
			{
				return expr;
			}
			else if (expr.isAggregationWithRef())
			{
				return ValueExpr.createAggregationWithRef(_Entity.update(expr.asAggregationWithRef
					(), name));
			}
			else if (expr.isExistsWithRef())
			{
				return ValueExpr.createExistsWithRef(_Entity.update(expr.asExistsWithRef(), name
					));
			}
			else if (expr.isCountWithRef())
			{
				return ValueExpr.createCountWithRef(_Entity.update(expr.asCountWithRef(), name));
			}
			throw Err.errM(expr);
		}

		private ValueExpr update(AttrValueExpr expr, string name)
		{
			LinkUpdater _Entity_1 = this;
			LinkPath path = expr.getLinkPath();
			// Only link 0 of the path is renamed; later links stay untouched, and an empty path is
			// rewrapped without change.
			if (path.size() > 0)
			{
				RelLink link = path.get(0);
				RelRef relRef = link.getRelRef();
				var relName = _Entity_1.createDerivedRelName(relRef.getRelName(), name, link);
				relRef = RelRef.create(relName);
				// The user-defined relation is looked up under the new name so that the link and
				// its RelRef refer to the same relation.
				link = link.setUserDefRel(_Entity_1.ufnIntf.tryGetUserDefRelForUFName(_Entity_1.rels
					, relName));
				link = link.setRelRef(relRef);
				path = path.put(0, link);
				return ValueExpr.createAttribute(expr.setLinkPath(path));
			}
			return ValueExpr.createAttribute(expr);
		}

		private ForExprVal update(ForExprVal forExpr, string name)
		{
			LinkUpdater _Entity_1 = this;
			if (forExpr.isForExpr())
			{
				return ForExprVal.createForExpr(_Entity_1.update(forExpr.asForExpr(), name));
			}
			else if (forExpr.isRef())
			{
				return forExpr;
			}
			throw Err.errM(forExpr);
		}

		private ForExpr update(ForExpr expr, string name)
		{
			LinkUpdater _Entity_1 = this;
			if (expr.isForEntity())
			{
				return ForExpr.createForEntity(_Entity_1.update(expr.asForEntity(), name));
			}
			else if (expr.isForJoin())
			{
				return ForExpr.createForJoin(_Entity_1.update(expr.asForJoin(), name));
			}
			else if (expr.isGroupBy())
			{
				return ForExpr.createGroupBy(_Entity_1.update(expr.asGroupBy(), name));
			}
			else if (expr.isIterGroup())
			{
				IterGroupExpr iterGroupExpr = expr.asIterGroup();
				// For an iteration group only its filter can hold links, so only the filter is
				// rewritten.
				return ForExpr.createIterGroup(iterGroupExpr.setFilter(_Entity_1.update(iterGroupExpr
					.getFilter(), name)));
			}
			else if (expr.isError())
			{
				return expr;
			}
			throw Err.errM(expr);
		}

		private GroupByExpr update(GroupByExpr expr, string name)
		{
			LinkUpdater _Entity_1 = this;
			GroupByForExpr groupByForExpr = expr.getIter();
			// The group-by iteration is converted to a plain ForExpr so the ForExpr overload can
			// be reused, then converted back.
			ForExpr forExpr = ForExprHelpers.toForExpr(groupByForExpr);
			groupByForExpr = ForExprHelpers.toGroupByForExpr(_Entity_1.update(forExpr, name));
			return expr.setIter(groupByForExpr);
		}

		private ForEntity update(ForEntity entity, string name)
		{
			LinkUpdater _Entity_1 = this;
			// Domain and filter are rewritten independently; both may contain links.
			entity = entity.setDomain(_Entity_1.update(entity.getDomain(), name));
			entity = entity.setFilter(_Entity_1.update(entity.getFilter(), name));
			return entity;
		}

		private DomainExpr update(DomainExpr domain, string name)
		{
			LinkUpdater _Entity_1 = this;
			if (domain.isLink())
			{
				return DomainExpr.createLink(_Entity_1.update(domain.asLink(), name));
			}
			else if (domain.isAll())
			{
				return domain;
			}
			else if (domain.isWhere())
			{
				// The entity of a where-domain is kept, and only its condition is rewritten.
				return DomainExpr.createWhere(WhereDomain.create(domain.asWhere().getEntity(), _Entity_1
					.update(domain.asWhere().getCondition(), name)));
			}
			else if (domain.isUserFunct())
			{
				return DomainExpr.createUserFunct(_Entity_1.update(domain.asUserFunct(), name));
			}
			throw Err.errM(domain);
		}

		private UserFunct update(UserFunct funct, string name)
		{
			LinkUpdater _Entity_1 = this;
			ValueExprs args = _Entity_1.update(funct.getArgs(), name);
			return funct.setArgs(args);
		}

		/// <summary>
		/// Same renaming as for attributes; both the RelRef and the user-defined relation of the
		/// first link are replaced.
		/// </summary>
		private LinkExpr update(LinkExpr expr, string name)
		{
			LinkUpdater _Entity_1 = this;
			LinkPath path = expr.getLinkPath();
			if (path.size() > 0)
			{
				RelLink link = path.get(0);
				RelRef relRef = link.getRelRef();
				var relName = _Entity_1.createDerivedRelName(relRef.getRelName(), name, link);
				relRef = RelRef.create(relName);
				link = link.setUserDefRel(_Entity_1.ufnIntf.tryGetUserDefRelForUFName(_Entity_1.rels
					, relName));
				link = link.setRelRef(relRef);
				path = path.put(0, link);
				return LinkExpr.create(expr.getEnvRef(), path);
			}
			return expr;
		}

		private ForEntities update(ForEntities iter, string name)
		{
			LinkUpdater _Entity_1 = this;
			for (int i = 0; i < iter.size(); i++)
			{
				// Each entity is replaced by its rewritten copy at the same index.
				iter = iter.put(i, _Entity_1.update(iter.get(i), name));
			}
			return iter;
		}

		private AggregationWithRefExpr update(AggregationWithRefExpr expr, string name)
		{
			LinkUpdater _Entity_1 = this;
			expr = expr.setIter(_Entity_1.update(expr.getIter(), name));
			expr = expr.setExpr(_Entity_1.update(expr.getExpr(), name));
			return expr;
		}

		private MultiValueExpr update(MultiValueExpr expr, string name)
		{
			LinkUpdater _Entity_1 = this;
			ValueExprs exprs = _Entity_1.update(expr.getExprs(), name);
			return expr.setExprs(exprs);
		}

		private ValueExprs update(ValueExprs exprs, string name)
		{
			LinkUpdater _Entity_1 = this;
			int max = exprs.size();
			for (int i = 0; i < max; i++)
			{
				exprs = exprs.put(i, _Entity_1.update(exprs.get(i), name));
			}
			return exprs;
		}

		private BinaryValueExpr update(BinaryValueExpr expr, string name)
		{
			LinkUpdater _Entity_1 = this;
			expr = expr.setE1(_Entity_1.update(expr.getE1(), name));
			expr = expr.setE2(_Entity_1.update(expr.getE2(), name));
			return expr;
		}

		private UnaryValueExpr update(UnaryValueExpr expr, string name)
		{
			LinkUpdater _Entity_1 = this;
			expr = expr.setExpr(_Entity_1.update(expr.getExpr(), name));
			return expr;
		}

		/// <summary>
		/// Without a user-defined relation the name is the base name and entity name joined by an
		/// underscore: "orders" and "Customer" give "orders_Customer".
		/// </summary>
		private string createDerivedRelName(string baseRelName, string entName, RelLink link
			)
		{
			LinkUpdater _Entity_1 = this;
			UserDefRel userDefRel = link.tryGetUserDefRel();
			if (userDefRel == null)
			{
				return baseRelName + "_" + entName;
			}
			// Otherwise the user-function name is asked for a copy of the link whose relation now
			// starts from entName, so the derived name follows the user-defined naming instead of
			// the underscore rule.
			string ufName = _Entity_1.ufnIntf.tryGetLinkUFName(_Entity_1.ufNames, _Entity_1.rels
				, link.setUserDefRel(userDefRel.setRel(userDefRel.getRel().setEntFrom(EntityRef
				.create(entName)))));
			Err.errN(ufName);
			return ufName;
		}
	}
}
