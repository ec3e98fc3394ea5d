/*
 * Models a closed set of seven comparison kinds as an immutable value holding a variant index from
 * 0 to 6. Each create method returns one shared instance per variant. The is tests, ToString,
 * match and the traverser's getVariantName all use the same index-to-name mapping, which must stay
 * in step with SCHEMA and with the builder's name table. Constr builds a value by name:
 * KindConstr.untypedVariantConstr records the chosen index once, done turns it into the shared
 * instance, and dispose returns it. Equality and hashing depend only on the index.
 */
namespace genrap.fileformat.types.expr
{
	using System.ComponentModel;
	using System.Runtime.CompilerServices;
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	using java.io;
	using java.lang;
	using java.math;
	using java.util;
	using ocean.common;
	using schema.runtime;
	using schema.runtime.accessors.constructors;
	using schema.runtime.accessors.traversers;
	using schema.runtime.datatypes;
	using schema.runtime.err;
	using schema.runtime.types;
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class CmpExprKind : ImmObject
	{
		private CmpExprKind(int variant)
		{
			this.variant = variant;
		}
		/// <summary>
		/// Returns a shared constant rather than a new object. eq still compares indices, so an
		/// instance built elsewhere with the same index also counts as equal.
		/// </summary>
		public static CmpExprKind createEq()
		{
			return CmpExprKind.CONST_EQ;
		}
		public static CmpExprKind createNeq()
		{
			return CmpExprKind.CONST_NEQ;
		}
		public static CmpExprKind createGt()
		{
			return CmpExprKind.CONST_GT;
		}
		public static CmpExprKind createLt()
		{
			return CmpExprKind.CONST_LT;
		}
		public static CmpExprKind createGeq()
		{
			return CmpExprKind.CONST_GEQ;
		}
		public static CmpExprKind createLeq()
		{
			return CmpExprKind.CONST_LEQ;
		}
		public static CmpExprKind createUnknownVariant()
		{
			return CmpExprKind.CONST_UNKNOWNVARIANT;
		}
		/// <summary>
		/// Checks each variant in turn and returns without doing anything. The shown instances all
		/// carry indices 0 to 6, so the final throw is reached only for some other index.
		/// </summary>
		public virtual void match()
		{
			if (this.isEq())
			{
				return;
			}
			if (this.isNeq())
			{
				return;
			}
			if (this.isGt())
			{
				return;
			}
			if (this.isLt())
			{
				return;
			}
			if (this.isGeq())
			{
				return;
			}
			if (this.isLeq())
			{
				return;
			}
			if (this.isUnknownVariant())
			{
				return;
			}
			throw Err.errM(this);
		}
		public virtual bool isEq()
		{
			return this.variant == 0;
		}
		public virtual bool isNeq()
		{
			return this.variant == 1;
		}
		public virtual bool isGt()
		{
			return this.variant == 2;
		}
		public virtual bool isLt()
		{
			return this.variant == 3;
		}
		public virtual bool isGeq()
		{
			return this.variant == 4;
		}
		public virtual bool isLeq()
		{
			return this.variant == 5;
		}
		public virtual bool isUnknownVariant()
		{
			return this.variant == 6;
		}
		public override string ToString()
		{
			if (this.isEq())
			{
				return "eq";
			}
			if (this.isNeq())
			{
				return "neq";
			}
			if (this.isGt())
			{
				return "gt";
			}
			if (this.isLt())
			{
				return "lt";
			}
			if (this.isGeq())
			{
				return "geq";
			}
			if (this.isLeq())
			{
				return "leq";
			}
			if (this.isUnknownVariant())
			{
				return "unknownVariant";
			}
			throw SchemaException.err();
		}
		public virtual bool eq(CmpExprKind obj)
		{
			return obj != null && this.variant == obj.variant;
		}
		public override bool Equals(object obj)
		{
			return obj is CmpExprKind && this.eq((CmpExprKind)obj);
		}
		public override int GetHashCode()
		{
			// Multiplication binds first, then addition, then XOR. Variant 0 gives 1601 ^
			// TYPE_HASH, variant 1 gives 1523 and variant 6 gives 1163. Below 39, v*(v-79) falls
			// as v rises, so the seven indices get distinct hashes.
			return this.variant * (this.variant - 79) + 1601 ^ TYPE_HASH;
		}
		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new CmpExprKind.KindTraverser(this));
		}
		[JavaFlags(25)]
		public static CmpExprKind.Constr constructor()
		{
			return new CmpExprKind.Constr();
		}
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		public static readonly Schema SCHEMA = Schema.parse("(variantType CmpExprKind (variant eq void) (variant neq void) (variant gt void) (variant lt void) (variant geq void) (variant leq void) (variant unknownVariant void))");
		public const string TYPE_NAME = "CmpExprKind";
		private const int TYPE_HASH = 1781943919;
		/// <summary>
		/// These indices must match the is tests, the names in ToString and getVariantName, and the
		/// chosen values set in KindConstr.
		/// </summary>
		private static readonly CmpExprKind CONST_EQ = new CmpExprKind(0);
		private static readonly CmpExprKind CONST_NEQ = new CmpExprKind(1);
		private static readonly CmpExprKind CONST_GT = new CmpExprKind(2);
		private static readonly CmpExprKind CONST_LT = new CmpExprKind(3);
		private static readonly CmpExprKind CONST_GEQ = new CmpExprKind(4);
		private static readonly CmpExprKind CONST_LEQ = new CmpExprKind(5);
		private static readonly CmpExprKind CONST_UNKNOWNVARIANT = new CmpExprKind(6);
		private readonly int variant;
		[JavaFlags(41)]
		public class Constr
		{
			[JavaFlags(2)]
			public Constr()
			{
				// chosen is -1 until a variant name is recorded. resultOrNull stays null until
				// KindConstr.done fills it.
				this.chosen = -1;
				this.resultOrNull = null;
			}
			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new CmpExprKind.Constr.KindConstr(this));
			}
			/// <summary>
			/// Fails unless KindConstr.done has already produced a result.
			/// </summary>
			public virtual CmpExprKind dispose()
			{
				SchemaException.ensure(this.resultOrNull != null);
				return this.resultOrNull;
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
			private int chosen;
			private CmpExprKind resultOrNull;
			[JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;")]
			[JavaFlags(32)]
			[InnerAttribute]
			public class KindConstr : VariantConstr
			{
				[EditorBrowsable(EditorBrowsableState.Never)]
				[JavaFlags(32770)]
				private CmpExprKind.Constr owner;
				/// <summary>
				/// Every variant in SCHEMA is void and carries no payload, so asking for a typed
				/// payload constructor is always an error.
				/// </summary>
				public virtual UntypedConstr typedVariantConstr(string variantName)
				{
					throw SchemaException.err();
				}
				public virtual void untypedVariantConstr(string variantName)
				{
					// A variant may be chosen only once per builder. A name outside the seven
					// listed falls through to the error at the end.
					SchemaException.ensure(this.owner.chosen == -1);
					if (StringImpl.equals(variantName, "eq"))
					{
						this.owner.chosen = 0;
						return;
					}
					if (StringImpl.equals(variantName, "neq"))
					{
						this.owner.chosen = 1;
						return;
					}
					if (StringImpl.equals(variantName, "gt"))
					{
						this.owner.chosen = 2;
						return;
					}
					if (StringImpl.equals(variantName, "lt"))
					{
						this.owner.chosen = 3;
						return;
					}
					if (StringImpl.equals(variantName, "geq"))
					{
						this.owner.chosen = 4;
						return;
					}
					if (StringImpl.equals(variantName, "leq"))
					{
						this.owner.chosen = 5;
						return;
					}
					if (StringImpl.equals(variantName, "unknownVariant"))
					{
						this.owner.chosen = 6;
						return;
					}
					throw SchemaException.err();
				}
				public virtual void done()
				{
					// done may succeed only once. If no variant was chosen, chosen is still -1 and
					// the default branch raises the error.
					SchemaException.ensure(this.owner.resultOrNull == null);
					switch (this.owner.chosen)
					{
					case 0:
						this.owner.resultOrNull = CmpExprKind.createEq();
						return;
					case 1:
						this.owner.resultOrNull = CmpExprKind.createNeq();
						return;
					case 2:
						this.owner.resultOrNull = CmpExprKind.createGt();
						return;
					case 3:
						this.owner.resultOrNull = CmpExprKind.createLt();
						return;
					case 4:
						this.owner.resultOrNull = CmpExprKind.createGeq();
						return;
					case 5:
						this.owner.resultOrNull = CmpExprKind.createLeq();
						return;
					case 6:
						this.owner.resultOrNull = CmpExprKind.createUnknownVariant();
						return;
					default:
						throw SchemaException.err();
					}
				}
				public KindConstr(CmpExprKind.Constr owner)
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
		[InnerAttribute]
		[JavaFlags(32)]
		[JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;")]
		public class KindTraverser : VariantTraverser
		{
			[JavaFlags(32770)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			private CmpExprKind owner;
			/// <summary>
			/// Every variant is void, so there is never a payload to traverse.
			/// </summary>
			public virtual SchemaTraverser tryGetValue()
			{
				return null;
			}
			public virtual string getVariantName()
			{
				if (this.owner.isEq())
				{
					return "eq";
				}
				if (this.owner.isNeq())
				{
					return "neq";
				}
				if (this.owner.isGt())
				{
					return "gt";
				}
				if (this.owner.isLt())
				{
					return "lt";
				}
				if (this.owner.isGeq())
				{
					return "geq";
				}
				if (this.owner.isLeq())
				{
					return "leq";
				}
				if (this.owner.isUnknownVariant())
				{
					return "unknownVariant";
				}
				throw SchemaException.err();
			}
			public KindTraverser(CmpExprKind owner)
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
}
