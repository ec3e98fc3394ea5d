namespace genrap.ui.framework.types{
	using System;
	using schema.runtime.err;
	using schema.runtime.datatypes;
	using com.ms.vjsharp.lang;
	

//----------------------------------------------------------------------------
	
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class BorderType : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Seeds the hash of payload-free cases. It also replaces a computed hash of zero, because
		/// zero in the hash field marks "not yet computed".
		/// </summary>
		private const int TYPE_HASH = - 476553818;
		/// <summary>
		/// Lazily filled cache for GetHashCode; zero means not computed yet. It is the only field
		/// that is not readonly, and it is set at most once per computed value.
		/// </summary>
		private int hash;

		/// <summary>
		/// The six payload-free cases are shared instances, so every createSingle() call returns
		/// the same object. eq on two of them then succeeds through its reference check.
		/// </summary>
		private static readonly BorderType CONST_SINGLE = new BorderType(0);
		private static readonly BorderType CONST_LOWEREDETCHED = new BorderType(1);
		private static readonly BorderType CONST_RAISEDETCHED = new BorderType(2);
		private static readonly BorderType CONST_LOWEREDBEVEL = new BorderType(3);
		private static readonly BorderType CONST_RAISEDBEVEL = new BorderType(4);
		private static readonly BorderType CONST_DIVIDER = new BorderType(5);
	
		/// <summary>
		/// The tag: 0 to 5 are the payload-free cases and 6 and 7 are the titled ones. Every is*
		/// test compares against these numbers, so they must stay in step with the factories.
		/// </summary>
		private readonly int variant;
		private readonly System.Object value;
	
		/// <summary>
		/// Used only for the shared payload-free constants, which leave value null.
		/// </summary>
		private BorderType(int variant)
		{
			this.hash = 0;
			this.variant = variant;
			this.value = null;
		}

		/// <summary>
		/// Payload constructor for the titled cases; the non-null result of the test is handed to
		/// SchemaException.ensure.
		/// </summary>
		private BorderType(int variant, System.Object value)
		{
			this.hash = 0;
			int notNull = (value == null)?0:1;
			schema.runtime.err.SchemaException.ensure((notNull != 0));
			this.variant = variant;
			this.value = value;
		}
	
		/// <summary>
		/// Returns the shared constant, not a new object, for this case and the five factories that
		/// follow.
		/// </summary>
		static public BorderType createSingle()
		{
			return CONST_SINGLE;
		}

		static public BorderType createLoweredEtched()
		{
			return CONST_LOWEREDETCHED;
		}

		static public BorderType createRaisedEtched()
		{
			return CONST_RAISEDETCHED;
		}

		static public BorderType createLoweredBevel()
		{
			return CONST_LOWEREDBEVEL;
		}

		static public BorderType createRaisedBevel()
		{
			return CONST_RAISEDBEVEL;
		}

		static public BorderType createDivider()
		{
			return CONST_DIVIDER;
		}

		/// <summary>
		/// Unlike the plain cases, each call allocates a new instance, so two titled dividers with
		/// the same text are equal through eq but are not the same reference.
		/// </summary>
		static public BorderType createTitledDivider(string value)
		{
			return new BorderType(6, value);
		}

		static public BorderType createTitledBorder(string value)
		{
			return new BorderType(7, value);
		}

		public virtual bool isSingle()
		{
			// Writes the test as a 0/1 flag: variant 0 gives flag 1, which gives true.
			int flag = (this.variant != 0)?0:1;
			return ((flag != 0));
		}

		public virtual bool isLoweredEtched()
		{
			return ((this.variant == 1)?1:0) != 0;
		}

		public virtual bool isRaisedEtched()
		{
			return ((this.variant == 2)?1:0) != 0;
		}

		public virtual bool isLoweredBevel()
		{
			return ((this.variant == 3)?1:0) != 0;
		}

		public virtual bool isRaisedBevel()
		{
			return ((this.variant == 4)?1:0) != 0;
		}

		public virtual bool isDivider()
		{
			return ((this.variant == 5)?1:0) != 0;
		}

		public virtual bool isTitledDivider()
		{
			return ((this.variant == 6)?1:0) != 0;
		}

		/// <summary>
		/// Checks the tag through ensure before the cast, so the cast only ever sees the string
		/// that createTitledDivider stored.
		/// </summary>
		public virtual string asTitledDivider()
		{
			schema.runtime.err.SchemaException.ensure((this.isTitledDivider()));
			return (string) value;
		}

		public virtual bool isTitledBorder()
		{
			return ((this.variant == 7)?1:0) != 0;
		}

		public virtual string asTitledBorder()
		{
			schema.runtime.err.SchemaException.ensure((this.isTitledBorder()));
			return (string) value;
		}

		/// <summary>
		/// Tests the cases in declaration order and returns at the first match. It falls through to
		/// the error from ocean.common.Err.errM only when no is* test holds.
		/// </summary>
		public virtual void  match()
		{
			if (this.isSingle())
			{
				return ;
			}
			if (this.isLoweredEtched())
			{
				return ;
			}
			if (this.isRaisedEtched())
			{
				return ;
			}
			if (this.isLoweredBevel())
			{
				return ;
			}
			if (this.isRaisedBevel())
			{
				return ;
			}
			if (this.isDivider())
			{
				return ;
			}
			if (this.isTitledDivider())
			{
				return ;
			}
			if (this.isTitledBorder())
			{
				return ;
			}
			throw ocean.common.Err.errM(this);
		}

		/// <summary>
		/// Same walk as match. For the two titled cases it also calls the matching as* accessor,
		/// which runs its tag check, and then discards the string.
		/// </summary>
		public virtual void  matchUnpack()
		{
			if (this.isSingle())
			{
				return ;
			}
			if (this.isLoweredEtched())
			{
				return ;
			}
			if (this.isRaisedEtched())
			{
				return ;
			}
			if (this.isLoweredBevel())
			{
				return ;
			}
			if (this.isRaisedBevel())
			{
				return ;
			}
			if (this.isDivider())
			{
				return ;
			}
			if (this.isTitledDivider())
			{
				this.asTitledDivider();
				return ;
			}
			if (this.isTitledBorder())
			{
				this.asTitledBorder();
				return ;
			}
			throw ocean.common.Err.errM(this);
		}

		/// <summary>
		/// Payload-free cases print their bare name. Titled cases wrap the text, so
		/// createTitledBorder("Name") prints "titledBorder(Name)".
		/// </summary>
		override public string ToString()
		{
			if (this.isSingle())
			{
				return "single";
			}
			if (this.isLoweredEtched())
			{
				return "loweredEtched";
			}
			if (this.isRaisedEtched())
			{
				return "raisedEtched";
			}
			if (this.isLoweredBevel())
			{
				return "loweredBevel";
			}
			if (this.isRaisedBevel())
			{
				return "raisedBevel";
			}
			if (this.isDivider())
			{
				return "divider";
			}
			if (this.isTitledDivider())
			{
				return "titledDivider(" + this.asTitledDivider() + ")";
			}
			if (this.isTitledBorder())
			{
				return "titledBorder(" + this.asTitledBorder() + ")";
			}
			throw schema.runtime.err.SchemaException.err();
		}

		/// <summary>
		/// Returns false for null and true for the same reference; otherwise the variants must
		/// match and the payloads must be both null or Equals.
		/// </summary>
		public virtual bool eq(BorderType obj)
		{
			if (obj == null)
			{
                return false;
			}
			if (this == obj)
			{
                return true;
			}
			if (this.variant == obj.variant)
			{
				// Both payloads null covers the six plain cases; for titled ones the string Equals
				// decides.
				bool valuesEqual = (this.value == null)
					? (obj.value == null)
					: (obj.value != null && this.value.Equals(obj.value));
				if (valuesEqual)
				{
					return true;
				}
			}
            return false;
		}

		/// <summary>
		/// The is test is false for null and for other types, so the cast in eq only runs on a
		/// BorderType.
		/// </summary>
		override public bool Equals(object obj)
		{
			int result = (!(obj is BorderType) || !(eq((BorderType) obj)))?0:1;
			return ((result != 0));
		}

		/// <summary>
		/// Computes the hash once and caches it. Later calls return the cached field without
		/// looking at variant or value again.
		/// </summary>
		override public int GetHashCode()
		{
			if (this.hash == 0)
			{
				// A quadratic in the tag. Variant 0 gives 0*(0-79)+1601 = 1601, variant 6 gives
				// 6*(-73)+1601 = 1163, and variant 7 gives 7*(-72)+1601 = 1097.
				int hashValue = this.variant * (this.variant - 79) + 1601;
				if (this.value != null)
				{
					int previous = hashValue;
					System.Object boxed = this.value;
					// Strings are hashed through StringImpl.hashCode and other objects through
					// ObjectImpl.hashCode, and the result is XORed into the tag value.
					hashValue = previous ^ ((!(boxed is System.String))?(ObjectImpl.hashCode(boxed)):(StringImpl.hashCode((System.String) boxed)));
				}
				else
				{
					// Plain cases have no payload, so they mix in TYPE_HASH; for example, single
					// hashes to 1601 ^ TYPE_HASH.
					hashValue = hashValue ^ TYPE_HASH;
				}

				// A computed zero would look like "not cached" on every call, so it is swapped for
				// TYPE_HASH.
				this.hash = ((hashValue != 0)?hashValue:TYPE_HASH);
			}

			return hash;
		}

		/// <summary>
		/// Calls ObjectImpl.clone first and discards its result; if that call throws, no copy is
		/// made. Otherwise it returns a field-by-field copy, cached hash included.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		virtual public System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
	
//----------------------------------------------------------------------------
	
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class BorderValue : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = - 1887137659;
		private int hash;
	
		/// <summary>
		/// create and every set* check all three fields against null, so a BorderValue built
		/// through them holds no null.
		/// </summary>
		private readonly BorderType type;
		private readonly Insets innerMargin;
		private readonly Insets outerMargin;
	
		private BorderValue(BorderType type, Insets innerMargin, Insets outerMargin)
		{
			this.hash = 0;
			this.type = type;
			this.innerMargin = innerMargin;
			this.outerMargin = outerMargin;
		}
	
		/// <summary>
		/// Checks the three arguments in order: type, then the inner margin, then the outer margin.
		/// </summary>
		static public BorderValue create(BorderType type, Insets innerMargin, Insets outerMargin)
		{
			int typeNotNull = (type == null)?0:1;
			schema.runtime.err.SchemaException.ensure((typeNotNull != 0));
			int innerNotNull = (innerMargin == null)?0:1;
			schema.runtime.err.SchemaException.ensure((innerNotNull != 0));
			int outerNotNull = (outerMargin == null)?0:1;
			schema.runtime.err.SchemaException.ensure((outerNotNull != 0));
			return new BorderValue(type, innerMargin, outerMargin);
		}

		public virtual BorderType getType()
		{
			return this.type;
		}

		public virtual Insets getInnerMargin()
		{
			return this.innerMargin;
		}

		public virtual Insets getOuterMargin()
		{
			return this.outerMargin;
		}

		/// <summary>
		/// Copy-on-write: keeps both margins and replaces only the type. The receiver is unchanged,
		/// so callers must use the returned object.
		/// </summary>
		public virtual BorderValue setType(BorderType type)
		{
			int notNull = (type == null)?0:1;
			schema.runtime.err.SchemaException.ensure((notNull != 0));
			return new BorderValue(type, innerMargin, outerMargin);
		}

		public virtual BorderValue setInnerMargin(Insets innerMargin)
		{
			int notNull = (innerMargin == null)?0:1;
			schema.runtime.err.SchemaException.ensure((notNull != 0));
			return new BorderValue(type, innerMargin, outerMargin);
		}

		public virtual BorderValue setOuterMargin(Insets outerMargin)
		{
			int notNull = (outerMargin == null)?0:1;
			schema.runtime.err.SchemaException.ensure((notNull != 0));
			return new BorderValue(type, innerMargin, outerMargin);
		}

		/// <summary>
		/// Accepts only BorderValue instances; for anything else, null included, it returns false
		/// without calling eq.
		/// </summary>
		override public bool Equals(object obj)
		{
			int result = (!(obj is BorderValue) || !(eq((BorderValue) obj)))?0:1;
			return ((result != 0));
		}

		public virtual bool eq(BorderValue obj)
		{
			if (obj == null)
			{
                return false;
			}
			if (this == obj)
			{
                return true;
			}
			// Short-circuits, so the margins are compared only once the types match.
			int result = (!(eqType(this, obj)) || !(eqInnerMargin(this, obj)) || !(eqOuterMargin(this, obj)))?0:1;
			return ((result != 0));
		}

		private static bool eqType(BorderValue o1, BorderValue o2)
		{
			BorderType first = o1.getType();
			BorderType second = o2.getType();
			// Treats two nulls as equal and one null as unequal; otherwise it defers to
			// BorderType.eq.
			int result = (first == null)?((second == null)?1:0):((second == null || !(first.eq(second)))?0:1);
			return ((result != 0));
		}

		private static bool eqInnerMargin(BorderValue o1, BorderValue o2)
		{
			Insets first = o1.getInnerMargin();
			Insets second = o2.getInnerMargin();
			int result = (first == null)?((second == null)?1:0):((second == null || !(first.eq(second)))?0:1);
			return ((result != 0));
		}

		private static bool eqOuterMargin(BorderValue o1, BorderValue o2)
		{
			Insets first = o1.getOuterMargin();
			Insets second = o2.getOuterMargin();
			int result = (first == null)?((second == null)?1:0):((second == null || !(first.eq(second)))?0:1);
			return ((result != 0));
		}

		/// <summary>
		/// Builds "{type=..., innerMargin=..., outerMargin=...}" from each field's own text, for
		/// example "{type=single, innerMargin=&lt;inner&gt;, outerMargin=&lt;outer&gt;}".
		/// </summary>
		override public string ToString()
		{
			java.lang.StringBuffer buf = new java.lang.StringBuffer();
			buf.append("{");
			buf.append("type=");
			buf.append(getType());
			buf.append(", ");
			buf.append("innerMargin=");
			buf.append(getInnerMargin());
			buf.append(", ");
			buf.append("outerMargin=");
			buf.append(getOuterMargin());
			buf.append("}");
			return buf.ToString();
		}

		/// <summary>
		/// Calls GetHashCode on all three fields. It relies on them being non-null, which create
		/// and the set* methods check.
		/// </summary>
		override public int GetHashCode()
		{
			if (this.hash == 0)
			{
				int hashValue = TYPE_HASH;
				// Each field's hash gets its own offset before the XOR, so equal field hashes in
				// different positions do not simply cancel.
				hashValue ^= type.GetHashCode() + - 605623158;
				hashValue ^= innerMargin.GetHashCode() + - 1274204076;
				hashValue ^= outerMargin.GetHashCode() + 1493570233;
				// Zero stays reserved for "not cached", so a zero result becomes TYPE_HASH.
				this.hash = ((hashValue != 0)?hashValue:TYPE_HASH);
			}

			return hash;
		}

		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		virtual public System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
	
//----------------------------------------------------------------------------
	
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class CardPanelConstrain : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = - 33318109;
		private int hash;
	
		/// <summary>
		/// The single int field. No range is enforced: create and setValue accept any int,
		/// negatives and zero included.
		/// </summary>
		private readonly int value;
	
		private CardPanelConstrain(int value)
		{
			this.hash = 0;
			this.value = value;
		}
	
		/// <summary>
		/// The condition handed to ensure is the constant true, so no int argument is refused here.
		/// </summary>
		static public CardPanelConstrain create(int value)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new CardPanelConstrain(value);
		}

		public virtual int getValue()
		{
			return this.value;
		}

		/// <summary>
		/// Returns a new instance holding the new value; the receiver keeps its old one.
		/// </summary>
		public virtual CardPanelConstrain setValue(int value)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new CardPanelConstrain(value);
		}

		override public bool Equals(object obj)
		{
			int result = (!(obj is CardPanelConstrain) || !(eq((CardPanelConstrain) obj)))?0:1;
			return ((result != 0));
		}

		public virtual bool eq(CardPanelConstrain obj)
		{
			if (obj == null)
			{
                return false;
			}
			if (this == obj)
			{
                return true;
			}
			// Falls through to a plain int comparison once the null and same-reference checks
			// pass.
			return eqValue(this, obj);
		}

		private static bool eqValue(CardPanelConstrain o1, CardPanelConstrain o2)
		{
			int first = o1.getValue();
			int second = o2.getValue();
			int result = (first == second)?1:0;
			return ((result != 0));
		}

		override public string ToString()
		{
			java.lang.StringBuffer buf = new java.lang.StringBuffer();
			buf.append("{");
			buf.append("value=");
			buf.append(getValue());
			buf.append("}");
			return buf.ToString();
		}

		override public int GetHashCode()
		{
			if (this.hash == 0)
			{
				int hashValue = TYPE_HASH;
				// The value is offset before the XOR. A value of 1593319903 makes the sum 0, so
				// the hash equals TYPE_HASH. Values far from zero wrap in the default unchecked
				// context.
				hashValue ^= value + - 1593319903;
				this.hash = ((hashValue != 0)?hashValue:TYPE_HASH);
			}

			return hash;
		}

		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		virtual public System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
	
