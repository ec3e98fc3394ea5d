
/*
 * Defines two immutable schema values: XSDDef, a tagged union whose variant tag picks an embedded
 * XSDDefElem (0, "defined"), a reference string (1, "ref") or a payload-free unknown variant (2);
 * and XSDDefElem, a four-field record of name, namespace, XSDType and a multiused flag. Each type
 * has checked factories, structural equality, a lazily cached hash and a Traverser that exposes
 * its contents to the schema runtime by variant name or by field index. Each also has a Constr
 * builder driven through an untyped adapter: the caller opens a variant or field constructor,
 * fills it, calls done, then reads the value with dispose. XSDDef's "defined" builder hands off to
 * XSDDefElem's builder, and that builder's type field hands off to XSDType's.
 */
namespace genrap.fileformat.types.xml
{
using System;
using com.ms.vjsharp.lang;
using ocean.common;
using schema.runtime;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.types;

[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class XSDDef : schema.runtime.datatypes.ImmObject
{
	public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(XSDDef));
	public const System.String TYPE_NAME = "XSDDef";
	private const int TYPE_HASH = -1696855396;
	/// <summary>
	/// Hash cache for GetHashCode, where 0 means not yet computed; this is why a computed hash of 0
	/// is stored as TYPE_HASH instead.
	/// </summary>
	private int hash = 0;
	/// <summary>
	/// One shared instance for the unknown variant, so createUnknownVariant never allocates and
	/// every unknown value is the same reference.
	/// </summary>
	private static readonly XSDDef CONST_UNKNOWNVARIANT = new XSDDef(2);
	
	/// <summary>
	/// Variant tag: 0 is defined, 1 is ref, 2 is unknownVariant. The is/as accessors, ToString, the
	/// traverser and the builder all branch on these same numbers.
	/// </summary>
	private readonly int variant;
	/// <summary>
	/// Payload: an XSDDefElem for variant 0, a String for variant 1, and null for variant 2.
	/// </summary>
	private readonly System.Object value;
	
	/// <summary>
	/// Used only for the payload-free unknown variant.
	/// </summary>
	private XSDDef(int variant)
	{
		this.variant = variant;
		this.value = null;
	}
	private XSDDef(int variant, System.Object value)
	{
		// Payload-carrying variants may not hold null; SchemaException.ensure rejects a null value
		// here.
		SchemaException.ensure(value != null);
		this.variant = variant;
		this.value = value;
	}
	
	/// <summary>
	/// Wraps an element as variant 0. A null element is rejected by the two-argument constructor.
	/// </summary>
	public static XSDDef createDefined(XSDDefElem value)
	{
		return new XSDDef(0, value);
	}
	public static XSDDef createRef(System.String value)
	{
		return new XSDDef(1, (System.Object) value);
	}
	public static XSDDef createUnknownVariant()
	{
		return CONST_UNKNOWNVARIANT;
	}
	
	/// <summary>
	/// Builds the element through XSDDefElem.create, so its null checks on name, nameSpace and type
	/// run before wrapping.
	/// </summary>
	public static XSDDef mkDefined(System.String name, System.String nameSpace, XSDType type, bool multiused)
	{
		return createDefined(XSDDefElem.create(name, nameSpace, type, multiused));
	}
	
	public virtual bool isDefined()
	{
		return variant == 0;
	}
	/// <summary>
	/// Valid only when isDefined is true; the ensure guards the cast below. asRef follows the same
	/// pattern for variant 1.
	/// </summary>
	public virtual XSDDefElem asDefined()
	{
		SchemaException.ensure(isDefined());
		return (XSDDefElem) value;
	}
	public virtual bool isRef()
	{
		return variant == 1;
	}
	public virtual System.String asRef()
	{
		SchemaException.ensure(isRef());
		return (System.String) value;
	}
	public virtual bool isUnknownVariant()
	{
		return variant == 2;
	}
	
	/// <summary>
	/// Dispatches over the three variants with empty branches; a tag outside 0 to 2 reaches
	/// Err.errM.
	/// </summary>
	public virtual void match()
	{
		if (isDefined()) {
		} else if (isRef()) {
		} else if (isUnknownVariant()) {
		} else {
			throw Err.errM(this);
		}
	}
	
	public virtual void matchUnpack()
	{
		if (isDefined()) {
			XSDDefElem value0 = asDefined();
		} else if (isRef()) {
			System.String value0 = asRef();
		} else if (isUnknownVariant()) {
		} else {
			throw Err.errM(this);
		}
	}
	
	public override System.String ToString()
	{
		// A defined value prints as defined({name=..., nameSpace=..., type=..., multiused=false})
		// through XSDDefElem.ToString; a ref holding "a" prints as ref(a).
		if (isDefined()) return new System.Text.StringBuilder().Append("defined(").Append(asDefined()).Append(")").ToString();
		else if (isRef()) return new System.Text.StringBuilder().Append("ref(").Append(asRef()).Append(")").ToString();
		else if (isUnknownVariant()) return "unknownVariant";
		else throw SchemaException.err();
	}
	
	public virtual bool eq(XSDDef obj)
	{
		if (obj == null) return false;
		// Identity shortcut, which also covers the shared unknown-variant instance.
		if (((System.Object) this) == ((System.Object) obj)) return true;
		// Requires the same tag and equal payloads. Two unknown values match because both payloads
		// are null; otherwise the payload's own Equals decides, so XSDDefElem fields decide for
		// defined values.
		return ((variant == obj.variant) && (value == null ? (obj.value == null) : ((obj.value != null) && value.Equals(obj.value))));
	}
	public override System.Boolean Equals(System.Object obj)
	{
		return (obj is XSDDef) && eq((XSDDef) obj);
	}
	
	public override System.Int32 GetHashCode()
	{
		if (hash == 0) {
			// The tag alone seeds the hash: variant 0 gives 0*(0-79)+1601 = 1601, variant 1 gives
			// 1*(-78)+1601 = 1523, variant 2 gives 2*(-77)+1601 = 1447.
			int h = ((variant * (variant - 79)) + 1601);
			if (value != null) {
				// A string payload is hashed with StringImpl.hashCode and any other payload with
				// ObjectImpl.hashCode. Only the unknown variant has no payload, so it mixes in
				// TYPE_HASH instead.
				h ^= (value is System.String) ? StringImpl.hashCode((System.String) value) : ObjectImpl.hashCode(value);
			} else {
				h ^= TYPE_HASH;
			}
			// Stores a nonzero hash so the zero check above does not recompute it on later calls.
			hash = h == 0 ? TYPE_HASH : h;
		}
		return hash;
	}
	
	/// <summary>
	/// Wraps a variant traverser so the schema runtime can read this value without knowing its
	/// concrete type.
	/// </summary>
	public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
	{
		return new schema.runtime.accessors.traversers.SchemaTraverser(new Traverser(this));
	}
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;")]
	[com.ms.vjsharp.cor.InnerAttribute]
	public class Traverser
		: schema.runtime.accessors.traversers.VariantTraverser
	{
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		private XSDDef outer;
		
		public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetValue()
		{
			// A defined value yields the element's struct traverser, a ref yields its string
			// wrapped as a SimpleVal, and the unknown variant has no value, so it yields null.
			if (outer.isDefined()) return outer.asDefined().traverser();
			else if (outer.isRef()) return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createString(outer.asRef()));
			else if (outer.isUnknownVariant()) return null;
			else throw SchemaException.err();
		}
		/// <summary>
		/// These names are the same strings that Constr.VariantImpl accepts, so a traversal can be
		/// replayed into a builder.
		/// </summary>
		public virtual System.String getVariantName()
		{
			if (outer.isDefined()) return "defined";
			else if (outer.isRef()) return "ref";
			else if (outer.isUnknownVariant()) return "unknownVariant";
			else throw SchemaException.err();
		}
		public Traverser(XSDDef outer)
		{
			this.outer = outer;
			if (outer == null)
				ObjectImpl.getClass(outer);
		}
		
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		[com.ms.vjsharp.cor.JavaFlags(4227073)]
		public override System.String ToString()
		{
			return ObjectImpl.jloToString(this);
		}
	}
	/// <summary>
	/// Usage order: constructor(), asUntyped(), then typedVariantConstr or untypedVariantConstr
	/// once; fill any returned child builder; call done(), then dispose().
	/// </summary>
	public static XSDDef.Constr constructor()
	{
		return new Constr();
	}
	[com.ms.vjsharp.cor.JavaFlags(41)]
	public class Constr
	{
		/// <summary>
		/// Only the child builder for the chosen variant is created: definedConstr for "defined" or
		/// refConstr for "ref".
		/// </summary>
		private XSDDefElem.Constr definedConstr = null;
		private schema.runtime.accessors.constructors.SimpleConstr refConstr = null;
		/// <summary>
		/// -1 until a variant is named; then 0, 1 or 2, matching XSDDef's tags.
		/// </summary>
		private int chosen = -1;
		/// <summary>
		/// Set once by done; dispose requires it to be non-null.
		/// </summary>
		private XSDDef resultOrNull = null;
		[com.ms.vjsharp.cor.JavaFlags(2)]
		public Constr()
		{}
		
