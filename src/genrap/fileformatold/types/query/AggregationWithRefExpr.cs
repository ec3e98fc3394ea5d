/*
 * Holds an immutable aggregation expression whose iteration is a ForExprVal, paired with a
 * ValueExpr and an AggrFunction, all three required to be non-null. create validates the three
 * values, and each setter makes a modified copy, so an instance never changes after it is built.
 * Equality compares the three fields through their own eq methods, and the hash code is computed
 * lazily and cached. The nested Constr assembles an instance field by field: its struct view hands
 * out child constructors for fields 0, 1 and 2 in order, finalizes each one as the next starts or
 * at done, and dispose passes the collected values to create.
 * AggregationWithRefExprStructTraverser exposes the same fields by index.
 */
namespace genrap.fileformatold.types.query
{
	
	/// <summary>This class corresponds to the type named <tt>AggregationWithRefExpr</tt>.
	/// 
	/// </summary>
	/// <seealso cref="genrap.fileformatold.types.query.AggregationWithRefExpr.Constr">
	/// </seealso>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class AggregationWithRefExpr : schema.runtime.datatypes.ImmObject
	{
		
		public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(AggregationWithRefExpr));
		
		public const string TYPE_NAME = "AggregationWithRefExpr";
		/// <summary>
		/// Hash seed for this type; it differs from other types' seeds, so equal field values here
		/// still mix to a different hash than in a type with another seed.
		/// </summary>
		private const int TYPE_HASH = 1650191712;
		
		/// <summary>
		/// Lazily filled hash cache, where zero stands for not computed yet.
		/// </summary>
		private int hash;
		
		private readonly ForExprVal iter;
		private readonly ValueExpr expr;
		private readonly AggrFunction aggrFunc;
		
		/// <summary>
		/// Private so that construction always goes through create or a setter and their null
		/// checks.
		/// </summary>
		private AggregationWithRefExpr(ForExprVal iter, ValueExpr expr, AggrFunction aggrFunc)
		{
			this.hash = 0;
			
			this.iter = iter;
			this.expr = expr;
			this.aggrFunc = aggrFunc;
		}
		
		public static AggregationWithRefExpr create(ForExprVal iter, ValueExpr expr, AggrFunction aggrFunc)
		{
			// All three parts are mandatory; a null one fails ensure and nothing is constructed.
			schema.runtime.err.SchemaException.ensure(iter != null);
			schema.runtime.err.SchemaException.ensure(expr != null);
			schema.runtime.err.SchemaException.ensure(aggrFunc != null);
			
			return new AggregationWithRefExpr(iter, expr, aggrFunc);
		}
		
		public virtual ForExprVal getIter()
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
		/// Copy-on-write setter: builds a new instance with the new iter and the current expr and
		/// aggrFunc, and leaves this object untouched.
		/// </summary>
		public virtual AggregationWithRefExpr setIter(ForExprVal iter)
		{
			schema.runtime.err.SchemaException.ensure(iter != null);
			return new AggregationWithRefExpr(iter, expr, aggrFunc);
		}
		public virtual AggregationWithRefExpr setExpr(ValueExpr expr)
		{
			schema.runtime.err.SchemaException.ensure(expr != null);
			return new AggregationWithRefExpr(iter, expr, aggrFunc);
		}
		public virtual AggregationWithRefExpr setAggrFunc(AggrFunction aggrFunc)
		{
			schema.runtime.err.SchemaException.ensure(aggrFunc != null);
			return new AggregationWithRefExpr(iter, expr, aggrFunc);
		}
		
		public override bool Equals(object obj)
		{
			// Only another AggregationWithRefExpr can be equal; any other type, including null,
			// gives false.
			return (obj is AggregationWithRefExpr && eq((AggregationWithRefExpr) obj));
		}
		
		/// <summary>
		/// Identity returns true without comparing fields; otherwise iter, expr and aggrFunc are
		/// compared in that order by their own eq, stopping at the first difference.
		/// </summary>
		public virtual bool eq(AggregationWithRefExpr obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			return eqIter(this, obj) && eqExpr(this, obj) && eqAggrFunc(this, obj);
		}
		