//----------------------------------------------------------------------------
	
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class CharGraphicUnit : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = - 30685386;
		private int hash;
	
		private readonly int numChars;
	
		private CharGraphicUnit(int numChars)
		{
			this.hash = 0;
			this.numChars = numChars;
		}
	
		/// <summary>
		/// Any int is accepted as the character count, and each call allocates a new instance.
		/// </summary>
		static public CharGraphicUnit create(int numChars)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new CharGraphicUnit(numChars);
		}

		public virtual int getNumChars()
		{
			return this.numChars;
		}

		/// <summary>
		/// Copy-on-write like every set* in this file: it returns a new instance and leaves the
		/// receiver as it was.
		/// </summary>
		public virtual CharGraphicUnit setNumChars(int numChars)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new CharGraphicUnit(numChars);
		}

		override public bool Equals(object obj)
		{
			int result = (!(obj is CharGraphicUnit) || !(eq((CharGraphicUnit) obj)))?0:1;
			return ((result != 0));
		}

		public virtual bool eq(CharGraphicUnit obj)
		{
			if (obj == null)
			{
                return false;
			}
			if (this == obj)
			{
                return true;
			}
			return eqNumChars(this, obj);
		}

		private static bool eqNumChars(CharGraphicUnit o1, CharGraphicUnit o2)
		{
			int first = o1.getNumChars();
			int second = o2.getNumChars();
			int result = (first == second)?1:0;
			return ((result != 0));
		}

		override public string ToString()
		{
			java.lang.StringBuffer buf = new java.lang.StringBuffer();
			buf.append("{");
			buf.append("numChars=");
			buf.append(getNumChars());
			buf.append("}");
			return buf.ToString();
		}

		override public int GetHashCode()
		{
			if (this.hash == 0)
			{
				int hashValue = TYPE_HASH;
				// Same scheme as the other int records: an offset added to the field and then
				// XORed into TYPE_HASH, with zero mapped back to TYPE_HASH.
				hashValue ^= numChars + 880588103;
				this.hash = ((hashValue != 0)?hashValue:TYPE_HASH);
			}

			return hash;
		}

		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		virtual public System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
	
