/*
 * Holds one required OrderedForExpr as an immutable value and gives the schema runtime equality,
 * hashing, a traverser and a step-by-step builder for it. Instances are made only through create,
 * setExpr or Constr.dispose, and each of these rejects a null expression. Constr builds through
 * FieldsConstr: nextFieldConstr opens the expression's own constructor, done closes it into
 * exprVal, and dispose then calls create. StructTraverserNonEmpty reads the same single field back
 * as field index 0.
 */
namespace genrap.fileformatold.types.query
{
	using System.ComponentModel;
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	using java.lang;
	using schema.runtime;
	using schema.runtime.types;
	using schema.runtime.datatypes;
	using schema.runtime.accessors.constructors;
	using schema.runtime.accessors.traversers;
	using schema.runtime.err;

	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RSQueryBaseRef : ImmObject
	{
		public static readonly Schema SCHEMA = new Schema(typeof(RSQueryBaseRef));
		public const string TYPE_NAME = "RSQueryBaseRef";
		private const int TYPE_HASH = -108589317;
		/// <summary>
		/// Cached hash code; zero means not yet computed, which is why GetHashCode never stores
		/// zero.
		/// </summary>
		private int hash;
		private readonly OrderedForExpr expr;
		private RSQueryBaseRef(OrderedForExpr expr)
		{
			this.hash = 0;
			this.expr = expr;
		}

		public static RSQueryBaseRef create(OrderedForExpr expr)
		{
			SchemaException.ensure(expr != null);
			return new RSQueryBaseRef(expr);
		}

		public virtual OrderedForExpr getExpr()
		{
			return expr;
		}

		/// <summary>
		/// Returns a new instance and leaves this one unchanged; the receiver's own expression
		/// plays no part in the result.
		/// </summary>
		public virtual RSQueryBaseRef setExpr(OrderedForExpr expr)
		{
			SchemaException.ensure(expr != null);
			return new RSQueryBaseRef(expr);
		}

		public override bool Equals(object obj)
		{
			return obj is RSQueryBaseRef && this.eq((RSQueryBaseRef) obj);
		}

		public virtual bool eq(RSQueryBaseRef obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			return RSQueryBaseRef.eqExpr(this, obj);
		}

		/// <summary>
		/// Compares the expressions with OrderedForExpr.eq, not by reference, so two separately
		/// built but equal expressions make equal instances.
		/// </summary>
		private static bool eqExpr(RSQueryBaseRef o1, RSQueryBaseRef o2)
		{
			OrderedForExpr a = o1.getExpr();
			OrderedForExpr b = o2.getExpr();
			return a == null ? b == null : b != null && a.eq(b);
		}

		public override string ToString()
		{
			StringBuffer a = new StringBuffer();
			a.append("{");
			a.append("expr=");
			a.append((object) this.getExpr());
			a.append("}");
			return a.ToString();
		}

		public override int GetHashCode()
		{
			// Computed once and cached. If the mixed value comes out as 0, it is replaced by
			// TYPE_HASH, so the zero sentinel does not force a recompute on every call.
			if (this.hash == 0)
			{
				int a = RSQueryBaseRef.TYPE_HASH;
				a ^= expr.GetHashCode() + -606070971;
				this.hash = a == 0 ? RSQueryBaseRef.TYPE_HASH : a;
			}
			return this.hash;
		}

		public virtual SchemaTraverser traverser()
		{
			// Exposes the single field at index 0 through StructTraverserNonEmpty.
			return new SchemaTraverser((StructTraverser) new StructTraverserNonEmpty(this));
		}

		[JavaFlags(25)]
		public static Constr constructor()
		{
			return new Constr();
		}

		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		[JavaFlags(41)]
		public class Constr
		{
			/// <summary>
			/// Count of fields opened so far: 0 before nextFieldConstr and 1 once the expression's
			/// constructor is open. FieldsConstr rejects anything beyond 1.
			/// </summary>
			private int next;
			private bool isDone;
			/// <summary>
			/// Child constructor for the expression while it is being filled; disposePrevious turns
			/// it into exprVal and clears it.
			/// </summary>
			private OrderedForExpr.Constr exprConstrOrNull;
			private OrderedForExpr exprVal;

			[JavaFlags(2)]
			public Constr()
			{
				this.next = 0;
				this.isDone = false;
				this.exprConstrOrNull = null;
			}

			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr((StructConstr) new FieldsConstr(this));
			}

			public virtual RSQueryBaseRef dispose()
			{
				// Only valid after FieldsConstr.done has moved the finished expression into
				// exprVal.
				SchemaException.ensure(this.isDone);
				return RSQueryBaseRef.create(this.exprVal);
			}

			public virtual object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			public override string ToString()
			{
				return ObjectImpl.jloToString(this);
			}

			[JavaFlags(32), JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
			[InnerAttribute]
			public class FieldsConstr : StructConstr
			{
				[EditorBrowsable(EditorBrowsableState.Never), JavaFlags(32770)]
				private Constr _enclosing;
				private void disposePrevious()
				{
					// Finalises whichever field was opened last. next - 1 is -1 when nothing has
					// been opened, and 0 when the expression's constructor is pending.
					switch (this._enclosing.next - 1)
					{
						case -1:
						{
							break;
						}

						case 0:
						{
							SchemaException.ensure(this._enclosing.exprConstrOrNull != null);
							this._enclosing.exprVal = this._enclosing.exprConstrOrNull.dispose();
							this._enclosing.exprConstrOrNull = null;
							break;
						}

						default:
						{
							throw SchemaException.err();
						}
					}
				}

				public virtual UntypedConstr nextFieldConstr()
				{
					this.disposePrevious();
					// Trace: the first call sees next 0, so disposePrevious does nothing, next
					// becomes 1 and the expression's constructor is opened. A second call first
					// closes that constructor, then next becomes 2 and falls to the error case.
					switch (++this._enclosing.next - 1)
					{
						case 0:
						{
							this._enclosing.exprConstrOrNull = OrderedForExpr.constructor();
							return this._enclosing.exprConstrOrNull.asUntyped();
						}

						default:
						{
							throw SchemaException.err();
						}
					}
				}

				public virtual void skipNextOptField()
				{
					this.disposePrevious();
					// The record has no optional field to skip, so this always throws after
					// closing any pending field.
					switch (++this._enclosing.next - 1)
					{
						default:
						{
							throw SchemaException.err();
						}
					}
				}

				public virtual void skipNextDefField()
				{
					throw SchemaException.err();
				}

				public virtual void done()
				{
					bool c = true;
					// isDone ^ true is !isDone, so done may run only once. next must be 1, meaning
					// the expression's constructor was opened, and disposePrevious then stores its
					// result.
					SchemaException.ensure(this._enclosing.isDone ^ c);
					SchemaException.ensure(this._enclosing.next == 1);
					this.disposePrevious();
					this._enclosing.isDone = true;
				}

				public FieldsConstr(Constr _enclosing)
				{
					this._enclosing = _enclosing;
				}

				public virtual object MemberwiseClone()
				{
					ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}

				public override string ToString()
				{
					return ObjectImpl.jloToString(this);
				}
			}
		}

		[JavaFlags(32), JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;"), InnerAttribute]
		public class StructTraverserNonEmpty : StructTraverser
		{
			[EditorBrowsable(EditorBrowsableState.Never), JavaFlags(32770)]
			private RSQueryBaseRef _enclosing;
			public virtual SchemaTraverser tryGetField(int fieldIndex)
			{
				// Index 0 is the only field; any other index throws.
				switch (fieldIndex)
				{
					case 0:
					{
						return this._enclosing.getExpr().traverser();
					}

					default:
					{
						throw SchemaException.err();
					}
				}
			}

			public virtual bool isDefault(int fieldIndex)
			{
				// The only field has no default, so it is never reported as defaulted.
				return false;
			}

			public StructTraverserNonEmpty(RSQueryBaseRef _enclosing)
			{
				this._enclosing = _enclosing;
			}

			public virtual object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			public override string ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}
	}
}
