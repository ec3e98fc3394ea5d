/*
 * Converts expression, query-expression and formatting trees from the genrap.fileformat model into
 * the matching genrap.fileformatold model, using one overloaded static map per type. Each
 * tagged-union input is tested with its is-predicates in a fixed order and rebuilt with the old
 * type's create factory, recursing into children, while leaf values such as texts, ids, keys and
 * indexes are passed across unchanged. A variant the old model cannot hold is either rejected by
 * throwing the exception that Err.errM builds, or, for certain unary, binary and multi-operand
 * operators, reported as null by a tryMap helper so that the value-expression mapper substitutes
 * an "UNKNOWN_EXPRESSION" reference instead. Query, entity and link-path pieces are handed to
 * MapperQuery and MapperLinks. The methods read only their arguments and keep no state, so they
 * can be called in any order.
 */
namespace genrap.fileformatold.mapper.helpers;

using ocean.common;
using ExprOld=genrap.fileformatold.types.document.Expr;
using ExprNew=genrap.fileformat.types.document.Expr;
using ExprKindOld=genrap.fileformatold.types.document.ExprKind;
using ExprKindNew=genrap.fileformat.types.document.ExprKind;
using ExprWithIdOld=genrap.fileformatold.types.document.ExprWithId;
using ExprWithIdNew=genrap.fileformat.types.document.ExprWithId;
using FormatExprOld=genrap.fileformatold.types.document.FormatExpr;
using FormatExprNew=genrap.fileformat.types.document.FormatExpr;
using FormatingOld=genrap.fileformatold.types.document.Formatting;
using FormatingNew=genrap.fileformat.types.document.Formatting;
using FormatKindOld=genrap.fileformatold.types.document.ExprFormat;
using FormatKindNew=genrap.fileformat.types.document.ExprFormat;
using BaseNumberOld=genrap.fileformatold.types.document.BaseNumberFormat;
using BaseNumberNew=genrap.fileformat.types.document.BaseNumberFormat;
using NumberOld=genrap.fileformatold.types.document.NumberFormat;
using NumberNew=genrap.fileformat.types.document.NumberFormat;
using PriceOld=genrap.fileformatold.types.document.PriceFormat;
using PriceNew=genrap.fileformat.types.document.PriceFormat;
using DateOld=genrap.fileformatold.types.document.DateFormat;
using DateNew=genrap.fileformat.types.document.DateFormat;
using CalendarKindOld=genrap.fileformatold.types.document.CalendarKind;
using CalendarKindNew=genrap.fileformat.types.document.CalendarKind;
using GroupingOld=genrap.fileformatold.types.document.GroupFormat;
using GroupingNew=genrap.fileformat.types.document.GroupFormat;
using NewGroup=genrap.fileformat.types.document.NewGroup;
using EnumOld=genrap.fileformatold.types.document.EnumFormat;
using EnumNew=genrap.fileformat.types.document.EnumFormat;
using EnumValuesOld=genrap.fileformatold.types.document.EnumValues;
using EnumValuesNew=genrap.fileformat.types.document.EnumValues;
using EnumValueOld=genrap.fileformatold.types.document.EnumValue;
using EnumValueNew=genrap.fileformat.types.document.EnumValue;
using EnumDefaultOld=genrap.fileformatold.types.document.EnumDefault;
using EnumDefaultNew=genrap.fileformat.types.document.EnumDefault;
using BreakSymbolFormatOld=genrap.fileformatold.types.document.BreakSymbolFormat;
using BreakSymbolFormatNew=genrap.fileformat.types.document.BreakSymbolFormat;
using NewLocalExprOld=genrap.fileformatold.types.document.NewLocalExpr;
using NewLocalExprNew=genrap.fileformat.types.document.NewLocalExpr;
using NewLocalExprKindOld=genrap.fileformatold.types.document.NewLocalExprKind;
using NewLocalExprKindNew=genrap.fileformat.types.document.NewLocalExprKind;
using WordyOld=genrap.fileformatold.types.document.Wordy;
using WordyNew=genrap.fileformat.types.document.Wordy;
using WordyLangOld=genrap.fileformatold.types.document.WordyLang;
using WordyLangNew=genrap.fileformat.types.document.WordyLang;
using NewFolioSumOld=genrap.fileformatold.types.document.NewFolioSum;
using NewFolioSumNew=genrap.fileformat.types.document.NewFolioSum;
using LocalExprOld=genrap.fileformatold.types.document.LocalExpr;
using LocalExprNew=genrap.fileformat.types.document.LocalExpr;
using LocalExprKindOld=genrap.fileformatold.types.document.LocalExprKind;
using LocalExprKindNew=genrap.fileformat.types.document.LocalExprKind;
using FolioSumOld=genrap.fileformatold.types.document.FolioSum;
using FolioSumNew=genrap.fileformat.types.document.FolioSum;
using FolioSumKindOld=genrap.fileformatold.types.document.FolioSumKind;
using FolioSumKindNew=genrap.fileformat.types.document.FolioSumKind;
using VarRefOld=genrap.fileformatold.types.document.VarRef;
using VarRefNewVersion=genrap.fileformat.types.document.VarRef;
using RSQueryVarRefOld=genrap.fileformatold.types.query.RSQueryVarRef;
using RSQueryVarRefNew=genrap.fileformat.types.query.RSQueryVarRef;
using ValueExprWithTextOld=genrap.fileformatold.types.query.ValueExprWithText;
using ValueExprWithTextNew=genrap.fileformat.types.expr.ValueExprWithText;
using ValueExprOld=genrap.fileformatold.types.query.ValueExpr;
using ValueExprNew=genrap.fileformat.types.expr.ValueExpr;
using ValueExprsOld=genrap.fileformatold.types.query.ValueExprs;
using ValueExprsNew=genrap.fileformat.types.expr.ValueExprs;
using AttrRefOld=genrap.fileformatold.types.erschema.AttrRef;
using AttrRefNew=genrap.fileformat.types.expr.AttrRef;
using FunctionRefOld=genrap.fileformatold.types.erschema.FunctionRef;
using FunctionRefNew=genrap.fileformat.types.expr.FunctionRef;
using LocalEnvRefOld=genrap.fileformatold.types.query.LocalEnvRef;
using LocalEnvRefNew=genrap.fileformat.types.expr.LocalEnvRef;
using AggrFunctionOld=genrap.fileformatold.types.query.AggrFunction;
using AggrFunctionNew=genrap.fileformat.types.expr.AggrFunction;
using UnaryOld=genrap.fileformatold.types.query.UnaryValueExpr;
using UnaryNew=genrap.fileformat.types.expr.UnaryValueExpr;
using BinaryOld=genrap.fileformatold.types.query.BinaryValueExpr;
using BinaryNew=genrap.fileformat.types.expr.BinaryValueExpr;
using MultiOld=genrap.fileformatold.types.query.MultiValueExpr;
using MultiNew=genrap.fileformat.types.expr.MultiValueExpr;
using MultiKindOld=genrap.fileformatold.types.query.MultiExprKind;
using MultiKindNew=genrap.fileformat.types.expr.MultiExprKind;
using BinaryExprKindOld=genrap.fileformatold.types.query.BinaryExprKind;
using BinaryExprKindNew=genrap.fileformat.types.expr.BinaryExprKind;
using UnaryExprKindOld=genrap.fileformatold.types.query.UnaryExprKind;
using UnaryExprKindNew=genrap.fileformat.types.expr.UnaryExprKind;
using CmpExprKindOld=genrap.fileformatold.types.query.CmpExprKind;
using CmpExprKindNew=genrap.fileformat.types.expr.CmpExprKind;
using ForExprOld=genrap.fileformatold.types.query.ForExpr;
using ForExprNew=genrap.fileformat.types.expr.ForExpr;
using DataTypeOld=genrap.fileformatold.types.datatypes.DataType;
using DataTypeNew=genrap.fileformat.types.datatypes.DataType;
using TypedValueOld=genrap.fileformatold.types.datatypes.TypedValue;
using TypedValueNew=genrap.fileformat.types.datatypes.TypedValue;
using AttrValueExprOld=genrap.fileformatold.types.query.AttrValueExpr;
using AttrValueExprNew=genrap.fileformat.types.expr.AttrValueExpr;
using AggregationExprOld=genrap.fileformatold.types.query.AggregationExpr;
using AggregationExprNew=genrap.fileformat.types.expr.AggregationExpr;
using CmpManyExprOld=genrap.fileformatold.types.query.CmpManyExpr;
using CmpManyExprNew=genrap.fileformat.types.expr.CmpManyExpr;
using GroupByExprOld=genrap.fileformatold.types.query.GroupByExpr;
using GroupByExprNew=genrap.fileformat.types.expr.GroupByExpr;
using AggregationWithRefExprOld=genrap.fileformatold.types.query.AggregationWithRefExpr;
using AggregationWithRefExprNew=genrap.fileformat.types.expr.AggregationWithRefExpr;
using CmpManyWithRefExprOld=genrap.fileformatold.types.query.CmpManyWithRefExpr;
using CmpManyWithRefExprNew=genrap.fileformat.types.expr.CmpManyWithRefExpr;
using ForEntitiesOld=genrap.fileformatold.types.query.ForEntities;
using ForEntitiesNew=genrap.fileformat.types.expr.ForEntities;
using GroupByForExprOld=genrap.fileformatold.types.query.GroupByForExpr;
using GroupByForExprNew=genrap.fileformat.types.expr.GroupByForExpr;
using ForEntityOld=genrap.fileformatold.types.query.ForEntity;
using ForEntityNew=genrap.fileformat.types.expr.ForEntity;
using DomainExprOld=genrap.fileformatold.types.query.DomainExpr;
using DomainExprNew=genrap.fileformat.types.expr.DomainExpr;
using UserFunctOld=genrap.fileformatold.types.query.UserFunct;
using UserFunctNew=genrap.fileformat.types.expr.UserFunct;
using WhereDomainOld=genrap.fileformatold.types.query.WhereDomain;
using WhereDomainNew=genrap.fileformat.types.expr.WhereDomain;
using LinkExprOld=genrap.fileformatold.types.query.LinkExpr;
using LinkExprNew=genrap.fileformat.types.expr.LinkExpr;
using GroupItemsOld=genrap.fileformatold.types.query.GroupItems;
using GroupItemsNew=genrap.fileformat.types.expr.GroupItems;
using GroupItemOld=genrap.fileformatold.types.query.GroupItem;
using GroupItemNew=genrap.fileformat.types.expr.GroupItem;
using IterGroupExprOld=genrap.fileformatold.types.query.IterGroupExpr;
using IterGroupExprNew=genrap.fileformat.types.expr.IterGroupExpr;
using CmpManyKindOld=genrap.fileformatold.types.query.CmpManyKind;
using CmpManyKindNew=genrap.fileformat.types.expr.CmpManyKind;
using ForExprValOld=genrap.fileformatold.types.query.ForExprVal;
using ForExprValNew=genrap.fileformat.types.expr.ForExprVal;
using DatePartOld=genrap.fileformatold.types.query.DatePart;
using DatePartNew=genrap.fileformat.types.expr.DatePart;


