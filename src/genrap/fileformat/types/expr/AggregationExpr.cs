/*
 * Holds an immutable triple of iteration, value expression and aggregation function, all required,
 * and exposes it to the schema runtime for building and reading. create and the set methods reject
 * null and return new instances; equality compares the three fields, and the hash is computed once
 * and cached. Constr steps through fields 0 to 2 in order, each through a child builder from
 * nextFieldConstr that is finished when the next step begins. done and then dispose yield the
 * value. StructTraverserImpl reads the same three indices back.
 */
using java.lang;
namespace genrap.fileformat.types.expr
{
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	using schema.runtime.accessors.constructors;
	using schema.runtime.accessors.traversers;
	using schema.runtime.datatypes;
	using schema.runtime.err;
	using schema.runtime.types;
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class AggregationExpr : ImmObject
	{
		public static readonly Schema SCHEMA = new Schema(typeof(AggregationExpr));

		public const string TYPE_NAME = "AggregationExpr";

		private const int TYPE_HASH = -762688553;

		/// <summary>
		/// Cached hash, where 0 means not yet computed.
		/// </summary>
		private int hash;

		private readonly ForExpr iter;

		private readonly ValueExpr expr;

		private readonly AggrFunction aggrFunc;

		/// <summary>
		/// Private, so non-null fields are guaranteed by create and the setters.
		/// </summary>
		private AggregationExpr(ForExpr iter, ValueExpr expr, AggrFunction aggrFunc)
		{
			hash = 0;
			this.iter = iter;
			this.expr = expr;
			this.aggrFunc = aggrFunc;
		}

		/// <summary>
		/// Each of the three parts is required; a null raises SchemaException.
		/// </summary>
		public static AggregationExpr create(ForExpr iter, ValueExpr expr, AggrFunction aggrFunc)
		{
			SchemaException.ensure(iter != null);
			SchemaException.ensure(expr != null);
			SchemaException.ensure(aggrFunc != null);
			return new AggregationExpr(iter, expr, aggrFunc);
		}

		public virtual ForExpr getIter()
		{
			return iter;
		}

		public virtual ValueExpr getExpr()
		{
			return this.expr;
		}

		public virtual AggrFunction getAggrFunc()
		{
			return aggrFunc;
		}

		/// <summary>
		/// Returns a copy with one field replaced; the copy's hash starts uncomputed.
		/// </summary>
		public virtual AggregationExpr setIter(ForExpr iter)
		{
			SchemaException.ensure(iter != null);
			return new AggregationExpr(iter, this.expr, aggrFunc);
		}

		public virtual AggregationExpr setExpr(ValueExpr expr)
		{
			SchemaException.ensure(expr != null);
			return new AggregationExpr(iter, expr, aggrFunc);
		}

		public virtual AggregationExpr setAggrFunc(AggrFunction aggrFunc)
		{
			SchemaException.ensure(aggrFunc != null);
			return new AggregationExpr(iter, this.expr, aggrFunc);
		}

		public override bool Equals(object obj)
		{
			return ((obj is AggregationExpr && eq((AggregationExpr)obj)));
		}

		/// <summary>
		/// Checks null first, then identity, then the fields left to right, stopping at the first
		/// mismatch.
		/// </summary>
		public virtual bool eq(AggregationExpr obj)
		{
			if (obj == null)
			{
				return false;
			}
			else
			{
				if ((object)this == (object)obj)
				{
					return true;
				}
				else
				{
					return (eqIter(this, obj) && eqExpr(this, obj) && eqAggrFunc(this, obj));
				}
			}
		}

		private static bool eqIter(AggregationExpr o1, AggregationExpr o2)
		{
			ForExpr f1 = o1.getIter();
			ForExpr f2 = o2.getIter();
			// Compares without assuming non-null, though create keeps these fields non-null.
			return ((f1 == null ? f2 == null : (f2 != null && f1.eq(f2))));
		}

		private static bool eqExpr(AggregationExpr o1, AggregationExpr o2)
		{
			ValueExpr f1 = o1.getExpr();
			ValueExpr f2 = o2.getExpr();
			return ((f1 == null ? f2 == null : (f2 != null && f1.eq(f2))));
		}

		private static bool eqAggrFunc(AggregationExpr o1, AggregationExpr o2)
		{
			AggrFunction f1 = o1.getAggrFunc();
			AggrFunction f2 = o2.getAggrFunc();
			return ((f1 == null ? f2 == null : (f2 != null && f1.eq(f2))));
		}

		public override string ToString()
		{
			StringBuffer sb = new StringBuffer();
			sb.append("{");
			sb.append("iter=");
			sb.append((object)getIter());
			sb.append(", ");
			sb.append("expr=");
			sb.append((object)getExpr());
			sb.append(", ");
			sb.append("aggrFunc=");
			sb.append((object)getAggrFunc());
			sb.append("}");
			return sb.ToString();
		}

		/// <summary>
		/// No null checks are needed because all three fields are required. A zero result is
		/// replaced by TYPE_HASH, so the cached value never looks uncomputed.
		/// </summary>
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				h ^= iter.GetHashCode() + - 605955992;
				h ^= this.expr.GetHashCode() + - 606070971;
				h ^= aggrFunc.GetHashCode() + 29377349;
				hash = (h != 0 ? h : TYPE_HASH);
			}
			return hash;
		}

		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new StructTraverserImpl(this));
		}

		[JavaFlags(25)]
		public static AggregationExpr.Constr constructor()
		{
			return new AggregationExpr.Constr();
		}

		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		/// <summary>
		/// Builder state: next counts the fields begun, xxxConstrOrNull is the child builder in
		/// progress, and xxxVal is the finished value.
		/// </summary>
		[JavaFlags(41)]
		public class Constr
		{
			private int next;

			private bool isDone;

			private ForExpr.Constr iterConstrOrNull;

			private ValueExpr.Constr exprConstrOrNull;

			private AggrFunction.Constr aggrFuncConstrOrNull;

			private ForExpr iterVal;

			private ValueExpr exprVal;

			private AggrFunction aggrFuncVal;

			[JavaFlags(2)]
			public Constr()
			{
				next = 0;
				isDone = false;
				iterConstrOrNull = null;
				exprConstrOrNull = null;
				aggrFuncConstrOrNull = null;
			}

			/// <summary>
			/// Wrappers share this builder's state, so steps taken through two wrappers interleave
			/// on the same counter.
			/// </summary>
			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new StructConstrImpl(this));
			}

			/// <summary>
			/// Requires done; create then re-checks that every field was produced.
			/// </summary>
			public virtual AggregationExpr dispose()
			{
				SchemaException.ensure(isDone);
				return AggregationExpr.create(iterVal, exprVal, aggrFuncVal);
			}

			[JavaFlags(4227077)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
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

			[JavaFlags(32)]
			[InnerAttribute]
			[JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
			public class StructConstrImpl : StructConstr
			{
				[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
				[JavaFlags(32770)]
				private AggregationExpr.Constr owner;

				/// <summary>
				/// Disposes the child builder for index next - 1 into its value. All three cases
				/// demand a builder because no field here can be skipped. Example: after all three
				/// opens next is 3, so case 2 finishes aggrFunc.
				/// </summary>
				private void disposePrevious()
				{
					switch (owner.next - 1)
					{
						case -1:
							break;

						case 0:
						{
							SchemaException.ensure(owner.iterConstrOrNull != null);
							owner.iterVal = owner.iterConstrOrNull.dispose();
							owner.iterConstrOrNull = null;
							break;
						}

						case 1:
						{
							SchemaException.ensure(owner.exprConstrOrNull != null);
							owner.exprVal = owner.exprConstrOrNull.dispose();
							owner.exprConstrOrNull = null;
							break;
						}

						case 2:
						{
							SchemaException.ensure(owner.aggrFuncConstrOrNull != null);
							owner.aggrFuncVal = owner.aggrFuncConstrOrNull.dispose();
							owner.aggrFuncConstrOrNull = null;
							break;
						}

						default:
							// A next beyond 3 means the struct was stepped past its last field.
							throw SchemaException.err();
					}
				}

				/// <summary>
				/// Closes the previous field, then opens field next and advances it. A call after
				/// index 2 throws, with next already at 4.
				/// </summary>
				public virtual UntypedConstr nextFieldConstr()
				{
					AggregationExpr.Constr.StructConstrImpl self = this;
					self.disposePrevious();
					switch ((owner.next++))
					{
						case 0:
							owner.iterConstrOrNull = ForExpr.constructor();
							return owner.iterConstrOrNull.asUntyped();

						case 1:
							owner.exprConstrOrNull = ValueExpr.constructor();
							return owner.exprConstrOrNull.asUntyped();

						case 2:
							owner.aggrFuncConstrOrNull = AggrFunction.constructor();
							return owner.aggrFuncConstrOrNull.asUntyped();

						default:
							throw SchemaException.err();
					}
				}

				/// <summary>
				/// No field is optional, so every position throws; disposePrevious and the
				/// increment still run first.
				/// </summary>
				public virtual void skipNextOptField()
				{
					AggregationExpr.Constr.StructConstrImpl self = this;
					self.disposePrevious();
					switch ((owner.next++))
					{
						default:
							throw SchemaException.err();
					}
				}

				public virtual void skipNextDefField()
				{
					throw SchemaException.err();
				}

				/// <summary>
				/// Needs a first call and all three fields opened (next == 3). Finishing the last
				/// field here is what sets aggrFuncVal before dispose.
				/// </summary>
				public virtual void done()
				{
					bool invert = true;
					AggregationExpr.Constr.StructConstrImpl self = this;
					// isDone ^ true equals !isDone, which rejects a repeated done.
					SchemaException.ensure(owner.isDone ^ invert);
					SchemaException.ensure(owner.next == 3);
					self.disposePrevious();
					owner.isDone = true;
				}

				public StructConstrImpl(AggregationExpr.Constr constr)
				{
					owner = constr;
					if (constr == null)
					{
						ObjectImpl.getClass(constr);
					}
				}

				[JavaFlags(4227077)]
				[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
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

		[JavaFlags(32)]
		[InnerAttribute]
		[JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
		public class StructTraverserImpl : StructTraverser
		{
			[JavaFlags(32770)]
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			private AggregationExpr owner;

			/// <summary>
			/// Index 0 is iter, 1 is expr and 2 is aggrFunc, matching the builder order. These
			/// fields are never null, so no null checks are made.
			/// </summary>
			public virtual SchemaTraverser tryGetField(int fieldIndex)
			{
				switch (fieldIndex)
				{
					case 0:
						return owner.getIter().traverser();

					case 1:
						return owner.getExpr().traverser();

					case 2:
						return owner.getAggrFunc().traverser();

					default:
						throw SchemaException.err();
				}
			}

			/// <summary>
			/// No defaults exist, consistent with skipNextDefField always throwing.
			/// </summary>
			public virtual bool isDefault(int fieldIndex)
			{
				return false;
			}

			public StructTraverserImpl(AggregationExpr expression)
			{
				owner = expression;
				if (expression == null)
				{
					ObjectImpl.getClass(expression);
				}
			}

			[JavaFlags(4227077)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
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