		public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
		{
			return new schema.runtime.accessors.constructors.UntypedConstr(new VariantImpl(this));
		}
		[com.ms.vjsharp.cor.InnerAttribute]
		public class VariantImpl
			: schema.runtime.accessors.constructors.VariantConstr
		{
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			[com.ms.vjsharp.cor.JavaFlags(32770)]
			private XSDDef.Constr outer;
			
			/// <summary>
			/// Accepts "defined" or "ref" only, records the choice and returns the child builder
			/// the caller must fill before done. Naming a second variant fails the chosen == -1
			/// check.
			/// </summary>
			public virtual schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(System.String variantName)
			{
				SchemaException.ensure(outer.chosen == -1);
				if (StringImpl.equals(variantName, "defined"))
				{
					outer.chosen = 0;
					outer.definedConstr = XSDDefElem.constructor();
					return outer.definedConstr.asUntyped();
				}
				else if (StringImpl.equals(variantName, "ref"))
				{
					outer.chosen = 1;
					outer.refConstr = schema.runtime.accessors.constructors.SimpleConstr.create();
					return new schema.runtime.accessors.constructors.UntypedConstr(outer.refConstr);
				}
				else throw SchemaException.err();
			}
			/// <summary>
			/// Accepts only "unknownVariant", which has no payload and so needs no child builder.
			/// </summary>
			public virtual void untypedVariantConstr(System.String variantName)
			{
				SchemaException.ensure(outer.chosen == -1);
				if (StringImpl.equals(variantName, "unknownVariant"))
				{
					outer.chosen = 2;
				}
				else throw SchemaException.err();
			}
			/// <summary>
			/// Collects the chosen child builder into an XSDDef. A second call fails the
			/// resultOrNull check, and calling it before any variant is chosen reaches the default
			/// branch because chosen is still -1.
			/// </summary>
			public virtual void done()
			{
				SchemaException.ensure(outer.resultOrNull == null);
				switch (outer.chosen)
				{
				case 0:
					// XSDDefElem.Constr.dispose requires that builder's done to have run, so the
					// element fields must be complete before this done.
					outer.resultOrNull = XSDDef.createDefined(outer.definedConstr.dispose());
					break;
				case 1:
					// The simple constructor's value is read as a string. createRef then rejects a
					// null result.
					outer.resultOrNull = XSDDef.createRef(outer.refConstr.dispose().asString());
					break;
				case 2:
					outer.resultOrNull = XSDDef.createUnknownVariant();
					break;
				default:
					throw SchemaException.err();
				}
			}
			public VariantImpl(XSDDef.Constr outer)
			{
				this.outer = outer;
				if (outer == null)
					ObjectImpl.getClass(outer);
			}
			
			[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			[com.ms.vjsharp.cor.JavaFlags(4227077)]
			public virtual System.Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			[com.ms.vjsharp.cor.JavaFlags(4227073)]
			public override System.String ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}
		
		/// <summary>
		/// May be called repeatedly; each call returns the same instance built by done.
		/// </summary>
		public virtual XSDDef dispose()
		{
			SchemaException.ensure(resultOrNull != null);
			return resultOrNull;
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4227073)]
		public override System.String ToString()
		{
			return ObjectImpl.jloToString(this);
		}
	}
	[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	[com.ms.vjsharp.cor.JavaFlags(4227077)]
	public virtual System.Object MemberwiseClone()
	{
		ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}
	
	static XSDDef() {
		CONST_UNKNOWNVARIANT = new XSDDef(2);
	}
}
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class XSDDefElem : schema.runtime.datatypes.ImmObject
{
	public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(XSDDefElem));
	public const System.String TYPE_NAME = "XSDDefElem";
	private const int TYPE_HASH = 1652448331;
	/// <summary>
	/// Same lazy hash cache as XSDDef's, with 0 meaning not yet computed.
	/// </summary>
	private int hash = 0;
	