public partial class MapperExpression
{

    
    /// <summary>
    /// Top-level expression dispatch, tested in the order Global, Local, Error, ExprWithId. Global,
    /// Local and ExprWithId recurse into their payloads, Error's payload is passed to the old
    /// factory as it is, and any other variant ends in the throw.
    /// </summary>
    public static ExprOld
    map(
	ExprNew expr)
    {
	return expr.isGlobal() ? ExprOld.createGlobal(
	    map(expr.asGlobal())) : (expr.isLocal() ? ExprOld.createLocal(
	    map(expr.asLocal())) : (expr.isError() ? ExprOld.createError(
	    expr.asError()) : (expr.isExprWithId() ? ExprOld.createExprWithId(
	    map(expr.asExprWithId())) :
	    throw Err.errM(expr))));
    }

    
    /// <summary>
    /// The id is copied verbatim and only the wrapped expression is converted, so the same
    /// identifier appears in the old model.
    /// </summary>
    public static ExprWithIdOld
    map(
	ExprWithIdNew id)
    {
	    var res = ExprWithIdOld.create(
	    id.getId(),
	    map(id.getExpr()));
	return res;
    }

    /// <summary>
    /// Same dispatch as the top-level expression mapper, but only Global, Local and Error are
    /// recognized here; any other variant throws.
    /// </summary>
    public static ExprKindOld
    map(
	ExprKindNew expr)
    {
	return expr.isGlobal() ? ExprKindOld.createGlobal(
	    map(expr.asGlobal())) : (expr.isLocal() ? ExprKindOld.createLocal(
	    map(expr.asLocal())) : (expr.isError() ? ExprKindOld.createError(
	    expr.asError()) :
	    throw Err.errM(expr)));
    }
    
