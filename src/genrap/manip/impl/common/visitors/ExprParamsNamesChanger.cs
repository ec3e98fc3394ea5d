/*
 * Each public static change builds a private instance that holds only the two read-only
 * dictionaries and then calls the matching private overload, so every call starts fresh and shares
 * no state with other calls. The private overloads recurse down the tree by kind, each testing the
 * kind with an is method, unwrapping it with the matching as method and rebuilding it with create
 * or set methods. Kinds that hold no parameter names are returned as they are. An unknown kind
 * throws inconsistentSchema, and an error value or for-expression throws wrongData.
 */
using com.ms.vjsharp.lang;
using genrap.manip.intf.types;
using genrap.odl.helpers;
using genrap.odl.intf.types.expr;
using genrap.odl.intf.types.query;
using genrap.reportschema.document;
using ocean.common;

namespace genrap.manip.impl.common.visitors {
	/// <summary>
	/// Rebuilds an expression tree, renaming entity parameters through entNames and value
	/// parameters through valNames. A name that has no entry in the dictionary is kept as it is.
	/// </summary>
	public class ExprParamsNamesChanger {

		/// <summary>
		/// Used only when renaming parameter references held in an EnvRef, which reach here through
		/// attributes, links and identifier expressions.
		/// </summary>
		private readonly NamesDict entNames;

		/// <summary>
		/// Used only for value parameter expressions, so a name mapped only in entNames is never
		/// applied to a value parameter.
		/// </summary>
		private readonly NamesDict valNames;

		/// <summary>
		/// Private so that instances come only from the static entry points, which always pass both
		/// dictionaries.
		/// </summary>
		private ExprParamsNamesChanger(NamesDict entNames, NamesDict valNames) {
			this.entNames = entNames;
			this.valNames = valNames;
		}

		/// <summary>
		/// Rewrites only the query of the variable reference; the variable's own identifier is
		/// never looked up in either dictionary.
		/// </summary>
		public static genrap.reportschema.document.VarRef change(genrap.reportschema.document.VarRef expr, NamesDict entNames, NamesDict valNames) {
			ExprParamsNamesChanger _this = new ExprParamsNamesChanger(entNames, valNames);
			return _this.change(expr);
		}
		
		public static genrap.reportschema.document.Expr change(genrap.reportschema.document.Expr expr, NamesDict entNames, NamesDict valNames) {
			ExprParamsNamesChanger _this = new ExprParamsNamesChanger(entNames, valNames);
			return _this.change(expr);
		}
		
		public static ForExpr change(ForExpr expr, NamesDict entNames, NamesDict valNames) {
			ExprParamsNamesChanger _this = new ExprParamsNamesChanger(entNames, valNames);
			return _this.change(expr);
		}
		
		public static ValueExpr change(ValueExpr expr, NamesDict entNames, NamesDict valNames) {
			ExprParamsNamesChanger _this = new ExprParamsNamesChanger(entNames, valNames);
			return _this.change(expr);
		}
		
		public static IdentExpr change(IdentExpr expr, NamesDict entNames, NamesDict valNames) {
			ExprParamsNamesChanger _this = new ExprParamsNamesChanger(entNames, valNames);
			return _this.change(expr);
		}
		
		public static SortOrder change(SortOrder order, NamesDict entNames, NamesDict valNames) {
			ExprParamsNamesChanger _this = new ExprParamsNamesChanger(entNames, valNames);
			return _this.change(order);
		}
		
		private SortOrder change(SortOrder order) {
			ExprParamsNamesChanger _this = this;
			SortOrder value = SortOrder.EMPTY;
			// Builds a new order from EMPTY, so the input keeps its items and their sequence is
			// preserved.
			for(int i = 0 ;i < order.size() ;++i) {
				ValueExpr expr = order.get(i).getExpr();
				value = value.add(order.get(i).setExpr(_this.change(expr)));
			}
			return value;
		}

		private genrap.reportschema.document.Expr change(genrap.reportschema.document.Expr expr) {
			ExprParamsNamesChanger _this = this;
			return expr.setExpr(_this.change(expr.getExpr()));
		}

		private RSQueryVarRef change(RSQueryVarRef expr) {
			ExprParamsNamesChanger _this = this;
			return expr.setExpr(_this.change(expr.getExpr()));
		}
		
		private genrap.reportschema.document.VarRef change(genrap.reportschema.document.VarRef expr) {
			ExprParamsNamesChanger _this = this;
			return expr.setQuery(_this.change(expr.getQuery()));
		}
		