//----------------------------------------------------------------------------
	
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class Dim : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 68712;
		private int hash;
	
		private readonly int w;
		private readonly int h;
	
		private Dim(int w, int h)
		{
			this.hash = 0;
			this.w = w;
			this.h = h;
		}
	
		/// <summary>
		/// Both checks get the constant true, so any pair of ints, negatives included, is accepted
		/// for w and h.
		/// </summary>
		static public Dim create(int w, int h)
		{
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			return new Dim(w, h);
		}

		public virtual int getW()
		{
			return this.w;
		}

		public virtual int getH()
		{
			return this.h;
		}

		/// <summary>
		/// Keeps h and replaces only w in a new instance; setH does the reverse.
		/// </summary>
		public virtual Dim setW(int w)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new Dim(w, h);
		}

		public virtual Dim setH(int h)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new Dim(w, h);
		}

		override public bool Equals(object obj)
		{
			int result = (!(obj is Dim) || !(eq((Dim) obj)))?0:1;
			return ((result != 0));
		}

		public virtual bool eq(Dim obj)
		{
			if (obj == null)
			{
                return false;
			}
			if (this == obj)
			{
                return true;
			}
			// Compares w first and checks h only if w matched.
			int result = (!(eqW(this, obj)) || !(eqH(this, obj)))?0:1;
			return ((result != 0));
		}

		private static bool eqW(Dim o1, Dim o2)
		{
			int first = o1.getW();
			int second = o2.getW();
			int result = (first == second)?1:0;
			return ((result != 0));
		}

		private static bool eqH(Dim o1, Dim o2)
		{
			int first = o1.getH();
			int second = o2.getH();
			int result = (first == second)?1:0;
			return ((result != 0));
		}

		override public string ToString()
		{
			java.lang.StringBuffer buf = new java.lang.StringBuffer();
			buf.append("{");
			buf.append("w=");
			buf.append(getW());
			buf.append(", ");
			buf.append("h=");
			buf.append(getH());
			buf.append("}");
			return buf.ToString();
		}

		override public int GetHashCode()
		{
			if (this.hash == 0)
			{
				int hashValue = TYPE_HASH;
				// w and h get offsets that differ by 15, so swapping the two values generally
				// changes the hash.
				hashValue ^= w + - 874699481;
				hashValue ^= h + - 874699496;
				this.hash = ((hashValue != 0)?hashValue:TYPE_HASH);
			}

			return hash;
		}

		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		virtual public System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
	