	private readonly System.String name;
	private readonly System.String nameSpace;
	private readonly XSDType type;
	private readonly bool multiused;
	
	private XSDDefElem(System.String name, System.String nameSpace, XSDType type, bool multiused)
	{
		this.name = name;
		this.nameSpace = nameSpace;
		this.type = type;
		this.multiused = multiused;
	}
	/// <summary>
	/// The only public way to make an element. name, nameSpace and type must be non-null; multiused
	/// has no restriction.
	/// </summary>
	public static XSDDefElem create(System.String name, System.String nameSpace, XSDType type, bool multiused)
	{
		SchemaException.ensure(name != null);
		SchemaException.ensure(nameSpace != null);
		SchemaException.ensure(type != null);
		SchemaException.ensure(true);
		return new XSDDefElem(name, nameSpace, type, multiused);
	}
	
	public virtual System.String getName()
	{
		return name;
	}
	public virtual System.String getNameSpace()
	{
		return nameSpace;
	}
	public virtual XSDType getType()
	{
		return type;
	}
	public virtual bool getMultiused()
	{
		return multiused;
	}
	
	/// <summary>
	/// Setters never mutate; each returns a new element with one field replaced, and checks only
	/// that field because the others passed create earlier.
	/// </summary>
	public virtual XSDDefElem setName(System.String name)
	{
		SchemaException.ensure(name != null);
		return new XSDDefElem(name, nameSpace, type, multiused);
	}
	public virtual XSDDefElem setNameSpace(System.String nameSpace)
	{
		SchemaException.ensure(nameSpace != null);
		return new XSDDefElem(name, nameSpace, type, multiused);
	}
	public virtual XSDDefElem setType(XSDType type)
	{
		SchemaException.ensure(type != null);
		return new XSDDefElem(name, nameSpace, type, multiused);
	}
	public virtual XSDDefElem setMultiused(bool multiused)
	{
		SchemaException.ensure(true);
		return new XSDDefElem(name, nameSpace, type, multiused);
	}
	
