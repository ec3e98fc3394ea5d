/*
 * Expands "entities stored as relationships" back into real entities, first in an ERSchema and
 * then in an RSQuery that refers to it. uncompressSchema replaces each listed relationship with a
 * new entity plus two relationships joined through it. The query functions walk the whole query
 * tree, down through iterators, variables, filters, sort orders, group items and nested nodes.
 * They rebuild every LinkPath so that a step over a listed relationship becomes two steps through
 * the new entity. Every value is rebuilt through setters that return new objects, so each result
 * must be reassigned. The query pass looks up the listed relationships in the schema it is given,
 * so it needs the schema as it was before uncompressSchema removed them.
 */
using System;
using genrap.odl;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.expr;
using genrap.odl.intf.types.query;
using genrap.odl_xml.helpers;
using ocean.common;

namespace genrap.odl_xml.engine
{
	public class RSQueryUncompressor
	{
		/// <summary>
		/// Handles each name in compressed in turn, threading the updated schema through the loop.
		/// Example: the name "Order" with relationship Customer→Product becomes entity "Order",
		/// Customer→Order with one/one quantities, and Order→Product with the original quantities.
		/// </summary>
		public static ERSchema uncompressSchema(ERSchema er, EntitiesAsRels compressed, EntitiesXMLMapping xmlMapping)
		{
			for(int i = 0; i < compressed.size(); i += 1)
			{
				String eAsRel = compressed.get(i);
				// Each listed name must already be a relationship in er, because its ends and
				// quantities are read from that relationship.
				Relationship rel = er.getRels().tryGet(eAsRel);
				if (rel == null) Err.err();
				// The old relationship is removed before the two replacements are put, so the
				// original name is gone from the result.
				er = er.setRels(er.getRels().remove(eAsRel));
				// The first half links the original source entity to the new entity, fixed at one
				// on both sides.
				er = er.setRels(er.getRels().put(XMLSchemaHelper.getRelName(rel.getEntFrom().getEntityName(), eAsRel), Relationship.create(rel.getEntFrom(), EntityRef.create(eAsRel), RelQty.createOne(), RelQty.createOne())));
				// The second half keeps the original from/to quantities, so the cardinality of the
				// whole path is carried on this link.
				er = er.setRels(er.getRels().put(XMLSchemaHelper.getRelName(eAsRel, rel.getEntTo().getEntityName()), Relationship.create(EntityRef.create(eAsRel), rel.getEntTo(), rel.getQtyFrom(), rel.getQtyTo())));
				// The new entity gets a record with a single field: the ID name and ID type looked
				// up in xmlMapping, created with the flag true. The entity itself is created with
				// the flag false.
				er = er.setEntities(er.getEntities().put(eAsRel, Entity.create(RecAttrType.EMPTY.put(XMLSchemaHelper.getID(eAsRel, xmlMapping), FieldAttrType.create(XMLSchemaHelper.getIdType(eAsRel, xmlMapping), true)), false)));
			}
			return er;
		}

		public static RSQuery uncompressRSQuery(ERSchema er, EntitiesAsRels compressed, RSQuery query)
		{
			// The er given here must still hold the compressed relationships; uncompressLinkPath
			// looks them up by name.
			return query.setRoot(uncompressRSQueryNode(er, compressed, query.getRoot()));
		}

		private static RSQueryNode uncompressRSQueryNode(ERSchema er, EntitiesAsRels compressed, RSQueryNode node)
		{
			QueryIters iters = QueryIters.EMPTY;
			for(int i = 0; i < node.getIters().size(); i += 1)
			{
				// Each iterator is rewritten in two places: its for-expression and, recursively,
				// its nested node. Order is kept because items are added in their original
				// sequence.
				iters = iters.add(node.getIters().get(i).setExpr(uncompressOrderedForExpr(er, compressed, node.getIters().get(i).getExpr())).setNode(uncompressRSQueryNode(er, compressed, node.getIters().get(i).getNode())));
			}
			QueryVars vars = QueryVars.EMPTY;
			for(int i = 0; i < node.getVars().size(); i += 1)
			{
				// Variables only carry expressions, so only the expression is rewritten.
				vars = vars.add(node.getVars().get(i).setExpr(uncompressValueExpr(er, compressed, node.getVars().get(i).getExpr())));
			}
			return node.setIters(iters).setVars(vars);
		}

