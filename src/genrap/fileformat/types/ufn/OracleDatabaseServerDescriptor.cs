/*
 * Represents a choice among three Oracle server descriptor forms: jdbcThin carrying an
 * OracleJdbcThinDatabaseServerDescriptor, oracleClient carrying an OracleClientDescriptor, and
 * unknownVariant with no payload. The variant number 0, 1 or 2 selects the form, and the value
 * field holds its payload. Constr, through ChoiceConstr, builds an instance from a variant name,
 * and ChoiceTraverser reports the name and payload of an existing instance. Both use the same
 * three names.
 */
using System;
using System.ComponentModel;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;
using ocean.common;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;

namespace genrap.fileformat.types.ufn
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class OracleDatabaseServerDescriptor : ImmObject
	{
		public static readonly Schema SCHEMA = new Schema(typeof(OracleDatabaseServerDescriptor));
		public const string TYPE_NAME = "OracleDatabaseServerDescriptor";
		private const int TYPE_HASH = 824408683;
		private int hash;

		/// <summary>
		/// Shared payload-free instance for variant 2; createUnknownVariant returns it, so those
		/// calls yield one object and eq finds them equal by reference.
		/// </summary>
		private static readonly OracleDatabaseServerDescriptor CONST_UNKNOWNVARIANT = new OracleDatabaseServerDescriptor(2);

		/// <summary>
		/// 0 is jdbcThin, 1 is oracleClient and 2 is unknownVariant; the is methods and the
		/// traverser test these numbers.
		/// </summary>
		private readonly int variant;
		private readonly object value;

		/// <summary>
		/// Leaves value null; in this code only the unknownVariant constant is made this way.
		/// </summary>
		private OracleDatabaseServerDescriptor(int variant)
		{
			hash = 0;
			this.variant = variant;
			value = null;
		}

		/// <summary>
		/// Variants that carry a payload are built here, and a null payload is rejected.
		/// </summary>
		private OracleDatabaseServerDescriptor(int variant, object value)
		{
			hash = 0;
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}

		public static OracleDatabaseServerDescriptor createJdbcThin(OracleJdbcThinDatabaseServerDescriptor value)
		{
			return new OracleDatabaseServerDescriptor(0, value);
		}

		public static OracleDatabaseServerDescriptor createOracleClient(OracleClientDescriptor value)
		{
			return new OracleDatabaseServerDescriptor(1, value);
		}

		public static OracleDatabaseServerDescriptor createUnknownVariant()
		{
			return CONST_UNKNOWNVARIANT;
		}

		/// <summary>
		/// Shortcut that builds the jdbcThin payload from an address and a database and wraps it in
		/// variant 0.
		/// </summary>
		public static OracleDatabaseServerDescriptor mkJdbcThin(string address, string database)
		{
			return createJdbcThin(OracleJdbcThinDatabaseServerDescriptor.create(address, database));
		}

		public virtual bool isJdbcThin()
		{
			return variant == 0;
		}

		/// <summary>
		/// Fails through SchemaException.ensure unless the variant is jdbcThin, and only after that
		/// check is value cast to the payload type.
		/// </summary>
		public virtual OracleJdbcThinDatabaseServerDescriptor asJdbcThin()
		{
			SchemaException.ensure(isJdbcThin());
			return (OracleJdbcThinDatabaseServerDescriptor)value;
		}

		public virtual bool isOracleClient()
		{
			return variant == 1;
		}

		public virtual OracleClientDescriptor asOracleClient()
		{
			SchemaException.ensure(isOracleClient());
			return (OracleClientDescriptor)value;
		}

		public virtual bool isUnknownVariant()
		{
			return variant == 2;
		}

		/// <summary>
		/// Accepts the three known variant numbers and raises Err.errM for any other.
		/// </summary>
		public virtual void match()
		{
			if (!isJdbcThin() && !isOracleClient() && !isUnknownVariant())
			{
				throw Err.errM(this);
			}
		}

		/// <summary>
		/// Like match, but it also unpacks the payload through the as methods, so their variant
		/// checks run too.
		/// </summary>
		public virtual void matchUnpack()
		{
			if (isJdbcThin())
			{
				asJdbcThin();
				return;
			}
			if (isOracleClient())
			{
				asOracleClient();
				return;
			}
			if (!isUnknownVariant())
			{
				throw Err.errM(this);
			}
		}

		/// <summary>
		/// Payload variants print as their name followed by the payload in parentheses, for example
		/// jdbcThin(...); unknownVariant prints its bare name.
		/// </summary>
		public override string ToString()
		{
			if (isJdbcThin())
			{
				return new java.lang.StringBuffer().append("jdbcThin(").append(asJdbcThin()).append(")").ToString();
			}
			if (isOracleClient())
			{
				return new java.lang.StringBuffer().append("oracleClient(").append(asOracleClient()).append(")").ToString();
			}
			if (isUnknownVariant())
			{
				return "unknownVariant";
			}
			throw SchemaException.err();
		}

		public virtual bool eq(OracleDatabaseServerDescriptor obj)
		{
			if (obj == null)
			{
				return false;
			}
			if ((object)this == (object)obj)
			{
				return true;
			}
			// Equal only when the variant numbers match and the payloads are equal; for
			// unknownVariant both payloads are null and count as equal.
			return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
		}

		public override bool Equals(object obj)
		{
			return obj is OracleDatabaseServerDescriptor && eq((OracleDatabaseServerDescriptor)obj);
		}

		/// <summary>
		/// Cached on the first call, and the seed depends on the variant: 0 gives 0 * -79 + 1601 =
		/// 1601, 1 gives 1 * -78 + 1601 = 1523, 2 gives 2 * -77 + 1601 = 1447. A payload's hash is
		/// then XORed in, or TYPE_HASH when there is no payload.
		/// </summary>
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int result = variant * (variant - 79) + 1601;
				if (value != null)
				{
					result ^= value is string ? StringImpl.hashCode((string)value) : ObjectImpl.hashCode(value);
				}
				else
				{
					result ^= TYPE_HASH;
				}
				// 0 marks the hash as not computed, so a zero result is replaced by TYPE_HASH.
				hash = result != 0 ? result : TYPE_HASH;
			}
			return hash;
		}

		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new OracleDatabaseServerDescriptor.ChoiceTraverser(this));
		}

		[JavaFlags(25)]
		public static OracleDatabaseServerDescriptor.Constr constructor()
		{
			return new OracleDatabaseServerDescriptor.Constr();
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		/// <summary>
		/// Builder used through ChoiceConstr: exactly one variant is chosen, then done produces the
		/// result that dispose returns.
		/// </summary>
		[JavaFlags(41)]
		public class Constr
		{
			private OracleJdbcThinDatabaseServerDescriptor.Constr jdbcThinConstr;
			private OracleClientDescriptor.Constr oracleClientConstr;
			/// <summary>
			/// Chosen variant number, or -1 while no variant has been picked.
			/// </summary>
			private int chosen;
			/// <summary>
			/// Set once by ChoiceConstr.done; dispose fails until then.
			/// </summary>
			private OracleDatabaseServerDescriptor resultOrNull;

			[JavaFlags(2)]
			public Constr()
			{
				jdbcThinConstr = null;
				oracleClientConstr = null;
				chosen = -1;
				resultOrNull = null;
			}

			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new OracleDatabaseServerDescriptor.Constr.ChoiceConstr(this));
			}

			public virtual OracleDatabaseServerDescriptor dispose()
			{
				SchemaException.ensure(resultOrNull != null);
				return resultOrNull;
			}

			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[JavaFlags(4227077)]
			public virtual object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[JavaFlags(4227073)]
			public override string ToString()
			{
				return ObjectImpl.jloToString(this);
			}

			[InnerAttribute]
			[JavaFlags(32)]
			[JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;")]
			public class ChoiceConstr : VariantConstr
			{
				[JavaFlags(32770)]
				[EditorBrowsable(EditorBrowsableState.Never)]
				private OracleDatabaseServerDescriptor.Constr owner;

				/// <summary>
				/// Starts one of the two payload variants and returns the untyped constructor that
				/// the caller fills in. The check on chosen allows only a single choice, and an
				/// unrecognised name throws after that check passes.
				/// </summary>
				public virtual UntypedConstr typedVariantConstr(string variantName)
				{
					SchemaException.ensure(owner.chosen == -1);
					if (StringImpl.equals(variantName, "jdbcThin"))
					{
						owner.chosen = 0;
						owner.jdbcThinConstr = OracleJdbcThinDatabaseServerDescriptor.constructor();
						return owner.jdbcThinConstr.asUntyped();
					}
					if (StringImpl.equals(variantName, "oracleClient"))
					{
						owner.chosen = 1;
						owner.oracleClientConstr = OracleClientDescriptor.constructor();
						return owner.oracleClientConstr.asUntyped();
					}
					throw SchemaException.err();
				}

				/// <summary>
				/// Only unknownVariant has no payload, so it is chosen here without a
				/// sub-constructor.
				/// </summary>
				public virtual void untypedVariantConstr(string variantName)
				{
					SchemaException.ensure(owner.chosen == -1);
					if (StringImpl.equals(variantName, "unknownVariant"))
					{
						owner.chosen = 2;
						return;
					}
					throw SchemaException.err();
				}

				/// <summary>
				/// Builds the result once from the chosen variant, disposing the sub-constructor
				/// for payload variants. A second done fails the null check, and done with no
				/// choice made (chosen = -1) reaches the default case and throws.
				/// </summary>
				public virtual void done()
				{
					SchemaException.ensure(owner.resultOrNull == null);
					switch (owner.chosen)
					{
					case 0:
						owner.resultOrNull = OracleDatabaseServerDescriptor.createJdbcThin(owner.jdbcThinConstr.dispose());
						break;
					case 1:
						owner.resultOrNull = OracleDatabaseServerDescriptor.createOracleClient(owner.oracleClientConstr.dispose());
						break;
					case 2:
						owner.resultOrNull = OracleDatabaseServerDescriptor.createUnknownVariant();
						break;
					default:
						throw SchemaException.err();
					}
				}

				public ChoiceConstr(OracleDatabaseServerDescriptor.Constr owner)
				{
					this.owner = owner;
					if (owner == null)
					{
						ObjectImpl.getClass(owner);
					}
				}

				[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				[JavaFlags(4227077)]
				public virtual object MemberwiseClone()
				{
					ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}

				[JavaFlags(4227073)]
				public override string ToString()
				{
					return ObjectImpl.jloToString(this);
				}
			}
		}

		/// <summary>
		/// Read-only view of one descriptor for schema traversal, reporting its variant name and
		/// payload.
		/// </summary>
		[InnerAttribute]
		[JavaFlags(32)]
		[JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;")]
		public class ChoiceTraverser : VariantTraverser
		{
			[JavaFlags(32770)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			private OracleDatabaseServerDescriptor descriptor;

			/// <summary>
			/// Returns the payload's traverser, or null for unknownVariant, which has no payload.
			/// </summary>
			public virtual SchemaTraverser tryGetValue()
			{
				if (descriptor.isJdbcThin())
				{
					return descriptor.asJdbcThin().traverser();
				}
				if (descriptor.isOracleClient())
				{
					return descriptor.asOracleClient().traverser();
				}
				if (!descriptor.isUnknownVariant())
				{
					throw SchemaException.err();
				}
				return null;
			}

			/// <summary>
			/// Returns the same three name strings that ChoiceConstr accepts.
			/// </summary>
			public virtual string getVariantName()
			{
				if (descriptor.isJdbcThin())
				{
					return "jdbcThin";
				}
				if (descriptor.isOracleClient())
				{
					return "oracleClient";
				}
				if (descriptor.isUnknownVariant())
				{
					return "unknownVariant";
				}
				throw SchemaException.err();
			}

			public ChoiceTraverser(OracleDatabaseServerDescriptor descriptor)
			{
				this.descriptor = descriptor;
				if (descriptor == null)
				{
					ObjectImpl.getClass(descriptor);
				}
			}

			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[JavaFlags(4227077)]
			public virtual object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[JavaFlags(4227073)]
			public override string ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}
	}
}