    /// <summary>
    /// Pairs the converted inner expression with its converted formatting; neither part is
    /// null-checked, so a null part fails inside the nested map call.
    /// </summary>
    public static FormatExprOld
    map(
	FormatExprNew expr)
    {
	    var res = FormatExprOld.create(
	    map(expr.getExpr()),
	    map(expr.getFormatting()));
	return res;
    }
    
    /// <summary>
    /// The text is copied verbatim and only the parsed expression is converted; nothing here checks
    /// that the two still agree.
    /// </summary>
    public static ValueExprWithTextOld
    map(
	ValueExprWithTextNew expr) {
	
	    var res = ValueExprWithTextOld.create(
	    expr.getText(),
	    map(expr.getExpr()));
	return res;
    }
    
    /// <summary>
    /// Null-tolerant entry for optional value expressions: null comes back as null instead of
    /// reaching map, which would dereference it.
    /// </summary>
    public static ValueExprOld
    tryMap(ValueExprNew exprOrNull) {
	
	return exprOrNull == null ? null :
	map(exprOrNull);
    }
    
    /// <summary>
    /// Only the attribute key is carried over, unchanged.
    /// </summary>
    public static AttrRefOld
    map(
	AttrRefNew @ref)
    {
	    var res =
	    AttrRefOld.create(
	    @ref.getKey());
	return res;
    }
    
    /// <summary>
    /// Both the stack index and the item index are copied as they are, with no range check.
    /// </summary>
    public static LocalEnvRefOld
    map(
	LocalEnvRefNew @ref)
    {
	    var res =
	    LocalEnvRefOld.create(
	    @ref.getStackIx(),
	    @ref.getItemIx());
	return res;
    }

    /// <summary>
    /// Only Sum, Avg, Max and Min are recognized; any other aggregate throws. Counting is not an
    /// aggregate function here but the separate Count variants of the value expression.
    /// </summary>
    public static AggrFunctionOld
    map(
	AggrFunctionNew aggrKind)
    {
	return aggrKind.isSum() ? AggrFunctionOld.createSum() :
	    (aggrKind.isAvg() ? AggrFunctionOld.createAvg() :
	    (aggrKind.isMax() ? AggrFunctionOld.createMax() :
	    (aggrKind.isMin() ? AggrFunctionOld.createMin() :
	    throw Err.errM(aggrKind))));
    }
    
    /// <summary>
    /// Central value-expression converter. Unlike the other dispatchers it does not throw for every
    /// unmatched case: empty expressions, hierarchy expressions and operators whose kind has no old
    /// counterpart all become the "UNKNOWN_EXPRESSION" reference returned at the end.
    /// </summary>
    public static ValueExprOld
    map(
	ValueExprNew expr)
    {
	// These locals receive the tryMap results so each condition can test for null and reuse the
	// converted value in the same statement.
	UnaryOld a;
	BinaryOld b;
	MultiOld c;
    
	// ConstVal, Parentheses and ValueParam are checked before the Empty gate, so they are
	// converted even if the Empty test would also hold for them.
	if (expr.isConstVal()) return ValueExprOld.createConstVal(
	    map(expr.asConstVal()));
	if (expr.isParentheses()) return ValueExprOld.createParentheses(
	    map(expr.asParentheses()));
	if (expr.isValueParam()) return ValueExprOld.createValueParam(
	    expr.asValueParam());
	// An empty expression skips every remaining check and drops straight to the placeholder
	// reference below rather than throwing.
	if (!expr.isEmpty())
	{
	    // Unary, binary and multi expressions are in an else-if chain, so when their tryMap
	    // returns null control skips the remaining variant checks and reaches the placeholder.
	    // Example: Pow(x, 2) has no old kind, tryMap(BinaryExprKindNew) returns null,
	    // tryMap(BinaryNew) returns null, and the result is ExprRef("UNKNOWN_EXPRESSION"). Inside
	    // Add(a, Pow(x, 2)) only the right operand becomes the placeholder, because map on E2
	    // returns it as an ordinary ValueExprOld.
	    if (expr.isUnary())
	    {
		if ((a = tryMap(expr.asUnary())) != null) return ValueExprOld.createUnary(
		    a);
	    }
	    else if (expr.isBinaryExpr())
	    {
		if ((b = tryMap(expr.asBinaryExpr())) != null) return ValueExprOld.createBinaryExpr(
		    b);
	    }
	    else if (expr.isMultiExpr())
	    {
		if ((c = tryMap(expr.asMultiExpr())) != null) return ValueExprOld.createMultiExpr(
		    c);
	    }
	    else
	    {
		// Remaining variants are tried one by one; ValueRef, ExprRef and SpecialSql pass their
		// payload across unchanged, the others recurse into their own map overloads.
		if (expr.isAttribute()) return ValueExprOld.createAttribute(
		    map(expr.asAttribute()));
		if (expr.isValueRef()) return ValueExprOld.createValueRef(
		    expr.asValueRef());
		if (expr.isValueRefExt()) return ValueExprOld.createValueRefExt(
		    map(expr.asValueRefExt()));
		if (expr.isAggregation()) return ValueExprOld.createAggregation(
		    map(expr.asAggregation()));
		if (expr.isCmpMany()) return ValueExprOld.createCmpMany(
		    map(expr.asCmpMany()));
		if (expr.isExists()) return ValueExprOld.createExists(
		    map(expr.asExists()));
		if (expr.isCount()) return ValueExprOld.createCount(
		    map(expr.asCount()));
		if (expr.isExprRef()) return ValueExprOld.createExprRef(
		    expr.asExprRef());
		// Error is rebuilt through the parameterless factory.
		if (expr.isError()) return ValueExprOld.createError();
		if (expr.isSpecialSql()) return ValueExprOld.createSpecialSql(
		    expr.asSpecialSql());
		if (expr.isForExpr()) return ValueExprOld.createForExpr(
		    map(expr.asForExpr()));
		if (expr.isAggregationWithRef()) return ValueExprOld.createAggregationWithRef(
		    map(expr.asAggregationWithRef()));
		if (expr.isCmpManyWithRef()) return ValueExprOld.createCmpManyWithRef(
		    map(expr.asCmpManyWithRef()));
		if (expr.isExistsWithRef()) return ValueExprOld.createExistsWithRef(
		    map(expr.asExistsWithRef()));
		if (expr.isCountWithRef()) return ValueExprOld.createCountWithRef(
		    map(expr.asCountWithRef()));
		// A hierarchy expression does not throw; like an unsupported operator it falls through to
		// the placeholder. Any variant still unmatched at this point throws.
		if (!expr.isHierarchyExpr()) throw Err.errM(expr);
	    }
	}
	// Placeholder used for every case above that the old model cannot express.
	return ValueExprOld.createExprRef("UNKNOWN_EXPRESSION");
    }
    
