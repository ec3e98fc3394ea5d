/*
 * Classifies expression-tree nodes and operator kinds for filter logic. Each tryAs method checks
 * its argument against a fixed list of known variants. It returns the narrowed view for the wanted
 * variant and null for any other listed variant. A variant in neither list throws through Err, so
 * a new variant in these types makes these methods throw until it is added to a list. Most of the
 * boolean predicates either narrow through tryAsCmp, giving false for non-comparison operators, or
 * compare with eq against a freshly created kind. The constant checks compare an expression with
 * static constant expressions built once when the class is first used.
 */
using ocean.common;
using genrap.odl.intf.types.datatypes;
using genrap.odl.intf.types.expr;

namespace genrap.logic.impl.filter
{
	public class ValueExprHelper
	{
		/// <summary>
		/// Shared constants used only as comparison targets for eq in isTrueExpr and isConstZero;
		/// nothing here modifies them.
		/// </summary>
		private static readonly ValueExpr TRUE = ValueExpr.createConstVal( Cnst.createBool( true ) );
		/// <summary>
		/// A decimal zero and an integer zero are both kept, because isConstZero tests its argument
		/// against each of them in turn.
		/// </summary>
		private static readonly ValueExpr DECIMAL_ZERO = ValueExpr.createConstVal( Cnst.createDecimal( Decimal.fromLong( 0 ) ) );
		private static readonly ValueExpr INTEGER_ZERO = ValueExpr.createConstVal( Cnst.createInteger( 0 ) );

		/// <summary>
		/// Returns the binary view for a binary node and null for each of the listed non-binary
		/// node kinds.
		/// </summary>
		public static BinaryValueExpr tryAsBinary( ValueExpr expr )
		{
			if ( expr.isBinaryExpr() )
			{
				return expr.asBinaryExpr();
			}
			else if ( expr.isConstVal() || expr.isParentheses() || expr.isValueParam() || expr.isUnary() ||
					  expr.isMultiExpr() || expr.isAttribute() || expr.isValueRef() || expr.isExprRef() ||
					  expr.isSpecialSql() || expr.isAggregationWithRef() || 
					  expr.isExistsWithRef() || expr.isCountWithRef() ||
					  expr.isError() || expr.isEmpty() )
			{
				return null;
			}
			else
			{
				// Reached only by a node kind that appears in neither branch.
				throw Err.err();
			}
		}

		/// <summary>
		/// Compares expr with the shared TRUE constant through eq; expr is not evaluated.
		/// </summary>
		public static bool isTrueExpr( ValueExpr expr )
		{
			return expr.eq( TRUE );
		}

		/// <summary>
		/// Arithmetic, logical, string, date and math operators give null, comparison kinds give
		/// their CmpExprKind view, and any other kind throws with the kind attached.
		/// </summary>
		public static CmpExprKind tryAsCmp( BinaryExprKind kind )
		{
			if ( kind.isAdd() || kind.isSub() || kind.isMul() || kind.isDiv() || kind.isOr() || kind.isNvl() || kind.isAnd()
				 || kind.isStrPrefix() || kind.isStrSuffix() || kind.isStrPos() || kind.isDateDiff() || kind.isDateAdd()
				 || kind.isPow() || kind.isLog() || kind.isRoot() || kind.isMod() || kind.isDivide() || kind.isMinimum()
				 || kind.isMaximum() || kind.isExtract() )
			{
				return null;
			}
			else if ( kind.isCmp() )
			{
				return kind.asCmp();
			}
			else
			{
				throw Err.errM( kind );
			}
		}

		/// <summary>
		/// A non-comparison operator gives false rather than throwing. For example, an Add kind
		/// makes tryAsCmp return null, so the result is false.
		/// </summary>
		public static bool isGeq( BinaryExprKind kind )
		{
			CmpExprKind k = tryAsCmp( kind );
			return k != null ? isGeq( k ) : false;
		}

		/// <summary>
		/// Of the six comparison kinds tested, only Geq gives true; an unlisted comparison kind
		/// throws.
		/// </summary>
		private static bool isGeq( CmpExprKind kind )
		{
			if ( kind.isEq() || kind.isNeq() || kind.isGt() || kind.isLt() || kind.isLeq() )
			{
				return false;
			}
			else if ( kind.isGeq() )
			{
				return true;
			}
			else
			{
				throw Err.errM( kind );
			}
		}

		/// <summary>
		/// Mirrors isGeq: a non-comparison operator gives false, and comparison kinds go to the
		/// private overload.
		/// </summary>
		public static bool isLeq( BinaryExprKind kind )
		{
			CmpExprKind k = tryAsCmp( kind );
			return k != null ? isLeq( k ) : false;
		}

		private static bool isLeq( CmpExprKind kind )
		{
			if ( kind.isEq() || kind.isNeq() || kind.isGt() || kind.isLt() || kind.isGeq() )
			{
				return false;
			}
			else if ( kind.isLeq() )
			{
				return true;
			}
			else
			{
				throw Err.errM( kind );
			}
		}

