/*
 * Holds an immutable aggregation expression made of three required parts: an iteration
 * (ForExprVal), a ValueExpr and the AggrFunction that combines the values. create checks that each
 * part is non-null, and each set method returns a new object with one part replaced, so an
 * instance only changes its lazily cached hash. Constr assembles a value field by field in the
 * fixed order iter, expr, aggrFunc. It hands each field to that type's own Constr and collects the
 * result when the next field starts or when done is called. FieldsTraverser exposes the same three
 * fields by index 0 to 2.
 */
using System;
using System.ComponentModel;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using ocean.common;
using schema.runtime;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;
using java.lang;

namespace genrap.fileformat.types.expr
{

	/// <summary>
	/// Aggregation of values of iterated items.
	/// </summary>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class AggregationWithRefExpr : ImmObject
	{

		public static readonly Schema SCHEMA = Schema.cls("AggregationWithRefExpr");

		public const String TYPE_NAME = "AggregationWithRefExpr";

		/// <summary>
		/// Seeds the hash so the result depends on the type as well as on the fields.
		/// </summary>
		private const int TYPE_HASH = 1650191712;

		/// <summary>
		/// Cached hash code, where 0 means it has not been computed yet.
		/// </summary>
		private int hash;

		private readonly ForExprVal iter;

		private readonly ValueExpr expr;

		private readonly AggrFunction aggrFunc;

		/// <summary>
		/// Private, so every instance comes through create or a set method, and both of those
		/// reject null parts.
		/// </summary>
		private AggregationWithRefExpr(ForExprVal iter, ValueExpr expr, AggrFunction aggrFunc)
		{
			this.hash = 0;
			this.iter = iter;
			this.expr = expr;
			this.aggrFunc = aggrFunc;
		}

		/// <summary>
		/// Creates an object from the field values.
		/// </summary>
		/// <param name="iter"> </param>
		/// <param name="expr"> </param>
		/// <returns> newly allocated object </returns>
		public static AggregationWithRefExpr create(ForExprVal iter, ValueExpr expr, AggrFunction aggrFunc)
		{
			SchemaException.ensure(iter != null);
			SchemaException.ensure(expr != null);
			SchemaException.ensure(aggrFunc != null);
			return new AggregationWithRefExpr(iter, expr, aggrFunc);
		}

		/// <summary>
		/// Gets the value of the iter field.
		/// </summary>
		public virtual ForExprVal getIter()
		{
			return iter;
		}

		/// <summary>
		/// Gets the value of the expr field.
		/// </summary>
		public virtual ValueExpr getExpr()
		{
			return this.expr;
		}

		/// <summary>
		/// Gets the value of the aggrFunc field.
		/// </summary>
		public virtual AggrFunction getAggrFunc()
		{
			return aggrFunc;
		}

		/// <summary>
		/// Creates a new object with the value of the iter field set to the give value.
		/// </summary>
		public virtual AggregationWithRefExpr setIter(ForExprVal iter)
		{
			SchemaException.ensure(iter != null);
			return new AggregationWithRefExpr(iter, expr, aggrFunc);
		}

		/// <summary>
		/// Creates a new object with the value of the expr field set to the give value.
		/// </summary>
		public virtual AggregationWithRefExpr setExpr(ValueExpr expr)
		{
			SchemaException.ensure(expr != null);
			return new AggregationWithRefExpr(iter, expr, aggrFunc);
		}

		/// <summary>
		/// Creates a new object with the value of the aggrFunc field set to the give value.
		/// </summary>
		public virtual AggregationWithRefExpr setAggrFunc(AggrFunction aggrFunc)
		{
			SchemaException.ensure(aggrFunc != null);
			return new AggregationWithRefExpr(iter, expr, aggrFunc);
		}

		public override bool Equals(Object obj)
		{
			return (obj is AggregationWithRefExpr) && eq((AggregationWithRefExpr) obj);
		}

		/// <summary>
		/// Checks identity first as a shortcut, then compares field by field through each part's
		/// eq. Two separately built trees with equal parts therefore compare equal.
		/// </summary>
		public virtual bool eq(AggregationWithRefExpr obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			return eqIter(this, obj) && eqExpr(this, obj) && eqAggrFunc(this, obj);
		}

		/// <summary>
		/// Treats two null parts as equal and a single null as unequal, so this helper does not
		/// depend on the non-null rule that create enforces.
		/// </summary>
		private static bool eqIter(AggregationWithRefExpr o1, AggregationWithRefExpr o2)
		{
			ForExprVal f1 = o1.getIter();
			ForExprVal f2 = o2.getIter();
			return (f1 == null)?(f2 == null):(f2 != null && f1.eq(f2));
		}

		private static bool eqExpr(AggregationWithRefExpr o1, AggregationWithRefExpr o2)
		{
			ValueExpr f1 = o1.getExpr();
			ValueExpr f2 = o2.getExpr();
			return (f1 == null)?(f2 == null):(f2 != null && f1.eq(f2));
		}

		private static bool eqAggrFunc(AggregationWithRefExpr o1, AggregationWithRefExpr o2)
		{
			AggrFunction f1 = o1.getAggrFunc();
			AggrFunction f2 = o2.getAggrFunc();
			return (f1 == null)?(f2 == null):(f2 != null && f1.eq(f2));
		}

		/// <summary>
		/// Renders as {iter=..., expr=..., aggrFunc=...} using each part's ToString, for example
		/// aggrFunc=sum.
		/// </summary>
		public override String ToString()
		{
			StringBuffer sb = new StringBuffer();
			sb.append("{");
			sb.append("iter=");
			sb.append(getIter());
			sb.append(", ");
			sb.append("expr=");
			sb.append(getExpr());
			sb.append(", ");
			sb.append("aggrFunc=");
			sb.append(getAggrFunc());
			sb.append("}");
			return sb.ToString();
		}

		/// <summary>
		/// Computed once and cached in hash, with each part's hash offset by its own constant
		/// before the XOR. If the mix comes out as 0, TYPE_HASH is stored instead, so the cache
		/// check does not trigger a recomputation on every call.
		/// </summary>
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				h ^= iter.GetHashCode() + -605955992;
				h ^= expr.GetHashCode() + -606070971;
				h ^= aggrFunc.GetHashCode() + 29377349;
				hash = ((h != 0)?h:TYPE_HASH);
			}
			return hash;
		}

	/// <summary>
	/// The schema traversal control.
	/// </summary>
		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser((new FieldsTraverser(this)));
		}

		[JavaFlags(25)]
		public static Constr constructor()
		{
			return new Constr();
		}

		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

	/// <summary>
	/// Constructed by untyped constructors specialized for AggregationWithRefExpr.
	/// </summary>
		[JavaFlags(41)]
		public class Constr
		{
			/// <summary>
			/// Index of the next field to start: 0 for iter, 1 for expr, 2 for aggrFunc, and 3 once
			/// all three have started.
			/// </summary>
			private int next;

			/// <summary>
			/// Set by done, and dispose requires it.
			/// </summary>
			private bool isDone;

			/// <summary>
			/// Builder for a field in progress. It is cleared once disposePrevious has moved its
			/// result into the matching Val field, and the next two fields follow the same pattern.
			/// </summary>
			private ForExprVal.Constr iterConstrOrNull;

			private ValueExpr.Constr exprConstrOrNull;

			private AggrFunction.Constr aggrFuncConstrOrNull;

			private ForExprVal iterVal;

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

			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr((new FieldsConstr(this)));
			}

			/// <summary>
			/// Goes through create, which checks again that all three collected values are
			/// non-null.
			/// </summary>
			public virtual AggregationWithRefExpr dispose()
			{
				SchemaException.ensure(isDone);
				return AggregationWithRefExpr.create(iterVal, exprVal, aggrFuncVal);
			}

			[JavaFlags(4227077)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual System.Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[JavaFlags(4227073)]
			public override String ToString()
			{
				return ObjectImpl.jloToString(this);
			}

			[JavaFlags(32)]
			[InnerAttribute]
			[JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
			public class FieldsConstr : StructConstr
			{

				[EditorBrowsable(EditorBrowsableState.Never)]
				[JavaFlags(32770)]
				private Constr owner;

				/// <summary>
				/// Finishes the field started last, at index next-1, by disposing its sub-builder
				/// into the stored value. With next 0 nothing has started yet, so case -1 does
				/// nothing. With next 2 it collects exprVal.
				/// </summary>
				private void disposePrevious()
				{
					switch (owner.next - 1)
					{
						case -1:
						{
							break;
						}

						case 0x0000:
						{
							SchemaException.ensure(owner.iterConstrOrNull != null);
							owner.iterVal = owner.iterConstrOrNull.dispose();
							owner.iterConstrOrNull = null;
							break;
						}

						case 0x0001:
						{
							SchemaException.ensure(owner.exprConstrOrNull != null);
							owner.exprVal = owner.exprConstrOrNull.dispose();
							owner.exprConstrOrNull = null;
							break;
						}

						case 0x0002:
						{
							SchemaException.ensure(owner.aggrFuncConstrOrNull != null);
							owner.aggrFuncVal = owner.aggrFuncConstrOrNull.dispose();
							owner.aggrFuncConstrOrNull = null;
							break;
						}

						default:
						{
							throw SchemaException.err();
						}
					}
				}

				/// <summary>
				/// Closes the previous field, then starts a builder for the field at index next and
				/// advances the counter. A fourth call fails because next is already 3. The caller
				/// fills in the returned untyped view.
				/// </summary>
				public virtual UntypedConstr nextFieldConstr()
				{
					disposePrevious();
					int current = owner.next;
					owner.next = current + 1;
					switch (current)
					{
						case 0x0000:
						{
							owner.iterConstrOrNull = ForExprVal.constructor();
							return owner.iterConstrOrNull.asUntyped();
						}

						case 0x0001:
						{
							owner.exprConstrOrNull = ValueExpr.constructor();
							return owner.exprConstrOrNull.asUntyped();
						}

						case 0x0002:
						{
							owner.aggrFuncConstrOrNull = AggrFunction.constructor();
							return owner.aggrFuncConstrOrNull.asUntyped();
						}

						default:
						{
							throw SchemaException.err();
						}
					}
				}

				/// <summary>
				/// All three fields are required, so skipping one always ends in an error after the
				/// previous field is closed.
				/// </summary>
				public virtual void skipNextOptField()
				{
					disposePrevious();
					owner.next = owner.next + 1;
					throw SchemaException.err();
				}

				/// <summary>
				/// No field has a default, so this always throws.
				/// </summary>
				public virtual void skipNextDefField()
				{
					throw SchemaException.err();
				}

				/// <summary>
				/// Requires all three fields to have started and done not to have run yet. It
				/// closes the last field, aggrFunc, since next-1 is 2, so that dispose can build
				/// the result.
				/// </summary>
				public virtual void done()
				{
					SchemaException.ensure(!owner.isDone && owner.next == 3);
					disposePrevious();
					owner.isDone = true;
				}

				public FieldsConstr(Constr owner)
				{
					this.owner = owner;
					if(owner == null)
					{
						ObjectImpl.getClass((Object) owner);
					}
				}

				[JavaFlags(4227077)]
				[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				public virtual System.Object MemberwiseClone()
				{
					ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}

				[JavaFlags(4227073)]
				public override String ToString()
				{
					return ObjectImpl.jloToString(this);
				}

			}
		}

		[JavaFlags(32)]
		[InnerAttribute]
		[JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
		public class FieldsTraverser : StructTraverser
		{

			[EditorBrowsable(EditorBrowsableState.Never)]
			[JavaFlags(32770)]
			private AggregationWithRefExpr owner;

			/// <summary>
			/// Field indexes follow the Constr order: 0 for iter, 1 for expr and 2 for aggrFunc.
			/// Any other index throws.
			/// </summary>
			public virtual SchemaTraverser tryGetField(int fieldIndex)
			{
				switch (fieldIndex)
				{
					case 0x0000:
					{
						return owner.getIter().traverser();
					}

					case 0x0001:
					{
						return owner.getExpr().traverser();
					}

					case 0x0002:
					{
						return owner.getAggrFunc().traverser();
					}

					default:
					{
						throw SchemaException.err();
					}
				}
			}

			/// <summary>
			/// No field has a default value, so every field is reported as present.
			/// </summary>
			public virtual bool isDefault(int fieldIndex)
			{
				return false;
			}

			public FieldsTraverser(AggregationWithRefExpr owner)
			{
				this.owner = owner;
				if(owner == null)
				{
					ObjectImpl.getClass((Object) owner);
				}
			}

			[JavaFlags(4227077)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual System.Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[JavaFlags(4227073)]
			public override String ToString()
			{
				return ObjectImpl.jloToString(this);
			}

		}

	}

}