    /// <summary>
    /// IterGroup and Error are rebuilt without a payload, the other four variants recurse; anything
    /// else throws.
    /// </summary>
    public static ForExprOld
    map(
	ForExprNew iter)
    {
	return iter.isForEntity() ? ForExprOld.createForEntity(
	    map(iter.asForEntity())) : (iter.isForJoin() ? ForExprOld.createForJoin(
	    map(iter.asForJoin())) : (iter.isGroupBy() ? ForExprOld.createGroupBy(
	    map(iter.asGroupBy())) : (iter.isIterGroup() ? ForExprOld.createIterGroup() : (iter.isIterGroupExt() ? ForExprOld.createIterGroupExt(
	    map(iter.asIterGroupExt())) : (iter.isError() ? ForExprOld.createError() :
	    throw Err.errM(iter))))));
    }
    
    /// <summary>
    /// Only the function name is carried over, converted through its own map overload.
    /// </summary>
    public static FunctionRefOld
    map(
	FunctionRefNew @ref)
    {
	    var res =
	    FunctionRefOld.create(
	    @ref.getFn());
	return res;
    }

    
    /// <summary>
    /// Starts from EMPTY and reassigns the result of add for each element in index order; an input
    /// of size zero returns EMPTY itself.
    /// </summary>
    public static ValueExprsOld
    map(
	ValueExprsNew exprs)
    {
	var a = ValueExprsOld.EMPTY;
	for(
	int i
	    = 0;
	i < exprs.size();
	i++)
	{
	    a = a.add(
		    map(
		    exprs.get(
		    i)));
	}
	
	return a;
    }
    
    /// <summary>
    /// Twelve variants, six scalar types and their six list counterparts, each mapped one to one;
    /// any other type throws.
    /// </summary>
    public static DataTypeOld
    map(
	DataTypeNew type)
    {
	return type.isInteger() ? DataTypeOld.createInteger() :
	    (type.isBoolean() ? DataTypeOld.createBoolean() :
	    (type.isDecimal() ? DataTypeOld.createDecimal() :
	    (type.isString() ? DataTypeOld.createString() :
	    (type.isDatetime() ? DataTypeOld.createDatetime() :
	    (type.isError() ? DataTypeOld.createError() :
	    (type.isIntegerList() ? DataTypeOld.createIntegerList() :
	    (type.isBooleanList() ? DataTypeOld.createBooleanList() :
	    (type.isDecimalList() ? DataTypeOld.createDecimalList() :
	    (type.isStringList() ? DataTypeOld.createStringList() :
	    (type.isDatetimeList() ? DataTypeOld.createDatetimeList() :
	    (type.isErrorList() ? DataTypeOld.createErrorList() :
	    throw Err.errM(type))))))))))));
    }
    
    
    /// <summary>
    /// A formatting value is a format kind plus a break symbol, each converted by its own overload.
    /// </summary>
    static FormatingOld
    map(
	FormatingNew formatting) {
	
	return FormatingOld.create(map(formatting.getFormat()),map(formatting.getBreakSymbol()));
    }
    
    /// <summary>
    /// DatetimeNew is converted through the date-format overload, whereas DeprecatedDatetime's
    /// payload is copied unchanged. Number, Price, Percent and Enum payloads go through their own
    /// overloads; an unrecognized kind throws.
    /// </summary>
    static FormatKindOld
    map(
	FormatKindNew format)
    {
	return format.isPlain() ? FormatKindOld.createPlain() :
	    (format.isDatetimeNew() ? FormatKindOld.createDatetimeNew(
	    map(format.asDatetimeNew())) :
	    (format.isDeprecatedDatetime() ? FormatKindOld.createDeprecatedDatetime(
	    format.asDeprecatedDatetime()) :
	    (format.isNumber() ? FormatKindOld.createNumber(
	    map(format.asNumber())) :
	    (format.isPrice() ? FormatKindOld.createPrice(
	    map(format.asPrice())) :
	    (format.isPercent() ? FormatKindOld.createPercent(
	    map(format.asPercent())) :
	    (format.isEnum() ? FormatKindOld.createEnum(
	    map(format.asEnum())) :
	    throw Err.errM(format)))))));
    }
    
	/// <summary>
	/// The datetime pattern is copied as is; the calendar and the digit script are converted.
	/// </summary>
	private static DateOld
	map(
	    DateNew format) {
	    
	    return DateOld.create(format.getDatetime(),map(format.getCalendar()),map(format.getNumberFormat()));
	}
    
    /// <summary>
    /// Only Gregorian and Persian calendars are recognized; any other throws.
    /// </summary>
    private static CalendarKindOld
    map(
	CalendarKindNew calendar)
    {
	return calendar.isGregorian() ? CalendarKindOld.createGregorian() :
	    (calendar.isPersian() ? CalendarKindOld.createPersian() :
	    throw Err.errM(calendar));
    }
	
	
	/// <summary>
	/// The currency value is copied verbatim and only the numeric formatting is converted.
	/// </summary>
	private static PriceOld
	map(
	    PriceNew format) {
	    
	    return PriceOld.create(format.getCurency(),map(format.getNumer()));
	}
	