		/// <summary>
		/// Global and local kinds are unwrapped, rewritten and wrapped again in the same kind, so a
		/// global expression never turns into a local one.
		/// </summary>
		private ExprKind change(ExprKind expr) {
			ExprParamsNamesChanger _this = this;
			ExprKind kind;
			if (expr.isGlobal()) {
				kind = ExprKind.createGlobal(_this.change(expr.asGlobal()));
			}
			else if (expr.isLocal()) {
				kind = ExprKind.createLocal(_this.change(expr.asLocal()));
			}
			else if (expr.isError()) {
				// Error kinds are returned as they are, while error value expressions and error
				// for-expressions throw wrongData.
				kind = expr;
			}
			else {
				throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
			}
			return kind; 
		}
		
		/// <summary>
		/// Folio sums and wordy expressions carry inner expressions that may name parameters; page
		/// and row numbers, counts and even or odd row markers carry none, so they are returned as
		/// they are.
		/// </summary>
		private NewLocalExpr change(NewLocalExpr expr) {
			ExprParamsNamesChanger _this = this;
			NewLocalExpr value3;
			if (expr.isFolioSum()) {
				value3 = NewLocalExpr.createFolioSum(_this.change(expr.asFolioSum()));
			}
			else if (expr.isPageNr() || expr.isPagesCount() || expr.isRowNr() || expr.isRowsCount()) {
				value3 = expr;
			}
			else if (expr.isWordy()) {
				value3 = NewLocalExpr.createWordy(_this.change(expr.asWordy()));
			}
			else if (expr.isEvenRow() || expr.isOddRow()) {
				value3 = expr;
			}
			else {
				throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
			}
			return value3;
		}
		
		private NewFolioSum change(NewFolioSum expr) {
			ExprParamsNamesChanger _this = this;
			return expr.setExpr(_this.change(expr.getExpr()));
		}
		
		/// <summary>
		/// All three parts of the wordy expression are rewritten, which are the major text, the
		/// minor text and the value.
		/// </summary>
		private Wordy change(Wordy expr) {
			ExprParamsNamesChanger _this = this;
			return expr.setMajorText(_this.change(expr.getMajorText())).setMinorText(_this.change(expr.getMinorText())).setValue(_this.change(expr.getValue()));
		}
		
		/// <summary>
		/// Constants, empty values, special SQL, value references and expression references hold no
		/// parameter names and are returned as they are; the other kinds are rebuilt from their
		/// rewritten parts.
		/// </summary>
		private ValueExpr change(ValueExpr expr) {
			ExprParamsNamesChanger _this = this;
			ValueExpr result;
			if (expr.isAttribute()) {
				result = ValueExpr.createAttribute(_this.change(expr.asAttribute()));
			}
			else if (expr.isBinaryExpr()) {
				result = ValueExpr.createBinaryExpr(_this.change(expr.asBinaryExpr()));
			}
			else if (expr.isConstVal()) {
				result = expr;
			}
			else if (expr.isEmpty()) {
				result = expr;
			}
			else if (expr.isMultiExpr()) {
				result = ValueExpr.createMultiExpr(_this.change(expr.asMultiExpr()));
			}
			else if (expr.isSpecialSql()) {
				result = expr;
			}
			else if (expr.isUnary()) {
				result = ValueExpr.createUnary(_this.change(expr.asUnary()));
			}
			else if (expr.isValueRef()) {
				result = expr;
			}
			else if (expr.isParentheses()) {
				result = ValueExpr.createParentheses(_this.change(expr.asParentheses()));
			}
			else if (expr.isExprRef()) {
				result = expr;
			}
			else {
				// The error check runs only after every common kind has failed to match, and it
				// comes before the reference-based aggregation, exists and count kinds are tried.
				if (expr.isError()) {
					throw genrap.manip.impl.err.ManipErrors.wrongData();
				}
				if (expr.isAggregationWithRef()) {
					result = ValueExpr.createAggregationWithRef(_this.change(expr.asAggregationWithRef()));
				}
				else if (expr.isExistsWithRef()) {
					result = ValueExpr.createExistsWithRef(_this.change(expr.asExistsWithRef()));
				}
				else if (expr.isCountWithRef()) {
					result = ValueExpr.createCountWithRef(_this.change(expr.asCountWithRef()));
				}
				else {
					if (!expr.isValueParam()) {
						throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
					}
					// Only value parameters are renamed with valNames; entity parameters are
					// renamed through EnvRef with entNames.
					result = ValueExpr.createValueParam(_this.change(expr.asValueParam(), _this.valNames));
				}
			}
			return result;
		}
		
