/*
 * Renders query trees (whole queries, nodes, for-expressions and value expressions) as indented
 * text. Each public print overload creates a fresh instance, whose only state is a PPWriter, calls
 * the matching private write method and returns the writer's accumulated string. The write
 * overloads recurse through the tree. At each node they test the is/as variant pairs in turn and
 * throw Err.errM for any variant they do not recognise, so a new variant of any expression type
 * needs a new branch here. Static getString/toString helpers map leaf kinds, such as comparison
 * operators, data types, date parts and quantities, to fixed text.
 */
using ocean.common;
using genrap.odl.intf.types.expr;
using genrap.odl.intf.types.query;
using genrap.odl.intf.types.datatypes;

namespace genrap.odl.impl.common {
public class QueryPP {

  private const bool LABELS_ON = false;
  /// <summary>
  /// Shared by every write call of one instance. Because each print call builds its own instance,
  /// output from separate calls never mixes.
  /// </summary>
  private readonly PPWriter @out;
  
//-----------------------------------------------

  private QueryPP() {
    @out = new PPWriter("   ", 90);
  }

  /// <summary>
  /// Writes the GIVEN parameter line, if there is one, and then the root node.
  /// </summary>
  public static string print(RSQuery query) {
    QueryPP pp = new QueryPP();
    pp.write(query);
    return pp.@out.getString();
  }

  /// <summary>
  /// The remaining overloads render a subtree on its own, with the same text it gets inside a full
  /// query.
  /// </summary>
  public static string print(RSQueryNode node) {
    QueryPP pp = new QueryPP();
    pp.write(node);
    return pp.@out.getString();
  }

  public static string print(QueryVarExpr expr) {
    QueryPP pp = new QueryPP();
    pp.write(expr);
    return pp.@out.getString();
  }

  public static string print(ForExpr fexpr) {
    QueryPP pp = new QueryPP();
    pp.write(fexpr);
    return pp.@out.getString();
  }

  public static string print(OrderedForExpr ofexpr) {
    QueryPP pp = new QueryPP();
    pp.write(ofexpr);
    return pp.@out.getString();
  }

  public static string print(ValueExpr expr) {
    QueryPP pp = new QueryPP();
    pp.write(expr);
    return pp.@out.getString();
  }
  
//----------------------------------------------

  private void   write(RSQuery query) {
    // Parameters come first so that the GIVEN header heads the output, above the opening brace of
    // the root node.
    writeParams(query.getParams(), query.getValueParams());
    write(query.getRoot());
  }

  private void   writeParams(RSQueryParams @params, RSQueryValueParams vparams) {
    // When both lists are empty nothing is written, not even the line break, so the output starts
    // directly with "{".
    if (@params.getAll().Length + vparams.getAll().Length == 0) return;
    @out.echo("GIVEN ");
    // The flag is shared by both loops, so the comma separator carries over from entity parameters
    // into value parameters. For example, entity parameter p of entity Customer and an integer
    // value parameter n give "GIVEN p:Customer, n:int".
    bool first = true;
    foreach (RSQueryParams.Entry entry in @params.getAll()) {
      if (!first) @out.echo(", ");
      Err.ensure(entry != null);
      @out.echo(entry.key + ":" + entry.value.getEntityName());
      first = false;
    }
    foreach (RSQueryValueParams.Entry entry in vparams.getAll()) {
      if (!first) @out.echo(", ");
      Err.ensure(entry != null);
      // Value parameters show their type through toString(ParamDataType), so a list-of-strings
      // parameter k prints as "k:list of str".
      @out.echo(entry.key + ":" + toString(entry.value));
      first = false;
    }
    @out.br();
  }

  /// <summary>
  /// Prints a node as braces holding its variables and then its iterations, all one indent level
  /// deeper.
  /// </summary>
  private void   write(RSQueryNode node) {
    @out.echo("{ ");
    @out.incIndent();
    for (int i = 0; i < node.getVars().size(); i++) {
      QueryVar var = node.getVars().get(i);
      // Variables go five to a line. Indices 0, 5, 10 and so on start a new line and the others
      // follow after ", ". Seven variables therefore give a line of five and then a line of two,
      // and the first variable always starts on a new line below "{ ".
      if (i % 5 == 0) @out.br();
      else            @out.echo(", ");
      write(var.getExpr());
    }
    for (int i = 0; i < node.getIters().size(); i++) {
      QueryIter iter = node.getIters().get(i);
      // Each iteration takes its own line: FOR, its for-expression, then its child node printed
      // recursively, so nested iterations show as nested braces.
      @out.br();
      @out.echo("FOR ");
      write(iter.getExpr());
      @out.echo(" ");
      write(iter.getNode());
    }
    // The indent is lowered before the closing brace, and " }" is appended to the current line
    // without a line break.
    @out.decIndent();
    @out.echo(" }");
  }

