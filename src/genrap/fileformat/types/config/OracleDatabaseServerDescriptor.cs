/*
 * Defines an immutable tagged union with three alternatives. Variant 0 carries an
 * OracleJdbcThinDatabaseServerDescriptor, variant 1 carries an OracleClientDescriptor, and variant
 * 2, unknownVariant, carries nothing and is handed out as one shared instance. The variant number
 * decides which isX test passes and which asX cast is allowed. The same 0, 1, 2 order maps to the
 * names jdbcThin, oracleClient and unknownVariant in the schema, the builder and the traverser.
 * Constr accepts exactly one variant choice from schema-driven reading and produces the value in
 * done, while VariantTraverserAdapter exposes the chosen name and payload for traversal the other
 * way.
 */
using ocean.common;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using System;
using java.lang;
using System.ComponentModel;
using schema.runtime;
using schema.runtime.err;

namespace genrap.fileformat.types.config
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class OracleDatabaseServerDescriptor : schema.runtime.datatypes.ImmObject
	{
		public static readonly schema.runtime.types.Schema SCHEMA;
		public const string TYPE_NAME = "OracleDatabaseServerDescriptor";
		private const int TYPE_HASH = 824408683;
		private int hash;
		/// <summary>
		/// Single payload-free instance returned by createUnknownVariant.
		/// </summary>
		private static readonly OracleDatabaseServerDescriptor CONST_UNKNOWNVARIANT = new OracleDatabaseServerDescriptor(2);
		/// <summary>
		/// 0 is jdbcThin, 1 is oracleClient and 2 is unknownVariant; every isX test, ToString and
		/// the hash depend on this number.
		/// </summary>
		private readonly int variant;
		/// <summary>
		/// Payload of variants 0 and 1, left null only by the constructor used for the payload-free
		/// variant.
		/// </summary>
		private readonly object value;
		private OracleDatabaseServerDescriptor(int variant)
		{
			this.hash = 0;
			this.variant = variant;
			this.value = null;
		}
		/// <summary>
		/// Ensures that payload-carrying variants never hold null, so createJdbcThin(null) and
		/// createOracleClient(null) fail with a SchemaException.
		/// </summary>
		private OracleDatabaseServerDescriptor(int variant, object value)
		{
			this.hash = 0;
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
			return OracleDatabaseServerDescriptor.CONST_UNKNOWNVARIANT;
		}
		/// <summary>
		/// Builds the JDBC thin payload from its two strings and wraps it as variant 0.
		/// </summary>
		public static OracleDatabaseServerDescriptor mkJdbcThin(string address, string database)
		{
			return OracleDatabaseServerDescriptor.createJdbcThin(OracleJdbcThinDatabaseServerDescriptor.create(address, database));
		}
		public virtual bool isJdbcThin()
		{
			return this.variant == 0;
		}
		/// <summary>
		/// Throws via ensure unless this is variant 0, so the cast only ever applies to a value
		/// that createJdbcThin accepted.
		/// </summary>
		public virtual OracleJdbcThinDatabaseServerDescriptor asJdbcThin()
		{
			SchemaException.ensure(this.isJdbcThin());
			return (OracleJdbcThinDatabaseServerDescriptor) this.value;
		}
		public virtual bool isOracleClient()
		{
			return this.variant == 1;
		}
		public virtual OracleClientDescriptor asOracleClient()
		{
			SchemaException.ensure(this.isOracleClient());
			return (OracleClientDescriptor) this.value;
		}
		public virtual bool isUnknownVariant()
		{
			return this.variant == 2;
		}
		/// <summary>
		/// Only checks that the variant is one of the three known ones, throwing Err.errM
		/// otherwise; the known branches do nothing.
		/// </summary>
		public virtual void match()
		{
			if (this.isJdbcThin())
			{
			}
			else if (this.isOracleClient())
			{
			}
			else
			{
				if (!this.isUnknownVariant())
				{
				    throw Err.errM(this);
				}
			}
		}
		/// <summary>
		/// Like match, but it also runs the current variant's asX accessor, which rechecks the
		/// variant and casts the payload.
		/// </summary>
		public virtual void matchUnpack()
		{
			if (this.isJdbcThin())
			{
				this.asJdbcThin();
			}
			else if (this.isOracleClient())
			{
				this.asOracleClient();
			}
			else
			{
				if (!this.isUnknownVariant())
				{
				    throw Err.errM(this);
				}
			}
		}
		/// <summary>
		/// Prints the variant name with its payload's own text in parentheses, such as
		/// jdbcThin(...), or the plain name unknownVariant; any other variant number throws.
		/// </summary>
		public override string ToString()
		{
			if (this.isJdbcThin())
			{
				return new StringBuffer().append("jdbcThin(").append(this.asJdbcThin()).append(")").ToString();
			}
			if (this.isOracleClient())
			{
				return new StringBuffer().append("oracleClient(").append(this.asOracleClient()).append(")").ToString();
			}
			if (this.isUnknownVariant())
			{
				return "unknownVariant";
			}
			throw SchemaException.err();
		}
		/// <summary>
		/// Equal when the variants match and the payloads are either both null or equal by Equals,
		/// so two unknownVariant values always compare equal.
		/// </summary>
		public virtual bool eq(OracleDatabaseServerDescriptor obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			return this.variant == obj.variant && ((this.value == null) ? (obj.value == null) : (obj.value != null && this.value.Equals(obj.value)));
		}
		public override bool Equals(object obj)
		{
			return obj is OracleDatabaseServerDescriptor && this.eq((OracleDatabaseServerDescriptor) obj);
		}
		/// <summary>
		/// Computed once and cached. It starts from variant*(variant-79)+1601, which is 1601 for
		/// variant 0, 1523 for 1 and 1447 for 2. It then XORs in the payload's hash, by content for
		/// strings, or TYPE_HASH when there is no payload. A result of 0 is stored as TYPE_HASH so
		/// that 0 still means not computed.
		/// </summary>
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int result = this.variant * (this.variant - 79) + 1601;
				if (this.value != null)
				{
					object o = this.value;
					result ^= ((!(o is string)) ? ObjectImpl.hashCode(o) : StringImpl.hashCode((string) o));
				}
				else
				{
					result ^= TYPE_HASH;
				}
				this.hash = ((result == 0) ? TYPE_HASH : result);
			}
			return this.hash;
	    }
		public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
		{
			return new schema.runtime.accessors.traversers.SchemaTraverser(new OracleDatabaseServerDescriptor.VariantTraverserAdapter(this));
		}
		[JavaFlags(25)]
		public static OracleDatabaseServerDescriptor.Constr constructor()
		{
			return new OracleDatabaseServerDescriptor.Constr();
		}
		[JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		[JavaFlags(41)]
		public class Constr
		{
			private OracleJdbcThinDatabaseServerDescriptor.Constr jdbcThinConstr;
			private OracleClientDescriptor.Constr oracleClientConstr;
			private int chosen;
			private OracleDatabaseServerDescriptor resultOrNull;
			[JavaFlags(2)]
			public Constr()
			{
				this.jdbcThinConstr = null;
				this.oracleClientConstr = null;
				this.chosen = -1;
				this.resultOrNull = null;
			}
			public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
			{
				return new schema.runtime.accessors.constructors.UntypedConstr(new OracleDatabaseServerDescriptor.Constr.VariantConstrAdapter(this));
			}
			public virtual OracleDatabaseServerDescriptor dispose()
			{
				SchemaException.ensure(this.resultOrNull != null);
				return this.resultOrNull;
			}
			[JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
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

			[JavaFlags(32), JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;"), InnerAttribute()]
			public class VariantConstrAdapter : schema.runtime.accessors.constructors.VariantConstr
			{
				[JavaFlags(32770), EditorBrowsable(EditorBrowsableState.Never)]
				private OracleDatabaseServerDescriptor.Constr outer;
				/// <summary>
				/// Handles the payload variants by recording the choice and returning a fresh
				/// sub-constructor for the payload, which done later disposes; a second choice or
				/// any other name throws.
				/// </summary>
				public virtual schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName)
				{
					SchemaException.ensure(this.outer.chosen == -1);
					if (StringImpl.equals(variantName, "jdbcThin"))
					{
						this.outer.chosen = 0;
						this.outer.jdbcThinConstr = OracleJdbcThinDatabaseServerDescriptor.constructor();
						return this.outer.jdbcThinConstr.asUntyped();
					}
					if (StringImpl.equals(variantName, "oracleClient"))
					{
						this.outer.chosen = 1;
						this.outer.oracleClientConstr = OracleClientDescriptor.constructor();
						return this.outer.oracleClientConstr.asUntyped();
					}
					throw SchemaException.err();
				}
				/// <summary>
				/// Handles the payload-free variant, so only the name unknownVariant is accepted
				/// here, and nothing is built until done.
				/// </summary>
				public virtual void untypedVariantConstr(string variantName)
				{
					SchemaException.ensure(this.outer.chosen == -1);
					if (StringImpl.equals(variantName, "unknownVariant"))
					{
						this.outer.chosen = 2;
						return;
					}
					throw SchemaException.err();
				}
				/// <summary>
				/// Runs once, building the value for the chosen variant from its sub-constructor's
				/// result; it throws if no variant was chosen.
				/// </summary>
				public virtual void done()
				{
					SchemaException.ensure(this.outer.resultOrNull == null);
					switch(this.outer.chosen)
					{
						case 0:
							this.outer.resultOrNull = OracleDatabaseServerDescriptor.createJdbcThin(this.outer.jdbcThinConstr.dispose());
						break;
						case 1:
							this.outer.resultOrNull = OracleDatabaseServerDescriptor.createOracleClient(this.outer.oracleClientConstr.dispose());
						break;
						case 2:
							this.outer.resultOrNull = OracleDatabaseServerDescriptor.createUnknownVariant();
						break;
						default:
							throw SchemaException.err();
					}
				}
				public VariantConstrAdapter(OracleDatabaseServerDescriptor.Constr a)
				{
					this.outer = a;
					if(a == null)
					{
						ObjectImpl.getClass(a);
					}
				}
				[JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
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
		[JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;"), JavaFlags(32), InnerAttribute()]
		public class VariantTraverserAdapter : schema.runtime.accessors.traversers.VariantTraverser
		{
			[JavaFlags(32770), EditorBrowsable(EditorBrowsableState.Never)]
			private OracleDatabaseServerDescriptor outer;
			/// <summary>
			/// Returns the payload's traverser, or null for unknownVariant because it has no
			/// payload.
			/// </summary>
			public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetValue()
			{
				if (this.outer.isJdbcThin())
				{
					return this.outer.asJdbcThin().traverser();
				}
				if (this.outer.isOracleClient())
				{
					return this.outer.asOracleClient().traverser();
				}
				if (this.outer.isUnknownVariant())
				{
					return null;
				}
				throw SchemaException.err();
			}
			/// <summary>
			/// Returns the same names the Constr adapter accepts, so a traversed value can be
			/// rebuilt by name.
			/// </summary>
			public virtual string getVariantName()
			{
				if (this.outer.isJdbcThin())
				{
					return "jdbcThin";
				}
				if (this.outer.isOracleClient())
				{
					return "oracleClient";
				}
				if (this.outer.isUnknownVariant())
				{
					return "unknownVariant";
				}
				throw SchemaException.err();
			}
			public VariantTraverserAdapter(OracleDatabaseServerDescriptor a)
			{
				this.outer = a;
				if(a == null)
				{
					ObjectImpl.getClass(a);
				}
			}
			[JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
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

		/// <summary>
		/// Builds SCHEMA as one variant definition whose alternatives are listed in variant-number
		/// order, with the predefined Void type as the payload type of unknownVariant; the three
		/// flag arrays are all false.
		/// </summary>
		static OracleDatabaseServerDescriptor()
		{
			schema.runtime.types.Schema.Builder builder = schema.runtime.types.Schema.builder();
			schema.runtime.types.Schema[] imports = new schema.runtime.types.Schema[4];
			imports[0] = OracleJdbcThinDatabaseServerDescriptor.SCHEMA;
			imports[1] = OracleClientDescriptor.SCHEMA;
			imports[2] = schema.runtime.types.Schema.PREDEF;
			schema.runtime.types.Schema.Builder resolvedBuilder = builder.typeResolver(new schema.runtime.types.TypeResolver(imports));
			schema.runtime.types.TypeDef[] typeDefs = new schema.runtime.types.TypeDef[1];
			schema.runtime.types.TypeRef[] variantTypes = new schema.runtime.types.TypeRef[3];
			variantTypes[0] = new schema.runtime.types.TypeRef(OracleJdbcThinDatabaseServerDescriptor.TYPE_NAME);
			variantTypes[1] = new schema.runtime.types.TypeRef(OracleClientDescriptor.TYPE_NAME);
			variantTypes[2] = new schema.runtime.types.TypeRef(schema.runtime.types.PredefTypes.Void);
			bool[] firstFlags = new bool[3];
			bool[] secondFlags = new bool[3];
			bool[] thirdFlags = new bool[3];
			typeDefs[0] = new schema.runtime.types.VariantTypeDef(genrap.fileformat.types.config.OracleDatabaseServerDescriptor.TYPE_NAME, variantTypes, new string[]
			{
				"jdbcThin",
				"oracleClient",
				"unknownVariant"
			}, firstFlags, secondFlags, thirdFlags);
			typeDefs[0].setCachedHash(TYPE_HASH);
			new schema.runtime.types.Schema(resolvedBuilder.defineTypeDefs(typeDefs));
			genrap.fileformat.types.config.OracleDatabaseServerDescriptor.SCHEMA = resolvedBuilder.build();
			
			OracleDatabaseServerDescriptor.CONST_UNKNOWNVARIANT = new OracleDatabaseServerDescriptor(2);
		}

	}
}
