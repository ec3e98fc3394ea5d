/*
 * Pairs a VarRef expression with a FolioSumKind, both immutable and both required to be non-null
 * by create and by each setter. The setters build new instances. Equality delegates to the eq
 * methods of the two field types, and the hash is cached on first use. Constr fills the fields in
 * a fixed order, expression first and then kind. The nested StructConstrImpl keeps a cursor in
 * Constr and finishes each field's constructor when the next one is requested or when done runs.
 * Traverser reads the fields back in the same order and at the same indexes.
 */
using System;

namespace genrap.fileformat.types.document
{
	public class FolioSum : schema.runtime.datatypes.ImmObject
	{
		public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(FolioSum));
		public const System.String TYPE_NAME = "FolioSum";
		private const System.Int32 TYPE_HASH = 363640962;
		/// <summary>
		/// Lazily filled hash; the value 0 is reserved to mean not yet computed.
		/// </summary>
		private System.Int32 hash;
		private readonly VarRef expr;
		private readonly FolioSumKind kind;
		/// <summary>
		/// Does no checks; create and the setters validate the arguments before calling it.
		/// </summary>
		private FolioSum(VarRef expr, FolioSumKind kind)
		{
			hash = 0;
			this.expr = expr;
			this.kind = kind;
		}
		public static FolioSum create(VarRef expr, FolioSumKind kind)
		{
			schema.runtime.err.SchemaException.ensure(expr != null);
			schema.runtime.err.SchemaException.ensure(kind != null);
			return new FolioSum(expr, kind);
		}
		public virtual VarRef getExpr()
		{
			return this.expr;
		}
		public virtual FolioSumKind getKind()
		{
			return kind;
		}
		/// <summary>
		/// The kind is carried over unchanged, and the new object recomputes its own hash.
		/// </summary>
		public virtual FolioSum setExpr(VarRef expr)
		{
			schema.runtime.err.SchemaException.ensure(expr != null);
			return new FolioSum(expr, kind);
		}
		public virtual FolioSum setKind(FolioSumKind kind)
		{
			schema.runtime.err.SchemaException.ensure(kind != null);
			return new FolioSum(this.expr, kind);
		}
		public override System.Boolean Equals(System.Object obj)
		{
			return obj is FolioSum && eq((FolioSum)obj);
		}
		public virtual System.Boolean eq(FolioSum obj)
		{
			if (obj == null)
				return false;
			if (System.Object.ReferenceEquals(this, obj))
				return true;
			// The expression is compared first, and the kind is checked only if the expressions
			// match.
			return eqExpr(this, obj) && eqKind(this, obj);
		}
		private static System.Boolean eqExpr(FolioSum o1, FolioSum o2)
		{
			VarRef v1 = o1.getExpr();
			VarRef v2 = o2.getExpr();
			if (v1 == null)
			{
				if (v2 != null)
					return false;
			}
			else
			{
				if (v2 == null || v1.eq(v2) == false)
					return false;
			}
			return true;
		}
		private static System.Boolean eqKind(FolioSum o1, FolioSum o2)
		{
			FolioSumKind v1 = o1.getKind();
			FolioSumKind v2 = o2.getKind();
			if (v1 == null)
			{
				if (v2 != null)
					return false;
			}
			else
			{
				if (v2 == null || v1.eq(v2) == false)
					return false;
			}
			return true;
		}
		public override System.String ToString()
		{
			System.Text.StringBuilder tmp_8 = new System.Text.StringBuilder();
			tmp_8.Append("{");
			tmp_8.Append("expr=");
			tmp_8.Append(getExpr());
			tmp_8.Append(", ");
			tmp_8.Append("kind=");
			tmp_8.Append(getKind());
			tmp_8.Append("}");
			return tmp_8.ToString();
		}
		public override System.Int32 GetHashCode()
		{
			// Relies on both fields being non-null, which create enforces for every instance.
			if (hash == 0)
			{
				System.Int32 result = TYPE_HASH;
				result ^= this.expr.GetHashCode() + -606070971;
				result ^= kind.GetHashCode() + -605906716;
				// A computed 0 is replaced by TYPE_HASH so that the cache test above does not
				// treat it as missing.
				hash = (result != 0) ? result : TYPE_HASH;
			}
			return hash;
		}
		public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
		{
			return new schema.runtime.accessors.traversers.SchemaTraverser(new FolioSum.Traverser(this));
		}
		public static Constr constructor()
		{
			return new Constr();
		}