		private static QueryVarExpr uncompressValueExpr(ERSchema er, EntitiesAsRels compressed, QueryVarExpr expr)
		{
			if (expr.isValueExpr())
			{
				// Value and identifier expressions are the two accepted kinds; any other kind
				// reaches the throw below.
				ValueExpr val = uncompressValueExpr(er, compressed, expr.asValueExpr());
				return QueryVarExpr.createValueExpr(val);
			}
			else if (expr.isIdentExpr())
			{
				IdentExpr ident = uncompressIdentExpr(er, compressed, expr.asIdentExpr());
				return QueryVarExpr.createIdentExpr(ident);
			}
				throw Err.errM(expr);
		}

		private static IdentExpr uncompressIdentExpr(ERSchema er, EntitiesAsRels compressed, IdentExpr expr)
		{
			LinkPath lp = uncompressLinkPath(er, compressed, expr.getLinkPath());
			return expr.setLinkPath(lp);
		}

		private static ValueExpr uncompressValueExpr(ERSchema er, EntitiesAsRels compressed, ValueExpr expr)
		{
			// Leaf kinds with no link path (constants, empty, params, references, errors, special
			// SQL) are returned unchanged; only kinds that contain sub-expressions or link paths
			// are rebuilt.
			if (expr.isConstVal())
			{
				return expr;
			}
			else if (expr.isEmpty())
			{
				return expr;
			}
			else if (expr.isParentheses())
			{
				return ValueExpr.createParentheses(uncompressValueExpr(er, compressed, expr.asParentheses()));
			}
			else if (expr.isValueParam())
			{
				return expr;
			}
			else if (expr.isUnary())
			{
				return ValueExpr.createUnary(expr.asUnary().setExpr(uncompressValueExpr(er, compressed, expr.asUnary().getExpr())));
			}
			else if (expr.isBinaryExpr())
			{
				return ValueExpr.createBinaryExpr(expr.asBinaryExpr().setE1(uncompressValueExpr(er, compressed, expr.asBinaryExpr().getE1())).setE2(uncompressValueExpr(er, compressed, expr.asBinaryExpr().getE2())));
			}
			else if (expr.isMultiExpr())
			{
				return ValueExpr.createMultiExpr(expr.asMultiExpr().setExprs(uncompressValueExprs(er, compressed, expr.asMultiExpr().getExprs())));
			}
			else if (expr.isAttribute())
			{
				// An attribute reached over a link path is where a compressed relationship can
				// appear inside a value, so its path is expanded.
				return ValueExpr.createAttribute(expr.asAttribute().setLinkPath(uncompressLinkPath(er, compressed, expr.asAttribute().getLinkPath())));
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
				// Aggregation, exists and count each unwrap their inline for-expression with
				// getForExpr, which rejects the reference form. The aggregated expression is also
				// rewritten.
				ForExpr forExpr = getForExpr(expr.asAggregationWithRef().getIter());
				ForExprVal val = ForExprVal.createForExpr(uncompressForExpr(er, compressed, forExpr));
				return ValueExpr.createAggregationWithRef(expr.asAggregationWithRef().setExpr(uncompressValueExpr(er, compressed, expr.asAggregationWithRef().getExpr())).setIter(val));
			}
			else if (expr.isExistsWithRef())
			{
				ForExpr forExpr = getForExpr(expr.asExistsWithRef());
				ForExprVal val = ForExprVal.createForExpr(uncompressForExpr(er, compressed, forExpr));
				return ValueExpr.createExistsWithRef(val);
			}
			else if (expr.isCountWithRef())
			{
				ForExpr forExpr = getForExpr(expr.asCountWithRef());
				ForExprVal val = ForExprVal.createForExpr(uncompressForExpr(er, compressed, forExpr));
				return ValueExpr.createCountWithRef(val);
			}
			else
				throw Err.errM(expr);
		}