	public override System.Boolean Equals(System.Object obj)
	{
		return (obj is XSDDefElem) && eq((XSDDefElem) obj);
	}
	
	/// <summary>
	/// Field-by-field equality over name, nameSpace, type and multiused, after null and identity
	/// shortcuts.
	/// </summary>
	public virtual bool eq(XSDDefElem obj)
	{
		if (obj == null) return false;
		if (((System.Object) this) == ((System.Object) obj)) return true;
		return (eqName(this, obj) && eqNameSpace(this, obj) && eqType(this, obj) && eqMultiused(this, obj));
	}
	
	private static bool eqName(XSDDefElem o1, XSDDefElem o2)
	{
		System.String v1 = o1.getName();
		System.String v2 = o2.getName();
		return (v1 == null ? (v2 == null) : ((v2 != null) && StringImpl.equals(v1, v2)));
	}
	private static bool eqNameSpace(XSDDefElem o1, XSDDefElem o2)
	{
		System.String v1 = o1.getNameSpace();
		System.String v2 = o2.getNameSpace();
		return (v1 == null ? (v2 == null) : ((v2 != null) && StringImpl.equals(v1, v2)));
	}
	private static bool eqType(XSDDefElem o1, XSDDefElem o2)
	{
		XSDType v1 = o1.getType();
		XSDType v2 = o2.getType();
		// The type field is compared with XSDType.eq, not reference equality.
		return (v1 == null ? (v2 == null) : ((v2 != null) && v1.eq(v2)));
	}
	private static bool eqMultiused(XSDDefElem o1, XSDDefElem o2)
	{
		bool v1 = o1.getMultiused();
		bool v2 = o2.getMultiused();
		return (v1 == v2);
	}
	
