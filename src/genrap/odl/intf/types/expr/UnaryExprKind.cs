/*
 * Represents the 32 unary expression kinds, numbered 0 to 31, as one immutable type that holds a
 * variant number and an optional value. Only variant 7, datePart, is built with a value. It comes
 * fresh from createDatePart, while every other kind is a shared static instance returned by its
 * factory. The is-methods test the variant number, and asDatePart reads the value back after
 * checking the variant. match, matchUnpack and ToString all test the kinds in number order and
 * throw on an unknown number. eq, Equals and GetHashCode all depend only on the variant and the
 * value.
 */
namespace genrap.odl.intf.types.expr
{
	using System;
	using com.ms.vjsharp.cor;
	
	/// <summary>
	
	///  UnaryExprKinds are *constants*: they are untyped (polymorphic constants!)
	
	///  Note that these are non-short-cutting functions. The static type checker
	
	///  is strict in order to allow this kind of "shortcut optimization".
	
	///  </summary>
	
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class UnaryExprKind : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Lazily cached, with zero meaning "not computed".
		/// </summary>
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				// Worked value: variant 0 gives 0*(-79)+1601 = 1601, and variant 7 gives
				// 7*(-72)+1601 = 1097.
				int h = (int) this.variant * (this.variant - 79) + 1601;
				