		private static ValueExprs uncompressValueExprs(ERSchema er, EntitiesAsRels compressed, ValueExprs exprs)
		{
			// Builds a fresh list rather than editing exprs, keeping the input unchanged and the
			// order the same.
			ValueExprs es = ValueExprs.EMPTY;
			for(int i = 0; i < exprs.size(); i += 1)
			{
				es = es.add(uncompressValueExpr(er, compressed, exprs.get(i)));
			}
			return es;
		}

		private static OrderedForExpr uncompressOrderedForExpr(ERSchema er, EntitiesAsRels compressed, OrderedForExpr expr)
		{
			// The iterator and every sort key are both rewritten, since a sort key can itself
			// reach attributes over compressed links.
			ForExpr iter = uncompressForExpr(er, compressed, expr.getIter());
			SortOrder so = SortOrder.EMPTY;
			for(int i = 0; i < expr.getSortOrder().size(); i += 1)
			{
				so = so.add(expr.getSortOrder().get(i).setExpr(uncompressValueExpr(er, compressed, expr.getSortOrder().get(i).getExpr())));
			}
			return OrderedForExpr.create(iter, so);
		}

		private static ForExpr uncompressForExpr(ERSchema er, EntitiesAsRels compressed, ForExpr expr)
		{
			if (expr.isForEntity())
			{
				return ForExpr.createForEntity(uncompressForEntity(er, compressed, expr.asForEntity()));
			}
			else if (expr.isForJoin())
			{
				ForEntities forEnts = ForEntities.EMPTY;
				for(int i = 0; i < expr.asForJoin().size(); i += 1)
				{
					// A join is a list of for-entities; each is expanded on its own and the order
					// is kept.
					forEnts = forEnts.add(uncompressForEntity(er, compressed, expr.asForJoin().get(i)));
				}
				return ForExpr.createForJoin(forEnts);
			}
			else if (expr.isGroupBy())
			{
				GroupByExpr groupByExpr = expr.asGroupBy();
				GroupByForExpr groupByForEnt = groupByExpr.getIter();
				// A group-by is rewritten in three parts: its source iterator, its group items,
				// and its filter.
				groupByForEnt = uncompressGroupForExpr(er, compressed, groupByForEnt);
				groupByExpr = groupByExpr.setIter(groupByForEnt);
				groupByExpr = groupByExpr.setGroupItems(uncompressGroupItems(er, compressed, groupByExpr.getGroupItems()));
				groupByExpr = groupByExpr.setFilter(uncompressValueExpr(er, compressed, groupByExpr.getFilter()));
				return ForExpr.createGroupBy(groupByExpr);
			}
			else if (expr.isIterGroup())
			{
				IterGroupExpr iterGroup = expr.asIterGroup();
				// An iter-group has no domain of its own here, so only its filter can hold link
				// paths.
				iterGroup = iterGroup.setFilter(uncompressValueExpr(er, compressed, iterGroup.getFilter()));
				return ForExpr.createIterGroup(iterGroup);
			}
			else if (expr.isError())
			{
				return expr;
			}
			else
				throw Err.errM(expr);
		}

		private static GroupByForExpr uncompressGroupForExpr(ERSchema er, EntitiesAsRels compressed, GroupByForExpr expr)
		{
			if (expr.isForEntity())
			{
				return GroupByForExpr.createForEntity(uncompressForEntity(er, compressed, expr.asForEntity()));
			}
			else if (expr.isIterGroup())
			{
				// The iter-group form of a group-by source is passed through as is.
				return expr;
			}
			else
				throw Err.errM(expr);
		}

		private static GroupItems uncompressGroupItems(ERSchema er, EntitiesAsRels compressed, GroupItems groupItems)
		{
			for(int i = 0; i < groupItems.size(); i += 1)
			{
				GroupItem groupItem = groupItems.get(i);
				groupItem = uncompressGroupItem(er, compressed, groupItem);
				// Writes each rewritten item back at the same index, replacing it rather than
				// appending, so the count stays the same.
				groupItems = groupItems.put(i, groupItem);
			}
			return groupItems;
		}