	public override System.String ToString()
	{
		System.Text.StringBuilder b = new System.Text.StringBuilder();
		b.Append("{");
		b.Append("name=");
		b.Append(getName());
		b.Append(", ");
		b.Append("nameSpace=");
		b.Append(getNameSpace());
		b.Append(", ");
		b.Append("type=");
		b.Append(getType());
		b.Append(", ");
		b.Append("multiused=");
		b.Append(getMultiused() ? "true" : "false");
		b.Append("}");
		return b.ToString();
	}
	public override System.Int32 GetHashCode()
	{
		// Starts from TYPE_HASH and XORs in each field's hash plus a fixed per-field offset, so
		// equal values in different fields do not cancel out.
		if (hash == 0) {
			int h = TYPE_HASH;
			h ^= (StringImpl.hashCode(name) + -605825061);
			h ^= (StringImpl.hashCode(nameSpace) + 1986386411);
			// type.GetHashCode is called without a null check; create and setType ensure type is
			// non-null.
			h ^= (type.GetHashCode() + -605623158);
			// The flag contributes one of two fixed constants, one for each boolean value.
			h ^= !multiused ? 442240729 : -442240730;
			hash = h == 0 ? TYPE_HASH : h;
		}
		return hash;
	}
	
	public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
	{
		return new schema.runtime.accessors.traversers.SchemaTraverser(new Traverser(this));
	}
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
	[com.ms.vjsharp.cor.InnerAttribute]
	public class Traverser
		: schema.runtime.accessors.traversers.StructTraverser
	{
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		[com.ms.vjsharp.cor.JavaFlags(32770)]
		private XSDDefElem outer;
		
		/// <summary>
		/// Field indexes follow the builder's order: 0 name and 1 nameSpace as string values, 2
		/// type through XSDType's own traverser, 3 multiused as a boolean value. Any other index
		/// throws.
		/// </summary>
		public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex)
		{
			switch (fieldIndex)
			{
			case 0:
				{
					return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createString(outer.getName()));
				}
			case 1:
				{
					return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createString(outer.getNameSpace()));
				}
			case 2:
				{
					return outer.getType().traverser();
				}
			case 3:
				{
					return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createBool(outer.getMultiused()));
				}
			default:
				{
					throw SchemaException.err();
				}
			}
		}
		/// <summary>
		/// No field has a default value, so this is false for every index.
		/// </summary>
		public virtual bool isDefault(int fieldIndex)
		{
			return false;
		}
		public Traverser(XSDDefElem outer)
		{
			this.outer = outer;
			if (outer == null)
				ObjectImpl.getClass(outer);
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		[com.ms.vjsharp.cor.JavaFlags(4227073)]
		public override System.String ToString()
		{
			return ObjectImpl.jloToString(this);
		}
	}
	public static XSDDefElem.Constr constructor()
	{
		return new Constr();
	}
	[com.ms.vjsharp.cor.JavaFlags(41)]
	public class Constr
	{
		/// <summary>
		/// Index of the next field that nextFieldConstr will open, from 0 to 3. After all four
		/// fields are opened it is 4, which done requires.
		/// </summary>
		private int next = 0;
		/// <summary>
		/// Set by done; dispose requires it, so an element is built only after all four fields are
		/// collected.
		/// </summary>
		private bool isDone = false;
		/// <summary>
		/// Each child builder is non-null only while its field is open; disposePrevious collects it
		/// into the matching value field and clears it.
		/// </summary>
		private schema.runtime.accessors.constructors.SimpleConstr nameConstrOrNull = null;
		private schema.runtime.accessors.constructors.SimpleConstr nameSpaceConstrOrNull = null;
		private XSDType.Constr typeConstrOrNull = null;
		private schema.runtime.accessors.constructors.SimpleConstr multiusedConstrOrNull = null;
		private System.String nameVal = null;
		private System.String nameSpaceVal = null;
		private XSDType typeVal = null;
		/// <summary>
		/// Default for multiused. It is overwritten when field 3 is collected, which done
		/// guarantees.
		/// </summary>
		private bool multiusedVal = false;
		[com.ms.vjsharp.cor.JavaFlags(2)]
		public Constr()
		{}
		
		public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
		{
			return new schema.runtime.accessors.constructors.UntypedConstr(new StructImpl(this));
		}
		[com.ms.vjsharp.cor.InnerAttribute]
		public class StructImpl
			: schema.runtime.accessors.constructors.StructConstr
		{
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			[com.ms.vjsharp.cor.JavaFlags(32770)]
			private XSDDefElem.Constr outer;
			
			/// <summary>
			/// Collects the field opened by the previous call (index next-1) into its value field.
			/// Because it runs at the start of every next or done call, each child builder must be
			/// complete before the caller moves on.
			/// </summary>
			private void disposePrevious()
			{
				switch (outer.next - 1)
				{
				case 0:
					{
						SchemaException.ensure(outer.nameConstrOrNull != null);
						outer.nameVal = outer.nameConstrOrNull.dispose().asString();
						outer.nameConstrOrNull = null;
						break;
					}
				case 1:
					{
						SchemaException.ensure(outer.nameSpaceConstrOrNull != null);
						outer.nameSpaceVal = outer.nameSpaceConstrOrNull.dispose().asString();
						outer.nameSpaceConstrOrNull = null;
						break;
					}
				case 2:
					{
						SchemaException.ensure(outer.typeConstrOrNull != null);
						outer.typeVal = outer.typeConstrOrNull.dispose();
						outer.typeConstrOrNull = null;
						break;
					}
				case 3:
					{
						SchemaException.ensure(outer.multiusedConstrOrNull != null);
						outer.multiusedVal = outer.multiusedConstrOrNull.dispose().asBool();
						outer.multiusedConstrOrNull = null;
						break;
					}
				// next is still 0, so no field has been opened and nothing needs collecting.
				case -1:
					{
						break;
					}
				default:
					{
						throw SchemaException.err();
					}
				}
			}
			/// <summary>
			/// Trace: the first call collects nothing (next-1 is -1), opens name and sets next to
			/// 1. The second collects name and opens nameSpace, and so on. A fifth call collects
			/// multiused, then throws on index 4.
			/// </summary>
			public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr()
			{
				disposePrevious();
				switch ((outer.next++))
				{
				case 0:
					{
						outer.nameConstrOrNull = SimpleConstr.create();
						return new schema.runtime.accessors.constructors.UntypedConstr(outer.nameConstrOrNull);
					}
				case 1:
					{
						outer.nameSpaceConstrOrNull = SimpleConstr.create();
						return new schema.runtime.accessors.constructors.UntypedConstr(outer.nameSpaceConstrOrNull);
					}
				case 2:
					{
						outer.typeConstrOrNull = XSDType.constructor();
						return outer.typeConstrOrNull.asUntyped();
					}
				case 3:
					{
						outer.multiusedConstrOrNull = SimpleConstr.create();
						return new schema.runtime.accessors.constructors.UntypedConstr(outer.multiusedConstrOrNull);
					}
				default:
					{
						throw SchemaException.err();
					}
				}
			}
			/// <summary>
			/// No field of this record is optional, so the switch only has a default branch: it
			/// collects the previous field, advances next, then throws for every index.
			/// </summary>
			public virtual void skipNextOptField()
			{
				disposePrevious();
				switch ((outer.next++))
				{
				default:
					{
						throw SchemaException.err();
					}
				}
			}
			/// <summary>
			/// No field has a default, so skipping one is always rejected.
			/// </summary>
			public virtual void skipNextDefField()
			{
				throw SchemaException.err();
			}
			/// <summary>
			/// Must follow exactly four nextFieldConstr calls. It collects the last open field
			/// (multiused) and marks the builder finished; a second call fails the isDone check.
			/// </summary>
			public virtual void done()
			{
				SchemaException.ensure(!outer.isDone);
				SchemaException.ensure(outer.next == 4);
				disposePrevious();
				outer.isDone = true;
			}
			public StructImpl(XSDDefElem.Constr outer)
			{
				this.outer = outer;
				if (outer == null)
					ObjectImpl.getClass(outer);
			}
			
			[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			[com.ms.vjsharp.cor.JavaFlags(4227077)]
			public virtual System.Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			[com.ms.vjsharp.cor.JavaFlags(4227073)]
			public override System.String ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}
		
		/// <summary>
		/// Builds through XSDDefElem.create, so a null name, namespace or type collected from the
		/// children is rejected here.
		/// </summary>
		public virtual XSDDefElem dispose()
		{
			SchemaException.ensure(isDone);
			return XSDDefElem.create(nameVal, nameSpaceVal, typeVal, multiusedVal);
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4227073)]
		public override System.String ToString()
		{
			return ObjectImpl.jloToString(this);
		}
	}
	[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	[com.ms.vjsharp.cor.JavaFlags(4227077)]
	public virtual System.Object MemberwiseClone()
	{
		ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}
}
}
