/*
 * Represents a value that is either "positive", carrying a Privileges payload, or one of two
 * payload-free variants, "negative" and "unknownVariant", numbered 0, 1 and 2 in the variant
 * field. Negative and unknownVariant are shared instances made once in the static constructor.
 * Positive values are created fresh each time. Schema walkers read an instance through
 * traverser(), which reports the variant name and, for positive only, the payload's own traverser.
 * Constr builds an instance step by step in a fixed order: asUntyped, then choose one variant,
 * fill the Privileges sub-constructor if the variant is positive, call done, then dispose.
 */
namespace genrap.fileformat.types.erschema
{
	using schema.runtime;
	using schema.runtime.accessors.constructors;
	using schema.runtime.accessors.traversers;
	using schema.runtime.err;
	using schema.runtime.types;

	public class PrivilegeKind : schema.runtime.datatypes.ImmObject
	{
		public static readonly schema.runtime.types.Schema SCHEMA;


		public const string TYPE_NAME = "PrivilegeKind";

		/// <summary>
		/// Mixed into the hash of payload-free variants, and used in place of a computed hash of
		/// zero.
		/// </summary>
		private const int TYPE_HASH = -653191739;

		/// <summary>
		/// Cached hash code, where zero means not yet computed.
		/// </summary>
		private int hash = 0;

		private PrivilegeKind(int variant)
		{
			this.variant = variant;
			this.value = null;
		}

		private PrivilegeKind(int variant, object value)
		{
			// Only the positive variant uses this constructor, so it always carries a payload;
			// createPositive(null) fails here.
			SchemaException.ensure(value != null);

			this.variant = variant;
			this.value = value;
		}


		// Constructors for all variants

		public static PrivilegeKind createPositive(Privileges value)
		{
			return new PrivilegeKind(0, value);
		}

		public static PrivilegeKind createNegative()
		{
			// Every call returns the same shared instance, so the reference check in eq matches
			// two negatives at once.
			return CONST_NEGATIVE;
		}

		public static PrivilegeKind createUnknownVariant()
		{
			return CONST_UNKNOWNVARIANT;
		}


		// Constructors with explicit arguments for all variants

		public static PrivilegeKind mkPositive(Entities entities, FunctionRefs functions)
		{
			// The payload is built first, so a null entities or functions argument fails inside
			// Privileges.create before any PrivilegeKind exists.
			return createPositive(Privileges.create(entities, functions));
		}


		// Methods for checking on the variant (isABC())

		public virtual bool isPositive()
		{
			return variant == 0;
		}

		public virtual bool isNegative()
		{
			return variant == 1;
		}

		public virtual bool isUnknownVariant()
		{
			return variant == 2;
		}


		// Methods for retrieving the unique value of variants that wrap a unique value (asXYZ())

		public virtual Privileges asPositive()
		{
			SchemaException.ensure(this.isPositive());
			// The cast holds because variant 0 is only ever built with a Privileges value.
			return (Privileges)value;
		}


		// Methods for use with switch() on the variant ("match")

		public virtual void match()
		{
			if (isPositive())
			{
			}
			else if (isNegative())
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
			if (isPositive())
			{
				// The result is discarded; the call only confirms that the payload can be read.
				this.asPositive();
			}
			else if (isNegative())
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


		// String serializer

		public override string ToString()
		{
			if (this.isPositive())
			{
				return "positive(" + this.asPositive() + ")";
			}
			else if (this.isNegative())
			{
				return "negative";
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


		// Equality checking for all kinds

		public virtual bool eq(PrivilegeKind obj)
		{
			if (obj == null)
			{
				return false;
			}

			if (this == (object)obj)
			{
				return true;
			}

			// Two positives with distinct but equal Privileges payloads compare equal here through
			// Equals, not by reference.
			return variant == obj.variant && ((value == null && obj.value == null) || (value != null && obj.value != null && value.Equals(obj.value)));
		}

		public override bool Equals(object obj)
		{
			return obj is PrivilegeKind && this.eq((PrivilegeKind)obj);
		}


		// HashCode computation for all kinds

		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				// The base depends only on the variant: 0 gives 1601, 1 gives 1*(-78)+1601 = 1523
				// and 2 gives 2*(-77)+1601 = 1447, before the payload hash or TYPE_HASH is XORed
				// in.
				int h = variant * (variant - 79) + 1601;
				if (value != null)
				{
					object v = value;

					h ^= v is string ? ((string)v).GetHashCode() : v.GetHashCode();
				}
				else
				{
					h ^= TYPE_HASH;
				}

				// A result of zero is replaced so that the cached value cannot be mistaken for
				// "not yet computed".
				this.hash = h != 0 ? h : TYPE_HASH;
			}

			return this.hash;
		}


		// Schema information

		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new VariantTraverserImpl(this));
		}

