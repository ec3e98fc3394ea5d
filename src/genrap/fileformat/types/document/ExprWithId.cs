/*
 * Holds an immutable pair of a string id and an ExprKind expression. create and each setter reject
 * null, and the setters return a new instance rather than changing this one. Equality compares the
 * id with ordinal string equality and the expression through its own eq. The hash is computed once
 * and then cached. Constr builds an instance one field at a time: StructConstrImpl hands out the
 * id constructor and then the expression constructor, and collects each value when the next step
 * begins. dispose succeeds only after done, and Traverser exposes the same two fields for reading
 * at indexes 0 and 1.
 */
using System;

namespace genrap.fileformat.types.document
{
	public class ExprWithId : schema.runtime.datatypes.ImmObject
	{
		public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(ExprWithId));
		public const System.String TYPE_NAME = "ExprWithId";
		private const System.Int32 TYPE_HASH = -212003082;
		/// <summary>
		/// Cached hash, where 0 means not yet computed, so GetHashCode never stores 0.
		/// </summary>
		private System.Int32 hash;
		private readonly System.String id;
		private readonly ExprKind expr;
		/// <summary>
		/// Does no null checks itself; it is reached only through create and the setters, which run
		/// them first.
		/// </summary>
		private ExprWithId(System.String id, ExprKind expr)
		{
			hash = 0;
			this.id = id;
			this.expr = expr;
		}
		public static ExprWithId create(System.String id, ExprKind expr)
		{
			schema.runtime.err.SchemaException.ensure(id != null);
			schema.runtime.err.SchemaException.ensure(expr != null);
			return new ExprWithId(id, expr);
		}
		public virtual System.String getId()
		{
			return id;
		}
		public virtual ExprKind getExpr()
		{
			return this.expr;
		}
		/// <summary>
		/// The copy starts with a hash of 0, and this object keeps its own cached hash.
		/// </summary>
		public virtual ExprWithId setId(System.String id)
		{
			schema.runtime.err.SchemaException.ensure(id != null);
			return new ExprWithId(id, this.expr);
		}
		public virtual ExprWithId setExpr(ExprKind expr)
		{
			schema.runtime.err.SchemaException.ensure(expr != null);
			return new ExprWithId(id, expr);
		}
		public override System.Boolean Equals(System.Object obj)
		{
			return obj is ExprWithId && eq((ExprWithId)obj);
		}
		public virtual System.Boolean eq(ExprWithId obj)
		{
			if (obj == null)
				return false;
			if (System.Object.ReferenceEquals(this, obj))
				return true;
			// Both fields must match, and the id check runs first and short-circuits the
			// expression comparison.
			return eqId(this, obj) && eqExpr(this, obj);
		}
		private static System.Boolean eqId(ExprWithId o1, ExprWithId o2)
		{
			System.String v1 = o1.getId();
			System.String v2 = o2.getId();
			if (v1 == null)
			{
				if (v2 != null)
					return false;
			}
			else
			{
				if (v2 == null || System.String.Equals(v1, v2) == false)
					return false;
			}
			return true;
		}
		private static System.Boolean eqExpr(ExprWithId o1, ExprWithId o2)
		{
			ExprKind v1 = o1.getExpr();
			ExprKind v2 = o2.getExpr();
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
			System.Text.StringBuilder tmp_7 = new System.Text.StringBuilder();
			tmp_7.Append("{");
			tmp_7.Append("id=");
			tmp_7.Append(getId());
			tmp_7.Append(", ");
			tmp_7.Append("expr=");
			tmp_7.Append(getExpr());
			tmp_7.Append("}");
			return tmp_7.ToString();
		}
		public override System.Int32 GetHashCode()
		{
			// Computed on the first call; create guarantees both fields are non-null, so both
			// GetHashCode calls have a target.
			if (hash == 0)
			{
				System.Int32 result = TYPE_HASH;
				result ^= id.GetHashCode() + -1345880469;
				result ^= this.expr.GetHashCode() + -606070971;
				// If the XORs land exactly on 0, TYPE_HASH is stored instead, so later calls skip
				// the recompute above.
				hash = (result != 0) ? result : TYPE_HASH;
			}
			return hash;
		}
		public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
		{
			return new schema.runtime.accessors.traversers.SchemaTraverser(new ExprWithId.Traverser(this));
		}
		public static Constr constructor()
		{
			return new Constr();
		}