  private void   write(OrderedForExpr expr) {
    write(expr.getIter());
    SortOrder sort = expr.getSortOrder();
    // The SORT BY clause appears only for a non-empty sort order. Keys are comma-separated, and
    // descending keys get the " DESC" suffix from write(OrderExpr).
    if (sort.size() > 0) {
      @out.echo(" SORT BY ");
      for (int i = 0; i < sort.size(); i++) {
        if (i > 0) @out.echo(", ");
        write(sort.get(i));
      }
    }
  }

  private void   write(OrderExpr expr) {
    write(expr.getExpr());
    if (!expr.getAscending()) @out.echo(" DESC");
  }
  
//----------------------------------------------

  private void   write(ForExprVal fexprVal) { 
    // A ForExprVal is either an inline for-expression or a reference, and a reference prints as
    // "&" followed by the reference.
    if      (fexprVal.isForExpr())  write(fexprVal.asForExpr());
    else if (fexprVal.isRef())      @out.echo("&" + fexprVal.asRef());
    else throw Err.errM(fexprVal);
  }

  private void   write(ForExpr fexpr) {
    if      (fexpr.isForEntity())   write(fexpr.asForEntity());
    else if (fexpr.isForJoin())     write(fexpr.asForJoin());
    else if (fexpr.isGroupBy())     write(fexpr.asGroupBy());
    else if (fexpr.isIterGroup())   write(fexpr.asIterGroup());
    else if (fexpr.isError())       @out.echo("<error>");
    else throw Err.errM(fexpr);
  }

  private void   write(IterGroupExpr expr) {
    @out.echo("ITER GROUP(" + expr.getRef() + ")");
    ValueExpr filter = expr.getFilter();
    // A filter equal to the constant true counts as no filter, and the FILTER clause is left out.
    if (!isTrueConst(filter)) {
      @out.echo(" FILTER ");
      write(filter);
    }
  }

  private void   write(GroupByExpr expr) {
    @out.echo(" GROUP ");
    // The grouped iteration is converted to a ForExpr so that it prints through the same dispatch
    // as other for-expressions.
    write(ForExprHelpers.toForExpr(expr.getIter()));
    @out.echo(" BY ");
    GroupItems groupItems = expr.getGroupItems();
    // Group items are comma-separated, and each one is either a value expression or an entity
    // iteration.
    for (int i = 0; i < groupItems.size(); i++) { 
      if (i > 0) @out.echo(", ");
      write(groupItems.get(i));
    }
    ValueExpr filter = expr.getFilter();
    if (!isTrueConst(filter)) {
      @out.echo(" FILTER ");
      write(filter);
    }
  }

  private void   write(GroupItem item) {
    if      (item.isExpr())    write(item.asExpr());
    else if (item.isEntity())  write(item.asEntity());
    else throw Err.errM(item);
  }

  private void   write(ForEntity iter) {
    // The domain is printed by its kind: a link path, "ALL" plus the entity, "WHERE" plus the
    // entity and its condition in parentheses, or "FUNCTION" with its argument list. The optional
    // filter follows whichever kind was printed.
    DomainExpr domain = iter.getDomain();
    if      (domain.isLink())      write(domain.asLink());
    else if (domain.isAll())       @out.echo("ALL " + domain.asAll().getEntityName());
    else if (domain.isWhere()) {
      @out.echo("WHERE " + domain.asWhere().getEntity().getEntityName() + " CONDITION (");
      write(domain.asWhere().getCondition());
      @out.echo(")");
    }
    else if (domain.isUserFunct()) { UserFunct uf = domain.asUserFunct();
      @out.echo("FUNCTION "); writeFun(uf.getName().getFn(), uf.getArgs());
    }
    else throw Err.errM(domain);
    ValueExpr filter = iter.getFilter();
    if (!isTrueConst(filter)) {
      @out.echo(" FILTER ");
      write(filter);
    }
  }

