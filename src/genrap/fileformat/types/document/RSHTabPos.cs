/*
 * Defines three immutable value types. RSHPosType is an enum-like value with four cases (left,
 * right, center, unknownVariant), held as an int, with one shared instance per case. RSHTabPos
 * pairs one RSHPosType with a Length, and RSHTabPosArray is a list of RSHTabPos; changing methods
 * return a new object and leave the receiver unchanged. Each type has a Constr builder that the
 * schema runtime drives through an UntypedConstr in a fixed call order and finishes with dispose.
 * Each type also has a traverser that walks the value. The builders nest: the array builder opens
 * one RSHTabPos builder per element, which in turn opens the kind and pos builders field by field.
 */
using System;
using System.ComponentModel;

namespace genrap.fileformat.types.document
{
 using @base;

  using schema.runtime.@internal;
  using schema.runtime.@internal.datatypes;
	using schema.runtime.types;
	using schema.runtime.accessors.constructors;
	using schema.runtime.accessors.traversers;

	using Type = System.Type;
	using Object = System.Object;
	using String = System.String;
	using Int32 = System.Int32;
	using Boolean = System.Boolean;
	using Char = System.Char;

	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RSHPosType : schema.runtime.datatypes.ImmObject
	{
		public static readonly Schema SCHEMA = new Schema(typeof(RSHPosType));
		public const String TYPE_NAME = "RSHPosType";
		private const Int32 TYPE_HASH = -723264633;

		/// <summary>
		/// One shared instance per variant, handed out by the create methods. eq and Equals still
		/// compare variant numbers, so they do not depend on two values being the same object.
		/// </summary>
		private static readonly RSHPosType CONST_LEFT = new RSHPosType(0);
		private static readonly RSHPosType CONST_RIGHT = new RSHPosType(1);
		private static readonly RSHPosType CONST_CENTER = new RSHPosType(2);
		private static readonly RSHPosType CONST_UNKNOWNVARIANT = new RSHPosType(3);


		/// <summary>
		/// Variant number: 0 is left, 1 right, 2 center and 3 unknownVariant. The is methods,
		/// ToString, the traverser and the builder all use this same numbering.
		/// </summary>
		private readonly int variant;

    /// <summary>
    /// Private, so in this class instances come only from the four constants above.
    /// </summary>
    private RSHPosType(Int32 variant)
    {
      this.variant = variant;
    }
	public static RSHPosType createLeft()
	{
		return CONST_LEFT;
	}

	public static RSHPosType createRight()
	{
		return CONST_RIGHT;
	}

	public static RSHPosType createCenter()
	{
		return CONST_CENTER;
	}

	public static RSHPosType createUnknownVariant()
	{
		return CONST_UNKNOWNVARIANT;
	}

	public virtual void match()
	{
		if (this.isLeft()) {
		}
		else 
			if (this.isRight()) {
			}
			else 
				if (this.isCenter()) {
				}
				else 
					if (this.isUnknownVariant()) {
					}
					else {
						throw ocean.common.Err.errM(this);
					}
	}

	public virtual bool isLeft()
	{
		return this.variant == 0;
	}

	public virtual bool isRight()
	{
		return this.variant == 1;
	}

	public virtual bool isCenter()
	{
		return this.variant == 2;
	}

	public virtual bool isUnknownVariant()
	{
		return this.variant == 3;
	}

	/// <summary>
	/// Returns the variant name. The same four strings are accepted by the builder's
	/// untypedVariantConstr and returned by the traverser's getVariantName, so text written out can
	/// be read back.
	/// </summary>
	public override String ToString()
	{
		if (this.isLeft()) {
			return "left";
		}
		else 
			if (this.isRight()) {
				return "right";
			}
			else 
				if (this.isCenter()) {
					return "center";
				}
				else 
					if (this.isUnknownVariant()) {
						return "unknownVariant";
					}
					else {
						throw schema.runtime.err.SchemaException.err();
					}
	}

	/// <summary>
	/// A null argument gives false rather than an error; otherwise two values are equal when their
	/// variant numbers match.
	/// </summary>
	public virtual bool eq(RSHPosType obj)
	{
		if (obj == null) {
			return false;
		}

		return this.variant == obj.variant;
	}

	public override bool Equals(Object obj)
	{
		return obj is RSHPosType && this.eq((RSHPosType) obj);
	}

	/// <summary>
	/// Evaluated as (variant * (variant - 79) + 1601) XOR TYPE_HASH, since * binds tighter than +
	/// and + tighter than ^. Before the XOR, variant 0 gives 1601, 1 gives 1523, 2 gives 1447 and 3
	/// gives 1373, so the four cases get distinct hashes.
	/// </summary>
	public override Int32 GetHashCode()
	{
		return this.variant * (this.variant - 79) + 1601 ^ TYPE_HASH;
	}

	/// <summary>
	/// The traverser reports only the variant name; there is no value beneath it.
	/// </summary>
	public virtual SchemaTraverser traverser()
	{
		return new SchemaTraverser(new VariantTraverserImpl(this));
	}

	[com.ms.vjsharp.cor.JavaFlags(25)]
	public static RSHPosType.Constr constructor()
	{
		return new RSHPosType.Constr();
	}

	[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	[com.ms.vjsharp.cor.JavaFlags(4227077)]
	public virtual Object MemberwiseClone()
	{
		com.ms.vjsharp.lang.ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}

	/// <summary>
	/// Builder used by the schema runtime. untypedVariantConstr picks a variant by name, done turns
	/// the choice into the shared instance, and dispose returns it. Checks make each step run at
	/// most once and in that order.
	/// </summary>
	[com.ms.vjsharp.cor.JavaFlags(41)]
	public class Constr
	{
		/// <summary>
		/// Variant number picked by name, or -1 while none has been picked.
		/// </summary>
		private int chosen;

        /// <summary>
        /// Stays null until done has run.
        /// </summary>
        private RSHPosType resultOrNull;

    [com.ms.vjsharp.cor.JavaFlags(2)]
	public Constr()
	{
		this.chosen = -1;
		this.resultOrNull = null;
	}

	public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
	{
		return new schema.runtime.accessors.constructors.UntypedConstr(
			new VariantConstrImpl(this));
	}

	/// <summary>
	/// Fails unless done has already produced a result.
	/// </summary>
	public virtual RSHPosType dispose()
	{
		schema.runtime.err.SchemaException.ensure(this.resultOrNull != null);
		return this.resultOrNull;
	}

	[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	[com.ms.vjsharp.cor.JavaFlags(4227077)]
	public virtual Object MemberwiseClone()
	{
		com.ms.vjsharp.lang.ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}

	[com.ms.vjsharp.cor.JavaFlags(4227073)]
	public override String ToString()
	{
		return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
	}

	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;")]
	[com.ms.vjsharp.cor.JavaFlags(32)]
	[com.ms.vjsharp.cor.InnerAttribute]
	public class VariantConstrImpl : schema.runtime.accessors.constructors.VariantConstr
	{
		[com.ms.vjsharp.cor.JavaFlags(32770)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		private Constr outer; 

		/// <summary>
		/// Rejects every call; the variants here are chosen by name only, never built with a value.
		/// </summary>
		public virtual schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(String variantName)
		{
			throw schema.runtime.err.SchemaException.err();
		}

		/// <summary>
		/// Only one name may be chosen per builder. A name that is not one of the four known ones
		/// fails and leaves chosen at -1.
		/// </summary>
		public virtual void untypedVariantConstr(String variantName)
		{
			schema.runtime.err.SchemaException.ensure(this.outer.chosen == -1);
			if (com.ms.vjsharp.lang.StringImpl.equals(variantName, "left")) {
				this.outer.chosen = 0;
			}
			else 
				if (com.ms.vjsharp.lang.StringImpl.equals(variantName, "right")) {
					this.outer.chosen = 1;
				}
				else 
					if (com.ms.vjsharp.lang.StringImpl.equals(variantName, "center")) {
						this.outer.chosen = 2;
					}
					else 
						if (com.ms.vjsharp.lang.StringImpl.equals(variantName, "unknownVariant")) {
							this.outer.chosen = 3;
						}
						else {
							throw schema.runtime.err.SchemaException.err();
						}
		}

		public virtual void done()
		{
            // done may run once per builder; a second call fails because the result is already
            // set.
            schema.runtime.err.SchemaException.ensure(this.outer.resultOrNull == null);
			switch (this.outer.chosen) {
				case 0:
					this.outer.resultOrNull = RSHPosType.createLeft();
					break;
				case 1:
					this.outer.resultOrNull = RSHPosType.createRight();
					break;
				case 2:
					this.outer.resultOrNull = RSHPosType.createCenter();
					break;
				case 3:
					this.outer.resultOrNull = RSHPosType.createUnknownVariant();
					break;
				// Reached when no name was chosen, so chosen is still -1.
				default:
					throw schema.runtime.err.SchemaException.err();
			}
		}

		public VariantConstrImpl(Constr outer)
		{
			this.outer = outer;
			com.ms.vjsharp.lang.ObjectImpl.getClass(outer);
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		[com.ms.vjsharp.cor.JavaFlags(4227073)]
		public override String ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
	}
	}

	[com.ms.vjsharp.cor.JavaFlags(32)]
	[com.ms.vjsharp.cor.InnerAttribute]
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;")]
	public class VariantTraverserImpl : schema.runtime.accessors.traversers.VariantTraverser
	{
		[EditorBrowsable(EditorBrowsableState.Never)]
		[com.ms.vjsharp.cor.JavaFlags(32770)]
		private RSHPosType outer;

		/// <summary>
		/// No variant carries a value, so there is nothing to traverse below the name.
		/// </summary>
		public virtual SchemaTraverser tryGetValue()
		{
			return null;
		}

		public virtual String getVariantName()
		{
			if (this.outer.isLeft()) {
				return "left";
			}
			else 
				if (this.outer.isRight()) {
					return "right";
				}
				else 
					if (this.outer.isCenter()) {
						return "center";
					}
					else 
						if (this.outer.isUnknownVariant()) {
							return "unknownVariant";
						}
						else {
							throw schema.runtime.err.SchemaException.err();
						}
		}

		public VariantTraverserImpl(RSHPosType outer)
		{
			this.outer = outer;
			com.ms.vjsharp.lang.ObjectImpl.getClass(outer);
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		[com.ms.vjsharp.cor.JavaFlags(4227073)]
		public override String ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
	}
	}

	/// <summary>
	/// Immutable pair of a kind and a position. create, setKind, setPos and the builder each check
	/// for null before calling the private constructor, so both fields are non-null in instances
	/// made through them.
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RSHTabPos : schema.runtime.datatypes.ImmObject
	{
		public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(RSHTabPos));
		public const String TYPE_NAME = "RSHTabPos";
		private const Int32 TYPE_HASH = -1584822394;
		/// <summary>
		/// Cached hash code; 0 means not computed yet (see GetHashCode).
		/// </summary>
		private Int32 hash;
		private readonly RSHPosType kind;
		private readonly Length pos;
		/// <summary>
		/// Kind used when a builder skips the kind field through skipNextDefField, and the value
		/// isDefault compares against.
		/// </summary>
		private static readonly RSHPosType DEFAULT_KIND_VALUE = RSHPosType.createLeft();

		private RSHTabPos(RSHPosType kind, Length pos)
		{
			this.hash = 0;
			this.kind = kind;
			this.pos = pos;
		}

		/// <summary>
		/// Both arguments must be non-null, or the ensure check fails.
		/// </summary>
		public static RSHTabPos create(RSHPosType kind, Length pos)
		{
			schema.runtime.err.SchemaException.ensure(kind != null);
			schema.runtime.err.SchemaException.ensure(pos != null);
			return new RSHTabPos(kind, pos);
		}

		public virtual RSHPosType getKind()
		{
			return this.kind;
		}

		public virtual Length getPos()
		{
			return this.pos;
		}

		/// <summary>
		/// Returns a copy with the new kind and the same pos. The receiver is unchanged, and the
		/// copy starts with an empty hash cache.
		/// </summary>
		public virtual RSHTabPos setKind(RSHPosType kind)
		{
			schema.runtime.err.SchemaException.ensure(kind != null);
			return new RSHTabPos(kind, this.pos);
		}

		public virtual RSHTabPos setPos(Length pos)
		{
			schema.runtime.err.SchemaException.ensure(pos != null);
			return new RSHTabPos(this.kind, pos);
		}

		public override bool Equals(Object obj)
		{
			return obj is RSHTabPos && this.eq((RSHTabPos) obj);
		}

		public virtual bool eq(RSHTabPos obj)
		{
			if (obj == null) {
				return false;
			}

			// The same reference skips the field comparisons.
			if (this == obj) {
				return true;
			}

			return eqKind(this, obj) && eqPos(this, obj);
		}

		private static bool eqKind(RSHTabPos o1, RSHTabPos o2)
		{
			RSHPosType obj0 = o1.getKind();

			RSHPosType obj1 = o2.getKind();
			
			return (obj0 == null) ? (obj1 == null) : (obj1 != null && obj0.eq(obj1));
		}

		private static bool eqPos(RSHTabPos o1, RSHTabPos o2)
		{
			Length obj0 = o1.getPos();

			Length obj1 = o2.getPos();
			
			return (obj0 == null) ? (obj1 == null) : (obj1 != null && obj0.eq(obj1));
		}

		/// <summary>
		/// Produces text like {kind=center, pos=...}, where pos is rendered by Length's own
		/// ToString.
		/// </summary>
		public override String ToString()
		{
			java.lang.StringBuffer buffer = new java.lang.StringBuffer();
			buffer.append("{");
			buffer.append("kind=");
			buffer.append(this.getKind());
			buffer.append(", ");
			buffer.append("pos=");
			buffer.append(this.getPos());
			buffer.append("}");
			return buffer.ToString();
		}

		/// <summary>
		/// Computed on the first call and cached. A result of exactly 0 is replaced by TYPE_HASH so
		/// the cache does not look empty and get recomputed on every call. Caching is valid because
		/// kind and pos are readonly.
		/// </summary>
		public override Int32 GetHashCode()
		{
			if (this.hash == 0) {
				Int32 hash = TYPE_HASH;
				hash ^= this.kind.GetHashCode() + -605906716;
				hash ^= this.pos.GetHashCode() + 1227385604;
				this.hash = (hash != 0) ? hash : TYPE_HASH;
			}

			return this.hash;
		}

		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new StructTraverserImpl(this));
		}

		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static RSHTabPos.Constr constructor()
		{
			return new RSHTabPos.Constr();
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		/// <summary>
		/// Builder filled field by field, where field 0 is kind and field 1 is pos. next counts the
		/// fields visited so far. Each field builder stays open until the following step disposes
		/// it into kindVal or posVal.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(41)]
		public class Constr
		{
			private int next;
			private bool isDone;
			private RSHPosType.Constr kindConstrOrNull;
			private Length.Constr posConstrOrNull;
			private RSHPosType kindVal;
			private Length posVal;
				
	    [com.ms.vjsharp.cor.JavaFlags(2)]
		public Constr()
		{
			this.next = 0;
			this.isDone = false;
			this.kindConstrOrNull = null;
			this.posConstrOrNull = null;
		}

		public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
		{
			return new schema.runtime.accessors.constructors.UntypedConstr(
				new StructConstrImpl(this));
		}

		/// <summary>
		/// Requires done. create then checks again that both values are non-null.
		/// </summary>
		public virtual RSHTabPos dispose()
		{
			schema.runtime.err.SchemaException.ensure(this.isDone);
			return RSHTabPos.create(this.kindVal, this.posVal);
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		[com.ms.vjsharp.cor.JavaFlags(4227073)]
		public override String ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}

		[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
		[com.ms.vjsharp.cor.JavaFlags(32)]
		[com.ms.vjsharp.cor.InnerAttribute]
		public class StructConstrImpl : schema.runtime.accessors.constructors.StructConstr
		{
			[com.ms.vjsharp.cor.JavaFlags(32770)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			private RSHTabPos.Constr outer;

			/// <summary>
			/// Finishes the builder of the field visited last, at index next - 1. An index of -1
			/// means nothing has been visited yet. Index 0 may have no builder, because
			/// skipNextDefField sets kindVal directly. Index 1 (pos) has no default, so it must
			/// have a builder.
			/// </summary>
			private void disposePrevious()
			{
				int current = outer.next - 1;

				if (current == -1) {
					return;
				}
				else
					if (current == 0)
					{
						if (this.outer.kindConstrOrNull != null) {
							this.outer.kindVal = this.outer.kindConstrOrNull.dispose();
							this.outer.kindConstrOrNull = null;
						}

						return;
					}
					else
						if (current == 1) {
							
							schema.runtime.err.SchemaException.ensure(this.outer.posConstrOrNull != null);
							this.outer.posVal = this.outer.posConstrOrNull.dispose();
							this.outer.posConstrOrNull = null;
							return;
						}
				throw schema.runtime.err.SchemaException.err();
			}

			/// <summary>
			/// Finishes the previous field's builder first, then opens a builder for the next
			/// field. A third call fails because the struct has only two fields.
			/// </summary>
			public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr()
			{
				this.disposePrevious();
				// Post-increment: index is the field being opened, and next already points past
				// it.
				int index = this.outer.next++;

				if (index == 0) {
					this.outer.kindConstrOrNull = RSHPosType.constructor();
					return this.outer.kindConstrOrNull.asUntyped();
				}
				else 
					if (index == 1) {
						this.outer.posConstrOrNull = Length.constructor();
						return this.outer.posConstrOrNull.asUntyped();
					}
					else {
						throw schema.runtime.err.SchemaException.err();
					}
			}

			public virtual void skipNextOptField()
			{
				this.disposePrevious();
				this.outer.next += 1;
				throw schema.runtime.err.SchemaException.err();
			}

			/// <summary>
			/// Only kind (index 0) has a default; skipping pos fails. Example: calling
			/// skipNextDefField and then nextFieldConstr for pos gives a kind of left.
			/// </summary>
			public virtual void skipNextDefField()
			{
				this.disposePrevious();
				int index = this.outer.next++;

				if (index == 0) {
					this.outer.kindVal = RSHTabPos.DEFAULT_KIND_VALUE;
					return;
				}

				throw schema.runtime.err.SchemaException.err();
			}

			/// <summary>
			/// Needs both fields visited (next == 2) and done not yet called. disposePrevious then
			/// finishes the pos builder, which is still open at this point.
			/// </summary>
			public virtual void done()
			{
				schema.runtime.err.SchemaException.ensure(!this.outer.isDone);
				schema.runtime.err.SchemaException.ensure(this.outer.next == 2);
				this.disposePrevious();
				this.outer.isDone = true;
			}

			public StructConstrImpl(RSHTabPos.Constr outer)
			{
				this.outer = outer;
				com.ms.vjsharp.lang.ObjectImpl.getClass(outer);
			}

			[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[com.ms.vjsharp.cor.JavaFlags(4227077)]
			public virtual Object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[com.ms.vjsharp.cor.JavaFlags(4227073)]
			public override String ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
		}
		}

		[com.ms.vjsharp.cor.JavaFlags(32)]
		[com.ms.vjsharp.cor.InnerAttribute]
		[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
		public class StructTraverserImpl : schema.runtime.accessors.traversers.StructTraverser
		{
			[com.ms.vjsharp.cor.JavaFlags(32770)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			private RSHTabPos outer;

			/// <summary>
			/// Index 0 walks kind and index 1 walks pos; any other index fails.
			/// </summary>
			public virtual SchemaTraverser tryGetField(Int32 fieldIndex)
			{
				int index = fieldIndex;

				if (index == 0) {
					return this.outer.getKind().traverser();
				}
				else 
					if (index == 1) {
						return this.outer.getPos().traverser();
					}
					else {
						throw schema.runtime.err.SchemaException.err();
					}
			}

			/// <summary>
			/// Only index 0 can report true: kind counts as default when it equals left. pos and
			/// any other index return false.
			/// </summary>
			public virtual bool isDefault(Int32 fieldIndex)
			{
				int index = fieldIndex;

				if (index == 0) {
					
					return (RSHTabPos.DEFAULT_KIND_VALUE == null) ? (this.outer.getKind() == null) : (this.outer.getKind() != null && RSHTabPos.DEFAULT_KIND_VALUE.eq(this.outer.getKind()));
				}

				return false;
			}

			public StructTraverserImpl(RSHTabPos outer)
			{
				this.outer = outer;
				com.ms.vjsharp.lang.ObjectImpl.getClass(outer);
			}

			[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[com.ms.vjsharp.cor.JavaFlags(4227077)]
			public virtual Object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[com.ms.vjsharp.cor.JavaFlags(4227073)]
			public override String ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
		}
	}

	/// <summary>
	/// Immutable list of RSHTabPos backed by an ObjectArray. Each changing method returns a new
	/// RSHTabPosArray wrapped around the ObjectArray that the matching ObjectArray call returns.
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RSHTabPosArray : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Shared empty list, used as the array builder's starting value.
		/// </summary>
		public static readonly RSHTabPosArray EMPTY = new RSHTabPosArray();
		public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(RSHTabPosArray));
		public const String TYPE_NAME = "RSHTabPosArray";

		private readonly ObjectArray arr;

    private RSHTabPosArray(ObjectArray arr)
    {
      this.arr = arr;
    }

    public RSHTabPosArray()
      :
    this(ObjectArray.ZERO)
    {
    }

    public virtual bool eq(RSHTabPosArray obj)
    {
      return this.arr.Equals(obj.arr);
    }

    public override Boolean Equals(Object obj)
    {
      // True only when obj is an RSHTabPosArray and eq holds; the conversion to 1 or 0 does not
      // change the result.
      return 0 != (obj is RSHTabPosArray && this.eq((RSHTabPosArray) obj) ? 1 : 0);
    }

    public virtual Int32 size()
    {
      return this.arr.size();
    }

    /// <summary>
    /// Null elements are refused here, and also in put and insert.
    /// </summary>
    public virtual RSHTabPosArray add(RSHTabPos elem)
    {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new RSHTabPosArray(this.arr.add(elem));
    }

    public virtual RSHTabPosArray put(Int32 i, RSHTabPos elem)
    {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new RSHTabPosArray(this.arr.put(i, elem));
    }

    public virtual RSHTabPosArray insert(Int32 pos, RSHTabPos elem)
    {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new RSHTabPosArray(this.arr.insert(pos, elem));
    }

    public virtual RSHTabPosArray remove(Int32 index)
    {
      return new RSHTabPosArray(this.arr.remove(index));
    }

    public virtual RSHTabPosArray move(Int32 oldpos, Int32 newpos)
    {
      return new RSHTabPosArray(this.arr.move(oldpos, newpos));
    }
    /// <summary>
    /// Appends obj's elements one at a time, making a new list for each one; an empty obj returns
    /// this unchanged. Example: [a] concat [b, c] goes [a] -&gt; [a, b] -&gt; [a, b, c].
    /// </summary>
    public virtual RSHTabPosArray concat(RSHTabPosArray obj)
    {
      RSHTabPosArray result = this;

      for (int i = 0; i < obj.size(); i += 1) {
        result = result.add(obj.get(i));
      }

      return result;
    }

    /// <summary>
    /// Casts the stored object back to RSHTabPos.
    /// </summary>
    public virtual RSHTabPos get(Int32 ix)
		    {
      RSHTabPos obj = (RSHTabPos)this.arr.get(ix);
			return obj;
    }

    public virtual Int32 find(RSHTabPos elem)
    {
      return this.arr.find(elem);
    }

    /// <summary>
    /// Joins the elements with ", " inside brackets, with no separator after the last one; an empty
    /// list gives [].
    /// </summary>
    public override String ToString()
    {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("[");

      for (int i = 0; i < this.size(); i += 1) {
        buffer.append(this.get(i));

        if (i < this.size() - 1) {
          buffer.append(", ");
        }
      }

      buffer.append("]");
      return buffer.ToString();
    }

    public override Int32 GetHashCode()
    {
      return this.arr.GetHashCode();
    }
    public virtual SchemaTraverser traverser()
		    {
			return new SchemaTraverser(new ArrayTraverserImpl(this));
    }

    [com.ms.vjsharp.cor.JavaFlags(25)]
    public static RSHTabPosArray.Constr constructor()
    {
      return new RSHTabPosArray.Constr();
    }

    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    [com.ms.vjsharp.cor.JavaFlags(4227077)]
    public virtual Object MemberwiseClone()
    {
      com.ms.vjsharp.lang.ObjectImpl.clone(this);
      return base.MemberwiseClone();
    }

    /// <summary>
    /// Builder that starts from EMPTY and grows by one element each time an element builder is
    /// finished.
    /// </summary>
    [com.ms.vjsharp.cor.JavaFlags(41)]
    public class Constr
    {
      private RSHTabPosArray constructed;
      private bool isDone;
			
	    [com.ms.vjsharp.cor.JavaFlags(2)]
      public Constr()
      {
        this.constructed = RSHTabPosArray.EMPTY;
        this.isDone = false;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
      {
        return new schema.runtime.accessors.constructors.UntypedConstr(
                 new ArrayConstrImpl(this));
      }

      public virtual RSHTabPosArray dispose()
      {
        schema.runtime.err.SchemaException.ensure(this.isDone);
        return this.constructed;
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
      [com.ms.vjsharp.cor.JavaFlags(4227077)]
      public virtual Object MemberwiseClone()
      {
        com.ms.vjsharp.lang.ObjectImpl.clone(this);
        return base.MemberwiseClone();
      }

      [com.ms.vjsharp.cor.JavaFlags(4227073)]
      public override String ToString()
      {
        return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
      }

			[com.ms.vjsharp.cor.JavaFlags(32)]
			[com.ms.vjsharp.cor.InnerAttribute]
			[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/ArrayConstr;")]
			public class ArrayConstrImpl : schema.runtime.accessors.constructors.ArrayConstr
			{
				private RSHTabPos.Constr nextOrNull;
				[com.ms.vjsharp.cor.JavaFlags(32770)]
				[EditorBrowsable(EditorBrowsableState.Never)]
				private RSHTabPosArray.Constr outer;

				/// <summary>
				/// If an element builder is open, disposes it and appends the finished element to
				/// the list built so far.
				/// </summary>
				private void disposePrevious()
				{
					if (this.nextOrNull != null) {
						this.outer.constructed = this.outer.constructed.add(this.nextOrNull.dispose());
					}
				}

				/// <summary>
				/// Opening a new element finishes the previous one first, so elements are appended
				/// in the order they were opened.
				/// </summary>
				public virtual schema.runtime.accessors.constructors.UntypedConstr nextElemConstr()
				{
					this.disposePrevious();
					this.nextOrNull = RSHTabPos.constructor();
					return this.nextOrNull.asUntyped();
				}

				/// <summary>
				/// Finishes the last open element. If no element was ever opened, the result stays
				/// EMPTY. A second call fails.
				/// </summary>
				public virtual void done()
				{
					schema.runtime.err.SchemaException.ensure(!this.outer.isDone);
					this.disposePrevious();
					this.outer.isDone = true;
				}

				public ArrayConstrImpl(RSHTabPosArray.Constr outer)
				{
					this.outer = outer;
					com.ms.vjsharp.lang.ObjectImpl.getClass(outer);
					this.nextOrNull = null;
				}

				[com.ms.vjsharp.cor.JavaFlags(4227077)]
				[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				public virtual Object MemberwiseClone()
				{
					com.ms.vjsharp.lang.ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}

				[com.ms.vjsharp.cor.JavaFlags(4227073)]
				public override String ToString()
				{
					return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
				}
			}
      }

		[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/ArrayTraverser;")]
		[com.ms.vjsharp.cor.InnerAttribute]
		[com.ms.vjsharp.cor.JavaFlags(32)]
		public class ArrayTraverserImpl : schema.runtime.accessors.traversers.ArrayTraverser
		{
			/// <summary>
			/// Index of the next element to return; starts at 0.
			/// </summary>
			private int position;
			[EditorBrowsable(EditorBrowsableState.Never)]
			[com.ms.vjsharp.cor.JavaFlags(32770)]
			private RSHTabPosArray outer;
	
		/// <summary>
		/// Example: with two elements, the first two calls return traversers for elements 0 and 1,
		/// and a third call fails the hasNext check.
		/// </summary>
		public virtual SchemaTraverser next()
		{
			schema.runtime.err.SchemaException.ensure(this.hasNext());
			this.position += 1;
			return this.outer.get(this.position - 1).traverser();
		}

		public virtual bool hasNext()
		{
			return this.position < this.outer.size();
		}
		
		public ArrayTraverserImpl(RSHTabPosArray outer)
		{
			this.outer = outer;
			com.ms.vjsharp.lang.ObjectImpl.getClass(outer);
			this.position = 0;
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		[com.ms.vjsharp.cor.JavaFlags(4227073)]
		public override String ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
		}
	}
}