	/// <summary>
	/// Digit separator and digits-after-separator are copied without range checks; grouping and
	/// digit script are converted by their overloads.
	/// </summary>
	private static BaseNumberOld
	map(
	    BaseNumberNew format) {
	    
	    return BaseNumberOld.create(
	    format.getDigtSep(),format.getDigtsAfterSep(),
	    map(format.getGrouping()),map(format.getNumberFormat()));
	}
	
	/// <summary>
	/// Three digit scripts are recognized; any other throws.
	/// </summary>
	private static NumberOld
	map(
	    NumberNew numberFormat)
	{
	    return numberFormat.isEuropean() ? NumberOld.createEuropean() :
		(numberFormat.isArabicIndic() ? NumberOld.createArabicIndic() :
		(numberFormat.isEasternArabicIndic() ? NumberOld.createEasternArabicIndic() :
		throw Err.errM(numberFormat)));
	}
	
	/// <summary>
	/// None and Group map directly and UnknownVariant is rejected explicitly before the NewGroup
	/// test. A NewGroup of 0 collapses to None, and any other value becomes a plain Group:
	/// NewGroup(3) gives Group(3), NewGroup(0) gives None.
	/// </summary>
	private static GroupingOld
	map(
	    GroupingNew grouping) {
	    
	    // Holds the NewGroup so its group value can be read both for the zero test and for the
	    // Group factory.
	    NewGroup a;
	    
	    return
	    grouping.isNone() ? GroupingOld.createNone() :
		(grouping.isGroup() ? GroupingOld.createGroup(
		grouping.asGroup()) : (grouping.isUnknownVariant() ? throw Err.errM(
		grouping) : (grouping.isNewGroup() ? ((a = grouping.asNewGroup()).getGroup() == 0 ? GroupingOld.createNone() :
		GroupingOld.createGroup(
		a.getGroup())) :
		throw Err.errM(
		grouping))));
	}
	
	/// <summary>
	/// An enum format is its value table plus its default, each converted separately.
	/// </summary>
	private static EnumOld
	map(
	    EnumNew format) {
	    
	    return EnumOld.create(map(format.getValues()),map(format.getDefaultValue()));
	}
	
	/// <summary>
	/// Builds the old table by put, starting from EMPTY, in the order getAll yields the values.
	/// </summary>
	private static EnumValuesOld
	map(
	    EnumValuesNew values) {
	    
	    var res = EnumValuesOld.EMPTY;
	    foreach (EnumValueNew val in values.getAll()) {
		// Err.errN is called on each value before it is converted.
		Err.errN(
		val);
		res = res.put(
		    map(val));
	    }
	    return res;
	}
	
	/// <summary>
	/// Key and value are copied unchanged.
	/// </summary>
	private static EnumValueOld
	map(
	    EnumValueNew val) {
	    
		var res = EnumValueOld.create(
		val.getKey(),
		val.getValue());
	    return res;
	}
	
	/// <summary>
	/// None maps to None and Value carries its payload across unchanged; anything else throws.
	/// </summary>
	private static EnumDefaultOld
	map(
	    EnumDefaultNew defaultValue) {
	    
	    return
	    defaultValue.isNone() ? EnumDefaultOld.createNone() :
		(defaultValue.isValue() ? EnumDefaultOld.createValue(
		defaultValue.asValue()) :
		throw Err.errM(
		defaultValue));
	}
	
	/// <summary>
	/// None and Default have no payload; Define copies its symbol as is. Any other variant throws.
	/// </summary>
	private static BreakSymbolFormatOld
	map(
	    BreakSymbolFormatNew breakSymbol) {
	    
	    return
	    breakSymbol.isNone() ? BreakSymbolFormatOld.createNone() :
		(breakSymbol.isDefault() ? BreakSymbolFormatOld.createDefault() :
		(breakSymbol.isDefine() ? BreakSymbolFormatOld.createDefine(
		breakSymbol.asDefine()) :
		throw Err.errM(
		breakSymbol)));
	}
	
	/// <summary>
	/// The display text is copied and only the kind is converted.
	/// </summary>
	private static NewLocalExprOld
	map(
	    NewLocalExprNew expr) {
	    
		var res = NewLocalExprOld.create(
		expr.getText(),
		map(expr.getKind()));
	    return res;
	}
	
	/// <summary>
	/// Eight kinds are recognized: FolioSum and Wordy recurse into their payloads, the six page,
	/// row and parity kinds are payload-free. Any other kind throws.
	/// </summary>
	private static NewLocalExprKindOld
	map(
	    NewLocalExprKindNew kind) {
	    
	    return
	    kind.isFolioSum() ? NewLocalExprKindOld.createFolioSum(
		map(kind.asFolioSum())) :
		(kind.isPageNr() ? NewLocalExprKindOld.createPageNr() :
		(kind.isPagesCount() ? NewLocalExprKindOld.createPagesCount() :
		(kind.isRowNr() ? NewLocalExprKindOld.createRowNr() :
		(kind.isRowsCount() ? NewLocalExprKindOld.createRowsCount() :
		(kind.isWordy() ? NewLocalExprKindOld.createWordy(
		map(kind.asWordy())) :
		(kind.isEvenRow() ? NewLocalExprKindOld.createEvenRow() : (kind.isOddRow() ? NewLocalExprKindOld.createOddRow() :
		throw Err.errM(
		kind))))))));
	}
	
	/// <summary>
	/// Value, major text and minor text go through their overloads. The format text is passed as
	/// returned by tryGetFormatText, null included, and the language is optional, so it goes
	/// through the null-tolerant tryMap.
	/// </summary>
	private static WordyOld
	map(
	    WordyNew wordy) {
	    
		var res = WordyOld.create(
		map(wordy.getValue()),
		map(wordy.getMajorText()),
		map(wordy.getMinorText()),
		wordy.tryGetFormatText(),
		tryMap(wordy.tryGetTextLang()));
	    return res;
	}
	
	
	/// <summary>
	/// A null language stays null; otherwise only Pl, En, Fr and De are recognized and any other
	/// value throws.
	/// </summary>
	private static WordyLangOld
	tryMap(
	    WordyLangNew langOrNull)
	{
	    return langOrNull == null ? null :
		langOrNull.isPl() ? WordyLangOld.createPl() :
		(langOrNull.isEn() ? WordyLangOld.createEn() :
		(langOrNull.isFr() ? WordyLangOld.createFr() :
		(langOrNull.isDe() ? WordyLangOld.createDe() :
		throw Err.errM(
		langOrNull))));
	}
	
