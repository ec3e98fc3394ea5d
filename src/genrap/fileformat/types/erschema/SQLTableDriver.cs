/*
 * Represents an immutable tagged value with three variants, stored as an integer tag: 0 for
 * default, 1 for named with a non-null string payload, and 2 for unknownVariant. The two variants
 * without a payload are shared singletons, while each createNamed call makes a new instance.
 * Constr and VariantsConstr build a value from a variant name: a single choice is recorded, the
 * named case also opens a builder for its string, and done turns the choice into the result
 * returned by dispose. VariantsTraverser reads the tag back under the same names and exposes the
 * named string.
 */
namespace genrap.fileformat.types.erschema
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class SQLTableDriver : schema.runtime.datatypes.ImmObject
	{
		[com.ms.vjsharp.cor.JavaFlags(41)]
		public class Constr
		{
			/// <summary>
			/// Variant-constructor view over the owning Constr. typedVariantConstr handles the
			/// variant that carries a payload, and untypedVariantConstr handles the variants
			/// without one.
			/// </summary>
			[com.ms.vjsharp.cor.InnerAttribute]
			[com.ms.vjsharp.cor.JavaFlags(32)]
			[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;")]
			public class VariantsConstr : schema.runtime.accessors.constructors.VariantConstr
			{
				[com.ms.vjsharp.cor.JavaFlags(32770)]
				[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
				private Constr owner;
				/// <summary>
				/// Accepts only "named": it records choice 1 and returns a builder for the string
				/// payload, which done later disposes. A second choice on the same Constr fails the
				/// chosen == -1 check.
				/// </summary>
				public virtual schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(System.String variantName)
				{
					schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
					if (com.ms.vjsharp.lang.StringImpl.equals(variantName, "named"))
					{
						owner.chosen = 1;
						owner.namedConstr = schema.runtime.accessors.constructors.SimpleConstr.create();
						return new schema.runtime.accessors.constructors.UntypedConstr(owner.namedConstr);
					}
					throw schema.runtime.err.SchemaException.err();
				}
				/// <summary>
				/// Accepts "default" (choice 0) or "unknownVariant" (choice 2). Any other name
				/// throws, including "named", because that variant needs a payload builder.
				/// </summary>
				public virtual void untypedVariantConstr(System.String variantName)
				{
					schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
					if (com.ms.vjsharp.lang.StringImpl.equals(variantName, "default"))
					{
						owner.chosen = 0;
					}
					else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, "unknownVariant"))
					{
						owner.chosen = 2;
					}
					else
					{
						throw schema.runtime.err.SchemaException.err();
					}
				}
				/// <summary>
				/// Turns the recorded choice into the result. It fails if done already ran, since
				/// resultOrNull is then set, and it fails if no variant was chosen, since chosen is
				/// still -1 and falls to the default branch. For choice 1 the payload comes from
				/// disposing namedConstr and reading the result as a string.
				/// </summary>
				public virtual void done()
				{
					schema.runtime.err.SchemaException.ensure(owner.resultOrNull == null);
					switch (owner.chosen)
					{
						case 0:
							owner.resultOrNull = SQLTableDriver.createDefault();
							break;
						case 1:
							owner.resultOrNull = SQLTableDriver.createNamed(owner.namedConstr.dispose().asString());
							break;
						case 2:
							owner.resultOrNull = SQLTableDriver.createUnknownVariant();
							break;
						default:
							throw schema.runtime.err.SchemaException.err();
					}
				}
				public VariantsConstr(Constr owner)
					: base()
				{
					this.owner = owner;
					if (owner == null)
						com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
				}
				[com.ms.vjsharp.cor.JavaFlags(4227077)]
				[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				public virtual object MemberwiseClone()
				{
					com.ms.vjsharp.lang.ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}
				[com.ms.vjsharp.cor.JavaFlags(4227073)]
				public override string ToString()
				{
					return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
				}
			}

			/// <summary>
			/// Builder for the named payload, set only when choice 1 is made.
			/// </summary>
			private schema.runtime.accessors.constructors.SimpleConstr namedConstr;
			/// <summary>
			/// Starts at -1 until a variant is picked, then holds 0, 1 or 2, matching the variant
			/// tags of SQLTableDriver.
			/// </summary>
			private System.Int32 chosen;
			/// <summary>
			/// Stays null until done runs; dispose requires it to be set.
			/// </summary>
			private genrap.fileformat.types.erschema.SQLTableDriver resultOrNull;
			[com.ms.vjsharp.cor.JavaFlags(2)]
			public Constr()
			{
				namedConstr = null;
				chosen = -1;
				resultOrNull = null;
			}
			public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
			{
				return new schema.runtime.accessors.constructors.UntypedConstr(
					(schema.runtime.accessors.constructors.VariantConstr)new VariantsConstr(this));
			}
			/// <summary>
			/// Returns the value built by done; calling it before done fails.
			/// </summary>
			public virtual genrap.fileformat.types.erschema.SQLTableDriver dispose()
			{
				schema.runtime.err.SchemaException.ensure(resultOrNull != null);
				return resultOrNull;
			}
			[com.ms.vjsharp.cor.JavaFlags(4227077)]
			[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			[com.ms.vjsharp.cor.JavaFlags(4227073)]
			public override string ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
		}

		[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;")]
		[com.ms.vjsharp.cor.JavaFlags(32)]
		[com.ms.vjsharp.cor.InnerAttribute]
		public class VariantsTraverser : schema.runtime.accessors.traversers.VariantTraverser
		{
			[com.ms.vjsharp.cor.JavaFlags(32770)]
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			private SQLTableDriver owner;
			/// <summary>
			/// Only the named variant has a payload, returned as a string value; the other two
			/// variants yield null. An unrecognized tag throws.
			/// </summary>
			public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetValue()
			{
				if (owner.isDefault())
				{
					return null;
				}
				if (owner.isNamed())
				{
					return new schema.runtime.accessors.traversers.SchemaTraverser(
						schema.runtime.accessors.types.SimpleVal.createString(owner.asNamed()));
				}
				if (owner.isUnknownVariant())
				{
					return null;
				}
				throw schema.runtime.err.SchemaException.err();
			}
			/// <summary>
			/// Returns the same names that VariantsConstr accepts, so building from these names
			/// selects the same variant.
			/// </summary>
			public virtual System.String getVariantName()
			{
				if (owner.isDefault())
				{
					return "default";
				}
				if (owner.isNamed())
				{
					return "named";
				}
				if (owner.isUnknownVariant())
				{
					return "unknownVariant";
				}
				throw schema.runtime.err.SchemaException.err();
			}
			public VariantsTraverser(SQLTableDriver owner)
				: base()
			{
				this.owner = owner;
				if (owner == null)
					com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
			}
			[com.ms.vjsharp.cor.JavaFlags(4227077)]
			[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			[com.ms.vjsharp.cor.JavaFlags(4227073)]
			public override string ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
		}

		public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(SQLTableDriver));
		public const string TYPE_NAME = "SQLTableDriver";
		private const System.Int32 TYPE_HASH = (System.Int32)1417763592;
		private System.Int32 hash;
		/// <summary>
		/// The variants without a payload are shared, so createDefault and createUnknownVariant
		/// return the same instance on every call.
		/// </summary>
		private static readonly genrap.fileformat.types.erschema.SQLTableDriver CONST_DEFAULT = new SQLTableDriver(0);
		private static readonly genrap.fileformat.types.erschema.SQLTableDriver CONST_UNKNOWNVARIANT = new SQLTableDriver(2);
		/// <summary>
		/// Tag value: 0 for default, 1 for named and 2 for unknownVariant. value is non-null only
		/// for named.
		/// </summary>
		private readonly System.Int32 variant;
		private readonly System.Object value;
		/// <summary>
		/// Used for the variants without a payload; value stays null.
		/// </summary>
		private SQLTableDriver(System.Int32 variant)
			: base()
		{
			hash = 0;
			this.variant = variant;
			value = null;
		}
		/// <summary>
		/// Used for variants with a payload, where a null value fails the ensure, so
		/// createNamed(null) throws.
		/// </summary>
		private SQLTableDriver(System.Int32 variant, System.Object value)
			: base()
		{
			hash = 0;
			schema.runtime.err.SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		public static genrap.fileformat.types.erschema.SQLTableDriver createDefault()
		{
			return CONST_DEFAULT;
		}
		public static genrap.fileformat.types.erschema.SQLTableDriver createNamed(System.String value)
		{
			return new SQLTableDriver(1, value);
		}
		public static genrap.fileformat.types.erschema.SQLTableDriver createUnknownVariant()
		{
			return CONST_UNKNOWNVARIANT;
		}
		public virtual bool isDefault()
		{
			return variant == 0;
		}
		public virtual bool isNamed()
		{
			return variant == 1;
		}
		/// <summary>
		/// Fails unless this is the named variant, and otherwise returns the stored payload as a
		/// string.
		/// </summary>
		public virtual System.String asNamed()
		{
			schema.runtime.err.SchemaException.ensure(isNamed());
			return com.ms.vjsharp.lang.VerifierFix.genCastToString(value);
		}
		public virtual bool isUnknownVariant()
		{
			return variant == 2;
		}
		/// <summary>
		/// The branches are empty, so the only effect is an error built from this value when the
		/// tag is none of the three known variants.
		/// </summary>
		public virtual void match()
		{
			if (isDefault())
			{
			}
			else if (isNamed())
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
		/// <summary>
		/// Like match, but also reads the named payload through asNamed.
		/// </summary>
		public virtual void matchUnpack()
		{
			if (isDefault())
			{
			}
			else if (isNamed())
			{
				asNamed();
			}
			else if (isUnknownVariant())
			{
			}
			else
			{
				throw ocean.common.Err.errM(this);
			}
		}
		/// <summary>
		/// Named values print as named(payload), and the other two variants print their variant
		/// names.
		/// </summary>
		public override string ToString()
		{
			if (isDefault())
			{
				return "default";
			}
			if (isNamed())
			{
				return new java.lang.StringBuffer().append("named(")
					.append(asNamed())
					.append(")")
					.ToString();
			}
			if (isUnknownVariant())
			{
				return "unknownVariant";
			}
			throw schema.runtime.err.SchemaException.err();
		}
		/// <summary>
		/// Equal when the tags match and the payloads are both null or equal by Equals. For
		/// example, createNamed("a").eq(createNamed("a")) is true although the two are different
		/// instances.
		/// </summary>
		public virtual bool eq(SQLTableDriver obj)
		{
			if (obj == null)
			{
				return false;
			}
			if ((object)this == (object)obj)
			{
				return true;
			}
			return variant == obj.variant && (value == null ? obj.value == null :
				obj.value != null && value.Equals(obj.value));
		}
		public override bool Equals(object obj)
		{
			return obj is SQLTableDriver && eq((SQLTableDriver)obj);
		}
		/// <summary>
		/// The seed comes from the tag as variant * (variant - 79) + 1601, which gives 1601 for
		/// default, 1523 for named and 1447 for unknownVariant. It is then XOR-ed with the
		/// payload's string hash, or with TYPE_HASH when there is no payload. A result of 0 is
		/// stored as TYPE_HASH so that the cache test hash == 0 still means not computed.
		/// </summary>
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				System.Int32 num;
				num = variant * (variant - 79) + 1601;
				System.Object current;
				current = value;
				if (current != null)
				{
					num = num ^ (!(current is System.String) ?
						com.ms.vjsharp.lang.ObjectImpl.hashCode(current) :
						com.ms.vjsharp.lang.StringImpl.hashCode((System.String)current));
				}
				else
				{
					num = num ^ TYPE_HASH;
				}
				hash = num != 0 ? num : TYPE_HASH;
			}
			return hash;
		}
		public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
		{
			return new schema.runtime.accessors.traversers.SchemaTraverser(
				(schema.runtime.accessors.traversers.VariantTraverser)new VariantsTraverser(this));
		}
		/// <summary>
		/// Starts an empty builder: choose one variant through VariantsConstr, call done, then
		/// dispose.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static genrap.fileformat.types.erschema.SQLTableDriver.Constr constructor()
		{
			return new genrap.fileformat.types.erschema.SQLTableDriver.Constr();
		}
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