		private static ForEntity uncompressForEntity(ERSchema er, EntitiesAsRels compressed, ForEntity forEntity)
		{
			// Both the domain, which may be a link path, and the filter of a for-entity can
			// mention compressed relationships.
			DomainExpr domain = uncompressDomainExpr(er, compressed, forEntity.getDomain());
			return forEntity.setDomain(domain).setFilter(uncompressValueExpr(er, compressed, forEntity.getFilter()));
		}

		private static DomainExpr uncompressDomainExpr(ERSchema er, EntitiesAsRels compressed, DomainExpr expr)
		{
			if (expr.isLink())
			{
				// Only the link form of a domain carries a path; all, where and user-function
				// domains are returned unchanged.
				return DomainExpr.createLink(expr.asLink().setLinkPath(uncompressLinkPath(er, compressed, expr.asLink().getLinkPath())));
			}
			else if (expr.isAll())
			{
				return expr;
			}
			else if (expr.isWhere())
			{
				return expr;
			}
			else if (expr.isUserFunct())
			{
				return expr;
			}
			else
				throw Err.errM(expr);
		}

		private static GroupItem uncompressGroupItem(ERSchema er, EntitiesAsRels compressed, GroupItem expr)
		{
			if (expr.isExpr())
			{
				return GroupItem.createExpr(uncompressValueExpr(er, compressed, expr.asExpr()));
			}
			else if (expr.isEntity())
			{
				// An entity group item is itself a link path, so it is expanded like any other
				// path.
				return GroupItem.createEntity(uncompressLinkPath(er, compressed, expr.asEntity()));
			}
			else
				throw Err.errM(expr);
		}

		private static ForExpr getForExpr(ForExprVal val)
		{
			if (val.isForExpr())
			{
				return val.asForExpr();
			}
			else if (val.isRef())
			{
				// A reference to a for-expression defined elsewhere is not accepted here; only
				// inline for-expressions can be rewritten.
				throw Err.err();
			}
			else
				throw Err.errM(val);
		}

		private static LinkPath uncompressLinkPath(ERSchema er, EntitiesAsRels compressed, LinkPath lp)
		{
			// The result can be longer than lp: each compressed step turns into two.
			LinkPath uncompressedLinkPath = LinkPath.EMPTY;
			for(int i = 0; i < lp.size(); i += 1)
			{
				int posInCompressed = compressed.find(lp.get(i).getRelRef().getRelName());
				// -1 means the step's relationship is not in the compressed list, so the step is
				// copied as is.
				if (posInCompressed == -1)
			    {
			        uncompressedLinkPath = uncompressedLinkPath.add(lp.get(i));
			    }
			    else
			    {
			    	Relationship rel = er.getRels().tryGet(compressed.get(posInCompressed));
					if (rel == null) Err.err();
			    	// The two names are built exactly as in uncompressSchema, so they match the
			    	// relationships created there.
			    	String relFirst = XMLSchemaHelper.getRelName(rel.getEntFrom().getEntityName(), compressed.get(posInCompressed));
			    	String relSecond = XMLSchemaHelper.getRelName(compressed.get(posInCompressed), rel.getEntTo().getEntityName());
			        if (lp.get(i).getForward())
			        {
			            // Going forward walks source→new entity→target. Both new steps copy the
			            // original step and change only the relationship, so the direction flag
			            // and any other settings carry over.
			            uncompressedLinkPath = uncompressedLinkPath.add(lp.get(i).setRelRef(RelRef.create(relFirst)));
			            uncompressedLinkPath = uncompressedLinkPath.add(lp.get(i).setRelRef(RelRef.create(relSecond)));
			        }
			        else
			        {
			        	// Going backward the order flips, so the path still leads from the target
			        	// side to the source side. Example: a backward step over "Order" becomes
			        	// the Order→Product link, then the Customer→Order link, both marked
			        	// backward.
			        	uncompressedLinkPath = uncompressedLinkPath.add(lp.get(i).setRelRef(RelRef.create(relSecond)));
						uncompressedLinkPath = uncompressedLinkPath.add(lp.get(i).setRelRef(RelRef.create(relFirst)));
			        }
			    }
			}
		    return uncompressedLinkPath;
		}
	}
}
