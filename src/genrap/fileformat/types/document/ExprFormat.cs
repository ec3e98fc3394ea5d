/*
 * Defines an immutable tagged union that describes how an expression's value is formatted. The
 * variants are plain, new-style datetime, deprecated datetime string, number, price, percent,
 * enum, and an unknown variant. An integer tag selects the variant, and one untyped payload field
 * holds its data. Callers create values through the create/mk factories and read them back with
 * matching is/as pairs. ValueTraverser exposes the active variant by name and payload for generic
 * schema walking. Constr rebuilds a value step by step: choose one variant, fill its
 * sub-constructor, call done, then dispose.
 */
namespace genrap.fileformat.types.document
{

using System;
using System.ComponentModel;

using schema.runtime;

using schema.runtime.err;

using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;

using schema.runtime.datatypes;
using schema.runtime.types;

using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;


/// <summary>
/// Each instance holds a tag from 0 to 7 and, for the tags that carry data, a non-null payload.
/// Tags 0 (plain) and 7 (unknownVariant) carry no payload and are served by shared singletons.
/// </summary>
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class ExprFormat : ImmObject
{
    
    //
    // Static
    //
	
	public static readonly Schema SCHEMA = new Schema(typeof(ExprFormat));
	public const System.String TYPE_NAME = "ExprFormat";
	
	/// <summary>
	/// Mixed into the hash of payloadless variants, and used in place of a computed hash of zero,
	/// so the cached hash field never holds 0 once it has been computed.
	/// </summary>
	private const int TYPE_HASH = -693211540;
	
	
	//
	// Methods
	//

	private int hash;
	
	/// <summary>
	/// Builds a payloadless variant. Within this class it is used only for the two singleton
	/// constants, so plain and unknownVariant values share one instance each.
	/// </summary>
	private ExprFormat(int variant)
	{
		this.hash = 0;
		this.variant = variant;
		value = null;
	}
	
	/// <summary>
	/// Builds a payload-carrying variant. The tag and the payload's runtime type must agree,
	/// because the as* accessors cast value to a fixed type for each tag.
	/// </summary>
	private ExprFormat(int variant, Object value)
	{
		this.hash = 0;
		// A null payload fails this check. For example, createNumber(null) never produces an
		// instance.
		SchemaException.ensure(value != null);
		this.variant = variant;
		this.value = value;
	}
	
	/// <summary>
	/// Returns the shared instance rather than a new one, so any two plain values are also
	/// reference-equal.
	/// </summary>
	public static ExprFormat createPlain()
	{
		return CONST_PLAIN;
	}
	
	public static ExprFormat createDatetimeNew(DateFormat value)
	{
		return new ExprFormat(1, value);
	}
	
	public static ExprFormat createDeprecatedDatetime(System.String value)
	{
		return new ExprFormat(2, value);
	}
	
	public static ExprFormat createNumber(BaseNumberFormat value)
	{
		return new ExprFormat(3, value);
	}
	
	public static ExprFormat createPrice(PriceFormat value)
	{
		return new ExprFormat(4, value);
	}
	
	public static ExprFormat createPercent(BaseNumberFormat value)
	{
		return new ExprFormat(5, value);
	}
	
	public static ExprFormat createEnum(EnumFormat value)
	{
		return new ExprFormat(6, value);
	}
	
	public static ExprFormat createUnknownVariant()
	{
		return CONST_UNKNOWNVARIANT;
	}
	
	/// <summary>
	/// The mk* helpers build the inner format from its parts and then delegate to the matching
	/// create* factory.
	/// </summary>
	public static ExprFormat mkDatetimeNew(System.String datetime, CalendarKind calendar, NumberFormat numberFormat)
	{
		return createDatetimeNew(DateFormat.create(datetime, calendar, numberFormat));
	}
	
	public static ExprFormat mkNumber(System.String digtSep, int digtsAfterSep, GroupFormat grouping, NumberFormat numberFormat, NegFormat negFormat)
	{
		return createNumber(BaseNumberFormat.create(digtSep, digtsAfterSep, grouping, numberFormat, negFormat));
	}
	
	public static ExprFormat mkPrice(System.String curency, BaseNumberFormat numer, CurrencyPos currencyPos)
	{
		return createPrice(PriceFormat.create(curency, numer, currencyPos));
	}
	
	/// <summary>
	/// Percent reuses BaseNumberFormat and the same argument list as mkNumber. Only the tag (5
	/// versus 3) separates a percent from a number holding the same data.
	/// </summary>
	public static ExprFormat mkPercent(System.String digtSep, int digtsAfterSep, GroupFormat grouping, NumberFormat numberFormat, NegFormat negFormat)
	{
		return createPercent(BaseNumberFormat.create(digtSep, digtsAfterSep, grouping, numberFormat, negFormat));
	}
	
	public static ExprFormat mkEnum(EnumValues values, EnumDefault defaultValue)
	{
		return createEnum(EnumFormat.create(values, defaultValue));
	}
	
	/// <summary>
	/// Each is* test compares the tag against one fixed number, and the tags form the contiguous
	/// range 0 to 7.
	/// </summary>
	public virtual bool isPlain()
	{
		return variant == 0;
	}
	
	public virtual bool isDatetimeNew()
	{
		return variant == 1;
	}
	
	/// <summary>
	/// Guarded accessor: asking for a variant that is not active fails the ensure check before the
	/// cast, so the cast never runs on the wrong payload.
	/// </summary>
	public virtual DateFormat asDatetimeNew()
	{
		SchemaException.ensure(isDatetimeNew());

		return (DateFormat)value;
	}
	
	public virtual bool isDeprecatedDatetime()
	{
		return variant == 2;
	}
	
	public virtual System.String asDeprecatedDatetime()
	{
		SchemaException.ensure(isDeprecatedDatetime());

		return (System.String)value;
	}
	
	public virtual bool isNumber()
	{
		return variant == 3;
	}
	
	public virtual BaseNumberFormat asNumber()
	{
		SchemaException.ensure(isNumber());

		return (BaseNumberFormat)value;
	}
	
	public virtual bool isPrice()
	{
		return variant == 4;
	}
	
	public virtual PriceFormat asPrice()
	{
		SchemaException.ensure(isPrice());

		return (PriceFormat)value;
	}
	
	public virtual bool isPercent()
	{
		return variant == 5;
	}
	
	public virtual BaseNumberFormat asPercent()
	{
		SchemaException.ensure(isPercent());

		return (BaseNumberFormat)value;
	}
	
	public virtual bool isEnum()
	{
		return variant == 6;
	}
	
	public virtual EnumFormat asEnum()
	{
		SchemaException.ensure(isEnum());

		return (EnumFormat)value;
	}
	
	public virtual bool isUnknownVariant()
	{
		return variant == 7;
	}
	
	/// <summary>
	/// Checks every tag in turn and does nothing for a known one. Only a tag outside 0 to 7 reaches
	/// the final branch and throws.
	/// </summary>
	public virtual void match()
	{
		if(isPlain()) {
			// DO NOTHING
			//
		}
		else if(isDatetimeNew()) {
			// do nothing
			//
		}
		else if(isDeprecatedDatetime()) {
			// do nothing
			//
		}
		else if(isNumber()) {
			// do nothing
			//
		}
		else if(isPrice()) {
			// do nothing
			//
		}
		else if(isPercent()) {
			// do nothing
			//
		}
		else if(isEnum()) {
			// do nothing
			//
		}
		else if(isUnknownVariant()) {
			// do nothing
			//
		}
		else {
			throw ocean.common.Err.errM(this);
		}
	}
	
	/// <summary>
	/// Like match, but it also calls the accessor for each payload variant. That call casts the
	/// payload, so a payload whose type does not fit its tag surfaces here as a cast failure.
	/// </summary>
	public virtual void matchUnpack()
	{
		if(isPlain()) {
			// DO NOTHING
			//
		}
		else if(isDatetimeNew()) {
			asDatetimeNew();
		}
		else if(isDeprecatedDatetime()) {
			asDeprecatedDatetime();
		}
		else if(isNumber()) {
			asNumber();
		}
		else if(isPrice()) {
			asPrice();
		}
		else if(isPercent()) {
			asPercent();
		}
		else if(isEnum()) {
			asEnum();
		}
		else if(isUnknownVariant()) {
			// do nothing
			//
		}
		else {
			throw ocean.common.Err.errM(this);
		}
	}
	
	/// <summary>
	/// Produces the variant name, with the payload's own text in parentheses for variants that
	/// carry data. For example, plain gives "plain", and a deprecated datetime holding s gives
	/// "deprecatedDatetime(s)".
	/// </summary>
	public override System.String ToString()
	{
		if(isPlain())
			return "plain";
		if(isDatetimeNew())
			return new java.lang.StringBuffer().append("datetimeNew(").append((object)asDatetimeNew()).append(")").ToString();
		if(isDeprecatedDatetime())
			return new java.lang.StringBuffer().append("deprecatedDatetime(").append(asDeprecatedDatetime()).append(")").ToString();
		if(isNumber())
			return new java.lang.StringBuffer().append("number(").append((object)asNumber()).append(")").ToString();
		if(isPrice())
			return new java.lang.StringBuffer().append("price(").append((object)asPrice()).append(")").ToString();
		if(isPercent())
			return new java.lang.StringBuffer().append("percent(").append((object)asPercent()).append(")").ToString();
		if(isEnum())
			return new java.lang.StringBuffer().append("enum(").append((object)asEnum()).append(")").ToString();
		if(isUnknownVariant())
			return "unknownVariant";
		throw SchemaException.err();
	}
	
	/// <summary>
	/// Structural equality: the tags must match, and then the payloads must be equal under their
	/// own Equals.
	/// </summary>
	public virtual bool eq(ExprFormat obj)
	{
		if(obj == null)
			return false;
		else if((object)this == (object)obj)
			return true;
		else if(variant != obj.variant)
			return false;
		// Both payloads are null only for tags 0 and 7. Otherwise both are non-null, because the
		// payload constructor rejects null.
		return value == null ? obj.value == null : obj.value != null && value.Equals(obj.value);
	}
	
	public override bool Equals(System.Object obj)
	{
		return obj is ExprFormat && eq((ExprFormat)obj);
	}
	
	/// <summary>
	/// Computes the hash lazily and caches it in hash, with 0 meaning not yet computed. This cache
	/// is safe to reuse because variant and value are readonly.
	/// </summary>
	public override int GetHashCode()
	{
		if(hash == 0) {
			// A quadratic in the tag. For example, tag 3 gives 3 * (3 - 79) + 1601 = 1373, and tag
			// 0 gives 1601.
			int hash1 = variant * (variant - 79) + 1601;
			if(value != null) {
				Object o = value;
				// Strings are hashed through StringImpl and other payloads through ObjectImpl. The
				// result is XORed into the tag term.
				hash1 = hash1 ^ (o is System.String ? StringImpl.hashCode((System.String)o) : ObjectImpl.hashCode(o));
			}
			else
				hash1 = hash1 ^ TYPE_HASH;
			// A hash that comes out as zero is swapped for TYPE_HASH. Without this swap, a zero
			// result would be recomputed on every call.
			hash = hash1 != 0 ? hash1 : TYPE_HASH;
		}
		
		return hash;
	}
	
	/// <summary>
	/// Wraps a fresh ValueTraverser over this instance so that generic schema code can read the
	/// variant without knowing this type.
	/// </summary>
	public virtual SchemaTraverser traverser()
	{
		return new SchemaTraverser(new ValueTraverser(this));
	}
	
	[InnerAttribute, JavaFlags(32), JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;")]
	public class ValueTraverser : VariantTraverser
	{
	[EditorBrowsable(EditorBrowsableState.Never), JavaFlags(32770)]
	private ExprFormat owner;
		
		/// <summary>
		/// Returns null for the payloadless variants. The deprecated datetime string is wrapped as
		/// a simple string value, and every other payload supplies its own traverser.
		/// </summary>
		public virtual SchemaTraverser tryGetValue()
		{
			if(((owner)).isPlain())
				return null;
			else if(((owner)).isDatetimeNew())
				return ((owner)).asDatetimeNew().traverser();
			else if(((owner)).isDeprecatedDatetime())
				return new SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createString(((owner)).asDeprecatedDatetime()));
			else if(((owner)).isNumber())
				return ((owner)).asNumber().traverser();
			else if(((owner)).isPrice())
				return ((owner)).asPrice().traverser();
			else if(((owner)).isPercent())
				return ((owner)).asPercent().traverser();
			else if(((owner)).isEnum())
				return ((owner)).asEnum().traverser();
			else if(((owner)).isUnknownVariant())
				return null;
			else
				throw SchemaException.err();
		}
		
		/// <summary>
		/// These names must stay identical to the ones ValueConstr accepts, so that a traversed
		/// value can be rebuilt through Constr.
		/// </summary>
		public virtual System.String getVariantName()
		{
			if(((owner)).isPlain())
				return "plain";
			else if(((owner)).isDatetimeNew())
				return "datetimeNew";
			else if(((owner)).isDeprecatedDatetime())
				return "deprecatedDatetime";
			else if(((owner)).isNumber())
				return "number";
			else if(((owner)).isPrice())
				return "price";
			else if(((owner)).isPercent())
				return "percent";
			else if(((owner)).isEnum())
				return "enum";
			else if(((owner)).isUnknownVariant())
				return "unknownVariant";
			else
				throw SchemaException.err();
		}
		
		public ValueTraverser(ExprFormat a)
		{
			owner = a;
			if(a == null)
				ObjectImpl.getClass(a);
		}
	}
	
	[JavaFlags(25)]
	public static Constr constructor()
	{
		return new Constr();
	}
	
	/// <summary>
	/// A one-shot builder. Exactly one variant may be chosen, done builds the result once, and
	/// dispose hands the result out.
	/// </summary>
	[JavaFlags(41)]
	public class Constr
	{
		/// <summary>
		/// Only the sub-constructor of the chosen variant is ever assigned. The others stay null.
		/// </summary>
		private DateFormat.Constr datetimeNewConstr;
		
		private schema.runtime.accessors.constructors.SimpleConstr deprecatedDatetimeConstr;
		
		private BaseNumberFormat.Constr numberConstr;
		
		private PriceFormat.Constr priceConstr;
		
		private BaseNumberFormat.Constr percentConstr;
		
		private EnumFormat.Constr enumConstr;
		
		/// <summary>
		/// Holds -1 until a variant is chosen, and afterwards holds that variant's tag, which done
		/// switches on.
		/// </summary>
		private int chosen;
		
		/// <summary>
		/// Stays null until done runs, so dispose fails if it is called before done.
		/// </summary>
		private ExprFormat resultOrNull;
		
		[JavaFlags(2)]
		public Constr()
		{
			datetimeNewConstr = null;
			deprecatedDatetimeConstr = null;
			numberConstr = null;
			priceConstr = null;
			percentConstr = null;
			enumConstr = null;
			chosen = -1;
			resultOrNull = null;
		}
		
		public virtual UntypedConstr asUntyped()
		{
			return new UntypedConstr(new ValueConstr(this));
		}
		
		/// <summary>
		/// Can be called repeatedly after done. Every call returns the same built instance.
		/// </summary>
		public virtual ExprFormat dispose()
		{
			SchemaException.ensure(resultOrNull != null);

			return resultOrNull;
		}
		
		[JavaFlags(4227073)]
		public override System.String ToString()
		{
			return ObjectImpl.jloToString(this);
		}
		
		[InnerAttribute, JavaFlags(32), JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;")]
		public class ValueConstr : VariantConstr
		{
		[EditorBrowsable(EditorBrowsableState.Never), JavaFlags(32770)]
		private Constr owner;
			
			/// <summary>
			/// Chooses a payload-carrying variant by name and returns an untyped view of a new
			/// sub-constructor for the caller to fill. Choosing a second time fails the check on
			/// chosen.
			/// </summary>
			public virtual UntypedConstr typedVariantConstr(System.String variantName)
			{
				SchemaException.ensure(((owner)).chosen == -1);
				if(StringImpl.equals(variantName, (Object)("datetimeNew")))
				{
					((owner)).chosen = 1;
					((owner)).datetimeNewConstr = DateFormat.constructor();
					return ((owner)).datetimeNewConstr.asUntyped();
				}
				// The deprecated datetime is built from a generic simple constructor, and done
				// later reads it back as a string.
				if(StringImpl.equals(variantName, (Object)("deprecatedDatetime")))
				{
					((owner)).chosen = 2;
					((owner)).deprecatedDatetimeConstr = schema.runtime.accessors.constructors.SimpleConstr.create();
					return new UntypedConstr(((owner)).deprecatedDatetimeConstr);
				}
				if(StringImpl.equals(variantName, (Object)("number")))
				{
					((owner)).chosen = 3;
					((owner)).numberConstr = BaseNumberFormat.constructor();
					return ((owner)).numberConstr.asUntyped();
				}
				if(StringImpl.equals(variantName, (Object)("price")))
				{
					((owner)).chosen = 4;
					((owner)).priceConstr = PriceFormat.constructor();
					return ((owner)).priceConstr.asUntyped();
				}
				if(StringImpl.equals(variantName, (Object)("percent")))
				{
					((owner)).chosen = 5;
					((owner)).percentConstr = BaseNumberFormat.constructor();
					return ((owner)).percentConstr.asUntyped();
				}
				if(StringImpl.equals(variantName, (Object)("enum")))
				{
					((owner)).chosen = 6;
					((owner)).enumConstr = EnumFormat.constructor();
					return ((owner)).enumConstr.asUntyped();
				}
				else
					throw SchemaException.err();
			}
			
			/// <summary>
			/// Chooses one of the two payloadless variants. It only records the tag, because no
			/// sub-constructor is needed.
			/// </summary>
			public virtual void untypedVariantConstr(System.String variantName)
			{
				SchemaException.ensure(((owner)).chosen == -1);
				if(StringImpl.equals(variantName, (Object)("plain")))
					((owner)).chosen = 0;
				else if(StringImpl.equals(variantName, (Object)("unknownVariant")))
					((owner)).chosen = 7;
				else
					throw SchemaException.err();
			}
			
			/// <summary>
			/// Finishes construction by disposing the chosen sub-constructor and wrapping its
			/// result through the matching create* factory. A second call to done fails the first
			/// check.
			/// </summary>
			public virtual void done()
			{
				SchemaException.ensure(((owner)).resultOrNull == null);
				switch((((owner)).chosen))
				{
				case 0:
					((owner)).resultOrNull = ExprFormat.createPlain();
					break;
				case 1:
					((owner)).resultOrNull = ExprFormat.createDatetimeNew(((owner)).datetimeNewConstr.dispose());
					break;
				case 2:
					((owner)).resultOrNull = ExprFormat.createDeprecatedDatetime(((owner)).deprecatedDatetimeConstr.dispose().asString());
					break;
				case 3:
					((owner)).resultOrNull = ExprFormat.createNumber(((owner)).numberConstr.dispose());
					break;
				case 4:
					((owner)).resultOrNull = ExprFormat.createPrice(((owner)).priceConstr.dispose());
					break;
				case 5:
					((owner)).resultOrNull = ExprFormat.createPercent(((owner)).percentConstr.dispose());
					break;
				case 6:
					((owner)).resultOrNull = ExprFormat.createEnum(((owner)).enumConstr.dispose());
					break;
				case 7:
					((owner)).resultOrNull = ExprFormat.createUnknownVariant();
					break;
				// Reached when done is called before any variant has been chosen, because chosen
				// is still -1.
				default:
					throw SchemaException.err();
				}
				;
			}
			
			public ValueConstr(Constr a)
			{
				owner = a;
				if(a == null)
					ObjectImpl.getClass(a);
			}
			
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227077)]
			public virtual Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			
			[JavaFlags(4227073)]
			public override System.String ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}
		
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227077)]
		public virtual Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
	
	/// <summary>
	/// Static initializers run in textual order, so SCHEMA is set before these constants are built.
	/// </summary>
	private static readonly ExprFormat CONST_PLAIN = new ExprFormat(0);
	
	private static readonly ExprFormat CONST_UNKNOWNVARIANT = new ExprFormat(7);
	
	/// <summary>
	/// The tag, from 0 to 7, that all is* tests, ToString, equality and hashing read.
	/// </summary>
	private readonly int variant;
	
	/// <summary>
	/// Null for tags 0 and 7. For the other tags it holds the payload whose type the matching as*
	/// accessor casts to.
	/// </summary>
	private readonly Object value;
}

} /* namespace genrap.fileformat.types.document */