//----------------------------------------------------------------------------
	
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class GraphicUnit : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = - 354159508;
		private int hash;

		/// <summary>
		/// Tag for the two cases: 0 holds an HGraphicUnit and 1 a VGraphicUnit.
		/// </summary>
		private readonly int variant;
		private readonly System.Object value;
	
		/// <summary>
		/// Every case carries a payload, so the single constructor passes the non-null test to
		/// ensure; there are no shared constants as in BorderType.
		/// </summary>
		private GraphicUnit(int variant, System.Object value)
		{
			this.hash = 0;
			int notNull = (value == null)?0:1;
			schema.runtime.err.SchemaException.ensure((notNull != 0));
			this.variant = variant;
			this.value = value;
		}
	
		/// <summary>
		/// Wraps the given unit in a new tagged instance. The payload is stored as is, so equality
		/// and hashing defer to it.
		/// </summary>
		static public GraphicUnit createHorizontal(HGraphicUnit value)
		{
			return new GraphicUnit(0, value);
		}

		static public GraphicUnit createVertical(VGraphicUnit value)
		{
			return new GraphicUnit(1, value);
		}

		public virtual bool isHorizontal()
		{
			int flag = (this.variant != 0)?0:1;
			return ((flag != 0));
		}

		/// <summary>
		/// The tag is checked through ensure before the cast, so the cast only meets what
		/// createHorizontal stored.
		/// </summary>
		public virtual HGraphicUnit asHorizontal()
		{
			schema.runtime.err.SchemaException.ensure((this.isHorizontal()));
			return (HGraphicUnit) value;
		}

		public virtual bool isVertical()
		{
			return ((this.variant == 1)?1:0) != 0;
		}

		public virtual VGraphicUnit asVertical()
		{
			schema.runtime.err.SchemaException.ensure((this.isVertical()));
			return (VGraphicUnit) value;
		}

		public virtual void  match()
		{
			if (this.isHorizontal())
			{
				return ;
			}
			if (this.isVertical())
			{
				return ;
			}
			throw ocean.common.Err.errM(this);
		}

		/// <summary>
		/// Walks the two cases and runs the matching as* accessor, whose tag check applies; the
		/// unwrapped unit is discarded.
		/// </summary>
		public virtual void  matchUnpack()
		{
			if (this.isHorizontal())
			{
				this.asHorizontal();
				return ;
			}
			if (this.isVertical())
			{
				this.asVertical();
				return ;
			}
			throw ocean.common.Err.errM(this);
		}

		/// <summary>
		/// Nests the payload's text. createHorizontal(HGraphicUnit.mkChar(3)) prints
		/// "horizontal(char({numChars=3}))", built from CharGraphicUnit's "{numChars=3}" and
		/// HGraphicUnit's "char(...)".
		/// </summary>
		override public string ToString()
		{
			if (this.isHorizontal())
			{
				return "horizontal(" + this.asHorizontal() + ")";
			}
			if (this.isVertical())
			{
				return "vertical(" + this.asVertical() + ")";
			}
			throw schema.runtime.err.SchemaException.err();
		}

		public virtual bool eq(GraphicUnit obj)
		{
			if (obj == null)
			{
                return false;
			}
			if (this == obj)
			{
                return true;
			}
			if (this.variant == obj.variant)
			{
				bool valuesEqual = (this.value == null)
					? (obj.value == null)
					: (obj.value != null && this.value.Equals(obj.value));
				if (valuesEqual)
				{
					return true;
				}
			}
            return false;
		}

		override public bool Equals(object obj)
		{
			int result = (!(obj is GraphicUnit) || !(eq((GraphicUnit) obj)))?0:1;
			return ((result != 0));
		}

		override public int GetHashCode()
		{
			if (this.hash == 0)
			{
				// Tag 0 gives 1601 and tag 1 gives 1*(1-79)+1601 = 1523; the payload's hash is
				// then XORed in.
				int hashValue = this.variant * (this.variant - 79) + 1601;
				if (this.value != null)
				{
					int previous = hashValue;
					System.Object boxed = this.value;
					hashValue = previous ^ ((!(boxed is System.String))?(ObjectImpl.hashCode(boxed)):(StringImpl.hashCode((System.String) boxed)));
				}
				else
				{
					hashValue = hashValue ^ TYPE_HASH;
				}

				this.hash = ((hashValue != 0)?hashValue:TYPE_HASH);
			}

			return hash;
		}

		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		virtual public System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
	