	/// <summary>
	/// The summed expression and the sum kind are converted separately.
	/// </summary>
	private static NewFolioSumOld
	map(
	    NewFolioSumNew sum) {
	    
	    return NewFolioSumOld.create(map(sum.getExpr()),map(sum.getKind()));
	}
	
	/// <summary>
	/// The display text is copied and only the kind is converted.
	/// </summary>
	private static LocalExprOld
	map(
	    LocalExprNew expr) {
	    
		var res = LocalExprOld.create(
		expr.getText(),
		map(expr.getKind()));
	    return res;
	}
	
	/// <summary>
	/// Only five kinds are recognized here (FolioSum, PageNr, PagesCount, RowNr, RowsCount); any
	/// other kind throws.
	/// </summary>
	private static LocalExprKindOld
	map(
	    LocalExprKindNew kind) {
	    
	    return
	    kind.isFolioSum() ? LocalExprKindOld.createFolioSum(
		map(kind.asFolioSum())) :
		(kind.isPageNr() ? LocalExprKindOld.createPageNr() :
		(kind.isPagesCount() ? LocalExprKindOld.createPagesCount() :
		(kind.isRowNr() ? LocalExprKindOld.createRowNr() :
		(kind.isRowsCount() ? LocalExprKindOld.createRowsCount() :
		throw Err.errM(
		kind)))));
	}
	
	/// <summary>
	/// Same shape as the NewFolioSum converter: expression plus kind.
	/// </summary>
	private static FolioSumOld
	map(
	    FolioSumNew sum) {
	    
	    return FolioSumOld.create(map(sum.getExpr()),map(sum.getKind()));
	}
	
	/// <summary>
	/// Three page scopes are recognized; any other throws.
	/// </summary>
	private static FolioSumKindOld
	map(
	    FolioSumKindNew kind) {
	    
	    return
	    kind.isCurPage() ? FolioSumKindOld.createCurPage() :
		(kind.isBeforePage() ? FolioSumKindOld.createBeforePage() :
		(kind.isBeforeNextPage() ? FolioSumKindOld.createBeforeNextPage() :
		throw Err.errM(
		kind)));
	}
	
	
	/// <summary>
	/// The identifier is copied and the attached query is converted.
	/// </summary>
	private static VarRefOld
	map(
	    VarRefNewVersion @ref) {
	    
	    return VarRefOld.create(@ref.getIdent(),map(@ref.getQuery()));
	}
	
	/// <summary>
	/// Only the query's expression is converted and rewrapped.
	/// </summary>
	private static RSQueryVarRefOld
	map(
	    RSQueryVarRefNew query) {
	    
	    return RSQueryVarRefOld.create(map(query.getExpr()));
	}
	
    /// <summary>
    /// The environment reference is converted by MapperQuery and the link path by MapperLinks,
    /// while the attribute reference and its data type use overloads here.
    /// </summary>
    private static AttrValueExprOld map(
	    AttrValueExprNew expr) {
	
	return AttrValueExprOld.create(
	MapperQuery.map(expr.getEnvRef()),map(expr.getAttrRef())
	,MapperLinks.map(
	expr.getLinkPath()),
	map(expr.getType()));
    }
    
	
	/// <summary>
	/// Iterator, aggregated expression and aggregate function are each converted by their own
	/// overload.
	/// </summary>
	static AggregationExprOld
	map(
	    AggregationExprNew expr) {
	    
	    return
	    AggregationExprOld.create(
	    map(expr.getIter()),
	    map(expr.getExpr()),
	    map(expr.getAggrFunc()));
	}
	
	/// <summary>
	/// Five parts are converted: compared value, iterator, inner expression, comparison operator
	/// and the All/Any kind. The MapperExpression qualifier resolves to this same overload set.
	/// </summary>
	static CmpManyExprOld
	map(
	    CmpManyExprNew expr) {
	    
	    return CmpManyExprOld.create(MapperExpression.map(expr.getValueExpr()),map(expr.getIter()),map(expr.getExpr()),map(expr.getCmpKind()),map(expr.getKind()));
	}
	
	/// <summary>
	/// Starts from EMPTY and adds each converted entity in index order; an empty input returns
	/// EMPTY.
	/// </summary>
	private static ForEntitiesOld
	map(
	    ForEntitiesNew entities) {
	    
	    var res = ForEntitiesOld.EMPTY;
	for(
	    int i
		= 0;
	    i < entities.size();
	    i++)
	    {
		res = res.add(
			map(
			entities.get(
			i)));
	    }
	    
	    return res;
	}
	/// <summary>
	/// Only the extended iterator is optional and goes through the null-tolerant tryMap; the
	/// iterator, group, group items and filter are converted directly.
	/// </summary>
	private static GroupByExprOld
	map(
	    GroupByExprNew expr) {
	    
		var res = GroupByExprOld.create(
		map(expr.getIter()),
		tryMap(expr.tryGetIterExt()),
		map(expr.getGroup()),
		map(expr.getGroupItems()),
		map(expr.getFilter()));
	    return res;
	}
	
	/// <summary>
	/// A missing extended iterator stays null instead of reaching map.
	/// </summary>
	private static GroupByForExprOld
	tryMap(
	    GroupByForExprNew exprOrNull)
	{
	    return exprOrNull == null ? null :
		map(exprOrNull);
	}
	/// <summary>
	/// Only ForEntity and IterGroupExt are recognized; any other variant throws.
	/// </summary>
	private static GroupByForExprOld
	map(
	    GroupByForExprNew expr)
	{
	    return expr.isForEntity() ? GroupByForExprOld.createForEntity(
		map(expr.asForEntity())) :
		(expr.isIterGroupExt() ? GroupByForExprOld.createIterGroupExt(
		map(expr.asIterGroupExt())) :
		throw Err.errM(
		expr));
	}
	
	/// <summary>
	/// Domain and filter are converted separately.
	/// </summary>
	private static ForEntityOld
	map(
	    ForEntityNew iter) {
	    
	    return ForEntityOld.create(
	    map(iter.getDomain()),
	    map(iter.getFilter()));
	}
	
