/*
 * Holds a value that is exactly one of three cases: a static list of strings, a dynamic value
 * list, or a payload-free unknownVariant marker. The integer variant picks the case (0 static, 1
 * dynamic, 2 unknownVariant) and value holds the payload, if any. Values are built by calling
 * asUntyped on a Constr, choosing a case by name, filling the case's own constructor, then calling
 * done and dispose. UntypedVariantTraverser reads a value back through the same case names that
 * ToString prints.
 */
using java.lang;
namespace genrap.fileformat.types.document
{
	using System;
	using schema.runtime;
	using schema.runtime.types;
	using schema.runtime.datatypes;
	using schema.runtime.err;
	using schema.runtime.accessors;
	using schema.runtime.accessors.traversers;
	using schema.runtime.accessors.constructors;

	/// <summary> <code>ValueFromList</code> is a read-only data type. This type is immutable.
	/// [Related classes: <b>derived</b> <code>ValueFromList.Constr</code>]
	/// </summary>

	public class ValueFromList:ImmObject
	{
		public static readonly Schema SCHEMA = new Schema(typeof(ValueFromList));
		public const string TYPE_NAME = "ValueFromList";
		private const int TYPE_HASH = -1190757415;
		/// <summary>
		/// Cache for GetHashCode; 0 means not yet computed, so a computed hash is never stored as
		/// 0.
		/// </summary>
		private int hash;
		static ValueFromList()
		{
			{
			}
		}
		/// <summary>
		/// Case tag: 0 static, 1 dynamic, 2 unknownVariant; isStatic, isDynamic and
		/// isUnknownVariant test exactly these numbers.
		/// </summary>
		private readonly int variant;
		/// <summary>
		/// Payload of the chosen case; null only for the unknownVariant case, which is built
		/// through the one-argument constructor.
		/// </summary>
		private readonly System.Object value;
		private ValueFromList(int variant)
		{
			this.hash = 0;
			this.variant = variant;
			this.value = null;
		}
		/// <summary>
		/// Payload cases must carry a non-null value; a null throws through SchemaException.ensure
		/// before any field is set.
		/// </summary>
		private ValueFromList(int variant, System.Object value)
		{
			this.hash = 0;
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		/// <summary>
		/// One shared instance serves every createUnknownVariant call, since that case has no
		/// payload to tell instances apart.
		/// </summary>
		private static readonly ValueFromList CONST_UNKNOWNVARIANT = new ValueFromList(2);
		public static ValueFromList createStatic(StaticValueList value)
		{
			return new ValueFromList(0, value);
		}
		public static ValueFromList createDynamic(DynamicValueList value)
		{
			return new ValueFromList(1, value);
		}
		public static ValueFromList createUnknownVariant()
		{
			return CONST_UNKNOWNVARIANT;
		}
		/// <summary>
		/// Builds the dynamic case in one step from its two parts, passing them on to
		/// DynamicValueList.create.
		/// </summary>
		public static ValueFromList mkDynamic(genrap.fileformat.types.expr.ForExpr forExpr, genrap.fileformat.types.expr.ValueExpr column)
		{
			return createDynamic(DynamicValueList.create(forExpr, column));
		}
		public virtual bool isStatic()
		{
			return (variant == 0);
		}
		/// <summary>
		/// Throws through SchemaException.ensure unless this is the static case; test with isStatic
		/// first.
		/// </summary>
		public virtual StaticValueList asStatic()
		{
			SchemaException.ensure(isStatic());
			return (StaticValueList) ((StaticValueList) value);
		}
		public virtual bool isDynamic()
		{
			return (variant == 1);
		}
		public virtual DynamicValueList asDynamic()
		{
			SchemaException.ensure(isDynamic());
			return (DynamicValueList) ((DynamicValueList) value);
		}
		public virtual bool isUnknownVariant()
		{
			return (variant == 2);
		}
		public virtual void  match()
		{
			if (isStatic())
			{
			}
			else if (isDynamic())
			{
			}
			else if (isUnknownVariant())
			{
			}
			else
			{
				throw ocean.common.Err.errM(this);
			}
		}
		public virtual void  matchUnpack()
		{
			if (isStatic())
			{
				this.asStatic();
			}
			else if (isDynamic())
			{
				this.asDynamic();
			}
			else if (isUnknownVariant())
			{
			}
			else
			{
				throw ocean.common.Err.errM(this);
			}
		}
		public override System.String ToString()
		{
			if (this.isStatic())
			{
				return new StringBuffer().append("static(").append(this.asStatic()).append(")").ToString();
			}
			else if (this.isDynamic())
			{
				return new StringBuffer().append("dynamic(").append(this.asDynamic()).append(")").ToString();
			}
			else if (this.isUnknownVariant())
			{
				return "unknownVariant";
			}
			else
			{
				throw SchemaException.err();
			}
		}
		/// <summary>
		/// Two values are equal when they are the same object, or when their tags match and both
		/// payloads are null or the payloads are equal by Equals.
		/// </summary>
		public virtual bool eq(ValueFromList obj)
		{
			if (obj == null)
				return false;
			else if (this == obj)
				return true;
			else if ((this.variant == obj.variant) && ((this.value == null)?obj.value == null:(obj.value != null) && this.value.Equals(obj.value)))
				return true;
			else
				return false;
		}
		
		/// <summary> Checks whether the operand <code>obj</code> is equivalent to this value.
		/// Use <code>eq</code> for checking for identity of two values.
		/// </summary>
		public override bool Equals(System.Object obj)
		{
			return (obj is ValueFromList && eq((ValueFromList) obj));
		}
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				// Seeds the hash from the tag, giving 1601 for static, 1523 for dynamic (1 * -78 +
				// 1601) and 1447 for unknownVariant (2 * -77 + 1601), before the payload is mixed
				// in.
				int h = ((this.variant) * (this.variant - 79) + 1601);
				if (this.value != null)
				{
					System.Object o2 = this.value;
					h = h ^ ((o2 is System.String)?com.ms.vjsharp.lang.StringImpl.hashCode((System.String) o2):o2.GetHashCode());
				}
				else
				{
					h = h ^ ValueFromList.TYPE_HASH;
				}
				// A result of exactly 0 would look uncomputed on the next call, so it is replaced
				// by TYPE_HASH.
				this.hash = (h != 0)?h:ValueFromList.TYPE_HASH;
			}
			return this.hash;
		}
		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new UntypedVariantTraverser(this));
		}

		/// <summary> <code>constructor</code> creates a new constructor for this type.</summary>
		
		public static ValueFromList.Constr constructor()
		{
			return new ValueFromList.Constr();
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), com.ms.vjsharp.cor.JavaFlags(0x408005)]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		/// <summary> Constr constructs instances of type 'ValueFromList'.
		/// [State-Chart mode: <b>State/Value</b>]
		/// This is a variant of the State Chart pattern where the value
		/// component is available but may be unfinished during construction.
		/// </summary>
		public class Constr
		{
			/// <summary>
			/// Constructor for the static case; set only when typedVariantConstr picks "static".
			/// </summary>
			private StaticValueList.Constr staticConstr;
			private DynamicValueList.Constr dynamicConstr;
			/// <summary>
			/// Case picked so far: -1 until typedVariantConstr or untypedVariantConstr sets it to
			/// 0, 1 or 2, and it can be picked only once.
			/// </summary>
			private int chosen;
			/// <summary>
			/// Finished value, set by done; dispose refuses to return it while it is still null.
			/// </summary>
			private ValueFromList resultOrNull;
			public Constr()
			{
				this.staticConstr = null;
				this.dynamicConstr = null;
				this.chosen = - 1;
				this.resultOrNull = null;
			}

			/// <summary> <code>VariantConstr</code> asUntyped creates an untyped accessor.
			/// The result can be converted into a typed
			/// constructor via the function typedVariantConstr.
			/// </summary>
			
			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new UntypedVariantConstr(this));
			}

			/// <summary> Dispose the constructed variant type (if constructor is done).</summary>
			
			public virtual ValueFromList dispose()
			{
				SchemaException.ensure(resultOrNull != null);
				return resultOrNull;
			}
			[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), com.ms.vjsharp.cor.JavaFlags(0x408005)]
			public virtual System.Object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			[com.ms.vjsharp.cor.JavaFlags(0x408001)]
			public override System.String ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}

			/// <summary> <code>VariantConstr</code> is the constructor interface
			/// for variant types (sums).
			/// </summary>
			[com.ms.vjsharp.cor.JavaFlags(0x20), com.ms.vjsharp.cor.InnerAttribute]
			public class UntypedVariantConstr:VariantConstr
			{
				[com.ms.vjsharp.cor.JavaFlags(0x8002), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
				private ValueFromList.Constr owner;
				/// <summary>
				/// Picks a payload case by its exact name and returns the untyped constructor for
				/// its payload, which the caller must fill and finish before calling done on this
				/// variant constructor.
				/// </summary>
				public virtual UntypedConstr typedVariantConstr(System.String variantName)
				{
					// A case may be chosen only once per Constr; a second choice throws.
					SchemaException.ensure(owner.chosen == - 1);
					if (variantName.Equals("static"))
					{
						owner.chosen = 0;
						owner.staticConstr = StaticValueList.constructor();
						return owner.staticConstr.asUntyped();
					}
					else if (variantName.Equals("dynamic"))
					{
						owner.chosen = 1;
						owner.dynamicConstr = DynamicValueList.constructor();
						return owner.dynamicConstr.asUntyped();
					}
					else
					{
						// Any other name, including "unknownVariant", throws here; the
						// payload-free case is chosen through untypedVariantConstr instead.
						throw SchemaException.err();
					}
				}
				
				/// <summary>
				/// Picks a case that has no payload; only "unknownVariant" is accepted and any
				/// other name throws.
				/// </summary>
				public virtual void  untypedVariantConstr(System.String variantName)
				{
					SchemaException.ensure(owner.chosen == - 1);

					if (variantName.Equals("unknownVariant"))
						owner.chosen = 2;
					
					else
						throw SchemaException.err();
				}

				/// <summary> <code>done</code> declares this constructor as done.
				/// </summary>
				
				public virtual void  done()
				{
					// Guards against calling done twice, because the first call already stored the
					// result.
					SchemaException.ensure(owner.resultOrNull == null);
					switch (owner.chosen)
					{
						
						// Disposes the static sub-constructor, which throws unless that
						// constructor was itself marked done.
						case 0: 
							owner.resultOrNull = ValueFromList.createStatic(owner.staticConstr.dispose());
							break;
						
						case 1: 
							owner.resultOrNull = ValueFromList.createDynamic(owner.dynamicConstr.dispose());
							break;
						
						case 2: 
							owner.resultOrNull = ValueFromList.createUnknownVariant();
							break;
						
						// Reached when done is called before any case was chosen (chosen is still
						// -1).
						default: 
							throw SchemaException.err();
						
					}
				}
				public UntypedVariantConstr(ValueFromList.Constr owner)
				{
					this.owner = owner;
					if (owner == null)
					{
						com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
					}
				}
				[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), com.ms.vjsharp.cor.JavaFlags(0x408005)]
				public virtual System.Object MemberwiseClone()
				{
					com.ms.vjsharp.lang.ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}
				[com.ms.vjsharp.cor.JavaFlags(0x408001)]
				public override System.String ToString()
				{
					return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
				}
			}
		}

		/// <summary> <code>VariantTraverser</code> is the traverser interface
		/// for variant types (sums).
		/// </summary>
		
		[com.ms.vjsharp.cor.JavaFlags(0x20), com.ms.vjsharp.cor.InnerAttribute]
		public class UntypedVariantTraverser:VariantTraverser
		{
			[com.ms.vjsharp.cor.JavaFlags(0x8002), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			private ValueFromList owner;
			/// <summary>
			/// Returns the payload's own traverser, or null for unknownVariant because that case
			/// carries nothing to traverse.
			/// </summary>
			public virtual SchemaTraverser tryGetValue()
			{
				if (owner.isStatic())
					return owner.asStatic().traverser();
				
				else if (owner.isDynamic())
					return owner.asDynamic().traverser();
				
				else if (owner.isUnknownVariant())
					return null;
				
				else
					throw SchemaException.err();
			}
			/// <summary>
			/// Returns the same case names that typedVariantConstr and untypedVariantConstr accept,
			/// so a traversed value can be rebuilt through a Constr.
			/// </summary>
			public virtual System.String getVariantName()
			{
				if (owner.isStatic())
				{
					return "static";
				}
				else if (owner.isDynamic())
				{
					return "dynamic";
				}
				else if (owner.isUnknownVariant())
				{
					return "unknownVariant";
				}
				else
				{
					throw SchemaException.err();
				}
			}
			public UntypedVariantTraverser(ValueFromList owner)
			{
				this.owner = owner;
				if (owner == null)
				{
					com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
				}
			}
			[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), com.ms.vjsharp.cor.JavaFlags(0x408005)]
			public virtual System.Object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			[com.ms.vjsharp.cor.JavaFlags(0x408001)]
			public override System.String ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
		}
	}
}
