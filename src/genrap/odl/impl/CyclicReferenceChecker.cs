/*
 * Detects reference cycles between entities whose mapping definitions point at other entities,
 * using a depth-first search from one entity name. check creates a fresh checker, so the nodes
 * dictionary of per-entity states lives for one call only. checkDfs marks an entity as on path,
 * walks its mapping definition through the visit overloads, then marks it visited. The visit
 * overloads descend through filter expressions, link paths, for-expressions and domains, and call
 * back into checkDfs for each entity they reach. They return false as soon as a cycle is met and
 * true otherwise.
 */
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.expr;
using genrap.odl.intf.types.fixer;

using ocean.common;

namespace genrap.odl.impl {
  public class CyclicReferenceChecker {
    private readonly Mapping mapping;
    private readonly ERSchema er;
    /// <summary>
    /// Maps entity names to their search state. The dictionary is immutable, so the result of each
    /// put is reassigned.
    /// </summary>
    private LogicDFSDict nodes;

    //------------------------------------------------------------
    public CyclicReferenceChecker(Mapping mapping, ERSchema er) {
      this.mapping = mapping;
      this.er = er;
      this.nodes = LogicDFSDict.EMPTY;
    }

    //------------------------------------------------------------
    public static bool check(string entName, Mapping mapping, ERSchema er) {
      CyclicReferenceChecker checker = new CyclicReferenceChecker(mapping, er);
      return checker.checkDfs(entName);
    }

    //------------------------------------------------------------
    private bool checkDfs(string entName) {
      LogicDFSEntry dfsResult = nodes.tryGet(entName);
      // Entities that are not yet in the dictionary count as not visited, and no entry is stored
      // for them here.
      if (dfsResult == null) {
        dfsResult = LogicDFSEntry.create(entName, LogicDFSState.createNotVisited());
      }
      bool result;
      LogicDFSState state = dfsResult.getState();
      if (state.isNotVisited()) {
        // The on-path mark has to be set before visiting, so that reaching this entity again
        // through its own definition is seen as a cycle.
        nodes = nodes.put(LogicDFSEntry.create(entName, LogicDFSState.createOnPath()));
        result = visit(entName);
        // The entity is marked visited even when a cycle was found; reaching a visited entity
        // later returns true without walking it again.
        nodes = nodes.put(LogicDFSEntry.create(entName, LogicDFSState.createVisited()));
      }
      else if (state.isVisited()) {
        result = true;
      }
      else if (state.isOnPath()) {
        // Example: A is a union of B, and B's filter follows a link to A. checkDfs(A) puts A on
        // path, checkDfs(B) puts B on path, the link then reaches A while it is still on path, and
        // false propagates back up.
        result = false;
      }
      else {
        throw Err.errM(state);
      }
      return result;
    }

    //------------------------------------------------------------
    private bool visit(string entName) {
      bool result;
      if (mapping.isSql()) {
        SQLMapping sql = mapping.asSql();
        EntitySQLMapping entity = sql.getEntities().tryGet(entName);
        if (entity == null) {
          // An entity without a mapping entry refers to nothing, so it cannot close a cycle.
          result = true;
        }
        else {
          SQLTableDef table = entity.getSqlTable();
          // Plain table names and raw SQL queries reference no other entity.
          if (table.isSqlTableName()) {
            result = true;
          }
          else if (table.isSqlQuery()) {
            result = true;
          }
          else if (table.isEntWithFilter()) {
            // A filtered entity depends on whatever entities its filter expression reaches.
            result = visit(table.asEntWithFilter().getBaseEntFilter().getExpr());
          }
          else if (table.isUnionEnt()) {
            UnionRelatedEnts ents = table.asUnionEnt().getUnionEnts();
            // Each union member is searched in turn, and the first cycle ends the loop.
            for (int i = 0; i < ents.size(); i++) {
              if (!checkDfs(ents.get(i).getEntName())) {
                return false;
              }
            }
            result = true;
          }
          else {
            throw Err.errM(table);
          }
        }
      }
      else if (mapping.isXml()) {
        XMLMapping xml = mapping.asXml();
        EntityXMLMapping entity = xml.getEntities().tryGet(entName);
        if (entity == null) {
          result = true;
        }
        else {
          // For XML, only an entity's optional filter can reference other entities.
          BaseEntFilter filter = entity.tryGetFilter();
          if (filter == null) {
            result = true;
          }
          else {
            result = visit(filter.getExpr());
          }
        }
      }
      else {
        throw Err.errM(mapping);
      }
      return result;
    }

