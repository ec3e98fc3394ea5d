/*
 * Immutable value types for pieces of a SQL syntax tree. SqlCore holds the select list, FROM,
 * WHERE and optional GROUP BY clauses. SqlExpr, SqlFormatType and SQLFunctKind are tagged unions:
 * an int variant picks the case, and an optional payload carries its data. SqlExprs is a list of
 * SqlExpr. None of these types change after construction: every set, add or put returns a new
 * instance. Equality is structural. Hash codes are computed on first request and cached in a field
 * where 0 means "not yet computed". Callers are expected to test a case with isX before reading it
 * with asX, because asX checks the tag with SchemaException.ensure before casting.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.err;
using ocean.common;
using schema.runtime.datatypes;
using java.lang;
using schema.runtime.@internal.datatypes;
using genrap.odl.intf.types.datatypes;
namespace genrap.odl_sql.sql.types
{
/// <summary>
/// Holds the four parts of a select. create and the setters check list, from and where with
/// SchemaException.ensure, so only groupBy may be null; setGroupBy(null) removes grouping from the
/// copy.
/// </summary>
[JavaInterfaces(@"1;schema/runtime/datatypes/ImmObject;")]
public class SqlCore : ImmObject
{
/// <summary>
/// Seeds the hash and replaces a computed hash of 0, so a cached value is never 0.
/// </summary>
private const int TYPE_HASH =  - 309665171;
/// <summary>
/// Lazily filled hash cache; 0 means it has not been computed yet.
/// </summary>
private int hash;
private readonly SelectList list;
private readonly FromClause from;
private readonly PredicateList where;
private readonly GroupByClause groupBy;
/// <summary>
/// Does no null checks itself; create and the setX methods check the required clauses before
/// calling it.
/// </summary>
private SqlCore(SelectList list,FromClause from,PredicateList where,GroupByClause groupBy)
{
hash = 0;
this.list = list;
this.from = from;
this.where = where;
this.groupBy = groupBy;
}
public static SqlCore create(SelectList list,FromClause from,PredicateList where,GroupByClause groupByOrNull)
{
SchemaException.ensure(list != null);
SchemaException.ensure(from != null);
SchemaException.ensure(where != null);
return new SqlCore(list,from,where,groupByOrNull);
}
public virtual SelectList getList()
{
return this.list;
}
public virtual FromClause getFrom()
{
return this.from;
}
public virtual PredicateList getWhere()
{
return this.where;
}
public virtual GroupByClause tryGetGroupBy()
{
return this.groupBy;
}
/// <summary>
/// Each setter copies the other three fields into a new SqlCore and leaves this instance unchanged.
/// </summary>
public virtual SqlCore setList(SelectList list)
{
SchemaException.ensure(list != null);
return new SqlCore(list,this.from,this.where,this.groupBy);
}
public virtual SqlCore setFrom(FromClause from)
{
SchemaException.ensure(from != null);
return new SqlCore(this.list,from,this.where,this.groupBy);
}
public virtual SqlCore setWhere(PredicateList where)
{
SchemaException.ensure(where != null);
return new SqlCore(this.list,this.from,where,this.groupBy);
}
public virtual SqlCore setGroupBy(GroupByClause groupByOrNull)
{
return new SqlCore(this.list,this.from,this.where,groupByOrNull);
}
public override bool Equals(System.Object obj)
{
return obj is SqlCore && this.eq((SqlCore)obj);
}
/// <summary>
/// Returns false for null and true for the same reference. Otherwise it compares clause by clause,
/// stopping at the first mismatch.
/// </summary>
public virtual bool eq(SqlCore obj)
{
if (obj == null)
{
return false;
}
if (this == obj)
{
return true;
}
return eqList(this,obj) && eqFrom(this,obj) && eqWhere(this,obj) && eqGroupBy(this,obj);
}
/// <summary>
/// This helper and the three below share one rule: both null counts as equal, one null as unequal,
/// and otherwise the clause types' own eq decides.
/// </summary>
private static bool eqList(SqlCore o1,SqlCore o2)
{
SelectList x = o1.getList();
SelectList y = o2.getList();
return x == null ? y == null : (y == null ? false : x.eq(y));
}
private static bool eqFrom(SqlCore o1,SqlCore o2)
{
FromClause x = o1.getFrom();
FromClause y = o2.getFrom();
return x == null ? y == null : (y == null ? false : x.eq(y));
}
private static bool eqWhere(SqlCore o1,SqlCore o2)
{
PredicateList x = o1.getWhere();
PredicateList y = o2.getWhere();
return x == null ? y == null : (y == null ? false : x.eq(y));
}
private static bool eqGroupBy(SqlCore o1,SqlCore o2)
{
GroupByClause x = o1.tryGetGroupBy();
GroupByClause y = o2.tryGetGroupBy();
return x == null ? y == null : (y == null ? false : x.eq(y));
}
/// <summary>
/// Produces text of the form {list=..., from=..., where=..., groupBy=...}, with each part in its
/// own ToString form.
/// </summary>
public override System.String ToString()
{
StringBuffer buffer = new StringBuffer();
buffer.append("{");
buffer.append("list=");
buffer.append(this.getList());
buffer.append(", ");
buffer.append("from=");
buffer.append(this.getFrom());
buffer.append(", ");
buffer.append("where=");
buffer.append(this.getWhere());
buffer.append(", ");
buffer.append("groupBy=");
buffer.append(this.tryGetGroupBy());
buffer.append("}");
return buffer.ToString();
}
public override int GetHashCode()
{
// Cache hash code:
if (this.hash == 0)
{
// Each clause hash is shifted by its own constant and then XORed in, so equal hashes in different
// clauses do not cancel. A missing groupBy XORs in -2110243866 alone, which keeps "no grouping"
// distinct from a groupBy whose own hash is 0.
int hash = TYPE_HASH;
hash ^= this.list.GetHashCode() - 605876754;
hash ^= this.from.GetHashCode() - 606046982;
hash ^= this.where.GetHashCode() - 1592194665;
hash ^= (this.groupBy!=null?(this.groupBy.GetHashCode() - 2110243866): - 2110243866);
// A result of 0 would look uncomputed and be rebuilt on every call, so TYPE_HASH is stored in its
// place.
this.hash = hash != 0 ? hash : TYPE_HASH;
}
return this.hash;
}
}
/// <summary>
/// One SQL expression as a tagged union. The variant numbers 0 to 14 follow the order of the
/// createX factories. The constructor checks that the payload is not null, so null strings given to
/// createParam or createKeyword are rejected too.
/// </summary>
[JavaInterfaces(@"1;schema/runtime/datatypes/ImmObject;")]
public class SqlExpr : ImmObject
{
private const int TYPE_HASH =  - 309596989;
private int hash;
/// <summary>
/// Tag that selects the case: 0 constant, 1 column, 2 param, 3 scalar function, 4 cast, 5 convert,
/// 6 scalar subquery, 7 unary, 8 binary, 9 predicate, 10 simple case, 11 searched case, 12 keyword,
/// 13 expression with keyword, 14 client-side expression.
/// </summary>
private readonly int variant;
private readonly System.Object value;
/// <summary>
/// The only constructor, so every SqlExpr carries a payload.
/// </summary>
private SqlExpr(int variant,System.Object value)
{
hash = 0;
SchemaException.ensure(value != null);
this.variant = variant;
this.value = value;
}
public static SqlExpr createConstant(SqlConstant value)
{
return new SqlExpr(0,value);
}
public static SqlExpr createColumn(ColumnExpr value)
{
return new SqlExpr(1,value);
}
public static SqlExpr createParam(System.String value)
{
return new SqlExpr(2,value);
}
public static SqlExpr createScalarFunc(ScalarFunction value)
{
return new SqlExpr(3,value);
}
public static SqlExpr createCast(CastExpr value)
{
return new SqlExpr(4,value);
}
public static SqlExpr createConvert(ConvertExpr value)
{
return new SqlExpr(5,value);
}
public static SqlExpr createScalarSubquery(ScalarQuery value)
{
return new SqlExpr(6,value);
}
public static SqlExpr createUnaryExpr(SqlUnaryOpExpr value)
{
return new SqlExpr(7,value);
}
public static SqlExpr createBinaryExpr(SqlBinaryOpExpr value)
{
return new SqlExpr(8,value);
}
public static SqlExpr createPredicate(Predicate value)
{
return new SqlExpr(9,value);
}
public static SqlExpr createCaseSimple(CaseSimpleExpr value)
{
return new SqlExpr(10,value);
}
public static SqlExpr createCaseSearched(CaseSearchedExpr value)
{
return new SqlExpr(11,value);
}
public static SqlExpr createKeyword(System.String value)
{
return new SqlExpr(12,value);
}
public static SqlExpr createExprWithKeyword(ExprWithKeyword value)
{
return new SqlExpr(13,value);
}
public static SqlExpr createClientSideSqlExpr(ClientSideSqlExpr value)
{
return new SqlExpr(14,value);
}
/// <summary>
/// The mkX helpers build the payload with its own create method and then wrap it. For example,
/// mkColumn("id", null, type) returns a variant 1 SqlExpr holding ColumnExpr.create("id", null,
/// type).
/// </summary>
public static SqlExpr mkColumn(System.String name,System.String tableAliasOrNull,SqlDataType type)
{
return SqlExpr.createColumn(ColumnExpr.create(name,tableAliasOrNull,type));
}
public static SqlExpr mkScalarFunc(System.String name,SqlExprs args)
{
return SqlExpr.createScalarFunc(ScalarFunction.create(name,args));
}
public static SqlExpr mkCast(SqlExpr expr,System.String dataType)
{
return SqlExpr.createCast(CastExpr.create(expr,dataType));
}
public static SqlExpr mkConvert(SqlExpr expr,System.String dataType,System.String extraParam)
{
return SqlExpr.createConvert(ConvertExpr.create(expr,dataType,extraParam));
}
public static SqlExpr mkScalarSubquery(QueryExpr queryExpr)
{
return SqlExpr.createScalarSubquery(ScalarQuery.create(queryExpr));
}
public static SqlExpr mkUnaryExpr(SqlExpr expr,SqlUnaryOp op)
{
return SqlExpr.createUnaryExpr(SqlUnaryOpExpr.create(expr,op));
}
public static SqlExpr mkBinaryExpr(SqlExpr expr1,SqlExpr expr2,SqlBinaryOp op)
{
return SqlExpr.createBinaryExpr(SqlBinaryOpExpr.create(expr1,expr2,op));
}
public static SqlExpr mkCaseSimple(SqlExpr input,CaseSimpleRules rules,SqlExpr elseResultOrNull)
{
return SqlExpr.createCaseSimple(CaseSimpleExpr.create(input,rules,elseResultOrNull));
}
public static SqlExpr mkCaseSearched(CaseSearchedRules rules,SqlExpr elseResultOrNull)
{
return SqlExpr.createCaseSearched(CaseSearchedExpr.create(rules,elseResultOrNull));
}
public static SqlExpr mkExprWithKeyword(SqlExpr expr,System.String keyword)
{
return SqlExpr.createExprWithKeyword(ExprWithKeyword.create(expr,keyword));
}
/// <summary>
/// The isX/asX pairs below all follow the same pattern. Variants 2 and 12 both hold a String, so
/// only the tag tells a param from a keyword.
/// </summary>
public virtual bool isConstant()
{
return variant == 0;
}
public virtual SqlConstant asConstant()
{
SchemaException.ensure(this.isConstant());
return (SqlConstant)this.value;
}
public virtual bool isColumn()
{
return variant == 1;
}
public virtual ColumnExpr asColumn()
{
SchemaException.ensure(this.isColumn());
return (ColumnExpr)this.value;
}
public virtual bool isParam()
{
return variant == 2;
}
public virtual System.String asParam()
{
SchemaException.ensure(this.isParam());
return (System.String)this.value;
}
public virtual bool isScalarFunc()
{
return variant == 3;
}
public virtual ScalarFunction asScalarFunc()
{
SchemaException.ensure(this.isScalarFunc());
return (ScalarFunction)this.value;
}
public virtual bool isCast()
{
return variant == 4;
}
public virtual CastExpr asCast()
{
SchemaException.ensure(this.isCast());
return (CastExpr)this.value;
}
public virtual bool isConvert()
{
return variant == 5;
}
public virtual ConvertExpr asConvert()
{
SchemaException.ensure(this.isConvert());
return (ConvertExpr)this.value;
}
public virtual bool isScalarSubquery()
{
return variant == 6;
}
public virtual ScalarQuery asScalarSubquery()
{
SchemaException.ensure(this.isScalarSubquery());
return (ScalarQuery)this.value;
}
public virtual bool isUnaryExpr()
{
return variant == 7;
}
public virtual SqlUnaryOpExpr asUnaryExpr()
{
SchemaException.ensure(this.isUnaryExpr());
return (SqlUnaryOpExpr)this.value;
}
public virtual bool isBinaryExpr()
{
return variant == 8;
}
public virtual SqlBinaryOpExpr asBinaryExpr()
{
SchemaException.ensure(this.isBinaryExpr());
return (SqlBinaryOpExpr)this.value;
}
public virtual bool isPredicate()
{
return variant == 9;
}
public virtual Predicate asPredicate()
{
SchemaException.ensure(this.isPredicate());
return (Predicate)this.value;
}
public virtual bool isCaseSimple()
{
return variant == 10;
}
public virtual CaseSimpleExpr asCaseSimple()
{
SchemaException.ensure(this.isCaseSimple());
return (CaseSimpleExpr)this.value;
}
public virtual bool isCaseSearched()
{
return variant == 11;
}
public virtual CaseSearchedExpr asCaseSearched()
{
SchemaException.ensure(this.isCaseSearched());
return (CaseSearchedExpr)this.value;
}
public virtual bool isKeyword()
{
return variant == 12;
}
public virtual System.String asKeyword()
{
SchemaException.ensure(this.isKeyword());
return (System.String)this.value;
}
public virtual bool isExprWithKeyword()
{
return variant == 13;
}
public virtual ExprWithKeyword asExprWithKeyword()
{
SchemaException.ensure(this.isExprWithKeyword());
return (ExprWithKeyword)this.value;
}
public virtual bool isClientSideSqlExpr()
{
return variant == 14;
}
public virtual ClientSideSqlExpr asClientSideSqlExpr()
{
SchemaException.ensure(this.isClientSideSqlExpr());
return (ClientSideSqlExpr)this.value;
}
/// <summary>
/// Dispatch skeleton with empty branches. The final else calls Err.errM with this instance, and it
/// is reached only for a variant outside 0 to 14, which none of the factories create.
/// </summary>
public virtual void match()
{
if (this.isConstant())
{
}
else if (this.isColumn())
{
}
else if (this.isParam())
{
}
else if (this.isScalarFunc())
{
}
else if (this.isCast())
{
}
else if (this.isConvert())
{
}
else if (this.isScalarSubquery())
{
}
else if (this.isUnaryExpr())
{
}
else if (this.isBinaryExpr())
{
}
else if (this.isPredicate())
{
}
else if (this.isCaseSimple())
{
}
else if (this.isCaseSearched())
{
}
else if (this.isKeyword())
{
}
else if (this.isExprWithKeyword())
{
}
else if (this.isClientSideSqlExpr())
{
}
else
{
throw Err.errM((System.Object)(this));
}
}
/// <summary>
/// Runs the asX accessor that matches the tag and throws the value away, which exercises each cast
/// check once.
/// </summary>
public virtual void matchUnpack()
{
if (this.isConstant())
{
this.asConstant();
}
else if (this.isColumn())
{
this.asColumn();
}
else if (this.isParam())
{
this.asParam();
}
else if (this.isScalarFunc())
{
this.asScalarFunc();
}
else if (this.isCast())
{
this.asCast();
}
else if (this.isConvert())
{
this.asConvert();
}
else if (this.isScalarSubquery())
{
this.asScalarSubquery();
}
else if (this.isUnaryExpr())
{
this.asUnaryExpr();
}
else if (this.isBinaryExpr())
{
this.asBinaryExpr();
}
else if (this.isPredicate())
{
this.asPredicate();
}
else if (this.isCaseSimple())
{
this.asCaseSimple();
}
else if (this.isCaseSearched())
{
this.asCaseSearched();
}
else if (this.isKeyword())
{
this.asKeyword();
}
else if (this.isExprWithKeyword())
{
this.asExprWithKeyword();
}
else if (this.isClientSideSqlExpr())
{
this.asClientSideSqlExpr();
}
else
{
throw Err.errM((System.Object)(this));
}
}
/// <summary>
/// Renders the case name around the payload text. For example, createParam("p1") prints as
/// param(p1).
/// </summary>
public override System.String ToString()
{
if (this.isConstant())
{
return new StringBuffer().append("constant(").append(this.asConstant()).append(")").ToString();
}
else if (this.isColumn())
{
return new StringBuffer().append("column(").append(this.asColumn()).append(")").ToString();
}
else if (this.isParam())
{
return new StringBuffer().append("param(").append(this.asParam()).append(")").ToString();
}
else if (this.isScalarFunc())
{
return new StringBuffer().append("scalarFunc(").append(this.asScalarFunc()).append(")").ToString();
}
else if (this.isCast())
{
return new StringBuffer().append("cast(").append(this.asCast()).append(")").ToString();
}
else if (this.isConvert())
{
return new StringBuffer().append("convert(").append(this.asConvert()).append(")").ToString();
}
else if (this.isScalarSubquery())
{
return new StringBuffer().append("scalarSubquery(").append(this.asScalarSubquery()).append(")").ToString();
}
else if (this.isUnaryExpr())
{
return new StringBuffer().append("unaryExpr(").append(this.asUnaryExpr()).append(")").ToString();
}
else if (this.isBinaryExpr())
{
return new StringBuffer().append("binaryExpr(").append(this.asBinaryExpr()).append(")").ToString();
}
else if (this.isPredicate())
{
return new StringBuffer().append("predicate(").append(this.asPredicate()).append(")").ToString();
}
else if (this.isCaseSimple())
{
return new StringBuffer().append("caseSimple(").append(this.asCaseSimple()).append(")").ToString();
}
else if (this.isCaseSearched())
{
return new StringBuffer().append("caseSearched(").append(this.asCaseSearched()).append(")").ToString();
}
else if (this.isKeyword())
{
return new StringBuffer().append("keyword(").append(this.asKeyword()).append(")").ToString();
}
else if (this.isExprWithKeyword())
{
return new StringBuffer().append("exprWithKeyword(").append(this.asExprWithKeyword()).append(")").ToString();
}
else if (this.isClientSideSqlExpr())
{
return new StringBuffer().append("clientSideSqlExpr(").append(this.asClientSideSqlExpr()).append(")").ToString();
}
else
{
throw SchemaException.err();
}
}
/// <summary>
/// Two expressions are equal when their tags match and their payloads are equal by the payload's
/// own Equals. So equality is only as deep as each payload type makes it.
/// </summary>
public virtual bool eq(SqlExpr obj)
{
return obj != null && (this == obj || this.variant == obj.variant && (this.value == null?(obj.value == null):(obj.value != null && this.value.Equals(obj.value))));
}
public override bool Equals(System.Object obj)
{
return obj is SqlExpr && this.eq((SqlExpr)obj);
}
public override int GetHashCode()
{
if (this.hash == 0)
{
// Seed derived from the tag: variant 0 gives 1601, variant 2 gives 2*(2-79)+1601 = 1447, and
// variant 14 gives 14*(-65)+1601 = 691. String payloads are hashed with StringImpl.hashCode and
// all other payloads with ObjectImpl.hashCode.
int hash = this.variant * (this.variant - 79) + 1601;
if (this.value != null)
{
hash ^= (this.value is System.String?StringImpl.hashCode((System.String)this.value):ObjectImpl.hashCode(this.value));
}
else
{
hash ^= TYPE_HASH;
}
// Swaps a 0 result for TYPE_HASH so the cache always counts as filled.
this.hash = hash != 0 ? hash : TYPE_HASH;
}
return this.hash;
}
}
/// <summary>
/// A list of SqlExpr over an ObjectArray. Each change wraps the new array that ObjectArray returns.
/// EMPTY and the public constructor both start from ObjectArray.ZERO.
/// </summary>
[JavaInterfaces(@"1;schema/runtime/datatypes/ImmObject;")]
public class SqlExprs : ImmObject
{
public static readonly SqlExprs EMPTY = new SqlExprs();
private readonly ObjectArray arr;
private SqlExprs(ObjectArray arr)
{
this.arr = arr;
}
public SqlExprs():this(ObjectArray.ZERO)
{
}
/// <summary>
/// Equality and hashing are left entirely to the underlying ObjectArray.
/// </summary>
public virtual bool eq(SqlExprs obj)
{
return arr.Equals(obj.arr);
}
public override bool Equals(System.Object obj)
{
return obj is SqlExprs && this.eq((SqlExprs)obj);
}
public virtual int size()
{
return arr.size();
}
/// <summary>
/// add, put and insert reject null elements. remove and move pass indexes straight through, so
/// range rules come from ObjectArray.
/// </summary>
public virtual SqlExprs add(SqlExpr elem)
{
SchemaException.ensure(elem != null);
return new SqlExprs(arr.add(elem));
}
public virtual SqlExprs put(int i,SqlExpr elem)
{
SchemaException.ensure(elem != null);
return new SqlExprs(arr.put(i,elem));
}
public virtual SqlExprs insert(int pos,SqlExpr elem)
{
SchemaException.ensure(elem != null);
return new SqlExprs(arr.insert(pos,elem));
}
public virtual SqlExprs remove(int index)
{
return new SqlExprs(arr.remove(index));
}
public virtual SqlExprs move(int oldpos,int newpos)
{
return new SqlExprs(arr.move(oldpos,newpos));
}
/// <summary>
/// Appends obj's elements one at a time, and each add makes a new list. [a] concat [b, c] passes
/// through [a, b] before returning [a, b, c]; an empty obj returns this unchanged.
/// </summary>
public virtual SqlExprs concat(SqlExprs obj)
{
SqlExprs result = this;
for (int i = 0; i < obj.size(); i++)
{
result = result.add(obj.get(i));
}
return result;
}
public virtual SqlExpr get(int ix)
{
return (SqlExpr)arr.get(ix);
}
/// <summary>
/// Searches the underlying array; the result convention, including when nothing is found, is
/// ObjectArray.find's.
/// </summary>
public virtual int find(SqlExpr elem)
{
return arr.find(elem);
}
/// <summary>
/// Writes elements comma-separated inside brackets, with the separator only between elements. An
/// empty list prints as [] and [a, b] prints as [a, b].
/// </summary>
public override System.String ToString()
{
StringBuffer buffer = new StringBuffer();
buffer.append("[");
for (int i = 0; i < this.size(); i++)
{
buffer.append(this.get(i));
if (i < this.size() - 1)
{
buffer.append(", ");
}
}
buffer.append("]");
return buffer.ToString();
}
/// <summary>
/// Not cached, unlike the union types; every call asks the array again.
/// </summary>
public override int GetHashCode()
{
return arr.GetHashCode();
}
}
/// <summary>
/// The target SQL dialect: 0 mssql, 1 oracle, 2 db2, 3 odbc. Only oracle carries data, a boolean.
/// The other three are shared singletons whose value is null, while createOracle builds a new
/// instance on every call.
/// </summary>
[JavaInterfaces(@"1;schema/runtime/datatypes/ImmObject;")]
public class SqlFormatType : ImmObject
{
private const int TYPE_HASH = 343902239;
private int hash;
private static readonly SqlFormatType CONST_MSSQL = new SqlFormatType(0);
private static readonly SqlFormatType CONST_DB2 = new SqlFormatType(2);
private static readonly SqlFormatType CONST_ODBC = new SqlFormatType(3);
private readonly int variant;
private readonly System.Object value;
/// <summary>
/// Used only for the payload-free singletons; the two-argument constructor requires a non-null
/// value.
/// </summary>
private SqlFormatType(int variant)
{
hash = 0;
this.variant = variant;
this.value = null;
}
private SqlFormatType(int variant,System.Object value)
{
hash = 0;
SchemaException.ensure(value != null);
this.variant = variant;
this.value = value;
}
public static SqlFormatType createMssql()
{
return CONST_MSSQL;
}
public static SqlFormatType createOracle(bool value)
{
// The bool is boxed in java.lang.Boolean so it fits the shared Object payload field.
return new SqlFormatType(1,(System.Object)(new java.lang.Boolean(value)));
}
public static SqlFormatType createDb2()
{
return CONST_DB2;
}
public static SqlFormatType createOdbc()
{
return CONST_ODBC;
}
public virtual bool isMssql()
{
return variant == 0;
}
public virtual bool isOracle()
{
return variant == 1;
}
/// <summary>
/// Checks that the tag is oracle, then unboxes the stored flag.
/// </summary>
public virtual bool asOracle()
{
SchemaException.ensure(this.isOracle());
return ((java.lang.Boolean)this.value).booleanValue();
}
public virtual bool isDb2()
{
return variant == 2;
}
public virtual bool isOdbc()
{
return variant == 3;
}
public virtual void match()
{
if (this.isMssql())
{
}
else if (this.isOracle())
{
}
else if (this.isDb2())
{
}
else if (this.isOdbc())
{
}
else
{
throw Err.errM((System.Object)(this));
}
}
/// <summary>
/// Only the oracle case has a payload, so it is the only branch that calls an accessor.
/// </summary>
public virtual void matchUnpack()
{
if (this.isMssql())
{
}
else if (this.isOracle())
{
this.asOracle();
}
else if (this.isDb2())
{
}
else if (this.isOdbc())
{
}
else
{
throw Err.errM((System.Object)(this));
}
}
/// <summary>
/// Payload-free cases print a fixed name, and oracle prints its flag, for example oracle(true).
/// </summary>
public override System.String ToString()
{
if (this.isMssql())
{
return "mssql";
}
else if (this.isOracle())
{
return new StringBuffer().append("oracle(").append(this.asOracle()).append(")").ToString();
}
else if (this.isDb2())
{
return "db2";
}
else if (this.isOdbc())
{
return "odbc";
}
else
{
throw SchemaException.err();
}
}
/// <summary>
/// Singletons match by reference or by tag with both values null. Two oracle values match when
/// their boxed flags are Equal, even if they are separate instances.
/// </summary>
public virtual bool eq(SqlFormatType obj)
{
return obj != null && (this == obj || this.variant == obj.variant && (this.value == null?(obj.value == null):(obj.value != null && this.value.Equals(obj.value))));
}
public override bool Equals(System.Object obj)
{
return obj is SqlFormatType && this.eq((SqlFormatType)obj);
}
public override int GetHashCode()
{
if (this.hash == 0)
{
// For mssql the seed is 1601 and, with no payload, it is XORed with TYPE_HASH. For oracle the seed
// is 1*(1-79)+1601 = 1523, XORed with the Boolean's hash.
int hash = this.variant * (this.variant - 79) + 1601;
if (this.value != null)
{
hash ^= (this.value is System.String?StringImpl.hashCode((System.String)this.value):ObjectImpl.hashCode(this.value));
}
else
{
hash ^= TYPE_HASH;
}
this.hash = hash != 0 ? hash : TYPE_HASH;
}
return this.hash;
}
}
/// <summary>
/// The kind of SQL routine: 0 func is a shared singleton with no payload, while 1 proc and 2 query
/// each carry a RetColOrder. A proc and a query with equal RetColOrder values differ only in their
/// tag, so they compare unequal.
/// </summary>
[JavaInterfaces(@"1;schema/runtime/datatypes/ImmObject;")]
public class SQLFunctKind : ImmObject
{
private const int TYPE_HASH =  - 1882837034;
private int hash;
private static readonly SQLFunctKind CONST_FUNC = new SQLFunctKind(0);
private readonly int variant;
private readonly System.Object value;
private SQLFunctKind(int variant)
{
hash = 0;
this.variant = variant;
this.value = null;
}
/// <summary>
/// Used by createProc and createQuery; it rejects a null RetColOrder.
/// </summary>
private SQLFunctKind(int variant,System.Object value)
{
hash = 0;
SchemaException.ensure(value != null);
this.variant = variant;
this.value = value;
}
public static SQLFunctKind createFunc()
{
return CONST_FUNC;
}
public static SQLFunctKind createProc(RetColOrder value)
{
return new SQLFunctKind(1,value);
}
public static SQLFunctKind createQuery(RetColOrder value)
{
return new SQLFunctKind(2,value);
}
public virtual bool isFunc()
{
return variant == 0;
}
public virtual bool isProc()
{
return variant == 1;
}
/// <summary>
/// Checks that the tag is proc before casting; asQuery below does the same for the query case.
/// </summary>
public virtual RetColOrder asProc()
{
SchemaException.ensure(this.isProc());
return (RetColOrder)this.value;
}
public virtual bool isQuery()
{
return variant == 2;
}
public virtual RetColOrder asQuery()
{
SchemaException.ensure(this.isQuery());
return (RetColOrder)this.value;
}
public virtual void match()
{
if (this.isFunc())
{
}
else if (this.isProc())
{
}
else if (this.isQuery())
{
}
else
{
throw Err.errM((System.Object)(this));
}
}
/// <summary>
/// Only proc and query have payloads to unpack; func falls through with nothing to read.
/// </summary>
public virtual void matchUnpack()
{
if (this.isFunc())
{
}
else if (this.isProc())
{
this.asProc();
}
else if (this.isQuery())
{
this.asQuery();
}
else
{
throw Err.errM((System.Object)(this));
}
}
/// <summary>
/// Prints func, or proc(...) and query(...) around the RetColOrder text.
/// </summary>
public override System.String ToString()
{
if (this.isFunc())
{
return "func";
}
else if (this.isProc())
{
return new StringBuffer().append("proc(").append(this.asProc()).append(")").ToString();
}
else if (this.isQuery())
{
return new StringBuffer().append("query(").append(this.asQuery()).append(")").ToString();
}
else
{
throw SchemaException.err();
}
}
/// <summary>
/// Matching tags and Equal payloads decide equality; func values match through the shared singleton
/// or through both values being null.
/// </summary>
public virtual bool eq(SQLFunctKind obj)
{
return obj != null && (this == obj || this.variant == obj.variant && (this.value == null?(obj.value == null):(obj.value != null && this.value.Equals(obj.value))));
}
public override bool Equals(System.Object obj)
{
return obj is SQLFunctKind && this.eq((SQLFunctKind)obj);
}
public override int GetHashCode()
{
if (this.hash == 0)
{
// Seeds are 1601 for func, 1523 for proc and 2*(2-79)+1601 = 1447 for query. Func then XORs
// TYPE_HASH, and the other two XOR in their payload's hash.
int hash = this.variant * (this.variant - 79) + 1601;
if (this.value != null)
{
hash ^= (this.value is System.String?StringImpl.hashCode((System.String)this.value):ObjectImpl.hashCode(this.value));
}
else
{
hash ^= TYPE_HASH;
}
// A zero result is stored as TYPE_HASH so the cache is never left looking empty.
this.hash = hash != 0 ? hash : TYPE_HASH;
}
return this.hash;
}
}}
