/*
 * Pairs a string id with an ExprKind in an immutable record, reached through create and the set
 * methods, each of which returns a new instance and rejects null fields. Equality, hashing and
 * ToString cover both fields, and the hash is cached lazily in a NonSerialized field. The nested
 * Constr builds an instance field by field for the schema runtime. Each nextFieldConstr call first
 * stores the value of the previous field's constructor, then hands out the next one, and done
 * stores the last. InnerStructTraverserForExprWithId exposes the two fields by index, 0 for id and
 * 1 for expr.
 */
using java.lang;
namespace genrap.fileformatold.types.document
{
	using schema.runtime.accessors.constructors;
	using schema.runtime.accessors.traversers;
	using schema.runtime.accessors.types;
	using schema.runtime.datatypes;
	using schema.runtime.err;
	using schema.runtime.types;
	using System.ComponentModel;
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ExprWithId:ImmObject
	{
		public const System.String TYPE_NAME = "ExprWithId";
		public static readonly Schema SCHEMA = new Schema(typeof(ExprWithId));
		
		private const int TYPE_HASH = - 212003082;
		
		[System.NonSerialized]
		private int hash;
		private readonly System.String id;
		private readonly ExprKind expr;
		/// <summary>
		/// Performs no checks of its own; the public create and set methods validate before calling
		/// it.
		/// </summary>
		private ExprWithId(System.String id, ExprKind expr)
		{
			hash = 0;
			this.id = id;
			this.expr = expr;
		}
		
		public static ExprWithId create(System.String id, ExprKind expr)
		{
			SchemaException.ensure(id != null);
			SchemaException.ensure(expr != null);
			return new ExprWithId(id, expr);
		}
		
		public virtual System.String getId()
		{
			return id;
		}
		public virtual ExprKind getExpr()
		{
			return expr;
		}
		/// <summary>
		/// Returns a new record with the new id and the same expr; the receiver is left unchanged,
		/// as all its fields are readonly.
		/// </summary>
		public virtual ExprWithId setId(System.String id)
		{
			SchemaException.ensure(id != null);
			return new ExprWithId(id, this.expr);
		}
		public virtual ExprWithId setExpr(ExprKind expr)
		{
			SchemaException.ensure(expr != null);
			return new ExprWithId(this.id, expr);
		}
		
		public override bool Equals(System.Object obj)
		{
			return obj is ExprWithId && this.eq((ExprWithId) obj);
		}
		
		public virtual bool eq(ExprWithId obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// Ids compare by string content and exprs by ExprKind.eq, so two separately built
			// records with the same contents are equal.
			return eqId(this, obj) && eqExpr(this, obj);
		}
		private static bool eqId(ExprWithId o1, ExprWithId o2)
		{
			System.String v1 = o1.getId();
			System.String v2 = o2.getId();
			return (v1 == null?v2 == null:(v2 != null && StringImpl.equals(v1, v2)));
		}
		private static bool eqExpr(ExprWithId o1, ExprWithId o2)
		{
			ExprKind v1 = o1.getExpr();
			ExprKind v2 = o2.getExpr();
			return (v1 == null?v2 == null:(v2 != null && v1.eq(v2)));
		}
		
		public override System.String ToString()
		{
			StringBuffer sb = new StringBuffer();
			sb.append("{");
			sb.append("id=");
			sb.append(this.getId());
			sb.append(", ");
			sb.append("expr=");
			sb.append(this.getExpr());
			sb.append("}");
			return sb.ToString();
		}
		
		/// <summary>
		/// Each field's hash is offset by its own constant and XORed into TYPE_HASH. A zero result
		/// is replaced by TYPE_HASH, keeping the rule that 0 means uncached.
		/// </summary>
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				var h = TYPE_HASH;
				h ^= ((id == null?0:StringImpl.hashCode(id)) + - 1345880469);
				h ^= ((expr == null?0:expr.GetHashCode()) + - 606070971);
				hash = h != 0?h:TYPE_HASH;
			}
			return hash;
		}
		
		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(
				new InnerStructTraverserForExprWithId(this));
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
		/// Builder: the caller requests exactly two field constructors in order, id then expr. It
		/// fills each, calls done, and then reads the record with dispose.
		/// </summary>
		[JavaFlags(41)]
		public class Constr
		{
	        /// <summary>
	        /// Counts the field constructors handed out so far; disposePrevious uses next-1 to find
	        /// the field whose value is still waiting to be stored.
	        /// </summary>
	        private int next;
	        private bool isDone;
	        private SimpleConstr idConstrOrNull;
	        private ExprKind.Constr exprConstrOrNull;

	        private System.String idVal;
	        private ExprKind exprVal;
			
			[JavaFlags(2)]
			public Constr()
			{
				next = 0;
				isDone = false;
				idConstrOrNull = null;
				exprConstrOrNull = null;
			}
			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(
					new InnerStructConstrForExprWithId(
						this));
			}
			/// <summary>
			/// Fails until done has run; create then rejects a null id or expr.
			/// </summary>
			public virtual ExprWithId dispose()
			{
				SchemaException.ensure(isDone);
				return ExprWithId.create(idVal, exprVal);
			}
			
			[JavaFlags(4227077)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual System.Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			[JavaFlags(4227073)]
			public override System.String ToString()
			{
				return ObjectImpl.jloToString(this);
			}
			
			[JavaFlags(32), InnerAttribute(), JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
			public class InnerStructConstrForExprWithId:StructConstr
			{
				[EditorBrowsable(EditorBrowsableState.Never), JavaFlags(32770)]
				private Constr __enclosing_instance;
				/// <summary>
				/// Trace: on the first nextFieldConstr next is 0, so case -1 does nothing; on the
				/// second next is 1, so the id string is stored. done, with next at 2, stores the
				/// expr. Each sub-constructor is cleared after its value is taken, so it is
				/// disposed only once.
				/// </summary>
				private void  disposePrevious()
				{
					switch (__enclosing_instance.next - 1)
					{
						case - 1:
							break;
						
						case 0: 
							SchemaException.ensure(__enclosing_instance.idConstrOrNull != null);
							__enclosing_instance.idVal = __enclosing_instance.idConstrOrNull.dispose().asString();
							__enclosing_instance.idConstrOrNull = null;
							break;
						
						case 1: 
							SchemaException.ensure(__enclosing_instance.exprConstrOrNull != null);
							__enclosing_instance.exprVal = __enclosing_instance.exprConstrOrNull.dispose();
							__enclosing_instance.exprConstrOrNull = null;
							break;
						
						default: 
							throw SchemaException.err();
					}
				}
				
				/// <summary>
				/// Disposing the previous field first is what saves each value. Asking for a third
				/// field stores expr and then throws, because next is already 2.
				/// </summary>
				public virtual UntypedConstr nextFieldConstr()
				{
					this.disposePrevious();
					switch (__enclosing_instance.next++)
					{
						case 0: 
							__enclosing_instance.idConstrOrNull = SimpleConstr.create();
							return new UntypedConstr(__enclosing_instance.idConstrOrNull);
						
						case 1:  
							__enclosing_instance.exprConstrOrNull = ExprKind.constructor();
							return __enclosing_instance.exprConstrOrNull.asUntyped();
						
						default:  
							throw SchemaException.err();
					}
				}
				
				/// <summary>
				/// Both fields are required, so every call throws after storing the previous field.
				/// </summary>
				public virtual void  skipNextOptField()
				{
					this.disposePrevious();
					switch (__enclosing_instance.next++)
					{
						default: 
							throw SchemaException.err();
					}
				}
				/// <summary>
				/// Always throws, matching isDefault, which reports no field as having a default.
				/// </summary>
				public virtual void  skipNextDefField()
				{
					throw SchemaException.err();
				}
				
				/// <summary>
				/// phase is true, so the first check requires isDone to be false and done can
				/// succeed only once. The second check requires both fields to have been requested.
				/// </summary>
				public virtual void  done()
				{
					bool phase = true;
					Constr.InnerStructConstrForExprWithId _autochAryBug;
					
					_autochAryBug = this;
					SchemaException.ensure(__enclosing_instance.isDone ^ phase);
					SchemaException.ensure(__enclosing_instance.next == 2);
					_autochAryBug.disposePrevious();
					__enclosing_instance.isDone = true;
				}
				
				public InnerStructConstrForExprWithId(Constr paramContainer)
				{
					this.__enclosing_instance = paramContainer;
				}
				[JavaFlags(4227077)]
				[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				public virtual System.Object MemberwiseClone()
				{
					ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}
				[JavaFlags(4227073)]
				public override System.String ToString()
				{
					return ObjectImpl.jloToString(this);
				}
			}
		}
		
		[JavaFlags(32), InnerAttribute(), JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
		public class InnerStructTraverserForExprWithId:StructTraverser
		{
			[EditorBrowsable(EditorBrowsableState.Never), JavaFlags(32770)]
			private ExprWithId __enclosing_instance;
			/// <summary>
			/// Index 0 yields the id as a simple string value and index 1 the expr's own variant
			/// traverser; any other index throws.
			/// </summary>
			public virtual SchemaTraverser tryGetField(int fieldIndex)
			{
				switch (fieldIndex)
				{
					case 0:  
						return new SchemaTraverser(SimpleVal.createString(__enclosing_instance.getId()));
					case 1:  
						return __enclosing_instance.getExpr().traverser();
					default: 
						throw SchemaException.err();
				}
			}
			public virtual bool isDefault(int fieldIndex)
			{
				return false;
			}
			public InnerStructTraverserForExprWithId(ExprWithId paramContainer)
			{
				this.__enclosing_instance = paramContainer;
			}
			[JavaFlags(4227077)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual System.Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			[JavaFlags(4227073)]
			public override System.String ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}
	}
}
