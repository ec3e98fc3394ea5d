/*
 * Models a comparison operator as one of six fixed kinds (eq, neq, gt, lt, geq, leq), each held as
 * an integer variant in a shared constant. Code gets a kind from the create* factories; file
 * reading gets one through Constr. A reader calls untypedVariantConstr with a name, then done,
 * then dispose; done turns the chosen index into the shared constant. Writing goes the other way:
 * traverser wraps the value in VariantTraverserImpl, whose getVariantName gives the name.
 * ToString, getVariantName and untypedVariantConstr use the same six strings, so a kind written
 * out reads back as the same kind.
 */
using genrap.fileformatold.types.query;

namespace genrap.fileformatold.types.query
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class CmpExprKind : schema.runtime.datatypes.ImmObject
	{
		public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(CmpExprKind));

		public const string TYPE_NAME = "CmpExprKind";

		/// <summary>
		/// GetHashCode repeats this value as a literal instead of naming the constant, so both
		/// places must change together.
		/// </summary>
		private const int TYPE_HASH = 1781943919;

		/// <summary>
		/// These six are the only instances, because the constructor is private and nothing else in
		/// the class calls it.
		/// </summary>
		private static readonly CmpExprKind CONST_EQ = new CmpExprKind(0);

		private static readonly CmpExprKind CONST_NEQ = new CmpExprKind(1);

		private static readonly CmpExprKind CONST_GT = new CmpExprKind(2);

		private static readonly CmpExprKind CONST_LT = new CmpExprKind(3);

		private static readonly CmpExprKind CONST_GEQ = new CmpExprKind(4);

		private static readonly CmpExprKind CONST_LEQ = new CmpExprKind(5);

		/// <summary>
		/// 0 = eq, 1 = neq, 2 = gt, 3 = lt, 4 = geq, 5 = leq; the is*, ToString, name and builder
		/// mappings all rely on this numbering.
		/// </summary>
		private readonly int variant;

		/// <summary>
		/// There is no range check here; only the six constants above call it, with 0 to 5.
		/// </summary>
		private CmpExprKind(int variant)
		{
			this.variant = variant;
		}

		/// <summary>
		/// Returns a shared instance rather than allocating, so reference comparison also works
		/// between values from these factories.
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

		/// <summary>
		/// Only checks that the variant is one of the six known ones and throws otherwise; it does
		/// not dispatch.
		/// </summary>
		public virtual void match()
		{
			if (!this.isEq() && !this.isNeq() && !this.isGt() && !this.isLt() && !this.isGeq() && !this.isLeq())
			{
				// This failure comes from ocean.common.Err, not from SchemaException as in the
				// other methods.
				throw ocean.common.Err.errM(this);
			}
		}

		/// <summary>
		/// Each is* test compares the variant with one number, so exactly one of the six is true
		/// for any instance.
		/// </summary>
		public virtual bool isEq()
		{
			return ((this.variant == 0) ? 1 : 0) != 0;
		}

		public virtual bool isNeq()
		{
			return ((this.variant == 1) ? 1 : 0) != 0;
		}

		public virtual bool isGt()
		{
			return ((this.variant == 2) ? 1 : 0) != 0;
		}

		public virtual bool isLt()
		{
			return ((this.variant == 3) ? 1 : 0) != 0;
		}

		public virtual bool isGeq()
		{
			return ((this.variant == 4) ? 1 : 0) != 0;
		}

		public virtual bool isLeq()
		{
			return ((this.variant == 5) ? 1 : 0) != 0;
		}

		public override string ToString()
		{
			// The names match getVariantName, so the printed form is the same text the file format
			// uses.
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
			// This is reached only for a variant outside 0 to 5, which no instance has.
			throw schema.runtime.err.SchemaException.err();
		}

		/// <summary>
		/// Variant number alone decides equality, so separately built instances with the same kind
		/// compare equal.
		/// </summary>
		public virtual bool eq(CmpExprKind obj)
		{
			if (obj == null)
			{
				return false;
			}
			return ((this.variant == obj.variant) ? 1 : 0) != 0;
		}

		public override bool Equals(object obj)
		{
			// The type test makes null and values of other types compare unequal without calling
			// eq.
			return ((obj is CmpExprKind && this.eq((CmpExprKind) obj)) ? 1 : 0) != 0;
		}

		public override int GetHashCode()
		{
			// Quadratic in the variant, then XORed with the type constant; e.g. variant 2 gives 2
			// * -77 + 1601 = 1447 before the XOR.
			return this.variant * (this.variant - 79) + 1601 ^ 1781943919;
		}

		public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
		{
			// Each call builds a new traverser over this value; the value itself is not copied.
			return new schema.runtime.accessors.traversers.SchemaTraverser(new CmpExprKind.VariantTraverserImpl(this));
		}

		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static CmpExprKind.Constr constructor()
		{
			// Each call returns a fresh builder, and a builder produces one result only.
			return new CmpExprKind.Constr();
		}

		[com.ms.vjsharp.cor.JavaFlags(4227077), com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		[com.ms.vjsharp.cor.JavaFlags(41)]
		public class Constr
		{
			/// <summary>
			/// -1 means no variant chosen yet; a second choice fails the check in
			/// untypedVariantConstr.
			/// </summary>
			private int chosen;

			private CmpExprKind resultOrNull;

			[com.ms.vjsharp.cor.JavaFlags(2)]
			public Constr()
			{
				this.chosen = -1;
				// This stays null until done runs, which is how dispose and a second done detect
				// the wrong order.
				this.resultOrNull = null;
			}

			public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
			{
				// Each wrapper writes to this builder's fields, so two wrappers from one builder
				// share a single choice.
				return new schema.runtime.accessors.constructors.UntypedConstr(new CmpExprKind.Constr.VariantConstrImpl(this));
			}

			/// <summary>
			/// This can be called more than once, and every call returns the same shared constant.
			/// </summary>
			public virtual CmpExprKind dispose()
			{
				schema.runtime.err.SchemaException.ensure(this.resultOrNull != null);
				return this.resultOrNull;
			}

			[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), com.ms.vjsharp.cor.JavaFlags(4227077)]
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

			[com.ms.vjsharp.cor.InnerAttribute, com.ms.vjsharp.cor.JavaFlags(32), com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;")]
			public class VariantConstrImpl : schema.runtime.accessors.constructors.VariantConstr
			{
				[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never), com.ms.vjsharp.cor.JavaFlags(32770)]
				private CmpExprKind.Constr owner;

				/// <summary>
				/// No comparison kind carries a value, so the payload-taking path always fails.
				/// </summary>
				public virtual schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName)
				{
					throw schema.runtime.err.SchemaException.err();
				}

				/// <summary>
				/// Names must match exactly and case-sensitively the ones getVariantName writes, so
				/// written text reads back to the same kind.
				/// </summary>
				public virtual void untypedVariantConstr(string variantName)
				{
					schema.runtime.err.SchemaException.ensure(this.owner.chosen == -1);
					if (com.ms.vjsharp.lang.StringImpl.equals(variantName, "eq"))
					{
						this.owner.chosen = 0;
						return;
					}
					if (com.ms.vjsharp.lang.StringImpl.equals(variantName, "neq"))
					{
						this.owner.chosen = 1;
						return;
					}
					if (com.ms.vjsharp.lang.StringImpl.equals(variantName, "gt"))
					{
						this.owner.chosen = 2;
						return;
					}
					if (com.ms.vjsharp.lang.StringImpl.equals(variantName, "lt"))
					{
						this.owner.chosen = 3;
						return;
					}
					if (com.ms.vjsharp.lang.StringImpl.equals(variantName, "geq"))
					{
						this.owner.chosen = 4;
						return;
					}
					// The check is inverted here: an unknown name throws before chosen is changed,
					// so the builder stays at -1.
					if (!com.ms.vjsharp.lang.StringImpl.equals(variantName, "leq"))
					{
						throw schema.runtime.err.SchemaException.err();
					}
					this.owner.chosen = 5;
				}

				/// <summary>
				/// Fails when called twice, or when no name was chosen, since chosen is still -1.
				/// </summary>
				public virtual void done()
				{
					schema.runtime.err.SchemaException.ensure(this.owner.resultOrNull == null);
					// Example: after untypedVariantConstr("gt"), chosen is 2, so this stores
					// CONST_GT from createGt.
					switch (this.owner.chosen)
					{
						case 0:
							this.owner.resultOrNull = CmpExprKind.createEq();
							break;
						case 1:
							this.owner.resultOrNull = CmpExprKind.createNeq();
							break;
						case 2:
							this.owner.resultOrNull = CmpExprKind.createGt();
							break;
						case 3:
							this.owner.resultOrNull = CmpExprKind.createLt();
							break;
						case 4:
							this.owner.resultOrNull = CmpExprKind.createGeq();
							break;
						case 5:
							this.owner.resultOrNull = CmpExprKind.createLeq();
							break;
						default:
							throw schema.runtime.err.SchemaException.err();
					}
				}

				public VariantConstrImpl(CmpExprKind.Constr outer)
				{
					this.owner = outer;
					if (outer == null)
					{
						com.ms.vjsharp.lang.ObjectImpl.getClass(outer);
					}
				}

				[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), com.ms.vjsharp.cor.JavaFlags(4227077)]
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
		}

		[com.ms.vjsharp.cor.InnerAttribute, com.ms.vjsharp.cor.JavaFlags(32), com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;")]
		public class VariantTraverserImpl : schema.runtime.accessors.traversers.VariantTraverser
		{
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never), com.ms.vjsharp.cor.JavaFlags(32770)]
			private CmpExprKind owner;

			/// <summary>
			/// Always null because the variants have no payload.
			/// </summary>
			public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetValue()
			{
				return null;
			}

			/// <summary>
			/// The tests run in variant order. An instance always matches one of them, so the final
			/// throw is never reached.
			/// </summary>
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
				// The last test is inverted, so "leq" is returned only after isLeq is confirmed.
				if (!this.owner.isLeq())
				{
					throw schema.runtime.err.SchemaException.err();
				}
				return "leq";
			}

			public VariantTraverserImpl(CmpExprKind outer)
			{
				this.owner = outer;
				if (outer == null)
				{
					com.ms.vjsharp.lang.ObjectImpl.getClass(outer);
				}
			}

			[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), com.ms.vjsharp.cor.JavaFlags(4227077)]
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
	}
}