		/// <summary>
		/// Follows the same three-way pattern as tryAsBinary, but selects attribute nodes.
		/// </summary>
		public static AttrValueExpr tryAsAttrValueExpr( ValueExpr expr )
		{
			if ( expr.isAttribute() )
			{
				return expr.asAttribute();
			}
			else if ( expr.isBinaryExpr() || expr.isConstVal() || expr.isParentheses() || expr.isValueParam() ||
					  expr.isUnary() || expr.isMultiExpr() || expr.isValueRef() ||
					  expr.isExprRef() || expr.isSpecialSql() || expr.isAggregationWithRef() || 
					  expr.isExistsWithRef() ||	expr.isCountWithRef() ||
					  expr.isError() || expr.isEmpty() )
			{
				return null;
			}
			else
			{
				throw Err.err();
			}
		}

		/// <summary>
		/// A parameter reference gives null and a local reference gives its boxed stack index. For
		/// example, a local at stack index 2 gives an Integer holding 2; the boxed type lets null
		/// stand for a non-local.
		/// </summary>
		public static java.lang.Integer tryAsLocal( EnvRef @ref )
		{
			if ( @ref.isParam() )
			{
				return null;
			}
			else if ( @ref.isLocal() )
			{
				return new java.lang.Integer( @ref.asLocal().getStackIx() );
			}
			else
			{
				throw Err.errM( @ref );
			}
		}

		/// <summary>
		/// Takes a CmpExprKind directly, unlike the public isGeq and isLeq, so callers must narrow
		/// with tryAsCmp first.
		/// </summary>
		public static bool isEq( CmpExprKind kind )
		{
			if ( kind.isLeq() || kind.isNeq() || kind.isGt() || kind.isLt() || kind.isGeq() )
			{
				return false;
			}
			else if ( kind.isEq() )
			{
				return true;
			}
			else
			{
				throw Err.errM( kind );
			}
		}

		/// <summary>
		/// Same contract as isEq, with only Neq giving true.
		/// </summary>
		public static bool isNeq( CmpExprKind kind )
		{
			if ( kind.isLeq() || kind.isEq() || kind.isGt() || kind.isLt() || kind.isGeq() )
			{
				return false;
			}
			else if ( kind.isNeq() )
			{
				return true;
			}
			else
			{
				throw Err.errM( kind );
			}
		}

		/// <summary>
		/// A DatePart unary kind gives its date-part view, each listed unary operator gives null,
		/// and any other kind throws.
		/// </summary>
		public static DatePart tryAsDataPart( UnaryExprKind kind )
		{
			if ( kind.isNeg() || kind.isStrLen() || kind.isToString() || kind.isRound() || kind.isToDecimal() ||
					kind.isToInteger() || kind.isNot() || kind.isIsNull() || kind.isExtractDate() || kind.isExtractTime() ||
					kind.isExp() || kind.isAbs() || kind.isLn() || kind.isSqrt() || kind.isSign() || kind.isSin() ||
					kind.isCos() || kind.isTan() || kind.isCot() || kind.isToDegrees() || kind.isToRadians() ||
					kind.isLog2() || kind.isLog10() || kind.isSqr() || kind.isCube() || kind.isCbrt() || kind.isTrim() ||
					kind.isLower() || kind.isUpper() || kind.isCeil() || kind.isFloor() )
			{
				return null;
			}
			else if ( kind.isDatePart() )
			{
				return kind.asDatePart();
			}
			else
			{
				throw Err.errM( kind );
			}
		}

		/// <summary>
		/// Follows the same three-way pattern as tryAsBinary, but selects unary nodes.
		/// </summary>
		public static UnaryValueExpr tryAsUnary( ValueExpr expr )
		{
			if ( expr.isUnary() )
			{
				return expr.asUnary();
			}
			else if ( expr.isBinaryExpr() || expr.isConstVal() || expr.isParentheses() || expr.isValueParam() ||
					  expr.isAttribute() || expr.isMultiExpr() || expr.isValueRef() || expr.isExprRef() ||
					  expr.isSpecialSql() || expr.isAggregationWithRef() || 
					  expr.isExistsWithRef() || expr.isCountWithRef() ||
					  expr.isError() || expr.isEmpty() )
			{
				return null;
			}
			else
			{
				throw Err.err();
			}
		}

		/// <summary>
		/// True when e equals either the integer or the decimal zero constant through eq; e itself
		/// is not evaluated.
		/// </summary>
		public static bool isConstZero( ValueExpr e )
		{
			return e.eq( INTEGER_ZERO ) || e.eq( DECIMAL_ZERO );
		}

		/// <summary>
		/// These predicates compare with a newly created kind through eq and contain no throw,
		/// unlike the tryAs methods.
		/// </summary>
		public static bool isAnd( BinaryExprKind kind )
		{
			return kind.eq( BinaryExprKind.createAnd() );
		}

		public static bool isNot( UnaryExprKind kind )
		{
			return kind.eq( UnaryExprKind.createNot() );
		}

		public static bool isIsNull( UnaryExprKind kind )
		{
			return kind.eq( UnaryExprKind.createIsNull() );
		}

		public static bool isStrPrefix( BinaryExprKind kind )
		{
			return kind.eq( BinaryExprKind.createStrPrefix() );
		}

		public static bool isStrSuffix( BinaryExprKind kind )
		{
			return kind.eq( BinaryExprKind.createStrSuffix() );
		}

		public static bool isStrPos( BinaryExprKind kind )
		{
			return kind.eq( BinaryExprKind.createStrPos() );
		}
		public static bool isStrLen( UnaryExprKind kind )
		{
			return kind.eq( UnaryExprKind.createStrLen() );
		}
	}//ValueExprHelper
}//namespace
