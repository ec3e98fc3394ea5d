/*
 * Holds an immutable aggregation expression made of a ForExpr iteration, a ValueExpr and an
 * AggrFunction, all three required to be non-null. Instances come only from create, which checks
 * the three values, and each setter returns a new instance instead of changing this one. Equality
 * compares the three fields through their own eq methods, and the hash code is computed once and
 * then cached. The nested Constr builds an instance one field at a time through its untyped struct
 * view: fields 0, 1 and 2 are started in that order, each child constructor is finalized when the
 * next field starts or at done, and dispose then calls create. AggregationExprStructTraverser
 * gives read access to the same three fields by index.
 */
namespace genrap.fileformatold.types.query
{

	
	/// <summary>This class corresponds to the type named <tt>AggregationExpr</tt>.
	/// 
	/// </summary>
	/// <seealso cref="genrap.fileformatold.types.query.AggregationExpr.Constr">
	/// </seealso>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class AggregationExpr : schema.runtime.datatypes.ImmObject
	{

		public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(AggregationExpr));
		
		public const string TYPE_NAME = "AggregationExpr";
		/// <summary>
		/// Seed for GetHashCode, and the value stored instead when the mixed hash comes out as
		/// zero.
		/// </summary>
		private const int TYPE_HASH = - 762688553;
		
		/// <summary>
		/// Cached hash code; zero means it has not been computed yet, which is why GetHashCode
		/// never stores zero.
		/// </summary>
		private int hash;
		
		private readonly ForExpr iter;
		private readonly ValueExpr expr;
		private readonly AggrFunction aggrFunc;
		
		/// <summary>
		/// Private so that every instance passes through create or a setter, which apply the
		/// non-null checks.
		/// </summary>
		private AggregationExpr(ForExpr iter, ValueExpr expr, AggrFunction aggrFunc)
		{
			this.hash = 0;
			
			this.iter = iter;
			this.expr = expr;
			this.aggrFunc = aggrFunc;
		}
		
		public static AggregationExpr create(ForExpr iter, ValueExpr expr, AggrFunction aggrFunc)
		{
			// Each field is required; a null argument fails ensure before any instance is built.
			schema.runtime.err.SchemaException.ensure(iter != null);
			schema.runtime.err.SchemaException.ensure(expr != null);
			schema.runtime.err.SchemaException.ensure(aggrFunc != null);
			
			return new AggregationExpr(iter, expr, aggrFunc);
		}
		
		public virtual ForExpr getIter()
		{
			return this.iter;
		}
		
		public virtual ValueExpr getExpr()
		{
			return this.expr;
		}
		
		public virtual AggrFunction getAggrFunc()
		{
			return this.aggrFunc;
		}
		
		/// <summary>
		/// Returns a copy with iter replaced and the other two fields shared; the receiver is
		/// unchanged, and the copy starts with its hash cache at zero.
		/// </summary>
		public virtual AggregationExpr setIter(ForExpr iter)
		{
			schema.runtime.err.SchemaException.ensure(iter != null);
			return new AggregationExpr(iter, expr, aggrFunc);
		}
		public virtual AggregationExpr setExpr(ValueExpr expr)
		{
			schema.runtime.err.SchemaException.ensure(expr != null);
			return new AggregationExpr(iter, expr, aggrFunc);
		}
		public virtual AggregationExpr setAggrFunc(AggrFunction aggrFunc)
		{
			schema.runtime.err.SchemaException.ensure(aggrFunc != null);
			return new AggregationExpr(iter, expr, aggrFunc);
		}
		
		public override bool Equals(object obj)
		{
			return (obj is AggregationExpr && eq((AggregationExpr) obj));
		}
		
		/// <summary>
		/// Same reference returns true at once; otherwise all three fields must match by their own
		/// eq, and evaluation stops at the first mismatch.
		/// </summary>
		public virtual bool eq(AggregationExpr obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			return eqIter(this, obj) && eqExpr(this, obj) && eqAggrFunc(this, obj);
		}
		