		private static bool eqIter(AggregationWithRefExpr o1, AggregationWithRefExpr o2)
		{
			ForExprVal o1Val = o1.getIter();
			ForExprVal o2Val = o2.getIter();
			if (o1Val == null)
			{
				return o2Val == null;
			}
			return (o2Val != null) && o1Val.eq(o2Val);
		}
		private static bool eqExpr(AggregationWithRefExpr o1, AggregationWithRefExpr o2)
		{
			ValueExpr o1Val = o1.getExpr();
			ValueExpr o2Val = o2.getExpr();
			if (o1Val == null)
			{
				return o2Val == null;
			}
			return (o2Val != null) && o1Val.eq(o2Val);
		}
		private static bool eqAggrFunc(AggregationWithRefExpr o1, AggregationWithRefExpr o2)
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
		/// XOR-mixes the three field hashes, each with its own offset, onto TYPE_HASH. A result of
		/// 0 is replaced by TYPE_HASH, because storing 0 would look like an empty cache and repeat
		/// this work on every call. Null checks are not needed here since create and the setters
		/// reject null fields.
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
			return new schema.runtime.accessors.traversers.SchemaTraverser(new AggregationWithRefExprStructTraverser(this));
		}
		
		/// <summary>
		/// Each call gives an independent builder with its own field progress.
		/// </summary>
		public static Constr constructor()
		{
			return new Constr();
		}
		
		/// <summary>This class defines the constructor for instances of
		/// 
		/// <see cref="genrap.fileformatold.types.query.AggregationWithRefExpr">
		/// </see>
		/// .
		/// 
		/// 
		/// </summary>
		/// <seealso cref="genrap.fileformatold.types.query.AggregationWithRefExpr">
		/// </seealso>
		[com.ms.vjsharp.cor.JavaFlags(0x29)]
		public class Constr
		{
			
			/// <summary>Constructs a constructor for
			/// <tt>AggregationWithRefExpr</tt> instances.
			/// </summary>
			/// <seealso cref="AggregationWithRefExpr.create">
			/// </seealso>
			[com.ms.vjsharp.cor.JavaFlags(0x2)]
			public Constr()
			{
				// A new builder has started no fields and holds no child constructors.
				this.next = 0;
				this.isDone = false;
				this.iterConstrOrNull = null;
				this.exprConstrOrNull = null;
				this.aggrFuncConstrOrNull = null;
			}
			
			private int next;

			private bool isDone;

			/// <summary>
			/// Holds the child constructor of the field now in progress; it is non-null only
			/// between the nextFieldConstr call that opens the field and the disposePrevious call
			/// that closes it.
			/// </summary>
			private ForExprVal.Constr iterConstrOrNull;
			private ValueExpr.Constr exprConstrOrNull;
			private AggrFunction.Constr aggrFuncConstrOrNull;

			/// <summary>
			/// Finished field values, filled one by one as disposePrevious finalizes each child
			/// constructor.
			/// </summary>
			private ForExprVal iterVal;
			private ValueExpr exprVal;
			private AggrFunction aggrFuncVal;
			public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
			{
				return new schema.runtime.accessors.constructors.UntypedConstr(new AggregationWithRefExprStructConstr(this));
			}
			
			public virtual AggregationWithRefExpr dispose()
			{
				// done must have run first; create then checks again that no collected value is
				// null.
				schema.runtime.err.SchemaException.ensure(this.isDone);
				return AggregationWithRefExpr.create(this.iterVal, this.exprVal, this.aggrFuncVal);
			}
			
			public class AggregationWithRefExprStructConstr : schema.runtime.accessors.constructors.StructConstr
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
				/// Closes the field opened last, found at index next - 1, by disposing its child
				/// constructor into the matching value and clearing it. Example: at done next is 3,
				/// so case 2 turns the AggrFunction constructor into aggrFuncVal. With next 0 there
				/// is nothing to close, and case -1 just returns.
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
					// Switches on the value of next before the increment, so the first call opens
					// iter, the second expr and the third aggrFunc; any further call throws.
					switch (Enclosing_Instance.next++)
					{
						case 0: 
							Enclosing_Instance.iterConstrOrNull = ForExprVal.constructor();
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
				/// Rejected unconditionally, since none of the fields has a default value to fall
				/// back on.
				/// </summary>
				public virtual void skipNextDefField()
				{
					throw schema.runtime.err.SchemaException.err();
				}
				
				/// <summary>
				/// Rejects a second done and any call made before all three fields are started; the
				/// final disposePrevious is what finalizes aggrFunc.
				/// </summary>
				public virtual void done()
				{
					schema.runtime.err.SchemaException.ensure(!Enclosing_Instance.isDone);
					schema.runtime.err.SchemaException.ensure(Enclosing_Instance.next == 3);
					disposePrevious();
					Enclosing_Instance.isDone = true;
				}
				
				public AggregationWithRefExprStructConstr(Constr enclosingInstance)
				{
					InitBlock(enclosingInstance);
				}
			}
		}

		public class AggregationWithRefExprStructTraverser : schema.runtime.accessors.traversers.StructTraverser
		{
			private void InitBlock(AggregationWithRefExpr enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private AggregationWithRefExpr Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
			}
			
			private AggregationWithRefExpr enclosingInstance;
			/// <summary>
			/// Field order matches the builder: 0 iter, 1 expr, 2 aggrFunc; other indexes throw.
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
			/// Returns false for every index, as no field has a default.
			/// </summary>
			public virtual bool isDefault(int fieldIndex)
			{
				return false;
			}
			
			public AggregationWithRefExprStructTraverser(AggregationWithRefExpr enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
		}
		
    }
}
