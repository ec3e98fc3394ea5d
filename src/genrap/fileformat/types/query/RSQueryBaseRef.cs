/*
 * Holds a query base reference as an immutable value with one required field, an OrderedForExpr,
 * and supplies the schema runtime hooks to build and walk it. Constr builds an instance through
 * its FieldConstr. One nextFieldConstr call opens the nested expression builder, done finishes it
 * into exprVal, and only then may dispose create the value. FieldTraverser exposes the same single
 * field at index 0 for reading. Equality compares the expression, and the hash is computed on
 * first use and cached.
 */
namespace genrap.fileformat.types.query
{
	using schema.runtime.datatypes;
	using schema.runtime.err;
	using schema.runtime.types;
	using schema.runtime.accessors.traversers;
	using schema.runtime.accessors.constructors;
	using java.lang;
	public class RSQueryBaseRef : ImmObject
	{
		public class Constr
		{
			/// <summary>
			/// Index of the next field to open: 0 before the expression is started, and 1 once its
			/// builder has been handed out.
			/// </summary>
			private int next;
			private bool isDone;
			/// <summary>
			/// Builder for the expression while it is open; set back to null once its result has
			/// moved into exprVal.
			/// </summary>
			private OrderedForExpr.Constr exprConstrOrNull;
			private OrderedForExpr exprVal = null;
			public Constr()
			{
				this.next = 0;
				this.isDone = false;
				this.exprConstrOrNull = null;
			}
			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new RSQueryBaseRef.Constr.FieldConstr(this));
			}
			public virtual RSQueryBaseRef dispose()
			{
				// Fails unless FieldConstr.done has run, so a half-built expression is never
				// wrapped.
				SchemaException.ensure(this.isDone);
				return RSQueryBaseRef.create(this.exprVal);
			}
			public class FieldConstr : StructConstr
			{
				private RSQueryBaseRef.Constr owner;
				/// <summary>
				/// Closes the field opened by the previous step. With next at 0 nothing is open;
				/// with next at 1 the expression builder is disposed into exprVal; any higher count
				/// fails because the type has only one field.
				/// </summary>
				private void disposePrevious()
				{
					bool first = this.owner.next == 0;
					if (!first)
					{
						bool flag = this.owner.next == 1;
						if (flag)
						{
							SchemaException.ensure(this.owner.exprConstrOrNull != null);
							this.owner.exprVal = this.owner.exprConstrOrNull.dispose();
							this.owner.exprConstrOrNull = null;
						}
						else
						{
							throw SchemaException.err();
						}
					}
				}
				public virtual UntypedConstr nextFieldConstr()
				{
					this.disposePrevious();
					// Post-increment: the first call sees 0 and moves next to 1. A second call
					// disposes field 0, sees 1, and falls through to the error.
					int num = this.owner.next++;
					bool flag = num == 0;
					if (flag)
					{
						this.owner.exprConstrOrNull = OrderedForExpr.constructor();
						return this.owner.exprConstrOrNull.asUntyped();
					}
					throw SchemaException.err();
				}
				public virtual void skipNextOptField()
				{
					this.disposePrevious();
					// The only field is required, so skipping it always ends in an error, either
					// from disposePrevious or from the throw below.
					this.owner.next++;
					throw SchemaException.err();
				}
				public virtual void skipNextDefField()
				{
					throw SchemaException.err();
				}
				public virtual void done()
				{
					SchemaException.ensure(!this.owner.isDone);
					// Requires the expression field to have been opened exactly once; the dispose
					// that follows then fills exprVal. Trace: nextFieldConstr moves next from 0 to
					// 1, done disposes the builder into exprVal, and Constr.dispose calls
					// create(exprVal).
					SchemaException.ensure(this.owner.next == 1);
					this.disposePrevious();
					this.owner.isDone = true;
				}
				public FieldConstr(RSQueryBaseRef.Constr owner)
				{
					this.owner = owner;
				}
			}
		}
		public const string TYPE_NAME = "RSQueryBaseRef";
		private const int TYPE_HASH = -108589317;
		public static readonly Schema SCHEMA = new Schema(typeof(RSQueryBaseRef));
		private int hash;
		private readonly OrderedForExpr expr;
		private RSQueryBaseRef(OrderedForExpr expr)
		{
			// 0 marks the hash as not yet computed; see GetHashCode.
			this.hash = 0;
			this.expr = expr;
		}
		public static RSQueryBaseRef create(OrderedForExpr expr)
		{
			bool flag;
			if (expr != null)
			{
				flag = true;
			}
			else
			{
				flag = false;
			}
			SchemaException.ensure(flag);
			return new RSQueryBaseRef(expr);
		}
		public virtual OrderedForExpr getExpr()
		{
			return this.expr;
		}
		public virtual RSQueryBaseRef setExpr(OrderedForExpr expr)
		{
			bool flag;
			if (expr != null)
			{
				flag = true;
			}
			else
			{
				flag = false;
			}
			SchemaException.ensure(flag);
			// Returns a new instance rather than changing this one, with the same non-null rule as
			// create.
			return new RSQueryBaseRef(expr);
		}
		public override bool Equals(object obj)
		{
			return (obj is RSQueryBaseRef) && this.eq((RSQueryBaseRef)obj);
		}
		public virtual bool eq(RSQueryBaseRef obj)
		{
			return obj != null && ((object)this == (object)obj || RSQueryBaseRef.eqExpr(this,obj));
		}
		/// <summary>
		/// Null-safe, so two references with null expressions would compare equal, although create
		/// and setExpr reject null.
		/// </summary>
		private static bool eqExpr(RSQueryBaseRef o1, RSQueryBaseRef o2)
		{
			OrderedForExpr expr = o1.getExpr();
			OrderedForExpr expr2 = o2.getExpr();
			bool result;
			if (expr != null)
			{
				result = (expr2 != null && expr.eq(expr2));
			}
			else
			{
				result = (expr2 == null);
			}
			return result;
		}
		public override string ToString()
		{
			StringBuffer stringBuffer = new StringBuffer();
			stringBuffer.append("{");
			stringBuffer.append("expr=");
			stringBuffer.append((object)this.getExpr());
			stringBuffer.append("}");
			return stringBuffer.ToString();
		}
		public override int GetHashCode()
		{
			// A computed value of 0 is replaced by the type constant, so the cache never stays at
			// 0 and the hash is not recomputed after the first call.
			if (this.hash == 0)
			{
				int num = -108589317;
				num ^= this.expr.GetHashCode() + -606070971;
				this.hash = ((num != 0) ? num : -108589317);
			}
			return this.hash;
		}
		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new RSQueryBaseRef.FieldTraverser(this));
		}
		public static RSQueryBaseRef.Constr constructor()
		{
			return new RSQueryBaseRef.Constr();
		}
		public class FieldTraverser : StructTraverser
		{
			private RSQueryBaseRef owner;
			public virtual SchemaTraverser tryGetField(int fieldIndex)
			{
				// Index 0 is the expression, the only field; any other index fails.
				if (fieldIndex == 0)
				{
					return this.owner.getExpr().traverser();
				}
				throw SchemaException.err();
			}
			/// <summary>
			/// The field is required, so it is never reported as holding a default.
			/// </summary>
			public virtual bool isDefault(int fieldIndex)
			{
				return false;
			}
			public FieldTraverser(RSQueryBaseRef owner)
			{
				this.owner = owner;
			}
		}
	}
}
