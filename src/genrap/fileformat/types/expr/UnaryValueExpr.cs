/*
 * Immutable value that pairs a required Relationship with a required EqConds. Instances come from
 * create, from set methods that return changed copies, or from the nested Constr builder. The
 * builder takes the two fields in a fixed order, 0 then 1, and FieldTraverser exposes them by the
 * same indices. Equality compares both fields with their eq methods, and the hash is computed once
 * and then cached.
 */
using System;
using System.Text;
using schema.runtime.accessors.traversers;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.types;

namespace genrap.fileformat.types.expr
{
	public class UnaryValueExpr : ImmObject
	{
		public static readonly Schema SCHEMA = new Schema(typeof(UnaryValueExpr));
		public const String TYPE_NAME = "UnaryValueExpr";
		private const int TYPE_HASH = 1939224247;

		/// <summary>
		/// Cached hash code; 0 means not yet computed, so GetHashCode never stores 0 as a real
		/// value.
		/// </summary>
		private int hash;
		private readonly ValueExpr expr;
		private readonly UnaryExprKind kind;

		/// <summary>
		/// Does no checks itself; create and the set methods reject null first, so every instance
		/// holds two non-null fields.
		/// </summary>
		private UnaryValueExpr(ValueExpr expr, UnaryExprKind kind)
		{
			this.hash = 0;
			this.expr = expr;
			this.kind = kind;
		}

		public static UnaryValueExpr create(ValueExpr expr, UnaryExprKind kind)
		{
			SchemaException.ensure(expr != null);
			SchemaException.ensure(kind != null);

			return new UnaryValueExpr(expr, kind);
		}

		public virtual ValueExpr getExpr()
		{
			return expr;
		}

		public virtual UnaryExprKind getKind()
		{
			return kind;
		}

		/// <summary>
		/// Returns a new instance and leaves this one unchanged; the copy starts with an empty hash
		/// cache.
		/// </summary>
		public virtual UnaryValueExpr setExpr(ValueExpr expr)
		{
			SchemaException.ensure(expr != null);

			return new UnaryValueExpr(expr, kind);
		}

		public virtual UnaryValueExpr setKind(UnaryExprKind kind)
		{
			SchemaException.ensure(kind != null);

			return new UnaryValueExpr(expr, kind);
		}

		public override bool Equals(Object obj)
		{
			return obj is UnaryValueExpr
				&& eq((UnaryValueExpr) obj);
		}

		public virtual bool eq(UnaryValueExpr obj)
		{
			if (obj == null) return false;
			if (object.ReferenceEquals(this, obj)) return true;

			return eqExpr(this, obj)
				&& eqKind(this, obj);
		}

		private static bool eqExpr(UnaryValueExpr o1, UnaryValueExpr o2)
		{
			ValueExpr o11 = o1.getExpr();
			ValueExpr o21 = o2.getExpr();

			// Two nulls count as equal and a single null as unequal; otherwise the field's own eq
			// decides.
			return
				(o11 == null) ?
					(o21 == null)
				:
					(o21 != null && o11.eq(o21));
		}

		private static bool eqKind(UnaryValueExpr o1, UnaryValueExpr o2)
		{
			UnaryExprKind o11 = o1.getKind();
			UnaryExprKind o21 = o2.getKind();

			return
				(o11 == null) ?
					(o21 == null)
				:
					(o21 != null && o11.eq(o21));
		}

		public override String ToString()
		{
			StringBuilder ret_0 = new StringBuilder();
			ret_0.Append("{");
			ret_0.Append("expr=");
			ret_0.Append(getExpr());
			ret_0.Append(", ");
			ret_0.Append("kind=");
			ret_0.Append(getKind());
			ret_0.Append("}");
			return ret_0.ToString();
		}

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int ret_0 = TYPE_HASH;
				// Each field gets its own offset before the XOR; without it, equal hashes in both
				// fields would cancel each other to 0.
				ret_0 = ret_0 ^ (expr.GetHashCode() + -606070971);
				ret_0 = ret_0 ^ (kind.GetHashCode() + -605906716);

				// If the mix comes out as 0, TYPE_HASH is stored instead, so the cache still
				// counts as filled and is not recomputed on later calls.
				hash = (ret_0 != 0 ? ret_0 : TYPE_HASH);
			}