  /// <summary>
  /// Builds a boolean constant "true" and compares the filter with it through eq. The ForEntity,
  /// GroupBy and IterGroup writers use this result to omit the default filter.
  /// </summary>
  private static bool isTrueConst(ValueExpr expr) {
    return expr.eq(ValueExpr.createConstVal(TypedValue.create("true", DataType.createBoolean())));
  }

  private void   write(LinkExpr expr) {
    // Prints the environment reference and then the path segments. A parameter reference c
    // followed by a forward link named orders prints "c/->orders".
    @out.echo(getString(expr.getEnvRef()));
    write(expr.getLinkPath());
  }

  private void   write(ForEntities iters) {
    for (int i = 0; i < iters.size(); i++) {
      if (i > 0) @out.echo(", ");
      write(iters.get(i));
    }
  }
  
//----------------------------------------------

  private void   write(QueryVarExpr expr) { 
    // A query variable is either a plain value expression or an identity expression.
    if      (expr.isValueExpr()) write(expr.asValueExpr());
    else if (expr.isIdentExpr()) write(expr.asIdentExpr());
    else throw Err.errM(expr);
  }

  private void   write(IdentExpr expr) {
    // Uses the same path form as an attribute, but ends with ".PRIMARY KEY" instead of an
    // attribute key, for example "@^(0,1)/->owner.PRIMARY KEY".
    @out.echo("@" + getString(expr.getEnvRef()));
    write(expr.getLinkPath());
    @out.echo(".PRIMARY KEY");
  }
  
//----------------------------------------------

  private void   write(ValueExpr expr) {
    // This printer adds no parentheses of its own. Grouping shows in the output only where the
    // tree holds an explicit Parentheses node, because writeInfix writes its operands bare.
    if      (expr.isConstVal())           write(expr.asConstVal()) ;
    else if (expr.isEmpty())              write(expr.asEmpty());
    else if (expr.isParentheses())      { @out.echo("("); write(expr.asParentheses()); @out.echo(")"); } 
    else if (expr.isValueParam())         @out.echo("$" + expr.asValueParam());
    else if (expr.isUnary())            { UnaryValueExpr ue = expr.asUnary(); write(ue.getKind(), ue.getExpr()); } 
    else if (expr.isBinaryExpr())       { BinaryValueExpr be = expr.asBinaryExpr(); write(be.getKind(), be.getE1(), be.getE2()); }
    else if (expr.isMultiExpr())          write(expr.asMultiExpr());
    else if (expr.isAttribute())          write(expr.asAttribute());
    else if (expr.isValueRef())         { LocalEnvRef lref = expr.asValueRef(); @out.echo("$^(" + lref.getStackIx() + "," + lref.getItemIx() + ")"); }
    else if (expr.isSpecialSql())         @out.echo("%SQL(\"" + expr.asSpecialSql() + "\")");
    else if (expr.isAggregationWithRef()) write(expr.asAggregationWithRef());
    else if (expr.isCountWithRef())       writeCount(expr.asCountWithRef());
    else if (expr.isError())              @out.echo("<error>");
    else if (expr.isExistsWithRef())      writeExists(expr.asExistsWithRef());
    else if (expr.isExprRef())            @out.echo("&" + expr.asExprRef());
    else throw Err.errM(expr);
  }

  private void   write(EmptyValueExpr expr) {
    if      (expr.isE()) @out.echo("e()");
    else if (expr.isPi()) @out.echo("pi()");
    else throw Err.errM(expr);
  }