				// Only datePart has a value. Its hash is mixed in, using the Java string hash when
				// the value is a string, so datePart kinds with different parts tend to hash
				// apart.
				if (this.value != null)
				{
					// The value is copied into a local so that the type test and the cast below
					// act on the same reference.
					System.Object hc = this.value;
					// A string value is hashed with StringImpl.hashCode and any other object with
					// ObjectImpl.hashCode. The result is XORed into the variant term.
					h ^= (int) (!(hc is System.String) ? (System.Int32) com.ms.vjsharp.lang.ObjectImpl.hashCode(hc) : (System.Int32) com.ms.vjsharp.lang.StringImpl.hashCode((System.String) hc));
					
				}
				else
				{
					// Kinds without a value all mix in the same TYPE_HASH, so they are told apart
					// by the variant term alone.
					h ^= (int) UnaryExprKind.TYPE_HASH;
				}
				// A zero result is replaced by TYPE_HASH, so the cached value is never zero.
				this.hash = h == 0 ? UnaryExprKind.TYPE_HASH : h;
			}
			// variant and value are readonly, so once the hash is computed it stays valid for the
			// instance's whole life and is never recomputed.
			return this.hash;
		}
		
		/// <summary>
		/// This hides the inherited MemberwiseClone and is marked as throwing
		/// CloneNotSupportedException.
		/// </summary>
		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public new virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone((System.Object) this);
			// base.MemberwiseClone makes a shallow copy. The copy shares the same value reference
			// and carries whatever hash was already cached.
			return base.MemberwiseClone();
		}
		
		/// <summary>
		/// Kinds without a value come from shared instances. Compare them with eq or the
		/// is-methods.
		/// </summary>
		public static UnaryExprKind createNeg()
		{
			// Every call returns the same object, so two createNeg results are also equal by
			// reference. This does not hold for createDatePart, so use eq when comparing kinds in
			// general.
			return UnaryExprKind.CONST_NEG;
		}
		
		public static UnaryExprKind createNot()
		{
			return UnaryExprKind.CONST_NOT;
		}
		
		public static UnaryExprKind createStrLen()
		{
			return UnaryExprKind.CONST_STRLEN;
		}
		
		public static UnaryExprKind createToString()
		{
			return UnaryExprKind.CONST_TOSTRING;
		}
		
		public static UnaryExprKind createRound()
		{
			return UnaryExprKind.CONST_ROUND;
		}
		
		public static UnaryExprKind createToDecimal()
		{
			return UnaryExprKind.CONST_TODECIMAL;
		}
		
		public static UnaryExprKind createToInteger()
		{
			return UnaryExprKind.CONST_TOINTEGER;
		}
		
		/// <summary>
		/// Each call builds a new instance. The two-argument constructor rejects a null value.
		/// </summary>
		public static UnaryExprKind createDatePart(DatePart value)
		{
			// Variant 7 is the only number with no CONST_ field. Two calls with equal DatePart
			// values give two distinct objects that eq still treats as equal.
			return new UnaryExprKind(7, value);
		}
		
		public static UnaryExprKind createIsNull()
		{
			// isNull is variant 8, right after datePart's 7; the numbering has no gaps from 0 to
			// 31.
			return UnaryExprKind.CONST_ISNULL;
		}
		
		public static UnaryExprKind createExtractDate()
		{
			return UnaryExprKind.CONST_EXTRACTDATE;
		}
		
		public static UnaryExprKind createExtractTime()
		{
			return UnaryExprKind.CONST_EXTRACTTIME;
		}
		
		public static UnaryExprKind createSqr()
		{
			return UnaryExprKind.CONST_SQR;
		}
		
		public static UnaryExprKind createCube()
		{
			return UnaryExprKind.CONST_CUBE;
		}
		
		public static UnaryExprKind createExp()
		{
			return UnaryExprKind.CONST_EXP;
		}
		
		public static UnaryExprKind createAbs()
		{
			return UnaryExprKind.CONST_ABS;
		}
		
		public static UnaryExprKind createLn()
		{
			return UnaryExprKind.CONST_LN;
		}
		
		public static UnaryExprKind createLog2()
		{
			return UnaryExprKind.CONST_LOG2;
		}
		
		public static UnaryExprKind createLog10()
		{
			return UnaryExprKind.CONST_LOG10;
		}
		
		public static UnaryExprKind createSqrt()
		{
			return UnaryExprKind.CONST_SQRT;
		}
		
		public static UnaryExprKind createCbrt()
		{
			return UnaryExprKind.CONST_CBRT;
		}
		
		public static UnaryExprKind createSign()
		{
			return UnaryExprKind.CONST_SIGN;
		}
		
		public static UnaryExprKind createSin()
		{
			return UnaryExprKind.CONST_SIN;
		}
		
		public static UnaryExprKind createCos()
		{
			return UnaryExprKind.CONST_COS;
		}
		
		public static UnaryExprKind createTan()
		{
			return UnaryExprKind.CONST_TAN;
		}
		
		public static UnaryExprKind createCot()
		{
			return UnaryExprKind.CONST_COT;
		}
		
		public static UnaryExprKind createToDegrees()
		{
			return UnaryExprKind.CONST_TODEGREES;
		}
		
		public static UnaryExprKind createToRadians()
		{
			return UnaryExprKind.CONST_TORADIANS;
		}
		
		public static UnaryExprKind createTrim()
		{
			return UnaryExprKind.CONST_TRIM;
		}
		
		public static UnaryExprKind createLower()
		{
			return UnaryExprKind.CONST_LOWER;
		}
		
		public static UnaryExprKind createUpper()
		{
			return UnaryExprKind.CONST_UPPER;
		}
		
		public static UnaryExprKind createFloor()
		{
			return UnaryExprKind.CONST_FLOOR;
		}
		
		public static UnaryExprKind createCeil()
		{
			return UnaryExprKind.CONST_CEIL;
		}
		
		public virtual bool isNeg()
		{
			// Each is-method compares the variant with a literal, and that literal must match the
			// number passed to the corresponding CONST_ field. The cast to System.Boolean has no
			// effect on the result.
			return (System.Boolean) (this.variant == 0 ? true : false);
		}
		
		public virtual bool isNot()
		{
			return (System.Boolean) (this.variant == 1 ? true : false);
		}
		
		public virtual bool isStrLen()
		{
			return (System.Boolean) (this.variant == 2 ? true : false);
		}
		
		public virtual bool isToString()
		{
			return (System.Boolean) (this.variant == 3 ? true : false);
		}
		
		public virtual bool isRound()
		{
			return (System.Boolean) (this.variant == 4 ? true : false);
		}
		
		public virtual bool isToDecimal()
		{
			return (System.Boolean) (this.variant == 5 ? true : false);
		}
		
		public virtual bool isToInteger()
		{
			return (System.Boolean) (this.variant == 6 ? true : false);
		}
		
		public virtual bool isDatePart()
		{
			// This is true only for objects made by createDatePart, because no CONST_ field uses
			// 7.
			return (System.Boolean) (this.variant == 7 ? true : false);
		}
		
		/// <summary>
		/// The ensure fails on any other kind, so check isDatePart first.
		/// </summary>
		public virtual DatePart asDatePart()
		{
			// For every other kind the value is null. Without this check the cast below would
			// quietly return null instead of failing.
			schema.runtime.err.SchemaException.ensure(this.isDatePart());
			// For variant 7 the two-argument constructor has already rejected null, so the result
			// is never null.
			return (DatePart) this.value;
		}
		
		public virtual bool isIsNull()
		{
			return (System.Boolean) (this.variant == 8 ? true : false);
		}
		
		public virtual bool isExtractDate()
		{
			return (System.Boolean) (this.variant == 9 ? true : false);
		}
		
		public virtual bool isExtractTime()
		{
			return (System.Boolean) (this.variant == 10 ? true : false);
		}
		
		public virtual bool isSqr()
		{
			return (System.Boolean) (this.variant == 11 ? true : false);
		}
		
		public virtual bool isCube()
		{
			return (System.Boolean) (this.variant == 12 ? true : false);
		}
		
		public virtual bool isExp()
		{
			return (System.Boolean) (this.variant == 13 ? true : false);
		}
		
		public virtual bool isAbs()
		{
			return (System.Boolean) (this.variant == 14 ? true : false);
		}
		
		public virtual bool isLn()
		{
			return (System.Boolean) (this.variant == 15 ? true : false);
		}
		
		public virtual bool isLog2()
		{
			return (System.Boolean) (this.variant == 16 ? true : false);
		}
		
		public virtual bool isLog10()
		{
			return (System.Boolean) (this.variant == 17 ? true : false);
		}
		
		public virtual bool isSqrt()
		{
			return (System.Boolean) (this.variant == 18 ? true : false);
		}
		
		public virtual bool isCbrt()
		{
			return (System.Boolean) (this.variant == 19 ? true : false);
		}
		
		public virtual bool isSign()
		{
			return (System.Boolean) (this.variant == 20 ? true : false);
		}
		
		public virtual bool isSin()
		{
			return (System.Boolean) (this.variant == 21 ? true : false);
		}
		
		public virtual bool isCos()
		{
			return (System.Boolean) (this.variant == 22 ? true : false);
		}
		
		public virtual bool isTan()
		{
			return (System.Boolean) (this.variant == 23 ? true : false);
		}
		
		public virtual bool isCot()
		{
			return (System.Boolean) (this.variant == 24 ? true : false);
		}
		
		public virtual bool isToDegrees()
		{
			return (System.Boolean) (this.variant == 25 ? true : false);
		}
		
		public virtual bool isToRadians()
		{
			return (System.Boolean) (this.variant == 26 ? true : false);
		}
		
		public virtual bool isTrim()
		{
			return (System.Boolean) (this.variant == 27 ? true : false);
		}
		
		public virtual bool isLower()
		{
			return (System.Boolean) (this.variant == 28 ? true : false);
		}
		
		public virtual bool isUpper()
		{
			return (System.Boolean) (this.variant == 29 ? true : false);
		}
		
		public virtual bool isFloor()
		{
			return (System.Boolean) (this.variant == 30 ? true : false);
		}
		
		public virtual bool isCeil()
		{
			return (System.Boolean) (this.variant == 31 ? true : false);
		}
		
		/// <summary>
		/// Goes through every variant in number order and throws for any number outside 0 to 31.
		/// </summary>
		public virtual void  match()
		{
			// The branches are empty, so calling match only confirms that the variant is one of
			// the 32 known numbers.
			if (this.isNeg())
			{
			}
			else if (this.isNot())
			{
			}
			else if (this.isStrLen())
			{
			}
			else if (this.isToString())
			{
			}
			else if (this.isRound())
			{
			}
			else if (this.isToDecimal())
			{
			}
			else if (this.isToInteger())
			{
			}
			else if (this.isDatePart())
			{
			}
			else if (this.isIsNull())
			{
			}
			else if (this.isExtractDate())
			{
			}
			else if (this.isExtractTime())
			{
			}
			else if (this.isSqr())
			{
			}
			else if (this.isCube())
			{
			}
			else if (this.isExp())
			{
			}
			else if (this.isAbs())
			{
			}
			else if (this.isLn())
			{
			}
			else if (this.isLog2())
			{
			}
			else if (this.isLog10())
			{
			}
			else if (this.isSqrt())
			{
			}
			else if (this.isCbrt())
			{
			}
			else if (this.isSign())
			{
			}
			else if (this.isSin())
			{
			}
			else if (this.isCos())
			{
			}
			else if (this.isTan())
			{
			}
			else if (this.isCot())
			{
			}
			else if (this.isToDegrees())
			{
			}
			else if (this.isToRadians())
			{
			}
			else if (this.isTrim())
			{
			}
			else if (this.isLower())
			{
			}
			else if (this.isUpper())
			{
			}
			else if (this.isFloor())
			{
			}
			else if (this.isCeil())
			{
			}
			else
			{
				// The constructors are private and every factory passes a number from 0 to 31, so
				// this throw can fire only if a new out-of-range variant is added.
				throw ocean.common.Err.errM(this);
			}
		}
		
		/// <summary>
		/// Like match, but also unpacks the datePart value through asDatePart.
		/// </summary>
		public virtual void  matchUnpack()
		{
			if (this.isNeg())
			{
			}
			else if (this.isNot())
			{
			}
			else if (this.isStrLen())
			{
			}
			else if (this.isToString())
			{
			}
			else if (this.isRound())
			{
			}
			else if (this.isToDecimal())
			{
			}
			else if (this.isToInteger())
			{
			}
			else if (this.isDatePart())
			{
				// The DatePart result is discarded. The call is made for the ensure inside
				// asDatePart, which passes for variant 7.
				this.asDatePart();
			}
			else if (this.isIsNull())
			{
			}
			else if (this.isExtractDate())
			{
			}
			else if (this.isExtractTime())
			{
			}
			else if (this.isSqr())
			{
			}
			else if (this.isCube())
			{
			}
			else if (this.isExp())
			{
			}
			else if (this.isAbs())
			{
			}
			else if (this.isLn())
			{
			}
			else if (this.isLog2())
			{
			}
			else if (this.isLog10())
			{
			}
			else if (this.isSqrt())
			{
			}
			else if (this.isCbrt())
			{
			}
			else if (this.isSign())
			{
			}
			else if (this.isSin())
			{
			}
			else if (this.isCos())
			{
			}
			else if (this.isTan())
			{
			}
			else if (this.isCot())
			{
			}
			else if (this.isToDegrees())
			{
			}
			else if (this.isToRadians())
			{
			}
			else if (this.isTrim())
			{
			}
			else if (this.isLower())
			{
			}
			else if (this.isUpper())
			{
			}
			else if (this.isFloor())
			{
			}
			else if (this.isCeil())
			{
			}
			else
			{
				// This is the same failure as in match, raised through ocean.common.Err for a
				// variant outside 0 to 31.
				throw ocean.common.Err.errM(this);
			}
		}
		
		/// <summary>
		/// The branch order follows the variant numbers. datePart prints as
		/// "datePart(&lt;part&gt;)" using the part's ToString.
		/// </summary>
		public override System.String ToString()
		{
			if (this.isNeg())
			{
				return "neg";
			}
			else if (this.isNot())
			{
				return "not";
			}
			else if (this.isStrLen())
			{
				return "strLen";
			}
			else if (this.isToString())
			{
				return "toString";
			}
			else if (this.isRound())
			{
				return "round";
			}
			else if (this.isToDecimal())
			{
				return "toDecimal";
			}
			else if (this.isToInteger())
			{
				return "toInteger";
			}
			else if (this.isDatePart())
			{
				// The part is appended through its own string form, giving for example "datePart("
				// followed by that text and ")". It cannot be null because of the constructor
				// check.
				return new java.lang.StringBuffer().append("datePart(").append((System.Object) this.asDatePart()).append(")").ToString();
			}
			else if (this.isIsNull())
			{
				return "isNull";
			}
			else if (this.isExtractDate())
			{
				return "extractDate";
			}
			else if (this.isExtractTime())
			{
				return "extractTime";
			}
			else if (this.isSqr())
			{
				return "sqr";
			}
			else if (this.isCube())
			{
				return "cube";
			}
			else if (this.isExp())
			{
				return "exp";
			}
			else if (this.isAbs())
			{
				return "abs";
			}
			else if (this.isLn())
			{
				return "ln";
			}
			else if (this.isLog2())
			{
				return "log2";
			}
			else if (this.isLog10())
			{
				return "log10";
			}
			else if (this.isSqrt())
			{
				return "sqrt";
			}
			else if (this.isCbrt())
			{
				return "cbrt";
			}
			else if (this.isSign())
			{
				return "sign";
			}
			else if (this.isSin())
			{
				return "sin";
			}
			else if (this.isCos())
			{
				return "cos";
			}
			else if (this.isTan())
			{
				return "tan";
			}
			else if (this.isCot())
			{
				return "cot";
			}
			else if (this.isToDegrees())
			{
				return "toDegrees";
			}
			else if (this.isToRadians())
			{
				return "toRadians";
			}
			else if (this.isTrim())
			{
				return "trim";
			}
			else if (this.isLower())
			{
				return "lower";
			}
			else if (this.isUpper())
			{
				return "upper";
			}
			else if (this.isFloor())
			{
				return "floor";
			}
			else if (this.isCeil())
			{
				return "ceil";
			}
			{
				// This bare block runs only when none of the 32 branches returned. Unlike match,
				// it raises SchemaException.err instead of Err.errM.
				throw schema.runtime.err.SchemaException.err();
			}
		}
		
		/// <summary>
		/// Equal when the variants match and the values are both null or equal by Equals. Two
		/// datePart kinds with equal parts are therefore equal even when they are different
		/// instances.
		/// </summary>
		public virtual bool eq(UnaryExprKind obj)
		{
			// A null argument gives false rather than throwing.
			if (obj == null)
			{
				return false;
			}
			// The identity test settles every pair of shared constants, for example createNot()
			// against createNot(), without looking at the fields.
			if (this == obj)
			{
				return true;
			}
			else if (this.variant == obj.variant && (this.value == null ? (obj.value == null ? true : false) : (obj.value != null && this.value.Equals(obj.value) ? true : false)))
			{
				// Reached when the variants match and either both values are null, as for any two
				// value-less kinds, or both are datePart values that are equal by Equals.
				return true;
			}
			return false;
		}
		
		public override bool Equals(System.Object obj)
		{
			// The type test comes before the cast, so null or an object of another type returns
			// false instead of throwing an invalid cast.
			return (System.Boolean) (obj is UnaryExprKind && this.eq((UnaryExprKind) obj) ? true : false);
		}
		
		/// <summary>
		/// This constructor is used only by the static CONST_ fields. Each of those instances has a
		/// null value and a hash that is computed later.
		/// </summary>
		private UnaryExprKind(int variant)
		{
			this.hash = 0;
			this.variant = variant;
			this.value = null;
		}
		
		/// <summary>
		/// Used only for kinds that carry data. A value is required so that asDatePart and the hash
		/// can depend on it.
		/// </summary>
		private UnaryExprKind(int variant, System.Object value)
		{
			this.hash = 0;
			// The check runs before any field is set, so a null DatePart makes createDatePart fail
			// instead of producing a datePart kind with no value.
			schema.runtime.err.SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		
		
		/// <summary>
		/// This is the only field that is not readonly. GetHashCode fills it in lazily, and it
		/// stays zero until then.
		/// </summary>
		private int hash;
		
		/// <summary>
		/// This constant is XORed into the hash of every value-less kind. It also replaces a
		/// computed hash of zero, so zero can keep meaning "not computed".
		/// </summary>
		private const int TYPE_HASH = 1487967576;
		
		/// <summary>
		/// The shared instances are built once, during static initialization of the type. Each one
		/// gets the variant number that its is-method tests for.
		/// </summary>
		private static readonly UnaryExprKind CONST_NEG = new UnaryExprKind(0);
		
		private static readonly UnaryExprKind CONST_NOT = new UnaryExprKind(1);
		
		private static readonly UnaryExprKind CONST_STRLEN = new UnaryExprKind(2);
		
		private static readonly UnaryExprKind CONST_TOSTRING = new UnaryExprKind(3);
		
		private static readonly UnaryExprKind CONST_ROUND = new UnaryExprKind(4);
		
		private static readonly UnaryExprKind CONST_TODECIMAL = new UnaryExprKind(5);
		
		private static readonly UnaryExprKind CONST_TOINTEGER = new UnaryExprKind(6);
		
		/// <summary>
		/// The constant list jumps from 6 to 8 because variant 7 is made per call by
		/// createDatePart.
		/// </summary>
		private static readonly UnaryExprKind CONST_ISNULL = new UnaryExprKind(8);
		
		private static readonly UnaryExprKind CONST_EXTRACTDATE = new UnaryExprKind(9);
		
		private static readonly UnaryExprKind CONST_EXTRACTTIME = new UnaryExprKind(10);
		
		private static readonly UnaryExprKind CONST_SQR = new UnaryExprKind(11);
		
		private static readonly UnaryExprKind CONST_CUBE = new UnaryExprKind(12);
		
		private static readonly UnaryExprKind CONST_EXP = new UnaryExprKind(13);
		
		private static readonly UnaryExprKind CONST_ABS = new UnaryExprKind(14);
		
		private static readonly UnaryExprKind CONST_LN = new UnaryExprKind(15);
		
		private static readonly UnaryExprKind CONST_LOG2 = new UnaryExprKind(16);
		
		private static readonly UnaryExprKind CONST_LOG10 = new UnaryExprKind(17);
		
		private static readonly UnaryExprKind CONST_SQRT = new UnaryExprKind(18);
		
		private static readonly UnaryExprKind CONST_CBRT = new UnaryExprKind(19);
		
		private static readonly UnaryExprKind CONST_SIGN = new UnaryExprKind(20);
		
		private static readonly UnaryExprKind CONST_SIN = new UnaryExprKind(21);
		
		private static readonly UnaryExprKind CONST_COS = new UnaryExprKind(22);
		
		private static readonly UnaryExprKind CONST_TAN = new UnaryExprKind(23);
		
		private static readonly UnaryExprKind CONST_COT = new UnaryExprKind(24);
		
		private static readonly UnaryExprKind CONST_TODEGREES = new UnaryExprKind(25);
		
		private static readonly UnaryExprKind CONST_TORADIANS = new UnaryExprKind(26);
		
		private static readonly UnaryExprKind CONST_TRIM = new UnaryExprKind(27);
		
		private static readonly UnaryExprKind CONST_LOWER = new UnaryExprKind(28);
		
		private static readonly UnaryExprKind CONST_UPPER = new UnaryExprKind(29);
		
		private static readonly UnaryExprKind CONST_FLOOR = new UnaryExprKind(30);
		
		private static readonly UnaryExprKind CONST_CEIL = new UnaryExprKind(31);
		
		/// <summary>
		/// The variant number selects the kind. It is fixed at construction and drives every
		/// is-method, match, ToString, eq and the hash.
		/// </summary>
		private readonly int variant;
		
		/// <summary>
		/// This holds the DatePart for variant 7 and is null for every other kind. eq and
		/// GetHashCode both take it into account.
		/// </summary>
		private readonly System.Object value;
	}
}