		private static bool eqIter(AggregationExpr o1, AggregationExpr o2)
		{
			ForExpr o1Val = o1.getIter();
			ForExpr o2Val = o2.getIter();
			if (o1Val == null)
			{
				return o2Val == null;
			}
			return (o2Val != null) && o1Val.eq(o2Val);
		}
		private static bool eqExpr(AggregationExpr o1, AggregationExpr o2)
		{
			ValueExpr o1Val = o1.getExpr();
			ValueExpr o2Val = o2.getExpr();
			if (o1Val == null)
			{
				return o2Val == null;
			}
			return (o2Val != null) && o1Val.eq(o2Val);
		}
		private static bool eqAggrFunc(AggregationExpr o1, AggregationExpr o2)
		{
			AggrFunction o1Val = o1.getAggrFunc();
			AggrFunction o2Val = o2.getAggrFunc();
			if (o1Val == null)
			{
				return o2Val == null;
			}
			return (o2Val != null) && o1Val.eq(o2Val);
		}
		
		public override string ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("{");
			
			sb.Append("iter=");
			sb.Append(getIter());
			
			sb.Append(", ");
			sb.Append("expr=");
			sb.Append(getExpr());
			
			sb.Append(", ");
			sb.Append("aggrFunc=");
			sb.Append(getAggrFunc());
			