//----------------------------------------------------------------------------
	
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class HGraphicUnit : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 349861668;
		private int hash;

		private readonly int variant;
		private readonly System.Object value;
	
		private HGraphicUnit(int variant, System.Object value)
		{
			this.hash = 0;
			int notNull = (value == null)?0:1;
			schema.runtime.err.SchemaException.ensure((notNull != 0));
			this.variant = variant;
			this.value = value;
		}
	
		/// <summary>
		/// Tag 0 holds an HVirtualGraphicUnit; tag 1, from createChar, holds a CharGraphicUnit.
		/// </summary>
		static public HGraphicUnit createVirtual(HVirtualGraphicUnit value)
		{
			return new HGraphicUnit(0, value);
		}

		static public HGraphicUnit createChar(CharGraphicUnit value)
		{
			return new HGraphicUnit(1, value);
		}

		/// <summary>
		/// Shortcut that builds the HVirtualGraphicUnit from a raw int and wraps it, so
		/// mkVirtual(5) equals createVirtual(HVirtualGraphicUnit.create(5)) through eq.
		/// </summary>
		static public HGraphicUnit mkVirtual(int value)
		{
			return createVirtual(HVirtualGraphicUnit.create(value));
		}

		/// <summary>
		/// Builds the CharGraphicUnit and wraps it in one call; two mkChar calls with the same
		/// count give equal but distinct instances.
		/// </summary>
		static public HGraphicUnit mkChar(int numChars)
		{
			return createChar(CharGraphicUnit.create(numChars));
		}

		public virtual bool isVirtual()
		{
			int flag = (this.variant != 0)?0:1;
			return ((flag != 0));
		}

		public virtual HVirtualGraphicUnit asVirtual()
		{
			schema.runtime.err.SchemaException.ensure((this.isVirtual()));
			return (HVirtualGraphicUnit) value;
		}

		public virtual bool isChar()
		{
			return ((this.variant == 1)?1:0) != 0;
		}

		public virtual CharGraphicUnit asChar()
		{
			schema.runtime.err.SchemaException.ensure((this.isChar()));
			return (CharGraphicUnit) value;
		}

		public virtual void  match()
		{
			if (this.isVirtual())
			{
				return ;
			}
			if (this.isChar())
			{
				return ;
			}
			throw ocean.common.Err.errM(this);
		}

		/// <summary>
		/// Unwraps the payload only to run the as* tag check and then drops it; any other tag ends
		/// in the error from ocean.common.Err.errM.
		/// </summary>
		public virtual void  matchUnpack()
		{
			if (this.isVirtual())
			{
				this.asVirtual();
				return ;
			}
			if (this.isChar())
			{
				this.asChar();
				return ;
			}
			throw ocean.common.Err.errM(this);
		}

		/// <summary>
		/// Nests the payload's text, so mkVirtual(5) prints "virtual({value=5})".
		/// </summary>
		override public string ToString()
		{
			if (this.isVirtual())
			{
				return "virtual(" + this.asVirtual() + ")";
			}
			if (this.isChar())
			{
				return "char(" + this.asChar() + ")";
			}
			throw schema.runtime.err.SchemaException.err();
		}

		public virtual bool eq(HGraphicUnit obj)
		{
			if (obj == null)
			{
                return false;
			}
			if (this == obj)
			{
                return true;
			}
			if (this.variant == obj.variant)
			{
				bool valuesEqual = (this.value == null)
					? (obj.value == null)
					: (obj.value != null && this.value.Equals(obj.value));
				if (valuesEqual)
				{
					return true;
				}
			}
            return false;
		}

		override public bool Equals(object obj)
		{
			int result = (!(obj is HGraphicUnit) || !(eq((HGraphicUnit) obj)))?0:1;
			return ((result != 0));
		}

		override public int GetHashCode()
		{
			if (this.hash == 0)
			{
				// Same tag polynomial as GraphicUnit, so a virtual and a char wrapper start from
				// 1601 and 1523 before the payload hash is mixed in.
				int hashValue = this.variant * (this.variant - 79) + 1601;
				if (this.value != null)
				{
					int previous = hashValue;
					System.Object boxed = this.value;
					hashValue = previous ^ ((!(boxed is System.String))?(ObjectImpl.hashCode(boxed)):(StringImpl.hashCode((System.String) boxed)));
				}
				else
				{
					hashValue = hashValue ^ TYPE_HASH;
				}

				this.hash = ((hashValue != 0)?hashValue:TYPE_HASH);
			}

			return hash;
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		virtual public System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
	
//----------------------------------------------------------------------------
	
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class HVirtualGraphicUnit : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = - 455947543;
		private int hash;
	
		/// <summary>
		/// Single int with no range check; CardPanelConstrain stores its value the same way.
		/// </summary>
		private readonly int value;
	
		private HVirtualGraphicUnit(int value)
		{
			this.hash = 0;
			this.value = value;
		}
	
		/// <summary>
		/// The ensure call gets the constant true, so every int is accepted.
		/// </summary>
		static public HVirtualGraphicUnit create(int value)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new HVirtualGraphicUnit(value);
		}

		public virtual int getValue()
		{
			return this.value;
		}

		public virtual HVirtualGraphicUnit setValue(int value)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new HVirtualGraphicUnit(value);
		}

		override public bool Equals(object obj)
		{
			int result = (!(obj is HVirtualGraphicUnit) || !(eq((HVirtualGraphicUnit) obj)))?0:1;
			return ((result != 0));
		}

		public virtual bool eq(HVirtualGraphicUnit obj)
		{
			if (obj == null)
			{
                return false;
			}
			if (this == obj)
			{
                return true;
			}
			return eqValue(this, obj);
		}

		private static bool eqValue(HVirtualGraphicUnit o1, HVirtualGraphicUnit o2)
		{
			int first = o1.getValue();
			int second = o2.getValue();
			int result = (first == second)?1:0;
			return ((result != 0));
		}

		override public string ToString()
		{
			java.lang.StringBuffer buf = new java.lang.StringBuffer();
			buf.append("{");
			buf.append("value=");
			buf.append(getValue());
			buf.append("}");
			return buf.ToString();
		}

		override public int GetHashCode()
		{
			if (this.hash == 0)
			{
				int hashValue = TYPE_HASH;
				// Uses the same offset as CardPanelConstrain but starts from a different
				// TYPE_HASH, so equal values in the two types hash differently.
				hashValue ^= value + - 1593319903;
				this.hash = ((hashValue != 0)?hashValue:TYPE_HASH);
			}

			return hash;
		}

		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		virtual public System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
	