  private void   write(UnaryExprKind kind, ValueExpr expr) {
    // Negation and not are written as prefixes, and datepart puts the part name before its
    // operand. Every other unary kind prints as a one-argument function call.
    if      (kind.isNeg())        { @out.echo("-"); write(expr); } 
    else if (kind.isNot())        { @out.echo("!"); write(expr); } 
    else if (kind.isStrLen())       writeFun("len", expr);
    else if (kind.isToString())     writeFun("cast<string>", expr);
    else if (kind.isRound())        writeFun("round", expr);
    else if (kind.isToDecimal())    writeFun("cast<decimal>", expr);
    else if (kind.isToInteger())    writeFun("cast<integer>", expr);
    else if (kind.isDatePart())   { @out.echo("datepart(" + toString(kind.asDatePart()) + ", "); write(expr); @out.echo(")"); }
    else if (kind.isIsNull())       writeFun("isnull", expr);
    else if (kind.isExtractDate())  writeFun("extractdate", expr);
    else if (kind.isExtractTime())  writeFun("extracttime", expr);
    else if (kind.isExp())          writeFun("exp", expr);
    else if (kind.isAbs())          writeFun("abs", expr);
    else if (kind.isLn())           writeFun("ln", expr);
    else if (kind.isSqrt())         writeFun("sqrt", expr);
    else if (kind.isSign())         writeFun("sign", expr);
    else if (kind.isSin())          writeFun("sin", expr);
    else if (kind.isCos())          writeFun("cos", expr);
    else if (kind.isTan())          writeFun("tan", expr);
    else if (kind.isCot())          writeFun("cot", expr);
    else if (kind.isToDegrees())    writeFun("degrees", expr);
    else if (kind.isToRadians())    writeFun("radians", expr);
    else if (kind.isLog2())         writeFun("log2", expr);
    else if (kind.isLog10())        writeFun("log10", expr);
    else if (kind.isSqr())          writeFun("sqr", expr);
    else if (kind.isCube())         writeFun("cube", expr);
    else if (kind.isCbrt())         writeFun("cbrt", expr);
    else if (kind.isTrim())         writeFun("trim", expr);
    else if (kind.isLower())        writeFun("lower", expr);
    else if (kind.isUpper())        writeFun("upper", expr);
    else if (kind.isCeil())         writeFun("ceil", expr);
    else if (kind.isFloor())        writeFun("floor", expr);
    else throw Err.errM(kind);
  }

  private void   writeFun(string @string, ValueExpr expr) {
    @out.echo(@string + "(");
    write(expr);
    @out.echo(")");
  }

  private void   write(BinaryExprKind kind, ValueExpr e1, ValueExpr e2) {
    // Arithmetic and logical operators are written without surrounding spaces, while comparisons
    // are padded with spaces. So a+b, but a == b. The date functions also pass their DatePart
    // through.
    if      (kind.isAdd())        writeInfix("+", e1, e2); 
    else if (kind.isSub())        writeInfix("-", e1, e2); 
    else if (kind.isMul())        writeInfix("*", e1, e2);
    else if (kind.isDiv())        writeInfix("/", e1, e2);
    else if (kind.isAnd())        writeInfix("&&", e1, e2);
    else if (kind.isOr())         writeInfix("||", e1, e2);
    else if (kind.isNvl())        writeFun("nvl", e1, e2);
    else if (kind.isCmp())        writeInfix(" " + getString(kind.asCmp()) + " ", e1, e2);
    else if (kind.isStrPrefix())  writeFun("left", e1, e2);
    else if (kind.isStrSuffix())  writeFun("right", e1, e2);
    else if (kind.isStrPos())     writeFun("strpos", e1, e2);
    else if (kind.isDateDiff())   writeFun("datediff", kind.asDateDiff(), e1, e2);
    else if (kind.isDateAdd())    writeFun("dateadd", kind.asDateAdd(), e1, e2);
    else if (kind.isPow())        writeFun("power", e1, e2);
    else if (kind.isLog())        writeFun("log", e1, e2);
    else if (kind.isRoot())       writeFun("root", e1, e2);
    else if (kind.isMod())        writeFun("mod", e1, e2);
    else if (kind.isMinimum())    writeFun("minimum", e1, e2);
    else if (kind.isMaximum())    writeFun("maximum", e1, e2);
    else if (kind.isDivide())     writeFun("div", e1, e2);
    else if (kind.isExtract())    writeFun("extract", e1, e2);
    else throw Err.errM(kind);
  }

  /// <summary>
  /// The date part comes first as a bare word, so dateadd with day gives "dateadd(day, e1, e2)".
  /// </summary>
  private void   writeFun(string @string, DatePart part, ValueExpr e1, ValueExpr e2) {
    @out.echo(@string + "(" + toString(part) + ", ");
    write(e1);
    @out.echo(", ");
    write(e2);
    @out.echo(")");
  }

