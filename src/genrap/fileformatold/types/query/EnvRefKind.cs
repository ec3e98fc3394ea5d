/*
 * Represents a tagged union with three variants: a parameter named by a string, a local given by
 * an int, and an extended local given by a LocalEnvRef built from two indices. A variant tag from
 * 0 to 2 and a non-null value are fixed at construction through the create factories. The is
 * methods test the tag and the as methods unwrap by it, each as method failing on the wrong
 * variant. Equality compares tag and value, and the hash is cached. For the schema runtime,
 * VariantsTraverser reports the variant name and its value, while Constr accepts one variant name,
 * builds its value and produces the union in done.
 */
using System;
using java.lang;
using ocean.common;
using schema.runtime;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;
namespace genrap.fileformatold.types.query
{
	public class EnvRefKind : ImmObject
	{
		public const string TYPE_NAME = "EnvRefKind";
		private const int TYPE_HASH = 316103994;
		/// <summary>
		/// The order of these fields matches the tags 0, 1 and 2 that the factories, accessors and
		/// constructor use.
		/// </summary>
		public static readonly Schema SCHEMA = new Schema(new Schema.UnionDef("genrap.fileformatold.types.query.EnvRefKind", new Schema.Field[]
		{
			new Schema.Field("param", Schema.STRING, false, null, true, genrap.fileformatold.types.erschema.Flags.ZERO),
			new Schema.Field("local", Schema.INT, false, null, true, genrap.fileformatold.types.erschema.Flags.ZERO),
			new Schema.Field("localExt", LocalEnvRef.SCHEMA, false, null, true, genrap.fileformatold.types.erschema.Flags.ZERO)
		}), new Schema.Dep[]
		{
			new Schema.Dep(LocalEnvRef.SCHEMA, false)
		});
		private int hash;
		/// <summary>
		/// Set only through the three create factories, to 0, 1 or 2.
		/// </summary>
		private readonly int variant;
		/// <summary>
		/// Holds a string, a java.lang.Integer or a LocalEnvRef according to variant; the
		/// constructor rejects null.
		/// </summary>
		private readonly object value;
		private EnvRefKind(int variant, object value)
		{
			this.hash = 0;
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		public static EnvRefKind createParam(string value)
		{
			return new EnvRefKind(0, value);
		}
		public static EnvRefKind createLocal(int value)
		{
            // The int is boxed as a java.lang.Integer because value is an object, and asLocal
            // unboxes it with intValue.
            return new EnvRefKind(1, new java.lang.Integer(value));
		}
		public static EnvRefKind createLocalExt(LocalEnvRef value)
		{
			return new EnvRefKind(2, value);
		}
		/// <summary>
		/// Builds the LocalEnvRef from a stack index and an item index and wraps it as variant 2.
		/// </summary>
		public static EnvRefKind mkLocalExt(int stackIx, int itemIx)
		{
			return EnvRefKind.createLocalExt(LocalEnvRef.create(stackIx, itemIx));
		}
		public virtual bool isParam()
		{
			return this.variant == 0;
		}
		public virtual string asParam()
		{
			SchemaException.ensure(this.isParam());
			return (string)this.value;
		}
		public virtual bool isLocal()
		{
			return this.variant == 1;
		}
		public virtual int asLocal()
		{
			SchemaException.ensure(this.isLocal());
			return ((java.lang.Integer)this.value).intValue();
		}
		public virtual bool isLocalExt()
		{
			return this.variant == 2;
		}
		public virtual LocalEnvRef asLocalExt()
		{
			SchemaException.ensure(this.isLocalExt());
			return (LocalEnvRef)this.value;
		}
		/// <summary>
		/// Throws only for a tag outside 0 to 2, which the factories never produce. matchUnpack
		/// additionally runs the matching accessor and discards its result.
		/// </summary>
		public virtual void match()
		{
			if (!this.isParam())
			{
				if (!this.isLocal())
				{
					if (!this.isLocalExt())
					{
						throw Err.errM(this);
					}
				}
			}
		}
		public virtual void matchUnpack()
		{
			if (this.isParam())
			{
				this.asParam();
			}
			else
			{
				if (this.isLocal())
				{
					this.asLocal();
				}
				else
				{
					if (this.isLocalExt())
					{
						this.asLocalExt();
					}
					else
					{
						throw Err.errM(this);
					}
				}
			}
		}
		public override string ToString()
		{
			if (this.isParam())
			{
				return new StringBuffer().append("param(").append(this.asParam()).append(")").ToString();
			}
			if (this.isLocal())
			{
				return new StringBuffer().append("local(").append(this.asLocal()).append(")").ToString();
			}
			if (this.isLocalExt())
			{
				return new StringBuffer().append("localExt(").append(this.asLocalExt()).append(")").ToString();
			}
			throw SchemaException.err();
		}
		public virtual bool eq(EnvRefKind obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// Values are compared with Equals only when the tags agree, so param and local never
			// compare equal to each other.
			return this.variant == obj.variant && ((this.value == null) ? (obj.value == null) : (obj.value != null && this.value.Equals(obj.value)));
		}
		public override bool Equals(object obj)
		{
			return obj is EnvRefKind && this.eq((EnvRefKind)obj);
		}
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				// The seed depends only on the tag: 1601 for param, 1*(1-79)+1601 = 1523 for local
				// and 2*(2-77)+1601 = 1447 for localExt. The value's hash is then XORed in, with
				// strings hashed through the vjsharp string helper rather than GetHashCode.
				int num = this.variant * (this.variant - 79) + 1601;
				if (this.value != null)
				{
					object obj = this.value;
					num ^= ((!(obj is string)) ? obj.GetHashCode() : com.ms.vjsharp.lang.StringImpl.hashCode((string)obj));
				}
				else
				{
					num ^= 316103994;
				}
				// Zero marks the cache as empty, so a zero result is swapped for the type seed.
				this.hash = ((num != 0) ? num : 316103994);
			}
			return this.hash;
		}
		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new EnvRefKind.VariantsTraverser(this));
		}
		public static EnvRefKind.Constr constructor()
		{
			return new EnvRefKind.Constr();
		}
		public class Constr
		{
			private SimpleConstr paramConstr = null;
			private SimpleConstr localConstr = null;
			private LocalEnvRef.Constr localExtConstr = null;
			/// <summary>
			/// Stays at -1 until typedVariantConstr picks a variant, and the chosen tag then
			/// decides which sub-constructor done reads.
			/// </summary>
			private int chosen = -1;
			private EnvRefKind resultOrNull = null;
			public Constr()
			{
			}
			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new EnvRefKind.Constr.VariantsConstr(this));
			}
			/// <summary>
			/// Returns the union built by done, and fails if done has not run.
			/// </summary>
			public virtual EnvRefKind dispose()
			{
				SchemaException.ensure(this.resultOrNull != null);
				return this.resultOrNull;
			}
			public class VariantsConstr : VariantConstr
			{
				private EnvRefKind.Constr owner;
				/// <summary>
				/// Only one variant can be chosen per constructor, so a second call throws, as does
				/// an unknown name. Names must match the schema field names exactly.
				/// </summary>
				public virtual UntypedConstr typedVariantConstr(string variantName)
				{
					SchemaException.ensure(this.owner.chosen == -1);
					if (variantName.Equals("param"))
					{
						this.owner.chosen = 0;
						this.owner.paramConstr = SimpleConstr.create();
						return new UntypedConstr(this.owner.paramConstr);
					}
					if (variantName.Equals("local"))
					{
						this.owner.chosen = 1;
						this.owner.localConstr = SimpleConstr.create();
						return new UntypedConstr(this.owner.localConstr);
					}
					if (variantName.Equals("localExt"))
					{
						this.owner.chosen = 2;
						this.owner.localExtConstr = LocalEnvRef.constructor();
						return this.owner.localExtConstr.asUntyped();
					}
					throw SchemaException.err();
				}
				public virtual void untypedVariantConstr(string variantName)
				{
					SchemaException.ensure(this.owner.chosen == -1);
					throw SchemaException.err();
				}
				public virtual void done()
				{
					// done may run only once. It disposes the chosen sub-constructor and converts
					// its simple value with asString or asInt, or takes the LocalEnvRef directly.
					// If no variant was chosen, the tag is still -1 and the default case throws.
					SchemaException.ensure(this.owner.resultOrNull == null);
					switch (this.owner.chosen)
					{
					case 0:
						this.owner.resultOrNull = EnvRefKind.createParam(this.owner.paramConstr.dispose().asString());
						break;
					case 1:
						this.owner.resultOrNull = EnvRefKind.createLocal(this.owner.localConstr.dispose().asInt());
						break;
					case 2:
						this.owner.resultOrNull = EnvRefKind.createLocalExt(this.owner.localExtConstr.dispose());
						break;
					default:
						throw SchemaException.err();
					}
				}
				public VariantsConstr(EnvRefKind.Constr owner)
				{
					this.owner = owner;
				}
			}
		}
		public class VariantsTraverser : VariantTraverser
		{
			private EnvRefKind owner;
			/// <summary>
			/// The simple variants are wrapped as SimpleVal values so they can be traversed like
			/// the LocalEnvRef variant, which supplies its own traverser.
			/// </summary>
			public virtual SchemaTraverser tryGetValue()
			{
				if (this.owner.isParam())
				{
                    return new SchemaTraverser(SimpleVal.createString(this.owner.asParam()));
				}
				if (this.owner.isLocal())
				{
					return new SchemaTraverser(SimpleVal.createInt(this.owner.asLocal()));
				}
				if (this.owner.isLocalExt())
				{
					return this.owner.asLocalExt().traverser();
				}
				throw SchemaException.err();
			}
			/// <summary>
			/// The names returned here are the ones typedVariantConstr accepts, so a traversed
			/// value can be rebuilt through Constr.
			/// </summary>
			public virtual string getVariantName()
			{
				if (this.owner.isParam())
				{
					return "param";
				}
				if (this.owner.isLocal())
				{
					return "local";
				}
				if (this.owner.isLocalExt())
				{
					return "localExt";
				}
				throw SchemaException.err();
			}
			public VariantsTraverser(EnvRefKind owner)
			{
				this.owner = owner;
			}
		}
	}
}