		private AggregationWithRefExpr change(AggregationWithRefExpr expr) {
			ExprParamsNamesChanger _this = this;
			// Both the aggregated expression and its iterator are rewritten, since either one may
			// refer to parameters.
			return expr.setExpr(_this.change(expr.getExpr())).setIter(_this.change(expr.getIter()));
		}
		
		/// <summary>
		/// A for-value given by reference is kept as it is, because only its name is held here; an
		/// inline for-expression is rewritten in full.
		/// </summary>
		private ForExprVal change(ForExprVal expr) {
			ExprParamsNamesChanger _this = this;
			ForExprVal value3;
			if (expr.isForExpr()) {
				value3 = ForExprVal.createForExpr(_this.change(expr.asForExpr()));
			}
			else {
				if (!expr.isRef()) {
					throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
				}
				value3 = expr;
			}
			return value3;
		}
		
		private UnaryValueExpr change(UnaryValueExpr expr) {
			ExprParamsNamesChanger _this = this;
			return expr.setExpr(_this.change(expr.getExpr()));
		}
		
		/// <summary>
		/// Rebuilds the list one item at a time from EMPTY, keeping the count and order, so three
		/// arguments give three rewritten arguments in the same places.
		/// </summary>
		private ValueExprs change(ValueExprs @params) {
			ExprParamsNamesChanger _this = this;
			ValueExprs value = ValueExprs.EMPTY;
			for(int i = 0 ;i < @params.size() ;i++) {
				value = value.add(_this.change(@params.get(i)));
			}
			return value;
		}
		
		private MultiValueExpr change(MultiValueExpr expr) {
			ExprParamsNamesChanger _this = this;
			return expr.setExprs(_this.change(expr.getExprs()));
		}
		
		/// <summary>
		/// Both the domain and the filter of the entity are rewritten, since either may name
		/// parameters.
		/// </summary>
		private ForEntity change(ForEntity expr) {
			ExprParamsNamesChanger _this = this;
			return expr.setDomain(_this.change(expr.getDomain())).setFilter(_this.change(expr.getFilter()));
		}

		/// <summary>
		/// With valNames mapping p1 to q1, a value parameter named p1 comes back as q1, while p2,
		/// which has no entry, stays p2.
		/// </summary>
		private string change(string name, NamesDict dict) {
			NameDictEntry nameDictEntry = dict.tryGet(name);
			// A null result from tryGet means there is no mapping, and the original name is kept.
			return ((nameDictEntry != null) ? nameDictEntry.getValue() : name);
		}

		/// <summary>
		/// An EnvRef that is neither a parameter nor a local reference raises Err.errM with that
		/// reference.
		/// </summary>
		private EnvRef change(EnvRef expr) {
			ExprParamsNamesChanger _this = this;
			EnvRef value3;
			if (expr.isParam()) {
				// Local references carry stack indexes rather than names, so only parameter
				// references are renamed.
				value3 = EnvRef.createParam(_this.change(expr.asParam(), _this.entNames));
			}
			else {
				if (!expr.isLocal() && !expr.isLocal()) {
					throw Err.errM(expr);
				}
				value3 = expr;
			}
			return value3;
		}
		
		/// <summary>
		/// Both operands are rewritten, E1 and then E2.
		/// </summary>
		private BinaryValueExpr change(BinaryValueExpr expr) {
			ExprParamsNamesChanger _this = this;
			return expr.setE1(_this.change(expr.getE1())).setE2(_this.change(expr.getE2()));
		}
		
		private AttrValueExpr change(AttrValueExpr expr) {
			ExprParamsNamesChanger _this = this;
			return expr.setEnvRef(_this.change(expr.getEnvRef()));
		}
		
		/// <summary>
		/// Entity, join, group-by and iter-group forms are each rewritten and wrapped in the same
		/// form. An error form throws wrongData, and any other form throws inconsistentSchema.
		/// </summary>
		private ForExpr change(ForExpr expr) {
			ExprParamsNamesChanger _this = this;
			ForExpr value3;
			if (expr.isForEntity()) {
				value3 = ForExpr.createForEntity(_this.change(expr.asForEntity()));
			}
			else if (expr.isForJoin()) {
				value3 = ForExpr.createForJoin(_this.change(expr.asForJoin()));
			}
			else if (expr.isGroupBy()) {
				value3 = ForExpr.createGroupBy(_this.change(expr.asGroupBy()));
			}
			else if (expr.isIterGroup()) {
				value3 = ForExpr.createIterGroup(_this.change(expr.asIterGroup()));
			}
			else {
				if (expr.isError()) {
					throw genrap.manip.impl.err.ManipErrors.wrongData();
				}
				throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
			}
			return value3;
		}
		