//----------------------------------------------------------------------------
	
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class IconMapping : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 1865404917;
		private int hash;
	
		private readonly string key;
		private readonly int index;
	
		private IconMapping(string key, int index)
		{
			this.hash = 0;
			this.key = key;
			this.index = index;
		}
	
		/// <summary>
		/// Only the key is tested for null; the index check gets the constant true.
		/// </summary>
		static public IconMapping create(string key, int index)
		{
			int notNull = (key == null)?0:1;
			schema.runtime.err.SchemaException.ensure((notNull != 0));
			schema.runtime.err.SchemaException.ensure(true);
			return new IconMapping(key, index);
		}

		public virtual string getKey()
		{
			return this.key;
		}

		public virtual int getIndex()
		{
			return this.index;
		}

		/// <summary>
		/// Checks the new key for null, then builds a new mapping that keeps the current index.
		/// </summary>
		public virtual IconMapping setKey(string key)
		{
			int notNull = (key == null)?0:1;
			schema.runtime.err.SchemaException.ensure((notNull != 0));
			return new IconMapping(key, index);
		}

		public virtual IconMapping setIndex(int index)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new IconMapping(key, index);
		}

		override public bool Equals(object obj)
		{
			int result = (!(obj is IconMapping) || !(eq((IconMapping) obj)))?0:1;
			return ((result != 0));
		}

		public virtual bool eq(IconMapping obj)
		{
			if (obj == null)
			{
                return false;
			}
			if (this == obj)
			{
                return true;
			}
			int result = (!(eqKey(this, obj)) || !(eqIndex(this, obj)))?0:1;
			return ((result != 0));
		}

		private static bool eqKey(IconMapping o1, IconMapping o2)
		{
			string first = o1.getKey();
			string second = o2.getKey();
			// Two null keys count as equal and one null as unequal; otherwise the keys are
			// compared as strings through StringImpl.equals.
			int result = (first == null)?((second == null)?1:0):((second == null || !(StringImpl.equals(first, (System.Object) second)))?0:1);
			return ((result != 0));
		}

		private static bool eqIndex(IconMapping o1, IconMapping o2)
		{
			int first = o1.getIndex();
			int second = o2.getIndex();
			int result = (first == second)?1:0;
			return ((result != 0));
		}

		override public string ToString()
		{
			java.lang.StringBuffer buf = new java.lang.StringBuffer();
			buf.append("{");
			buf.append("key=");
			buf.append(getKey());
			buf.append(", ");
			buf.append("index=");
			buf.append(getIndex());
			buf.append("}");
			return buf.ToString();
		}

		override public int GetHashCode()
		{
			if (this.hash == 0)
			{
				int hashValue = TYPE_HASH;
				// Relies on the key being non-null, which create and setKey check. The string hash
				// and the index are each offset and then XORed into TYPE_HASH.
				hashValue ^= StringImpl.hashCode(key) + 1227380495;
				hashValue ^= index + - 1604946558;
				this.hash = ((hashValue != 0)?hashValue:TYPE_HASH);
			}

			return hash;
		}

		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		virtual public System.Object MemberwiseClone()
		{
			// Runs ObjectImpl.clone first, so an exception from it stops the copy. The copy shares
			// the key string reference and the cached hash.
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