		private class VariantTraverserImpl : VariantTraverser
		{
			private readonly PrivilegeKind outerInstance;

			public VariantTraverserImpl(PrivilegeKind outerInstance)
			{
				this.outerInstance = outerInstance;
			}


			public virtual SchemaTraverser tryGetValue()
			{
				if (outerInstance.isPositive())
				{
					// Walkers descend into the Privileges fields through this traverser; the
					// payload-free variants return null.
					return outerInstance.asPositive().traverser();
				}
				else if (outerInstance.isNegative())
				{
					return null;
				}
				else if (outerInstance.isUnknownVariant())
				{
					return null;
				}
				else
				{
					throw SchemaException.err();
				}
			}

			public virtual string getVariantName()
			{
				if (outerInstance.isPositive())
				{
					return "positive";
				}
				else if (outerInstance.isNegative())
				{
					return "negative";
				}
				else if (outerInstance.isUnknownVariant())
				{
					return "unknownVariant";
				}
				else
				{
					throw SchemaException.err();
				}
			}

		}


		public static Constr constructor()
		{
			return new Constr();
		}

		public class Constr
		{
			private Privileges.Constr positiveConstr;
			/// <summary>
			/// Holds -1 until a variant is chosen, then 0, 1 or 2, matching the variant numbers of
			/// PrivilegeKind.
			/// </summary>
			private int chosen;
			private PrivilegeKind resultOrNull;

			public Constr()
			{
				positiveConstr = null;
				chosen = -1;
				resultOrNull = null;
			}

			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new VariantConstrImpl(this));
			}

			private class VariantConstrImpl : VariantConstr
			{
				private readonly Constr outerInstance;

				public VariantConstrImpl(Constr outerInstance)
				{
					this.outerInstance = outerInstance;
				}


				public virtual UntypedConstr typedVariantConstr(string variantName)
				{
					// A variant can be chosen only once per Constr, whether through this method or
					// untypedVariantConstr.
					SchemaException.ensure(outerInstance.chosen == -1);
					if (variantName.Equals("positive"))
					{
						outerInstance.chosen = 0;
						outerInstance.positiveConstr = Privileges.constructor();
						// The caller fills this sub-constructor, and done later disposes it into
						// the payload.
						return outerInstance.positiveConstr.asUntyped();
					}

					throw SchemaException.err();
				}

				public virtual void untypedVariantConstr(string variantName)
				{
					SchemaException.ensure(outerInstance.chosen == -1);
					if (variantName.Equals("negative"))
					{
						outerInstance.chosen = 1;
					}
					else if (variantName.Equals("unknownVariant"))
					{
						outerInstance.chosen = 2;
					}
					else
					{
						throw SchemaException.err();
					}
				}


				public virtual void done()
				{
					// Prevents done from running twice.
					SchemaException.ensure(outerInstance.resultOrNull == null);

					switch (outerInstance.chosen)
					{
						case 0:
							outerInstance.resultOrNull = PrivilegeKind.createPositive(outerInstance.positiveConstr.dispose());
							break;
						case 1:
							outerInstance.resultOrNull = PrivilegeKind.createNegative();
							break;
						case 2:
							outerInstance.resultOrNull = PrivilegeKind.createUnknownVariant();
							break;
						default:
							// Reached when done is called before any variant was chosen, while
							// chosen is still -1.
							throw SchemaException.err();
					}
				}

			}

			public virtual PrivilegeKind dispose()
			{
				// dispose must follow done, or there is no result to return.
				SchemaException.ensure(resultOrNull != null);
				return resultOrNull;
			}

		}

		private readonly int variant;
		private readonly object value;

		// Constants for variants without any value

		private static readonly PrivilegeKind CONST_NEGATIVE;
		private static readonly PrivilegeKind CONST_UNKNOWNVARIANT;

		static PrivilegeKind()
		{
			// SCHEMA is assigned first, then the two shared payload-free instances are built
			// through the one-argument constructor.
			SCHEMA = new schema.runtime.types.Schema(typeof(PrivilegeKind));
			CONST_NEGATIVE = new PrivilegeKind(1);
			CONST_UNKNOWNVARIANT = new PrivilegeKind(2);
		}
	}
}