		public class Constr
		{
			/// <summary>
			/// Index of the next field to hand out: 0 for id, 1 for expr, and 2 once both have been
			/// issued.
			/// </summary>
			private System.Int32 next;
			private System.Boolean isDone;
			/// <summary>
			/// Holds the field constructor most recently handed out, until disposePrevious collects
			/// its value and clears it.
			/// </summary>
			private schema.runtime.accessors.constructors.SimpleConstr idConstrOrNull;
			private ExprKind.Constr exprConstrOrNull;
			private System.String idVal;
			private ExprKind exprVal;
			public Constr()
			{
				next = 0;
				isDone = false;
				idConstrOrNull = null;
				exprConstrOrNull = null;
			}
			public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
			{
				return new schema.runtime.accessors.constructors.UntypedConstr(new ExprWithId.Constr.StructConstrImpl(this));
			}
			public virtual ExprWithId dispose()
			{
				// Fails unless done has run, which guarantees that both idVal and exprVal were
				// collected.
				schema.runtime.err.SchemaException.ensure(isDone);
				return ExprWithId.create(idVal, exprVal);
			}
			public class StructConstrImpl : schema.runtime.accessors.constructors.StructConstr
			{
				private ExprWithId.Constr owner;
				private void disposePrevious()
				{
					// Collects the field issued by the previous nextFieldConstr call: next-1 is -1
					// before any field, 0 after the id, and 1 after the expression.
					switch (owner.next - 1)
					{
						case -1:
							break;
						case 0:
							schema.runtime.err.SchemaException.ensure(owner.idConstrOrNull != null);
							// The id arrives through a SimpleConstr and is read back as a string.
							owner.idVal = owner.idConstrOrNull.dispose().asString();
							owner.idConstrOrNull = null;
							break;
						case 1:
							schema.runtime.err.SchemaException.ensure(owner.exprConstrOrNull != null);
							owner.exprVal = owner.exprConstrOrNull.dispose();
							owner.exprConstrOrNull = null;
							break;
						default:
							throw schema.runtime.err.SchemaException.err();
					}
				}
				public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr()
				{
					this.disposePrevious();
					// The switch sees the index before the increment. Trace: the first call has
					// nothing to collect, returns the id constructor and sets next to 1. The
					// second call collects the id, returns the expression constructor and sets
					// next to 2. A third call collects the expression and then throws.
					switch (owner.next++)
					{
						case 0:
							owner.idConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
							return new schema.runtime.accessors.constructors.UntypedConstr(owner.idConstrOrNull);
						case 1:
							owner.exprConstrOrNull = ExprKind.constructor();
							return owner.exprConstrOrNull.asUntyped();
						default:
							throw schema.runtime.err.SchemaException.err();
					}
				}
				public virtual void skipNextOptField()
				{
					this.disposePrevious();
					// No case matches any index, so skipping always throws; both fields are
					// required.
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
					// isDone XOR true is true only while isDone is false, so a second call to done
					// fails.
					System.Boolean c = true;
					schema.runtime.err.SchemaException.ensure(owner.isDone ^ c);
					// Both fields must have been issued; the call below collects the last one, the
					// expression.
					schema.runtime.err.SchemaException.ensure(owner.next == 2);
					this.disposePrevious();
					owner.isDone = true;
				}
				public StructConstrImpl(ExprWithId.Constr owner)
				{
					this.owner = owner;
				}
			}
		}

		public class Traverser : schema.runtime.accessors.traversers.StructTraverser
		{
			private ExprWithId owner;
			public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(System.Int32 fieldIndex)
			{
				switch (fieldIndex)
				{
					case 0:
						// The id is wrapped as a simple string value, while the expression
						// supplies its own traverser.
						return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createString(owner.getId()));
					case 1:
						return owner.getExpr().traverser();
					default:
						throw schema.runtime.err.SchemaException.err();
				}
			}
			public virtual System.Boolean isDefault(System.Int32 fieldIndex)
			{
				// No field has a default value, so this returns false for every index.
				return false;
			}
			public Traverser(ExprWithId owner)
			{
				this.owner = owner;
			}
		}
	}
}