	/// <summary>
	/// Link, Where and UserFunct recurse here, All delegates its payload to MapperQuery, and any
	/// other domain throws.
	/// </summary>
	private static DomainExprOld
	map(
	    DomainExprNew domain)
	{
	    return domain.isLink() ? DomainExprOld.createLink(
		map(domain.asLink())) :
		(domain.isAll() ? DomainExprOld.createAll(
		MapperQuery.map(domain.asAll())) :
		(domain.isWhere() ? DomainExprOld.createWhere(
		map(domain.asWhere())) : (domain.isUserFunct() ? DomainExprOld.createUserFunct(
		map(domain.asUserFunct())) :
		throw Err.errM(
		domain))));
	}
	
	/// <summary>
	/// The function name and argument list are converted separately.
	/// </summary>
	private static UserFunctOld
	map(
	    UserFunctNew funct) {
	    
	    return UserFunctOld.create(
	    map(funct.getName()),
	    map(funct.getArgs()));
	}
	
	
	/// <summary>
	/// The entity is converted by MapperQuery and the condition by the value-expression converter.
	/// </summary>
	private static WhereDomainOld
	map(
	    WhereDomainNew domain) {
	    
	    return WhereDomainOld.create(
	    MapperQuery.map(domain.getEntity()),
	    map(domain.getCondition()));
	}
	
	/// <summary>
	/// Both parts are delegated: the environment reference to MapperQuery and the link path to
	/// MapperLinks.
	/// </summary>
	private static LinkExprOld
	map(
	    LinkExprNew expr) {
	    
	    return LinkExprOld.create(
	    MapperQuery.map(expr.getEnvRef()),
	    MapperLinks.map(expr.getLinkPath()));
	}
	/// <summary>
	/// Starts from EMPTY and adds each converted item in index order; an empty input returns EMPTY.
	/// </summary>
	private static GroupItemsOld
	map(
	    GroupItemsNew groupItems) {
	    
	    var res = GroupItemsOld.EMPTY;
	for(
	    int i
		= 0;
	    i < groupItems.size();
	    i++)
	    {
		res = res.add(
			map(
			groupItems.get(
			i)));
	    }
	    
	    return res;
	}
	
	/// <summary>
	/// An expression item recurses here, an entity item goes to MapperLinks, and any other item
	/// throws.
	/// </summary>
	private static GroupItemOld
	map(
	    GroupItemNew item) {
	    
	    return item.isExpr() ? GroupItemOld.createExpr(
		map(item.asExpr())) :
		(item.isEntity() ? GroupItemOld.createEntity(
		MapperLinks.map(item.asEntity())) :
		throw Err.errM(
		item));
	}

	/// <summary>
	/// The group reference is copied unchanged; only the filter is converted.
	/// </summary>
	private static IterGroupExprOld
	map(
	    IterGroupExprNew expr) {
	    
	    return IterGroupExprOld.create(
	    expr.getRef(),map(expr.getFilter()));
	}
	
	/// <summary>
	/// Same three parts as the plain aggregation converter: iterator, expression and aggregate
	/// function.
	/// </summary>
	private static AggregationWithRefExprOld map(
	    AggregationWithRefExprNew expr) {
	    
	    return AggregationWithRefExprOld.create(
	    map(expr.getIter()),map(expr.getExpr()),
	    map(expr.getAggrFunc()));
	}
	/// <summary>
	/// Same five parts as the plain CmpMany converter, each converted by its overload.
	/// </summary>
	private static CmpManyWithRefExprOld
	map(
	    CmpManyWithRefExprNew expr) {
	    
	    return
	    CmpManyWithRefExprOld.create(
			map(expr.getValueExpr()),
			map(expr.getIter()),
			map(expr.getExpr()),
			map(expr.getCmpKind()),
			map(expr.getKind()));
	}
	
	
	/// <summary>
	/// Only All and Any are recognized; any other throws.
	/// </summary>
	private static CmpManyKindOld
	map(
	    CmpManyKindNew kind)
	{
	    return kind.isAll() ? CmpManyKindOld.createAll() :
		(kind.isAny() ? CmpManyKindOld.createAny() :
		throw Err.errM(
		kind));
	}

	/// <summary>
	/// ForExpr recurses, Ref copies its payload as is, and any other variant throws.
	/// </summary>
	private static ForExprValOld
	map(
	    ForExprValNew val) {
	    
	    return val.isForExpr() ? ForExprValOld.createForExpr(
		map(val.asForExpr())) :
		(val.isRef() ? ForExprValOld.createRef(
		val.asRef()) :
		throw Err.errM(
		val));
	}

	/// <summary>
	/// The kind is converted first, and the operands are converted only if that succeeds; an
	/// unsupported kind returns null before any operand is touched.
	/// </summary>
	private static MultiOld
	tryMap(
	    MultiNew expr) {
	    
	    MultiKindOld kind;
	    
	    return (kind
		    =
		  tryMap(
		expr.getKind()))!=null ? MultiOld.create(
		map(expr.getExprs()),kind) :
		null;
	}
	
	
	
	/// <summary>
	/// Nine kinds map one to one, UserFunc recursing into its function reference. Replace, Lpad and
	/// Rpad have no old counterpart and return null, which becomes the placeholder in the
	/// value-expression converter; any other kind throws.
	/// </summary>
	private static MultiKindOld
	tryMap(
	    MultiKindNew kind)
	{
	    return
	    kind.isSubstring() ? MultiKindOld.createSubstring() :
		(kind.isInList() ? MultiKindOld.createInList() :
		(kind.isIfElse() ? MultiKindOld.createIfElse() :
		(kind.isUserFunc() ? MultiKindOld.createUserFunc(
		map(kind.asUserFunc())) :
		(kind.isToday() ? MultiKindOld.createToday() :
		(kind.isCreateDate() ? MultiKindOld.createCreateDate() :
		(kind.isCreateTime() ? MultiKindOld.createCreateTime() :
		(kind.isStrCat() ? MultiKindOld.createStrCat() :
		(kind.isInfixStrCat() ? MultiKindOld.createInfixStrCat() :
		kind.isReplace() || kind.isLpad() || kind.isRpad() ? (MultiKindOld) null :
		throw Err.errM(
		kind)))))))));
	}
	