		public class Constr
		{
			/// <summary>
			/// Cursor over the fields: 0 before expr is issued, 1 before kind, and 2 after both.
			/// </summary>
			private System.Int32 next;
			private System.Boolean isDone;
			/// <summary>
			/// The active field constructor, held only until disposePrevious reads its result and
			/// clears it.
			/// </summary>
			private VarRef.Constr exprConstrOrNull;
			private FolioSumKind.Constr kindConstrOrNull;
			private VarRef exprVal;
			private FolioSumKind kindVal;
			public Constr()
			{
				next = 0;
				isDone = false;
				exprConstrOrNull = null;
				kindConstrOrNull = null;
			}
			public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
			{
				return new schema.runtime.accessors.constructors.UntypedConstr(new FolioSum.Constr.StructConstrImpl(this));
			}
			public virtual FolioSum dispose()
			{
				// Only done sets isDone, and done first collects both values, so create receives
				// non-null fields.
				schema.runtime.err.SchemaException.ensure(isDone);
				return FolioSum.create(exprVal, kindVal);
			}
			public class StructConstrImpl : schema.runtime.accessors.constructors.StructConstr
			{
				private FolioSum.Constr owner;
				private void disposePrevious()
				{
					// Chooses the field issued by the previous call: -1 means nothing yet, 0 means
					// the expression and 1 means the kind.
					switch (owner.next - 1)
					{
						case -1:
							break;
						case 0:
							schema.runtime.err.SchemaException.ensure(owner.exprConstrOrNull != null);
							owner.exprVal = owner.exprConstrOrNull.dispose();
							owner.exprConstrOrNull = null;
							break;
						case 1:
							schema.runtime.err.SchemaException.ensure(owner.kindConstrOrNull != null);
							owner.kindVal = owner.kindConstrOrNull.dispose();
							owner.kindConstrOrNull = null;
							break;
						default:
							throw schema.runtime.err.SchemaException.err();
					}
				}
				public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr()
				{
					this.disposePrevious();
					// Post-increment. With next at 0 the call returns a VarRef constructor and
					// leaves next at 1. At 1 it first stores the expression, then returns a
					// FolioSumKind constructor and leaves next at 2. Any further call collects the
					// kind and throws.
					switch (owner.next++)
					{
						case 0:
							owner.exprConstrOrNull = VarRef.constructor();
							return owner.exprConstrOrNull.asUntyped();
						case 1:
							owner.kindConstrOrNull = FolioSumKind.constructor();
							return owner.kindConstrOrNull.asUntyped();
						default:
							throw schema.runtime.err.SchemaException.err();
					}
				}
				public virtual void skipNextOptField()
				{
					this.disposePrevious();
					// Every index falls to the default, so no field of this struct can be skipped.
					switch (owner.next++)
					{
						default:
							throw schema.runtime.err.SchemaException.err();
					}
				}
				public virtual void skipNextDefField()
				{
					throw schema.runtime.err.SchemaException.err();
				}
				public virtual void done()
				{
					System.Boolean c = true;
					// Passes only while isDone is false, which blocks a second done.
					schema.runtime.err.SchemaException.ensure(owner.isDone ^ c);
					// Requires both field constructors to have been issued before the final one is
					// collected below.
					schema.runtime.err.SchemaException.ensure(owner.next == 2);
					this.disposePrevious();
					owner.isDone = true;
				}
				public StructConstrImpl(FolioSum.Constr owner)
				{
					this.owner = owner;
				}
			}
		}

		public class Traverser : schema.runtime.accessors.traversers.StructTraverser
		{
			private FolioSum owner;
			public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(System.Int32 fieldIndex)
			{
				switch (fieldIndex)
				{
					case 0:
						// Index 0 is the expression and index 1 is the kind, matching the order
						// Constr fills them.
						return owner.getExpr().traverser();
					case 1:
						return owner.getKind().traverser();
					default:
						throw schema.runtime.err.SchemaException.err();
				}
			}
			public virtual System.Boolean isDefault(System.Int32 fieldIndex)
			{
				// Neither field has a default, so no index reports one.
				return false;
			}
			public Traverser(FolioSum owner)
			{
				this.owner = owner;
			}
		}
	}
}
