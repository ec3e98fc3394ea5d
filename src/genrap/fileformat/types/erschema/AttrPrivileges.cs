using ocean.common;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;
using java.lang;
namespace genrap.fileformat.types.erschema
{
	/// <remarks> Declaration of schema type "AttrPrivileges"
	/// and its implementation. </remarks> 
	public class AttrPrivileges : ImmObject
	{
		public static readonly Schema SCHEMA = new Schema(typeof(AttrPrivileges));
		/// <summary><para> Schema type name. </para><para> This is the name
		/// of the type as declared in the data schema. </para></summary> 
		public const System.String TYPE_NAME = "AttrPrivileges";
		private const System.Int32 TYPE_HASH = 1262184659;
		/// <summary><para> Cache for the object hash code value. Its value
		/// <code><see cref="AttrPrivileges.hash"/> == 0</code>
		/// is used to signal that the hash has
		/// not been calculated yet. </para></summary> 
		private System.Int32 hash;
		/// <summary><para> Constant variant <code>{all}</code>.
		/// The shared {all} instance.
		/// </para></summary> 
		private static readonly AttrPrivileges CONST_ALL = new AttrPrivileges(AttrPrivilegesConstants.ALL);
		/// <summary><para> Constant variant <code>{unknownVariant}</code>.
		/// The shared {unknownVariant} instance.
		/// </para></summary> 
		private static readonly AttrPrivileges CONST_UNKNOWNVARIANT = new AttrPrivileges(AttrPrivilegesConstants.UNKNOWNVARIANT);
		/// <summary><para> Instance variable for variant tag. </para></summary>
		private readonly System.Int32 variant;
		/// <summary><para> The variant component itself when the variant has one.
		/// Otherwise <c>null</c>. </para></summary> 
		private readonly System.Object value;
		private AttrPrivileges(System.Int32 variant)
		{
			hash = 0;
			this.variant = variant;
			this.value = null;
		}
		private AttrPrivileges(System.Int32 variant, System.Object value)
		{
			hash = 0;
			// The component constructor is used only for variants that carry a value, so a null
			// value is rejected.
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		/// <remarks><para> Return the shared <c>all</c> constant. </para></remarks> 
		public static AttrPrivileges createAll()
		{
			return CONST_ALL;
		}
		public static AttrPrivileges createSome(AttrRefs value)
		{
			return new AttrPrivileges(AttrPrivilegesConstants.SOME, value);
		}
		/// <remarks><para> Return the shared <c>unknownVariant</c> constant. </para></remarks> 
		public static AttrPrivileges createUnknownVariant()
		{
			return CONST_UNKNOWNVARIANT;
		}
		public virtual System.Boolean isAll()
		{
			return (this.variant == AttrPrivilegesConstants.ALL);
		}
		public virtual System.Boolean isSome()
		{
			return (this.variant == AttrPrivilegesConstants.SOME);
		}
		public virtual AttrRefs asSome()
		{
			// Reading the component of a variant other than some fails the check instead of
			// returning null.
			SchemaException.ensure(isSome());
			return (AttrRefs) value;
		}
		public virtual System.Boolean isUnknownVariant()
		{
			return (this.variant == AttrPrivilegesConstants.UNKNOWNVARIANT);
		}
		public virtual void match()
		{
			if (isAll())
			{
			}
			else if (isSome())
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
		public virtual void matchUnpack()
		{
			if (isAll())
			{
			}
			else if (isSome())
			{
				asSome();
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
			if (isAll())
			{
				return "all";
			}
			if (isSome())
			{
				return new System.Text.StringBuilder().Append("some(").Append(asSome()).Append(")").ToString();
			}
			if (isUnknownVariant())
			{
				return "unknownVariant";
			}
			throw SchemaException.err();
		}
		public virtual System.Boolean eq(AttrPrivileges obj)
		{
			if ((System.Object)obj == null)
			{
				return false;
			}
			// Two instances are equal only when both tag and component match; the shared constants
			// also match by reference.
			return (((System.Object)this == (System.Object)obj) || ((variant == obj.variant) && ((value == null) ? obj.value == null : obj.value != null && value.Equals(obj.value))));
		}
		public override System.Boolean Equals(System.Object obj)
		{
			return obj is AttrPrivileges && eq((AttrPrivileges) obj);
		}
		public override System.Int32 GetHashCode()
		{
			if (hash == 0)
			{
				System.Int32 h;
				// The tag alone seeds the hash: all 0 gives 1601, some 1 gives 1*(-78)+1601 =
				// 1523, unknownVariant 2 gives 2*(-77)+1601 = 1447.
				h = variant * (variant - 79) + 1601;
				if (value != null)
				{
					System.Object obj;
					obj = value;
					// Strings are hashed with the J# string hash so the result matches the
					// Java-style hashing used for string fields elsewhere.
					h ^= ((!(obj is System.String)) ? obj.GetHashCode() : com.ms.vjsharp.lang.StringImpl.hashCode((System.String) obj));
				}
				else
				{
					// Variants without a component mix in TYPE_HASH instead, so all and
					// unknownVariant still differ by their seeds.
					h ^= TYPE_HASH;
				}
				// A computed 0 is replaced by TYPE_HASH, since 0 marks the cache as empty.
				hash = ((h != 0) ? h : TYPE_HASH);
			}
			return hash;
		}
		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new AttrPrivilegesTraverser(this));
		}
		public static AttrPrivileges.Constr constructor()
		{
			return new AttrPrivileges.Constr();
		}
		public class Constr
		{
			private AttrRefs.Constr someConstr;
			private System.Int32 chosen;
			private AttrPrivileges resultOrNull;
			public Constr()
			{
				someConstr = null;
				chosen = (-1);
				resultOrNull = null;
			}
			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new AttrPrivilegesConstr(this));
			}
			public virtual AttrPrivileges dispose()
			{
				SchemaException.ensure(resultOrNull != null);
				return resultOrNull;
			}
			public class AttrPrivilegesConstr : VariantConstr
			{
				private AttrPrivileges.Constr _variant_of_class;
				/// <summary><para> Accessor for the untyped construction process of the next variant component
				/// for the variant type. </para></summary> 
				public virtual UntypedConstr typedVariantConstr(System.String variantName)
				{
					// A variant may be chosen only once per constructor; a second choice fails.
					SchemaException.ensure(_variant_of_class.chosen == -1);
					// Only some carries a component, so only it is accepted here; all and
					// unknownVariant go through untypedVariantConstr.
					if (variantName.Equals("some"))
					{
						_variant_of_class.chosen = AttrPrivilegesConstants.SOME;
						_variant_of_class.someConstr = AttrRefs.constructor();
						return _variant_of_class.someConstr.asUntyped();
					}
					throw SchemaException.err();
				}
				public virtual void untypedVariantConstr(System.String variantName)
				{
					SchemaException.ensure(_variant_of_class.chosen == -1);
					if (variantName.Equals("all"))
					{
						_variant_of_class.chosen = AttrPrivilegesConstants.ALL;
					}
					else if (variantName.Equals("unknownVariant"))
					{
						_variant_of_class.chosen = AttrPrivilegesConstants.UNKNOWNVARIANT;
					}
					else
					{
						throw SchemaException.err();
					}
				}
				public virtual void done()
				{
					// done may run only once; the result it stores is what dispose returns.
					SchemaException.ensure(_variant_of_class.resultOrNull == null);
					switch (_variant_of_class.chosen)
					{
						// These case labels must stay equal to the tag codes in
						// AttrPrivilegesConstants.
						case 0:
						{
							_variant_of_class.resultOrNull = AttrPrivileges.createAll();
							break;
						}

						case 1:
						{
							// The component constructor for some is disposed only here, so its own
							// done must have been called first.
							_variant_of_class.resultOrNull = AttrPrivileges.createSome(_variant_of_class.someConstr.dispose());
							break;
						}

						case 2:
						{
							_variant_of_class.resultOrNull = AttrPrivileges.createUnknownVariant();
							break;
						}

						default:
						{
							// Reached when done is called before any variant was chosen, since
							// chosen starts at -1.
							throw SchemaException.err();
						}

					}
				}
				public AttrPrivilegesConstr(AttrPrivileges.Constr outer)
				{
					_variant_of_class = outer;
				}
			}

		}