  private void   writeFun(string @string, ValueExpr e1, ValueExpr e2) {
    @out.echo(@string + "(");
    write(e1);
    @out.echo(", ");
    write(e2);
    @out.echo(")");
  }

  private void   writeFun(string @string, ValueExprs exprs) {
    @out.echo(@string + "(");
    for (int i = 0; i < exprs.size(); i++) {
      if (i > 0) @out.echo(", ");
      write(exprs.get(i));
    }
    @out.echo(")");
  }

  /// <summary>
  /// Operands are written as they are, with no grouping added around them.
  /// </summary>
  private void   writeInfix(string @string, ValueExpr e1, ValueExpr e2) {
    write(e1);
    @out.echo(@string);
    write(e2);
  }
  
//----------------------------------------------

  private void   write(MultiValueExpr expr) {
    MultiExprKind kind = expr.getKind();
    ValueExprs exprs = expr.getExprs();
    if      (kind.isSubstring())  writeFun("substr", exprs);
    else if (kind.isInList())               { write(exprs.get(0)); writeFun(" IN ", exprs.remove(0)); }
    else if (kind.isIfElse())               { @out.echo("if "); write(exprs.get(0)); @out.echo(" then "); write(exprs.get(1)); @out.echo(" else "); write(exprs.get(2)); }
    else if (kind.isUserFunc())             writeFun(kind.asUserFunc().getFn(), exprs);
    else if (kind.isToday())                writeFun("today", exprs);
    else if (kind.isCreateDate())           writeFun("createdate", exprs);
    else if (kind.isCreateTime())           writeFun("createtime", exprs);
    else if (kind.isStrCat() || kind.isInfixStrCat()) writeFun("concat", exprs);
    else if (kind.isReplace())              writeFun("replace", exprs);
    else if (kind.isLpad())                 writeFun("lpad", exprs);
    else if (kind.isRpad())                 writeFun("rpad", exprs);
    else throw Err.errM(kind);
  }

  /// <summary>
  /// An attribute prints as "@", the environment reference, the link path, and then "." with the
  /// attribute key.
  /// </summary>
  private void   write(AttrValueExpr expr) {
    @out.echo("@" + getString(expr.getEnvRef()));
    write(expr.getLinkPath());
    @out.echo("." + expr.getAttrRef().getKey());
  }
  
//----------------------------------------------

  private void   write(LinkPath path) {
    // Each segment is "/" followed by "->" for forward or "<-" for backward, then the relationship
    // name. A user-defined relationship also gets its definition inside <userdefRel> tags.
    for (int i = 0; i < path.size(); i++) {
      RelLink relLink = path.get(i);
      @out.echo("/" + (relLink.getForward() ? "->" : "<-" ) + relLink.getRelRef().getRelName());
      UserDefRel rel = relLink.tryGetUserDefRel();
      if (rel != null) @out.echo("<userdefRel>" + toString(rel) + "</userdefRel>");
    }
  }

  private static string getString(EnvRef @ref) {
    // A parameter reference prints its name as it is. A local reference prints as "^(stack,item)".
    if (@ref.isParam()) return @ref.asParam(); 
    else if (@ref.isLocal()) { LocalEnvRef lref = @ref.asLocal(); return "^(" + lref.getStackIx() + "," + lref.getItemIx() + ")"; }
    else throw Err.errM(@ref);
  }
  
//----------------------------------------------

  private void   write(AggregationWithRefExpr expr) {
    // Prints the form SUM[iteration](expression).
    @out.echo(getString(expr.getAggrFunc()) + "[");
    write(expr.getIter());
    @out.echo("](");
    write(expr.getExpr());
    @out.echo(")");
  }

  private string getString(AggrFunction aggr) {
    if      (aggr.isSum()) return "SUM";
    else if (aggr.isAvg()) return "AVG";
    else if (aggr.isMax()) return "MAX";
    else if (aggr.isMin()) return "MIN";
    else throw Err.errM(aggr);
  }

  private static string getString(CmpExprKind kind) {
    if      (kind.isEq())   return "==";
    else if (kind.isNeq())  return "!=";
    else if (kind.isGt())   return ">";
    else if (kind.isLt())   return "<";
    else if (kind.isGeq())  return ">=";
    else if (kind.isLeq())  return "<=";
    else throw Err.errM(kind);
  }

