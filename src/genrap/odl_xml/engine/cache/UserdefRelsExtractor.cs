/*
 * Collects, from a parsed query, the columns that user-defined relations join on, grouped by
 * entity, so those columns can be indexed. Recursive static walkers go down the query tree through
 * iterations, child nodes, variables, value expressions, group-bys and link paths. They
 * concatenate every user-defined relation found on a link path, and they share no state.
 * checkUserDefRels then turns each relation's equality conditions into entity and column pairs and
 * removes repeated columns per entity. A node kind the walkers do not match is passed to Err.errM
 * and the result is thrown.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using ocean.common;
using genrap.odl.intf.types.expr;
using genrap.odl.intf.types.query;
using genrap.odl_xml.types;

namespace genrap.odl_xml.engine.cache
{

public class UserdefRelsExtractor {

 /// <summary>
 /// Example: a relation from Order to Customer with conditions custId=id and custId=altId first
 /// yields Order [custId, custId] and Customer [id, altId]. The second pass leaves custId once for
 /// Order and both columns for Customer.
 /// </summary>
 public static EntityIndexesDesc checkUserDefRels(RSQuery query)
{
 RSQueryNode root = query.getRoot();
 UserdefRelDescArray v = checkUserDefRelsInQueryNode(root);
EntityIndexesDesc result = EntityIndexesDesc.EMPTY;
// First pass: col1 of each equality condition goes to the relation's source entity and col2 to its
// target entity, and repeats are kept.
for(int r = 0; r <  v.size(); r++) {
 String fromName =  v.get(r).getRel().getRel().getEntFrom().getEntityName();
 String toName =  v.get(r).getRel().getRel().getEntTo().getEntityName();
EqConds eqConds =  v.get(r).getRel().getEqConds();
for(int c = 0; c <  eqConds.size(); c++) {
 String from =  eqConds.get(c).getCol1().getKey();
 String to =  eqConds.get(c).getCol2().getKey();
 result = addColumnToEntity(result, fromName, from);
 result = addColumnToEntity(result, toName, to);
}
}
// Second pass: result is rebuilt from empty with one entry per entity, and each entity's column
// list is stripped of repeats.
EntityIndexedColumns[] all = result.getAll();
result = EntityIndexesDesc.EMPTY;
for(int r = 0; r <  all.Length; r++) {
EntityIndexedColumns entityCols =  all[r];
Err.errN(entityCols);
IndexedColumns cols = entityCols.getIndexedColumns();
 EntityIndexesDict map = EntityIndexesDict.EMPTY;
for(int c = 0; c <  cols.size(); c++) {
// The dictionary is keyed by column name, so a column already seen is skipped; each entry uses the
// name as both key and value.
if (!map.hasKey(cols.get(c))) {
 map = map.put(EntityIndex.create(cols.get(c), cols.get(c)));
}
}
// The new column list follows the order in which map.getAll() returns the entries.
EntityIndex[] valueArray = map.getAll();
 IndexedColumns newCols = IndexedColumns.EMPTY;
for(int c = 0; c <  valueArray.Length; c++) {
EntityIndex e =  valueArray[c];
Err.errN(e);
 newCols = newCols.add(e.getValue());
}
entityCols = entityCols.setIndexedColumns(newCols);
 result = result.put(entityCols);
}
{
 EntityIndexesDesc var_result = result;
return var_result;
}
}

 /// <summary>
 /// Returns desc with col appended to the entity's column list. An empty entry is created first
 /// when the entity is absent, and the caller keeps the returned value.
 /// </summary>
 private static EntityIndexesDesc addColumnToEntity(EntityIndexesDesc desc, String entity, String col)
{
EntityIndexedColumns x = desc.tryGet(entity);
if (x == null) {
 x = EntityIndexedColumns.create(entity, IndexedColumns.EMPTY);
}
// Repeated columns are allowed here; checkUserDefRels removes them afterwards.
x = x.setIndexedColumns(x.getIndexedColumns().add(col));
return desc.put(x);
}

 /// <summary>
 /// Visits each iteration's expression and then its child node, recursively, in iteration order.
 /// The node's variables are scanned only after all iterations, so relations come out in that
 /// order.
 /// </summary>
 private static UserdefRelDescArray checkUserDefRelsInQueryNode(RSQueryNode root)
{
UserdefRelDescArray v = UserdefRelDescArray.EMPTY;
QueryIters iters = root.getIters();
for(int r = 0; r <  iters.size(); r++) {
 QueryIter itr =  iters.get(r);
v = v.concat(checkUserDefRelsInOrderedForExpr(itr.getExpr()));
v = v.concat(checkUserDefRelsInQueryNode(itr.getNode()));
}
 QueryVars vars = root.getVars();
for(int r = 0; r <  vars.size(); r++) {
 QueryVar x =  vars.get(r);
v = v.concat(checkUserDefRelsInExpr(x.getExpr()));
}
return v;
}

 /// <summary>
 /// Sort-order expressions are scanned before the iteration they order.
 /// </summary>
 private static UserdefRelDescArray checkUserDefRelsInOrderedForExpr(OrderedForExpr expr)
{
UserdefRelDescArray v = UserdefRelDescArray.EMPTY;
SortOrder sortOrder = expr.getSortOrder();
for(int r = 0; r <  sortOrder.size(); r++) {
v = v.concat(checkUserDefRelsInValueExpr(sortOrder.get(r).getExpr()));
}
v = v.concat(checkUserDefRelsInForExpr(expr.getIter()));
return v;
}

 /// <summary>
 /// Identifier expressions add nothing, and any kind other than a value or identifier expression
 /// throws.
 /// </summary>
 private static UserdefRelDescArray checkUserDefRelsInExpr(QueryVarExpr expr)
{
UserdefRelDescArray expr3;
if (expr.isValueExpr()) {
 UserdefRelDescArray valueExpr =  checkUserDefRelsInValueExpr(expr.asValueExpr());
expr3 = valueExpr;
return expr3;
} else if (expr.isIdentExpr()) {
UserdefRelDescArray var_empty =  UserdefRelDescArray.EMPTY;
expr3 = var_empty;
return expr3;
} else {
throw Err.errM(expr);
}
}

 /// <summary>
 /// Dispatches on the expression kind. Constants, empty, parameters, value and expression
 /// references, errors and special SQL add nothing. Wrapper kinds recurse into their inner parts,
 /// and attributes are the only kind here that reads a link path directly.
 /// </summary>
 private static UserdefRelDescArray checkUserDefRelsInValueExpr(ValueExpr expr)
{
UserdefRelDescArray var_expr;
if (expr.isConstVal()) {
UserdefRelDescArray var_empty =  UserdefRelDescArray.EMPTY;
var_expr = var_empty;
return var_expr;
} else if (expr.isParentheses()) {
UserdefRelDescArray var_check = checkUserDefRelsInValueExpr(expr.asParentheses());
var_expr = var_check;
return var_expr;
} else if (expr.isEmpty()) {
UserdefRelDescArray var_empty2 =  UserdefRelDescArray.EMPTY;
var_expr = var_empty2;
return var_expr;
} else if (expr.isValueParam()) {
UserdefRelDescArray var_empty3 =  UserdefRelDescArray.EMPTY;
var_expr = var_empty3;
return var_expr;
} else if (expr.isUnary()) {
UserdefRelDescArray var_check2 = checkUserDefRelsInValueExpr(expr.asUnary().getExpr());
var_expr = var_check2;
return var_expr;
} else if (expr.isBinaryExpr()) {
BinaryValueExpr binaryExpr =  expr.asBinaryExpr();
UserdefRelDescArray var_EMPTY =  UserdefRelDescArray.EMPTY;
// The left operand's relations come before the right operand's.
UserdefRelDescArray i = var_EMPTY.concat(checkUserDefRelsInValueExpr(binaryExpr.getE1()));
UserdefRelDescArray var_concat =  i.concat(checkUserDefRelsInValueExpr(binaryExpr.getE2()));
var_expr = var_concat;
return var_expr;
} else if (expr.isMultiExpr()) {
UserdefRelDescArray var_EMPTY2 =  UserdefRelDescArray.EMPTY;
 MultiValueExpr multiExpr =  expr.asMultiExpr();
;
 ValueExprs var_ar =  multiExpr.getExprs();
;
for(int r = 0; r <  var_ar.size(); r++) {
var_EMPTY2 = var_EMPTY2.concat(checkUserDefRelsInValueExpr(var_ar.get(r)));
}
var_expr = var_EMPTY2;
return var_expr;
} else if (expr.isAttribute()) {
AttrValueExpr attribute =  expr.asAttribute();
LinkPath var_getLinkPath = attribute.getLinkPath();
 UserdefRelDescArray var_expand = checkUserDefRelsInLinkPath(var_getLinkPath);
var_expr = var_expand;
return var_expr;
} else if (expr.isValueRef()) {
UserdefRelDescArray var_empty4 =  UserdefRelDescArray.EMPTY;
var_expr = var_empty4;
return var_expr;
} else if (expr.isExprRef()) {
UserdefRelDescArray var_empty5 =  UserdefRelDescArray.EMPTY;
var_expr = var_empty5;
return var_expr;
} else if (expr.isError()) {
UserdefRelDescArray var_empty6 =  UserdefRelDescArray.EMPTY;
var_expr = var_empty6;
return var_expr;
} else if (expr.isSpecialSql()) {
UserdefRelDescArray var_empty7 =  UserdefRelDescArray.EMPTY;
var_expr = var_empty7;
return var_expr;
} else if (expr.isAggregationWithRef()) {
// Relations of the aggregated expression come first, then those of its iteration.
AggregationWithRefExpr expr2 =  expr.asAggregationWithRef();
UserdefRelDescArray var_checkUserDefRelsInValueExpr = checkUserDefRelsInValueExpr(expr2.getExpr());
 UserdefRelDescArray var_concat2 = var_checkUserDefRelsInValueExpr.concat(checkUserDefRelsInForExprVal(expr2.getIter()));
var_expr = var_concat2;
return var_expr;
} else if (expr.isExistsWithRef()) {
// Exists and count scan only their iteration.
UserdefRelDescArray var_checkUserDefRelsInForExprVal = checkUserDefRelsInForExprVal(expr.asExistsWithRef());
var_expr = var_checkUserDefRelsInForExprVal;
return var_expr;
} else if (expr.isCountWithRef()) {
UserdefRelDescArray var_checkUserDefRelsInForExprVal2 = checkUserDefRelsInForExprVal(expr.asCountWithRef());
var_expr = var_checkUserDefRelsInForExprVal2;
return var_expr;
} else {
throw Err.errM(expr);
}
}

 /// <summary>
 /// A reference to an iteration adds nothing, so relations are found only where the iteration is
 /// written out as a for-expression.
 /// </summary>
 private static UserdefRelDescArray checkUserDefRelsInForExprVal(ForExprVal iter)
{
UserdefRelDescArray expr;
if (iter.isForExpr()) {
 UserdefRelDescArray var_forExpr =  checkUserDefRelsInForExpr(iter.asForExpr());
expr = var_forExpr;
return expr;
} else if (iter.isRef()) {
UserdefRelDescArray var_empty =  UserdefRelDescArray.EMPTY;
expr = var_empty;
return expr;
} else {
throw Err.errM(iter);
}
}

 private static UserdefRelDescArray checkUserDefRelsInForExpr(ForExpr iter)
{
UserdefRelDescArray expr;
if (iter.isForEntity()) {
UserdefRelDescArray var_checkUserDefRelsInForEntity =  checkUserDefRelsInForEntity(iter.asForEntity());
expr = var_checkUserDefRelsInForEntity;
return expr;
} else if (iter.isForJoin()) {
 UserdefRelDescArray result =  UserdefRelDescArray.EMPTY;
 ForEntities forEntities =  iter.asForJoin();
;
for(int r = 0; r <  forEntities.size(); r++) {
result = result.concat(checkUserDefRelsInForEntity(forEntities.get(r)));
}
expr = result;
return expr;
} else if (iter.isGroupBy()) {
UserdefRelDescArray var_checkUserDefRelsInGroupByExpr =  checkUserDefRelsInGroupByExpr(iter.asGroupBy());
expr = var_checkUserDefRelsInGroupByExpr;
return expr;
} else if (iter.isIterGroup()) {
UserdefRelDescArray var_checkUserDefRelsInIterGroupExpr =  checkUserDefRelsInIterGroupExpr(iter.asIterGroup());
expr = var_checkUserDefRelsInIterGroupExpr;
return expr;
} else if (iter.isError()) {
UserdefRelDescArray var_empty =  UserdefRelDescArray.EMPTY;
expr = var_empty;
return expr;
} else {
throw Err.errM(iter);
}
}

 /// <summary>
 /// Scans the grouped iteration first, which must be a single entity or an iteration group or the
 /// method throws. The filter comes next, then each group item, which is either an expression or an
 /// entity link path.
 /// </summary>
 private static UserdefRelDescArray checkUserDefRelsInGroupByExpr(GroupByExpr gbe)
{
UserdefRelDescArray v = UserdefRelDescArray.EMPTY;
 GroupByForExpr var_getIter = gbe.getIter();
;
if (var_getIter.isForEntity()) {
UserdefRelDescArray ee = v;
 UserdefRelDescArray var_checkUserDefRelsInForEntity =  checkUserDefRelsInForEntity(var_getIter.asForEntity());
UserdefRelDescArray var_concat =  ee.concat(var_checkUserDefRelsInForEntity);
v = var_concat;
} else if (var_getIter.isIterGroup()) {
UserdefRelDescArray ee2 = v;
 UserdefRelDescArray var_checkUserDefRelsInIterGroupExpr =  checkUserDefRelsInIterGroupExpr(var_getIter.asIterGroup());
UserdefRelDescArray var_concat2 =  ee2.concat(var_checkUserDefRelsInIterGroupExpr);
v = var_concat2;
} else {
throw Err.errM(var_getIter);
}
UserdefRelDescArray e =  v.concat(checkUserDefRelsInValueExpr(gbe.getFilter()));
 GroupItems groupItems =  gbe.getGroupItems();
;
for(int r = 0; r <  groupItems.size(); r++) {
 GroupItem groupItem =  groupItems.get(r);
;
if (groupItem.isExpr()) {
e = e.concat(checkUserDefRelsInValueExpr(groupItem.asExpr()));
} else if (groupItem.isEntity()) {
e = e.concat(checkUserDefRelsInLinkPath(groupItem.asEntity()));
} else {
throw Err.errM(groupItem);
}
}
return e;
}

 /// <summary>
 /// Only the filter of an iteration group is scanned.
 /// </summary>
 private static UserdefRelDescArray checkUserDefRelsInIterGroupExpr(IterGroupExpr ige)
{
return checkUserDefRelsInValueExpr(ige.getFilter());
}

 /// <summary>
 /// The filter is scanned first, then the domain. Only a link domain adds relations; all, where and
 /// user-function domains add none, and any other domain throws.
 /// </summary>
 private static UserdefRelDescArray checkUserDefRelsInForEntity(ForEntity entity)
{
UserdefRelDescArray v = UserdefRelDescArray.EMPTY;
UserdefRelDescArray var_concat =  v.concat(checkUserDefRelsInValueExpr(entity.getFilter()));
v = var_concat;
 DomainExpr domain =  entity.getDomain();
;
if (domain.isLink()) {
 LinkExpr expr =  domain.asLink();
UserdefRelDescArray var_concat2 =  v.concat(checkUserDefRelsInLinkPath(expr.getLinkPath()));
v = var_concat2;
} else {
if (domain.isAll()) {
} else if (domain.isWhere()) {
} else if (domain.isUserFunct()) {
} else {
throw Err.errM(domain);
}
}
return v;
}

 /// <summary>
 /// Keeps only links that resolve to a user-defined relation and pairs each with the relation name
 /// from its reference. Other links are skipped, so a path without such links gives an empty array.
 /// </summary>
 private static UserdefRelDescArray checkUserDefRelsInLinkPath(LinkPath linkPath)
{
UserdefRelDescArray v = UserdefRelDescArray.EMPTY;
for(int r = 0; r <  linkPath.size(); r++) {
 RelLink le =  linkPath.get(r);
 UserDefRel urel =  le.tryGetUserDefRel();
;
if (urel != null) {
string var_getRelName = le.getRelRef().getRelName();
UserdefRelDesc var_UserdefRelDesc =  UserdefRelDesc.create(var_getRelName, urel);
UserdefRelDescArray var_add =  v.add(var_UserdefRelDesc);
v = var_add;
}
}
return v;
}

public UserdefRelsExtractor()
{
}

[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
[JavaFlags(4227077)]
public virtual Object MemberwiseClone()
{
 Object var_clone = ObjectImpl.clone(this);
;
return base.MemberwiseClone();
}

[JavaFlags(4227073)]
public override String ToString()
{
return ObjectImpl.jloToString(this);
}
}


} //namespace genrap.odl_xml.engine.cache