		/// <summary>
		/// Tag codes 0 to 2 are also the case labels in done, the seeds of the hash and the values
		/// compared by isAll, isSome and isUnknownVariant.
		/// </summary>
		private static class AttrPrivilegesConstants
		{
			/// <summary><para> Constant tag code <code>{all}</code> for the untypedVariantConstr call.
			/// For internal use.
			/// </para></summary> 
			public const System.Int32 ALL = 0;
			/// <summary><para> Constant tag code <code>{some}</code> for the typedVariantConstr call.
			/// For internal use.
			/// </para></summary> 
			public const System.Int32 SOME = 1;
			/// <summary><para> Constant tag code <code>{unknownVariant}</code> for the untypedVariantConstr call.
			/// For internal use.
			/// </para></summary> 
			public const System.Int32 UNKNOWNVARIANT = 2;
		}

		/// <summary><para> Accessor for the run-time traversal process of the AttrPrivileges type. </para></summary>
		public class AttrPrivilegesTraverser : VariantTraverser
		{
			readonly private AttrPrivileges _variant_of_class;
			public virtual SchemaTraverser tryGetValue()
			{
				if (_variant_of_class.isAll())
				{
					// Variants without a component return null so the writer emits only the
					// variant name.
					return null;
				}
				if (_variant_of_class.isSome())
				{
					return _variant_of_class.asSome().traverser();
				}
				if (_variant_of_class.isUnknownVariant())
				{
					return null;
				}
				throw SchemaException.err();
			}
			public virtual System.String getVariantName()
			{
				if (_variant_of_class.isAll())
				{
					return "all";
				}
				if (_variant_of_class.isSome())
				{
					return "some";
				}
				if (_variant_of_class.isUnknownVariant())
				{
					return "unknownVariant";
				}
				throw SchemaException.err();
			}
			public AttrPrivilegesTraverser(AttrPrivileges outer)
			{
				_variant_of_class = outer;
			}
		}

	}

}