			return hash;
		}

		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new FieldTraverser(this));
		}

		public static UnaryValueExpr.Constr constructor()
		{
			return new UnaryValueExpr.Constr();
		}

		public class Constr
		{
			/// <summary>
			/// Counts the fields started so far: 0 before any, 1 after expr, 2 after kind.
			/// </summary>
			private int next;
			private bool isDone;

			private ValueExpr.Constr exprConstrOrNull;
			private UnaryExprKind.Constr kindConstrOrNull;

			private ValueExpr exprVal;
			private UnaryExprKind kindVal;

			public Constr()
			{
				this.next = 0;
				this.isDone = false;

				exprConstrOrNull = null;
				kindConstrOrNull = null;
			}

			public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
			{
				return new schema.runtime.accessors.constructors.UntypedConstr(
					new FieldConstr(this));
			}

			/// <summary>
			/// Valid only after FieldConstr.done has run; create then rejects either value if it is
			/// still null.
			/// </summary>
			public virtual UnaryValueExpr dispose()
			{
				SchemaException.ensure(isDone);
				
				return UnaryValueExpr.create(
					exprVal,
					kindVal);
			}

			public class FieldConstr : schema.runtime.accessors.constructors.StructConstr
			{
				private void disposePrevious()
				{
					// Finalizes the field that the previous call started, at index next - 1.
					// Trace: the first nextFieldConstr sees -1 and does nothing, the second sees 0
					// and turns the expr builder into exprVal, and done sees 1 and produces
					// kindVal.
					switch (owner.next - 1)
					{
						case -1:
							break;

						case 0: //expr
							SchemaException.ensure(owner.exprConstrOrNull != null);
							owner.exprVal = owner.exprConstrOrNull.dispose();
							owner.exprConstrOrNull = null;
							break;

						case 1: //kind
							SchemaException.ensure(owner.kindConstrOrNull != null);
							owner.kindVal = owner.kindConstrOrNull.dispose();
							owner.kindConstrOrNull = null;
							break;

						default:
							throw SchemaException.err();
					}
				}

				public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr()
				{
					disposePrevious();

					// The post-increment leaves next pointing past the returned field, which the
					// following disposePrevious relies on; a third call finalizes kind, moves next
					// to 3 and throws.
					switch (owner.next++)
					{
						case 0: //expr
							return (owner.exprConstrOrNull = ValueExpr.constructor()).asUntyped();

						case 1: //kind
							return (owner.kindConstrOrNull = UnaryExprKind.constructor()).asUntyped();

						default:
							throw SchemaException.err();
					}
				}

				public virtual void skipNextOptField()
				{
					disposePrevious();

					// Neither field is optional, so only the default branch exists and every call
					// throws, after finalizing the previous field and advancing next.
					switch (owner.next++)
					{
						default:
							throw SchemaException.err();
					} 
				}

				public virtual void skipNextDefField()
				{
					throw SchemaException.err();
				}

				public virtual void done()
				{
					// Runs only once, and only after both fields have been started; kind is
					// finalized before the builder is marked complete.
					SchemaException.ensure(owner.isDone == false);
					SchemaException.ensure(owner.next == 2);

					disposePrevious();
					owner.isDone = true;
				}

				public FieldConstr(UnaryValueExpr.Constr container)
				{
					owner = container;

					// Calling a method on null throws NullReferenceException, so a null container
					// fails here rather than at first use.
					if (container == null)
					{
						container.GetType(); //NullPointerException
					}
				}

				private readonly UnaryValueExpr.Constr owner; //container reference
			}
		}

		public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser
		{

			public virtual SchemaTraverser tryGetField(int fieldIndex)
			{
                switch (fieldIndex)
                {
                    case 0:
                        return owner.getExpr().traverser();

                    case 1:
                        return owner.getKind().traverser();

                    default:
                        throw SchemaException.err();
                }
			}

            public virtual bool isDefault(int fieldIndex)
            {
                // No field has a default value, in line with skipNextDefField, which always
                // throws.
                return false;
            }

			public FieldTraverser(UnaryValueExpr container)
			{
				owner = container;

				if (container == null)
				{
					container.GetType(); //NullPointerException
				}
			}

			private readonly UnaryValueExpr owner; //container reference
		}
	}
}