  private void   writeCount(ForExprVal expr) {
    // Prints COUNT[...] and EXISTS[...] around the for-expression value.
    @out.echo("COUNT[");
    write(expr);
    @out.echo("]");
  }

  private void   writeExists(ForExprVal expr) {
    @out.echo("EXISTS[");
    write(expr);
    @out.echo("]");
  }
  
//----------------------------------------------

  private void   write(TypedValue value) {
    @out.echo(getString(value.getType(), value.tryGetValue()));
  }

  private static string getString(DataType type, string strOrNull) {
    // The null check comes before the type tests, so a null of any type prints as NULL. Datetimes
    // get a "DATETIME " prefix.
    if      (strOrNull == null) return "NULL";
    else if (type.isInteger()) return strOrNull;
    else if (type.isBoolean()) return strOrNull;
    else if (type.isDecimal()) return strOrNull;
    else if (type.isString())  return quote(strOrNull);
    else if (type.isDatetime())return "DATETIME " + strOrNull;
    else if (type.isError())   return "<error>";
    else throw Err.errM(type);
  }

  /// <summary>
  /// Returns the text with every backslash and double quote preceded by a backslash, so a"b becomes
  /// a\"b. No enclosing quote marks are added here.
  /// </summary>
  private static string quote(string strOrNull) {
    if (strOrNull == null) return "NULL";
    java.lang.StringBuffer sb = new java.lang.StringBuffer();
    for (int i = 0; i < strOrNull.Length; i++) { 
      char c = strOrNull[i];
      if (c == '\\' || c == '"') sb.append('\\');
      sb.append(c);
    }
    return sb.ToString();
  }

  /// <summary>
  /// Builds "&lt;qty&gt;&lt;from&gt; to &lt;qty&gt;&lt;to&gt; with col = col and ...". For example,
  /// a many-to-one relationship gives "*Order to Customer with custId = id".
  /// </summary>
  private static string toString(UserDefRel rel) {
    java.lang.StringBuffer sb = new java.lang.StringBuffer();
    Relationship r = rel.getRel();
    sb.append(toString(r.getQtyFrom()));
    sb.append(r.getEntFrom().getEntityName());
    sb.append(" to ");
    sb.append(toString(r.getQtyTo()));
    sb.append(r.getEntTo().getEntityName());
    sb.append(" with ");
    EqConds conds = rel.getEqConds();
    for (int i = 0; i < conds.size(); i++) {
      if (i > 0) sb.append(" and ");
      EqCond cond = conds.get(i);
      sb.append(cond.getCol1().getKey());
      sb.append(" = ");
      sb.append(cond.getCol2().getKey());
    }
    return sb.ToString();
  }
  
//----------------------------------------------

  private static string toString(RelQty qtyFrom) {
    // Exactly-one prints as an empty string, so the entity name appears with no quantity prefix.
    if      (qtyFrom.isOne())      return "";
    else if (qtyFrom.isOneOrNone()) return "?";
    else if (qtyFrom.isMany())     return "*";
    else throw Err.errM(qtyFrom);
  }

  private static string toString(DatePart part) {
    if      (part.isYear())     return "year";
    else if (part.isQuarter())  return "quarter";
    else if (part.isMonth())    return "month";
    else if (part.isDayofyear())return "dayOfYear";
    else if (part.isDay())      return "day";
    else if (part.isWeek())     return "week";
    else if (part.isHour())     return "hour";
    else if (part.isMinute())   return "minute";
    else if (part.isSecond())   return "second";
    else if (part.isMilis())    return "millis";
    else throw Err.errM(part);
  }

  private static string toString(ParamDataType value) {
    // A list parameter prefixes "list of" to the simple type name, for example "list of int".
    return value.getList() ? "list of " + toString(value.getSimpleType()) : toString(value.getSimpleType());
  }

  /// <summary>
  /// Short type names for parameter declarations. These differ from how literal values of the type
  /// are printed in getString(DataType, string).
  /// </summary>
  public static string toString(DataType type) {
    if      (type.isInteger())  return "int";
    else if (type.isBoolean())  return "bool";
    else if (type.isDecimal())  return "dec";
    else if (type.isString())   return "str";
    else if (type.isDatetime()) return "dateTime";
    else if (type.isError())    return "error";
    else throw Err.errM(type);
  }

}
}