		/// <summary>
		/// Only the filter of an iter group is rewritten.
		/// </summary>
		private IterGroupExpr change(IterGroupExpr expr) {
			ExprParamsNamesChanger _this = this;
			return expr.setFilter(_this.change(expr.getFilter()));
		}
		
		/// <summary>
		/// Expression group items are rewritten; entity group items are kept as they are.
		/// </summary>
		private GroupItem change(GroupItem expr) {
			ExprParamsNamesChanger _this = this;
			GroupItem value3;
			if (expr.isExpr()) {
				value3 = GroupItem.createExpr(_this.change(expr.asExpr()));
			}
			else {
				if (!expr.isEntity()) {
					throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
				}
				value3 = expr;
			}
			return value3;
		}
		
		/// <summary>
		/// The filter, the group items and the iterator are rewritten in that order.
		/// </summary>
		private GroupByExpr change(GroupByExpr expr) {
			ExprParamsNamesChanger _this = this;
			return expr.setFilter(_this.change(expr.getFilter())).setGroupItems(_this.change(expr.getGroupItems())).setIter(_this.change(expr.getIter()));
		}
		
		private GroupByForExpr change(GroupByForExpr iter) {
			ExprParamsNamesChanger _this = this;
			// Converts to a general for-expression so the same renaming applies, then converts
			// back to the group-by form.
			return ForExprHelpers.toGroupByForExpr(_this.change(ForExprHelpers.toForExpr(iter)));
		}
		
		/// <summary>
		/// Unlike the list rebuilds that start from EMPTY, this loop updates the input list in
		/// place, index by index.
		/// </summary>
		private GroupItems change(GroupItems items) {
			ExprParamsNamesChanger _this = this;
			int i = 0;
			while (i < items.size()) {
				// put replaces the item at the same index, so the number of items and their order
				// stay the same.
				items = items.put(i, _this.change(items.get(i)));
				i++;
			}
			return items;
		}
		
		private ForEntities change(ForEntities entities) {
			ExprParamsNamesChanger _this = this;
			ForEntities value = ForEntities.EMPTY;
			for(int i = 0 ;i < entities.size() ;i++) {
				value = value.add(_this.change(entities.get(i)));
			}
			return value;
		}
		
		/// <summary>
		/// Only the condition of a where-domain is rewritten.
		/// </summary>
		private WhereDomain change(WhereDomain expr) {
			ExprParamsNamesChanger _this = this;
			return expr.setCondition(_this.change(expr.getCondition()));
		}
		
		/// <summary>
		/// The arguments of the user function are rewritten through the ValueExprs overload, so
		/// each argument keeps its position.
		/// </summary>
		private UserFunct change(UserFunct expr) {
			ExprParamsNamesChanger _this = this;
			return expr.setArgs(_this.change(expr.getArgs()));
		}
		
		/// <summary>
		/// Link, where and user-function domains are rewritten; the all domain holds no expression
		/// and is returned as it is.
		/// </summary>
		private DomainExpr change(DomainExpr expr) {
			ExprParamsNamesChanger _this = this;
			DomainExpr value3;
			if (expr.isLink()) {
				value3 = DomainExpr.createLink(_this.change(expr.asLink()));
			}
			else if (expr.isAll()) {
				value3 = expr;
			}
			else if (expr.isWhere()) {
				value3 = DomainExpr.createWhere(_this.change(expr.asWhere()));
			}
			else {
				if (!expr.isUserFunct()) {
					throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
				}
				value3 = DomainExpr.createUserFunct(_this.change(expr.asUserFunct()));
			}
			return value3;
		}
		
		/// <summary>
		/// The environment reference of a link is renamed with entNames when it is a parameter
		/// reference.
		/// </summary>
		private LinkExpr change(LinkExpr expr) {
			ExprParamsNamesChanger _this = this;
			return expr.setEnvRef(_this.change(expr.getEnvRef()));
		}
		
		/// <summary>
		/// Only the environment reference is rewritten, so parameter references are renamed with
		/// entNames, while local references keep their stack indexes.
		/// </summary>
		private IdentExpr change(IdentExpr expr) {
			ExprParamsNamesChanger _this = this;
			return expr.setEnvRef(_this.change(expr.getEnvRef()));
		}
	}
}