			sb.Append("}");
			return sb.ToString();
		}
		
		/// <summary>
		/// XORs each field's hash, shifted by its own offset, onto TYPE_HASH and caches the result.
		/// If the mix yields 0, TYPE_HASH is stored instead, so the zero sentinel never forces a
		/// recomputation on later calls. The fields can be read without null checks because create
		/// and the setters reject null.
		/// </summary>
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int hash = TYPE_HASH;
				hash ^= this.iter.GetHashCode() - 605955992;
				hash ^= this.expr.GetHashCode() - 606070971;
				hash ^= this.aggrFunc.GetHashCode() + 29377349;
				
				this.hash = (hash != 0 ? hash : TYPE_HASH);
			}
			return this.hash;
		}
		
		public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
		{
			return new schema.runtime.accessors.traversers.SchemaTraverser(new AggregationExprStructTraverser(this));
		}
		
		/// <summary>
		/// Returns a fresh builder; each Constr tracks its own progress and yields one instance.
		/// </summary>
		public static Constr constructor()
		{
			return new Constr();
		}
		
		/// <summary>This class defines the constructor for instances of
		/// 
		/// <see cref="genrap.fileformatold.types.query.AggregationExpr">
		/// </see>
		/// .
		/// 
		/// 
		/// </summary>
		/// <seealso cref="genrap.fileformatold.types.query.AggregationExpr">
		/// </seealso>
		[com.ms.vjsharp.cor.JavaFlags(0x29)]
		public class Constr
		{
			
			/// <summary>Constructs a constructor for
			/// <tt>AggregationExpr</tt> instances.
			/// </summary>
			/// <seealso cref="AggregationExpr.create">
			/// </seealso>
			[com.ms.vjsharp.cor.JavaFlags(0x2)]
			public Constr()
			{
				// next counts the fields started so far, from 0 up to 3; isDone turns true only
				// once done has confirmed that all three were started.
				this.next = 0;
				this.isDone = false;
				this.iterConstrOrNull = null;
				this.exprConstrOrNull = null;
				this.aggrFuncConstrOrNull = null;
			}
			
			private int next;
			
			private bool isDone;
			
			/// <summary>
			/// Child constructor for the field now being filled; nextFieldConstr sets it and
			/// disposePrevious clears it after taking its value.
			/// </summary>
			private ForExpr.Constr iterConstrOrNull;
			private ValueExpr.Constr exprConstrOrNull;
			private AggrFunction.Constr aggrFuncConstrOrNull;
			
			private ForExpr iterVal;
			private ValueExpr exprVal;
			private AggrFunction aggrFuncVal;
			public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
			{
				return new schema.runtime.accessors.constructors.UntypedConstr(new AggregationExprStructConstr(this));
			}
			
			public virtual AggregationExpr dispose()
			{
				// Valid only after done; the collected values then go through create, which
				// repeats the non-null checks.
				schema.runtime.err.SchemaException.ensure(this.isDone);
				return AggregationExpr.create(this.iterVal, this.exprVal, this.aggrFuncVal);
			}
			
			public class AggregationExprStructConstr : schema.runtime.accessors.constructors.StructConstr
			{
				private void InitBlock(Constr enclosingInstance)
				{
					this.enclosingInstance = enclosingInstance;
				}
				private Constr Enclosing_Instance
				{
					get
					{
						return enclosingInstance;
					}
				}
				
				private Constr enclosingInstance;
				
				/// <summary>
				/// Finalizes the child constructor of the field started last, at index next - 1.
				/// Example: after two nextFieldConstr calls next is 2, so case 1 disposes the
				/// ValueExpr constructor into exprVal. When next is 0 no field has been started,
				/// and case -1 does nothing.
				/// </summary>
				private void disposePrevious()
				{
					switch (Enclosing_Instance.next - 1)
					{
						case -1: 
							break;
							
						case 0: 
							schema.runtime.err.SchemaException.ensure(Enclosing_Instance.iterConstrOrNull != null);
							Enclosing_Instance.iterVal = Enclosing_Instance.iterConstrOrNull.dispose();
							Enclosing_Instance.iterConstrOrNull = null;
							break;
							
						case 1: 
							schema.runtime.err.SchemaException.ensure(Enclosing_Instance.exprConstrOrNull != null);
							Enclosing_Instance.exprVal = Enclosing_Instance.exprConstrOrNull.dispose();
							Enclosing_Instance.exprConstrOrNull = null;
							break;
							
						case 2: 
							schema.runtime.err.SchemaException.ensure(Enclosing_Instance.aggrFuncConstrOrNull != null);
							Enclosing_Instance.aggrFuncVal = Enclosing_Instance.aggrFuncConstrOrNull.dispose();
							Enclosing_Instance.aggrFuncConstrOrNull = null;
							break;
							
						default: 
							throw schema.runtime.err.SchemaException.err();
							
					}
				}
				
				public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr()
				{
					disposePrevious();
					// The post-increment picks the field by its old index, so fields must come in
					// the order iter, expr, aggrFunc; a fourth call reaches default and throws.
					switch (Enclosing_Instance.next++)
					{
						case 0: 
							Enclosing_Instance.iterConstrOrNull = ForExpr.constructor();
							return Enclosing_Instance.iterConstrOrNull.asUntyped();
							
						case 1: 
							Enclosing_Instance.exprConstrOrNull = ValueExpr.constructor();
							return Enclosing_Instance.exprConstrOrNull.asUntyped();
							
						case 2: 
							Enclosing_Instance.aggrFuncConstrOrNull = AggrFunction.constructor();
							return Enclosing_Instance.aggrFuncConstrOrNull.asUntyped();
							
						default: 
							throw schema.runtime.err.SchemaException.err();
							
					}
				}
				
				public virtual void skipNextOptField()
				{
					disposePrevious();
					Enclosing_Instance.next++;
					throw schema.runtime.err.SchemaException.err();
				}
				
				/// <summary>
				/// No field of this type has a default, so skipping a defaulted field is always
				/// rejected.
				/// </summary>
				public virtual void skipNextDefField()
				{
					throw schema.runtime.err.SchemaException.err();
				}
				
				/// <summary>
				/// Requires exactly three started fields and no earlier done; this disposePrevious
				/// finalizes aggrFunc, the last field, because no later nextFieldConstr call would.
				/// </summary>
				public virtual void done()
				{
					schema.runtime.err.SchemaException.ensure(!Enclosing_Instance.isDone);
					schema.runtime.err.SchemaException.ensure(Enclosing_Instance.next == 3);
					disposePrevious();
					Enclosing_Instance.isDone = true;
				}
				
				public AggregationExprStructConstr(Constr enclosingInstance)
				{
					InitBlock(enclosingInstance);
				}
			}
		}

		public class AggregationExprStructTraverser : schema.runtime.accessors.traversers.StructTraverser
		{
			private void InitBlock(AggregationExpr enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private AggregationExpr Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
			}
			
			private AggregationExpr enclosingInstance;
			/// <summary>
			/// Indexes follow the builder's order: 0 iter, 1 expr, 2 aggrFunc; any other index
			/// throws.
			/// </summary>
			public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex)
			{
				switch (fieldIndex)
				{
					case 0: 
						return Enclosing_Instance.getIter().traverser();
						
					case 1: 
						return Enclosing_Instance.getExpr().traverser();
						
					case 2: 
						return Enclosing_Instance.getAggrFunc().traverser();
						
					default: 
						throw schema.runtime.err.SchemaException.err();
						
				}
			}
			
			/// <summary>
			/// Always false because none of the three fields has a default value.
			/// </summary>
			public virtual bool isDefault(int fieldIndex)
			{
				return false;
			}
			
			public AggregationExprStructTraverser(AggregationExpr enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
		}
		
    }
}