	/// <summary>
	/// Converts the kind first and both operands only when the kind is supported; otherwise it
	/// returns null.
	/// </summary>
	private static BinaryOld
	tryMap(
	    BinaryNew expr) {
	    
	    BinaryExprKindOld kind;
	    
	    return (kind
		    =
		  tryMap(
		expr.getKind()))!=null ? BinaryOld.create(
		map(expr.getE1()),
		map(expr.getE2()),kind) :
		null;
	}
	
	
	
	/// <summary>
	/// Fourteen kinds map, with Cmp, DateDiff and DateAdd recursing into their payloads. Pow, Log,
	/// Root, Mod, Divide, Minimum, Maximum and Extract return null (Divide is a separate variant
	/// from Div, which does map); any other kind throws.
	/// </summary>
	private static BinaryExprKindOld
	tryMap(
	    BinaryExprKindNew kind)
	{
	    return
	    kind.isAdd() ? BinaryExprKindOld.createAdd() :
		(kind.isSub() ? BinaryExprKindOld.createSub() :
		(kind.isMul() ? BinaryExprKindOld.createMul() :
		(kind.isDiv() ? BinaryExprKindOld.createDiv() :
		(kind.isAnd() ? BinaryExprKindOld.createAnd() :
		(kind.isOr() ? BinaryExprKindOld.createOr() :
		(kind.isNvl() ? BinaryExprKindOld.createNvl() :
		(kind.isCmp() ? BinaryExprKindOld.createCmp(
		map(kind.asCmp())) :
		(kind.isStrCat() ? BinaryExprKindOld.createStrCat() :
		(kind.isStrPrefix() ? BinaryExprKindOld.createStrPrefix() :
		(kind.isStrSuffix() ? BinaryExprKindOld.createStrSuffix() :
		(kind.isStrPos() ? BinaryExprKindOld.createStrPos() :
		(kind.isDateDiff() ? BinaryExprKindOld.createDateDiff(
		map(kind.asDateDiff())) :
		(kind.isDateAdd() ? BinaryExprKindOld.createDateAdd(
		map(kind.asDateAdd())) :
		kind.isPow() || kind.isLog() || kind.isRoot() || kind.isMod() || kind.isDivide() || kind.isMinimum() || kind.isMaximum()
		|| kind.isExtract() ? (BinaryExprKindOld) null :
		throw Err.errM(
		kind))))))))))))));
	}
	
	/// <summary>
	/// Six comparison operators map one to one; any other throws.
	/// </summary>
	private static CmpExprKindOld
	map(
	    CmpExprKindNew kind)
	{
	    return
	    kind.isEq() ? CmpExprKindOld.createEq() :
		(kind.isNeq() ? CmpExprKindOld.createNeq() :
		(kind.isGt() ? CmpExprKindOld.createGt() :
		(kind.isLt() ? CmpExprKindOld.createLt() :
		(kind.isGeq() ? CmpExprKindOld.createGeq() :
		(kind.isLeq() ? CmpExprKindOld.createLeq() :
		throw Err.errM(
		kind))))));
	}
	
	/// <summary>
	/// Converts the kind first and the operand only when the kind is supported; otherwise it
	/// returns null.
	/// </summary>
	private static UnaryOld
	tryMap(
	    UnaryNew expr) {
	    
	    UnaryExprKindOld kind;
	    
	    return (kind
		    =
		  tryMap(
		expr.getKind()))!=null ? UnaryOld.create(
		map(expr.getExpr()),kind) :
		null;
	}
	
	
	
	/// <summary>
	/// Eleven kinds map, DatePart recursing into its unit. The twenty-one math and string kinds
	/// listed last return null and end as the placeholder, and any other kind throws.
	/// </summary>
	private static UnaryExprKindOld
	tryMap(
	    UnaryExprKindNew kind)
	{
	    return
	    kind.isNeg() ? UnaryExprKindOld.createNeg() :
		(kind.isNot() ? UnaryExprKindOld.createNot() :
		(kind.isStrLen() ? UnaryExprKindOld.createStrLen() :
		(kind.isToString() ? UnaryExprKindOld.createToString() :
		(kind.isRound() ? UnaryExprKindOld.createRound() : (kind.isToDecimal() ? UnaryExprKindOld.createToDecimal() :
		(kind.isToInteger() ? UnaryExprKindOld.createToInteger() :
		(kind.isDatePart() ? UnaryExprKindOld.createDatePart(
		map(kind.asDatePart())) :
		(kind.isIsNull() ? UnaryExprKindOld.createIsNull() :
		(kind.isExtractDate() ? UnaryExprKindOld.createExtractDate() : (kind.isExtractTime() ? UnaryExprKindOld.createExtractTime() :
		kind.isSqr() || kind.isCube() || kind.isExp() || kind.isAbs() || kind.isLn() || kind.isLog2() || kind.isLog10() || kind.isSqrt() || kind.isCbrt() || kind.isSign() || kind.isSin() || kind.isCos() || kind.isTan() || kind.isCot() || kind.isToDegrees() || kind.isToRadians() || kind.isTrim() || kind.isLower() || kind.isUpper() || kind.isFloor() || kind.isCeil()
		? (UnaryExprKindOld) null : throw Err.errM(
		kind)))))))))));
	}
	
	/// <summary>
	/// Ten date units map one to one; any other throws, with the part passed to Err.errM as object.
	/// </summary>
	private static DatePartOld map(DatePartNew part) {
        return part.isYear() ? DatePartOld.createYear() : (part.isQuarter() ? DatePartOld.createQuarter() : (part.isMonth() ? DatePartOld.createMonth() : (part.isDayofyear() ? DatePartOld.createDayofyear() : (part.isDay() ? DatePartOld.createDay() : (part.isWeek() ? DatePartOld.createWeek() : (part.isHour() ? DatePartOld.createHour() : (part.isMinute() ? DatePartOld.createMinute() : (part.isSecond() ? DatePartOld.createSecond() : (part.isMilis() ? DatePartOld.createMilis() : throw Err.errM((object)part))))))))));
    }
    
    /// <summary>
    /// The raw value from tryGetValue is passed through unchanged, null included; only the data
    /// type is converted.
    /// </summary>
    private static TypedValueOld map(
	    TypedValueNew value) {
	
	return TypedValueOld.create(value.tryGetValue(),map(value.getType()));
    }
    
}