    //------------------------------------------------------------
    private bool visit(ValueExpr expr) {
      bool result;
      // Leaf expressions such as constants, parameters and references contain no link paths and
      // end the descent.
      if (expr.isConstVal()) {
        result = true;
      }
      else if (expr.isParentheses()) {
        result = visit(expr.asParentheses());
      }
      else if (expr.isValueParam()) {
        result = true;
      }
      else if (expr.isEmpty()) {
        result = true;
      }
      else if (expr.isUnary()) {
        result = visit(expr.asUnary().getExpr());
      }
      else if (expr.isBinaryExpr()) {
        // The right operand is visited only when the left one found no cycle.
        if (!visit(expr.asBinaryExpr().getE1())) {
          result = false;
        }
        else {
          result = visit(expr.asBinaryExpr().getE2());
        }
      }
      else if (expr.isMultiExpr()) {
        ValueExprs exprs = expr.asMultiExpr().getExprs();
        for (int i = 0; i < exprs.size(); i++) {
          if (!visit(exprs.get(i))) {
            return false;
          }
        }
        result = true;
      }
      else if (expr.isAttribute()) {
        AttrValueExpr attr = expr.asAttribute();
        // Attribute expressions reach other entities through their link path.
        result = visit(attr.getLinkPath());
      }
      else if (expr.isValueRef()) {
        result = true;
      }
      else if (expr.isExprRef()) {
        result = true;
      }
      else if (expr.isError()) {
        result = true;
      }
      else if (expr.isSpecialSql()) {
        result = true;
      }
      else if (expr.isAggregationWithRef()) {
        AggregationWithRefExpr agg = expr.asAggregationWithRef();
        ForExprVal iter = agg.getIter();
        // An aggregation's iterator is checked before its aggregated expression; a reference
        // iterator adds nothing to check.
        if (iter.isForExpr()) {
          if (!visit(iter.asForExpr())) {
            return false;
          }
        }
        else if (iter.isRef()) {
        }
        else {
          throw Err.errM(iter);
        }
        result = visit(agg.getExpr());
      }
      else if (expr.isExistsWithRef()) {
        ForExprVal exVal = expr.asExistsWithRef();
        if (exVal.isForExpr()) {
          result = visit(exVal.asForExpr());
        }
        else if (exVal.isRef()) {
          result = true;
        }
        else {
          throw Err.errM(exVal);
        }
      }
      else if (expr.isCountWithRef()) {
        ForExprVal exVal = expr.asCountWithRef();
        if (exVal.isForExpr()) {
          result = visit(exVal.asForExpr());
        }
        else if (exVal.isRef()) {
          result = true;
        }
        else {
          throw Err.errM(exVal);
        }
      }
      else {
        throw Err.errM(expr);
      }
      return result;
    }

    //------------------------------------------------------------
    private bool visit(LinkPath linkPath) {
      for (int i = 0; i < linkPath.size(); i++) {
        string ent = tryGetLinkTarget(linkPath.get(i));
        // A link whose relationship cannot be resolved ends the path walk with true, so later
        // links in the same path are not checked.
        if (ent == null) {
          return true;
        }
        if (!checkDfs(ent)) {
          return false;
        }
      }
      return true;
    }

    //------------------------------------------------------------
    private string tryGetLinkTarget(RelLink link) {
      Relationship rel = genrap.odl.impl.common.RelLinkHelper.tryGetRelationship(link, er.getRels());
      if (rel == null) {
        return null;
      }
      // A forward link leads to the relationship's target entity, and a backward link leads to its
      // source entity.
      EntityRef eRef = link.getForward() ? rel.getEntTo() : rel.getEntFrom();
      return eRef.getEntityName();
    }

    //------------------------------------------------------------
    private bool visit(ForExpr fExpr) {
      bool result;
      if (fExpr.isForEntity()) {
        result = visit(fExpr.asForEntity());
      }
      else if (fExpr.isForJoin()) {
        // Each joined entity is checked, and the first cycle stops the loop.
        ForEntities fEntities = fExpr.asForJoin();
        for (int i = 0; i < fEntities.size(); i++) {
          if (!visit(fEntities.get(i))) {
            return false;
          }
        }
        result = true;
      }
      else if (fExpr.isGroupBy()) {
        result = visit(fExpr.asGroupBy());
      }
      else if (fExpr.isIterGroup()) {
        result = visit(fExpr.asIterGroup());
      }
      else if (fExpr.isError()) {
        result = true;
      }
      else {
        throw Err.errM(fExpr);
      }
      return result;
    }

    //------------------------------------------------------------
    private bool visit(GroupByExpr expr) {
      GroupByForExpr iter = expr.getIter();
      bool result;
      if (iter.isForEntity()) {
        result = visit(iter.asForEntity());
      }
      else if (iter.isIterGroup()) {
        result = visit(iter.asIterGroup());
      }
      else {
        throw Err.errM(iter);
      }
      return result;
    }

    //------------------------------------------------------------
    private bool visit(IterGroupExpr expr) {
      return visit(expr.getFilter());
    }

    //------------------------------------------------------------
    private bool visit(ForEntity entity) {
      bool result;
      // The domain is checked first, and the filter is checked only if the domain found no cycle.
      if (!visit(entity.getDomain())) {
        result = false;
      }
      else {
        result = visit(entity.getFilter());
      }
      return result;
    }

    //------------------------------------------------------------
    private bool visit(DomainExpr domain) {
      bool result;
      if (domain.isLink()) {
        result = visit(domain.asLink().getLinkPath());
      }
      else if (domain.isAll()) {
        result = checkDfs(domain.asAll().getEntityName());
      }
      else if (domain.isWhere()) {
        // A where-domain checks its entity first, then its condition.
        if (!checkDfs(domain.asWhere().getEntity().getEntityName())) {
          result = false;
        }
        else {
          result = visit(domain.asWhere().getCondition());
        }
      }
      else if (domain.isUserFunct()) {
        // User-function domains add no entity of their own; only their argument expressions are
        // searched.
        ValueExprs vals = domain.asUserFunct().getArgs();
        for (int i = 0; i < vals.size(); i++) {
          if (!visit(vals.get(i))) {
            return false;
          }
        }
        result = true;
      }
      else {
        throw Err.errM(domain);
      }
      return result;
    }
  }
}
